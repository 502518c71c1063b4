namespace BrineRio.ClientTools.WcfProxies.QueryServiceReference
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class QueryServiceClient : System.ServiceModel.ClientBase<IQueryService>, IQueryService
    {
        public QueryServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public string Publish(QueryPublishParameters publishParams)
        {
            return base.Channel.Publish(publishParams);
        }

        public string RunQuery(QueryRunnerParameters runParams)
        {
            return base.Channel.RunQuery(runParams);
        }

        public string ExecuteQuery(ExecuteQueryParameters runParams)
        {
            return base.Channel.ExecuteQuery(runParams);
        }

        public string ExecuteQueryWithSAPCreds(ExecuteQueryParameters runParams, SAPParameters sapParameters)
        {
            return base.Channel.ExecuteQueryWithSAPCreds(runParams, sapParameters);
        }

        public string ExecuteQueryWithSSO(ExecuteQueryParameters runParams, SSOParameters ssoParameters)
        {
            return base.Channel.ExecuteQueryWithSSO(runParams, ssoParameters);
        }

        public QueryRunnerReturn CheckDataQueried(string guid)
        {
            return base.Channel.CheckDataQueried(guid);
        }
    }

    [DataContract(Name = "QueryPublishParameters", Namespace = "http://talberen.com/server/")]
    public partial class QueryPublishParameters
    {
        [DataMember] public string CentralSiteUrl { get; set; }
        [DataMember] public string SapSystem { get; set; }
        [DataMember] public string SapClient { get; set; }
        [DataMember] public string SapUser { get; set; }
        [DataMember] public string ServiceName { get; set; }
        [DataMember] public string ServiceDescription { get; set; }
        [DataMember] public string QueryScriptUrl { get; set; }
        [DataMember] public byte[] QueryStream { get; set; }
        [DataMember] public bool EnableCache { get; set; }
        [DataMember] public int CacheTimeout { get; set; }
        [DataMember] public bool OverwriteEnabled { get; set; }
        [DataMember] public bool GenerateAsyncMethods { get; set; }
        [DataMember] public string SystemUsageLevel { get; set; }
    }

    [DataContract(Name = "QueryRunnerParameters", Namespace = "http://talberen.com/server/")]
    public partial class QueryRunnerParameters
    {
        [DataMember] public string ServiceName { get; set; }
    }

    [DataContract(Name = "ExecuteQueryParameters", Namespace = "http://talberen.com/server/")]
    public partial class ExecuteQueryParameters
    {
        [DataMember] public string ServiceName { get; set; }
    }

    [DataContract(Name = "SAPParameters", Namespace = "http://talberen.com/server/")]
    public partial class SAPParameters
    {
        [DataMember] public string SapUser { get; set; }
        [DataMember] public string SapPassword { get; set; }
    }

    [DataContract(Name = "SSOParameters", Namespace = "http://talberen.com/server/")]
    public partial class SSOParameters
    {
        [DataMember] public string SsoTicket { get; set; }
    }

    [DataContract(Name = "QueryRunnerReturn", Namespace = "http://talberen.com/server/")]
    public partial class QueryRunnerReturn
    {
        [DataMember] public StatusCodes Status { get; set; }
        [DataMember] public string Message { get; set; }
    }

    [DataContract(Name = "ServerFault", Namespace = "http://talberen.com/server/")]
    public partial class ServerFault
    {
        [DataMember] public string Message { get; set; }
    }
}
