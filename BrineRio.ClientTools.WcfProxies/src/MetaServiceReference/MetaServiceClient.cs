namespace BrineRio.ClientTools.WcfProxies.MetaServiceReference
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class MetaServiceClient : System.ServiceModel.ClientBase<IMetaService>, IMetaService
    {
        public MetaServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public void Ping()
        {
            base.Channel.Ping();
        }

        public PublishedServiceData[] GetPublishedServices(string centralUrl, ProductEnum productId, string serviceCreater)
        {
            return base.Channel.GetPublishedServices(centralUrl, productId, serviceCreater);
        }

        public PublishedServiceData[] GetPublishedServicesList(GetPublishedServiceData objGetPublishedServiceData)
        {
            return base.Channel.GetPublishedServicesList(objGetPublishedServiceData);
        }

        public PublishedServiceData[] GetSpecificServices(ServiceSearchInfo[] objServiceSearchInfo)
        {
            return base.Channel.GetSpecificServices(objServiceSearchInfo);
        }

        public PublishedServiceData GetSpecificService(System.Guid serviceId)
        {
            return base.Channel.GetSpecificService(serviceId);
        }

        public bool DeletePublishedService(string serviceName, ProductEnum productID, string userName)
        {
            return base.Channel.DeletePublishedService(serviceName, productID, userName);
        }

        public string GetROIData(int batchSize, ProductEnum productID, System.Guid sessionID)
        {
            return base.Channel.GetROIData(batchSize, productID, sessionID);
        }

        public void DeleteRoiData(ProductEnum productID, System.Guid sessionID)
        {
            base.Channel.DeleteRoiData(productID, sessionID);
        }

        public bool UpdateCacheStatus(string serviceName, bool enableCache, int cacheTimeout)
        {
            return base.Channel.UpdateCacheStatus(serviceName, enableCache, cacheTimeout);
        }

        public string GetServerVersion()
        {
            return base.Channel.GetServerVersion();
        }
    }

    [DataContract(Name = "PublishedServiceData", Namespace = "http://schemas.datacontract.org/2004/07/BrineRio")]
    public partial class PublishedServiceData
    {
        [DataMember] public System.Guid ServiceId { get; set; }
        [DataMember] public ProductEnum ProductId { get; set; }
        [DataMember] public string ServiceName { get; set; }
        [DataMember] public string ServiceDescription { get; set; }
        [DataMember] public string ServiceUrl { get; set; }
        [DataMember] public string ServicePublisher { get; set; }
        [DataMember] public string SapServer { get; set; }
        [DataMember] public string SapClient { get; set; }
    }

    [DataContract(Name = "GetPublishedServiceData", Namespace = "http://schemas.datacontract.org/2004/07/BrineRio")]
    public partial class GetPublishedServiceData
    {
        [DataMember] public string CentralUrl { get; set; }
        [DataMember] public ProductEnum ProductId { get; set; }
        [DataMember] public string CreatedUser { get; set; }
    }

    [DataContract(Name = "ServiceSearchInfo", Namespace = "http://schemas.datacontract.org/2004/07/BrineRio")]
    public partial class ServiceSearchInfo
    {
        [DataMember] public string ServiceName { get; set; }
        [DataMember] public ProductEnum ProductId { get; set; }
    }
}
