namespace BrineRio.ClientTools.WcfProxies.RegisterServiceReference
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Capabilities", Namespace="http://talberen.com/server/")]
    public enum Capabilities
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransactionAutopost = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QueryAutopost = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransactionService = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QueryService = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransactionPublish = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QueryPublish = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RegisterServiceReference.IRegisterService")]
    public interface IRegisterService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegisterService/RegisterConsumer", ReplyAction="http://tempuri.org/IRegisterService/RegisterConsumerResponse")]
        BrineRio.ClientTools.WcfProxies.RegisterServiceReference.RegisterReturnParams RegisterConsumer(BrineRio.ClientTools.WcfProxies.RegisterServiceReference.RegisterParameters registerParams);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegisterService/DeregisterConsumer", ReplyAction="http://tempuri.org/IRegisterService/DeregisterConsumerResponse")]
        void DeregisterConsumer(string consumerName);
    }
}
