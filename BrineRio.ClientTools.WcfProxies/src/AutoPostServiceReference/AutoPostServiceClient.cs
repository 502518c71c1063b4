namespace BrineRio.ClientTools.WcfProxies.AutoPostServiceReference
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class AutoPostServiceClient : System.ServiceModel.ClientBase<IAutoPostService>, IAutoPostService
    {
        public AutoPostServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public void Ping()
        {
            base.Channel.Ping();
        }

        public string Execute(ServerRunnerParameters runParameters)
        {
            return base.Channel.Execute(runParameters);
        }

        public string ExecuteMultiple(MultiExecutionParameters runParameters)
        {
            return base.Channel.ExecuteMultiple(runParameters);
        }

        public string ExecuteMultipleWithSAPCreds(MultiExecutionParameters runParameters, SAPParameters sapParameters)
        {
            return base.Channel.ExecuteMultipleWithSAPCreds(runParameters, sapParameters);
        }

        public string ExecuteMultipleWithSSO(MultiExecutionParameters runParameters, SSOParameters ssoParameters)
        {
            return base.Channel.ExecuteMultipleWithSSO(runParameters, ssoParameters);
        }

        public string Validate(MultiExecutionParameters runParameters)
        {
            return base.Channel.Validate(runParameters);
        }

        public string ValidateWithSAPCreds(MultiExecutionParameters runParameters, SAPParameters sapParameters)
        {
            return base.Channel.ValidateWithSAPCreds(runParameters, sapParameters);
        }

        public string ValidateWithSSO(MultiExecutionParameters runParameters, SSOParameters ssoParameters)
        {
            return base.Channel.ValidateWithSSO(runParameters, ssoParameters);
        }

        public ServerRunnerReturn CheckDataPosted(string guid)
        {
            return base.Channel.CheckDataPosted(guid);
        }

        public System.Data.DataTable GetPublishedServices(string centralUrl)
        {
            return base.Channel.GetPublishedServices(centralUrl);
        }
    }

    [DataContract(Name = "ScriptInfo", Namespace = "http://talberen.com/server/")]
    public partial class ScriptInfo
    {
        [DataMember] public string ScriptName { get; set; }
        [DataMember] public byte[] TxRFile { get; set; }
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

    [DataContract(Name = "ServerRunnerReturn", Namespace = "http://schemas.datacontract.org/2004/07/BrineRio")]
    public partial class ServerRunnerReturn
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
