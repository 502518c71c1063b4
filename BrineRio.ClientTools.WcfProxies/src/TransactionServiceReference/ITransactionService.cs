namespace BrineRio.ClientTools.WcfProxies.TransactionServiceReference
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://talberen.com/server", ConfigurationName="TransactionServiceReference.ITransactionService")]
    internal interface ITransactionService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://talberen.com/server/ITransactionService/Publish", ReplyAction="http://talberen.com/server/ITransactionService/PublishResponse")]
        BrineRio.ClientTools.WcfProxies.TransactionServiceReference.PublishResponse Publish(BrineRio.ClientTools.WcfProxies.TransactionServiceReference.PublishRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://talberen.com/server/ITransactionService/GetF4Help", ReplyAction="http://talberen.com/server/ITransactionService/GetF4HelpResponse")]
        BrineRio.ClientTools.WcfProxies.TransactionServiceReference.F4HelpResult[] GetF4Help(BrineRio.ClientTools.WcfProxies.TransactionServiceReference.F4HelpSearchParams searchParams);
    }
}
