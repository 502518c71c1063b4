namespace BrineRio.ClientTools.WcfProxies.TransactionServiceReference
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ElvotraServer", ConfigurationName="TransactionServiceReference.IFormsService")]
    internal interface IFormsService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ElvotraServer/IFormsService/Publish", ReplyAction="http://ElvotraServer/IFormsService/PublishResponse")]
        BrineRio.ClientTools.WcfProxies.TransactionServiceReference.PublishResponse1 Publish(BrineRio.ClientTools.WcfProxies.TransactionServiceReference.PublishRequest1 request);
    }
}
