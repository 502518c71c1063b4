namespace BrineRio.ClientTools.WcfProxies.QueryServiceReference
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="QueryServiceReference.IQueryService")]
    internal interface IQueryService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IQueryService/Publish", ReplyAction="http://tempuri.org/IQueryService/PublishResponse")]
        string Publish(BrineRio.ClientTools.WcfProxies.QueryServiceReference.QueryPublishParameters publishParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IQueryService/RunQuery", ReplyAction="http://tempuri.org/IQueryService/RunQueryResponse")]
        string RunQuery(BrineRio.ClientTools.WcfProxies.QueryServiceReference.QueryRunnerParameters runParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IQueryService/ExecuteQuery", ReplyAction="http://tempuri.org/IQueryService/ExecuteQueryResponse")]
        string ExecuteQuery(BrineRio.ClientTools.WcfProxies.QueryServiceReference.ExecuteQueryParameters runParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IQueryService/ExecuteQueryWithSAPCreds", ReplyAction="http://tempuri.org/IQueryService/ExecuteQueryWithSAPCredsResponse")]
        string ExecuteQueryWithSAPCreds(BrineRio.ClientTools.WcfProxies.QueryServiceReference.ExecuteQueryParameters runParams, BrineRio.ClientTools.WcfProxies.QueryServiceReference.SAPParameters sapParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IQueryService/ExecuteQueryWithSSO", ReplyAction="http://tempuri.org/IQueryService/ExecuteQueryWithSSOResponse")]
        string ExecuteQueryWithSSO(BrineRio.ClientTools.WcfProxies.QueryServiceReference.ExecuteQueryParameters runParams, BrineRio.ClientTools.WcfProxies.QueryServiceReference.SSOParameters ssoParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IQueryService/CheckDataQueried", ReplyAction="http://tempuri.org/IQueryService/CheckDataQueriedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BrineRio.ClientTools.WcfProxies.QueryServiceReference.ServerFault), Action="http://tempuri.org/IQueryService/CheckDataQueriedServerFaultFault", Name="ServerFault", Namespace="http://talberen.com/server/")]
        BrineRio.ClientTools.WcfProxies.QueryServiceReference.QueryRunnerReturn CheckDataQueried(string guid);
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="StatusCodes", Namespace="http://talberen.com/server/")]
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
