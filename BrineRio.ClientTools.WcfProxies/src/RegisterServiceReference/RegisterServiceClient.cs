namespace BrineRio.ClientTools.WcfProxies.RegisterServiceReference
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class RegisterServiceClient : System.ServiceModel.ClientBase<IRegisterService>, IRegisterService
    {
        public RegisterServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public RegisterReturnParams RegisterConsumer(RegisterParameters registerParams)
        {
            return base.Channel.RegisterConsumer(registerParams);
        }

        public void DeregisterConsumer(string consumerName)
        {
            base.Channel.DeregisterConsumer(consumerName);
        }
    }

    [DataContract(Name = "RegisterParameters", Namespace = "http://talberen.com/server/")]
    public partial class RegisterParameters
    {
        [DataMember] public string ConsumerName { get; set; }
        [DataMember] public Capabilities[] Capabilities { get; set; }
    }

    [DataContract(Name = "RegisterReturnParams", Namespace = "http://talberen.com/server/")]
    public partial class RegisterReturnParams
    {
        [DataMember] public System.Guid ConsumerId { get; set; }
        [DataMember] public Capabilities[] Capabilities { get; set; }
    }
}
