namespace BrineRio.ClientTools.WcfProxies.MetaServiceReference
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MetaServiceReference.IMetaService")]
    internal interface IMetaService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMetaService/Ping", ReplyAction="http://tempuri.org/IMetaService/PingResponse")]
        void Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMetaService/GetPublishedServices", ReplyAction="http://tempuri.org/IMetaService/GetPublishedServicesResponse")]
        BrineRio.ClientTools.WcfProxies.MetaServiceReference.PublishedServiceData[] GetPublishedServices(string centralUrl, BrineRio.ClientTools.WcfProxies.MetaServiceReference.ProductEnum productId, string serviceCreater);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMetaService/GetPublishedServicesList", ReplyAction="http://tempuri.org/IMetaService/GetPublishedServicesListResponse")]
        BrineRio.ClientTools.WcfProxies.MetaServiceReference.PublishedServiceData[] GetPublishedServicesList(BrineRio.ClientTools.WcfProxies.MetaServiceReference.GetPublishedServiceData objGetPublishedServiceData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMetaService/GetSpecificServices", ReplyAction="http://tempuri.org/IMetaService/GetSpecificServicesResponse")]
        BrineRio.ClientTools.WcfProxies.MetaServiceReference.PublishedServiceData[] GetSpecificServices(BrineRio.ClientTools.WcfProxies.MetaServiceReference.ServiceSearchInfo[] objServiceSearchInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMetaService/GetSpecificService", ReplyAction="http://tempuri.org/IMetaService/GetSpecificServiceResponse")]
        BrineRio.ClientTools.WcfProxies.MetaServiceReference.PublishedServiceData GetSpecificService(System.Guid serviceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMetaService/DeletePublishedService", ReplyAction="http://tempuri.org/IMetaService/DeletePublishedServiceResponse")]
        bool DeletePublishedService(string serviceName, BrineRio.ClientTools.WcfProxies.MetaServiceReference.ProductEnum productID, string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMetaService/GetROIData", ReplyAction="http://tempuri.org/IMetaService/GetROIDataResponse")]
        string GetROIData(int batchSize, BrineRio.ClientTools.WcfProxies.MetaServiceReference.ProductEnum productID, System.Guid sessionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMetaService/DeleteRoiData", ReplyAction="http://tempuri.org/IMetaService/DeleteRoiDataResponse")]
        void DeleteRoiData(BrineRio.ClientTools.WcfProxies.MetaServiceReference.ProductEnum productID, System.Guid sessionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMetaService/UpdateCacheStatus", ReplyAction="http://tempuri.org/IMetaService/UpdateCacheStatusResponse")]
        bool UpdateCacheStatus(string serviceName, bool enableCache, int cacheTimeout);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMetaService/GetServerVersion", ReplyAction="http://tempuri.org/IMetaService/GetServerVersionResponse")]
        string GetServerVersion();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductEnum", Namespace="http://schemas.datacontract.org/2004/07/BrineRio")]
    public enum ProductEnum
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TRANSACTION = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QUERY = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ALL = 0,
    }
}
