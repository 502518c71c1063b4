namespace BrineRio.ClientTools.WcfProxies.AutoPostServiceReference
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AutoPostServiceReference.IAutoPostService")]
    internal interface IAutoPostService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAutoPostService/Ping", ReplyAction="http://tempuri.org/IAutoPostService/PingResponse")]
        void Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAutoPostService/Execute", ReplyAction="http://tempuri.org/IAutoPostService/ExecuteResponse")]
        string Execute(BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.ServerRunnerParameters runParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAutoPostService/ExecuteMultiple", ReplyAction="http://tempuri.org/IAutoPostService/ExecuteMultipleResponse")]
        string ExecuteMultiple(BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.MultiExecutionParameters runParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAutoPostService/ExecuteMultipleWithSAPCreds", ReplyAction="http://tempuri.org/IAutoPostService/ExecuteMultipleWithSAPCredsResponse")]
        string ExecuteMultipleWithSAPCreds(BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.MultiExecutionParameters runParameters, BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.SAPParameters sapParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAutoPostService/ExecuteMultipleWithSSO", ReplyAction="http://tempuri.org/IAutoPostService/ExecuteMultipleWithSSOResponse")]
        string ExecuteMultipleWithSSO(BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.MultiExecutionParameters runParameters, BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.SSOParameters ssoParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAutoPostService/Validate", ReplyAction="http://tempuri.org/IAutoPostService/ValidateResponse")]
        string Validate(BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.MultiExecutionParameters runParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAutoPostService/ValidateWithSAPCreds", ReplyAction="http://tempuri.org/IAutoPostService/ValidateWithSAPCredsResponse")]
        string ValidateWithSAPCreds(BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.MultiExecutionParameters runParameters, BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.SAPParameters sapParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAutoPostService/ValidateWithSSO", ReplyAction="http://tempuri.org/IAutoPostService/ValidateWithSSOResponse")]
        string ValidateWithSSO(BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.MultiExecutionParameters runParameters, BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.SSOParameters ssoParameters);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.ServerFault), Action="http://tempuri.org/IAutoPostService/CheckDataPostedServerFaultFault", Name="ServerFault", Namespace="http://talberen.com/server/")]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAutoPostService/CheckDataPosted", ReplyAction="http://tempuri.org/IAutoPostService/CheckDataPostedResponse")]
        BrineRio.ClientTools.WcfProxies.AutoPostServiceReference.ServerRunnerReturn CheckDataPosted(string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAutoPostService/GetPublishedServices", ReplyAction="http://tempuri.org/IAutoPostService/GetPublishedServicesResponse")]
        System.Data.DataTable GetPublishedServices(string centralUrl);
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusCodes", Namespace="http://schemas.datacontract.org/2004/07/BrineRio")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum StatusCodes
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pending = 2,
    }
}
