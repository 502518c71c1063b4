namespace BrineRio.ClientTools.WcfProxies.TransactionServiceReference
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class TransactionServiceClient :
        System.ServiceModel.ClientBase<ITransactionService>, ITransactionService
    {
        public TransactionServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PublishResponse ITransactionService.Publish(PublishRequest request)
        {
            return base.Channel.Publish(request);
        }

        public string Publish(ref Header CustomeHeader, TransactionPublishParameters publishParams)
        {
            PublishRequest inValue = new PublishRequest();
            inValue.CustomeHeader = CustomeHeader;
            inValue.publishParams = publishParams;
            PublishResponse retVal = ((ITransactionService)(this)).Publish(inValue);
            CustomeHeader = retVal.CustomeHeader;
            return retVal.PublishResult;
        }

        public F4HelpResult[] GetF4Help(F4HelpSearchParams searchParams)
        {
            return base.Channel.GetF4Help(searchParams);
        }
    }

    [DataContract(Name = "Header", Namespace = "http://talberen.com/server/")]
    public partial class Header
    {
        [DataMember] public string Value { get; set; }
    }

    [DataContract(Name = "TransactionPublishParameters", Namespace = "http://talberen.com/server/")]
    public partial class TransactionPublishParameters
    {
        [DataMember] public string CentralUrl { get; set; }
        [DataMember] public string SapSystem { get; set; }
        [DataMember] public string SapClient { get; set; }
        [DataMember] public string SapUser { get; set; }
        [DataMember] public string ServiceName { get; set; }
        [DataMember] public string ServiceDescription { get; set; }
        [DataMember] public string TxrScriptName { get; set; }
        [DataMember] public byte[] TxRFile { get; set; }
        [DataMember] public bool OverwriteEnabled { get; set; }
        [DataMember] public bool GenerateAsyncMethods { get; set; }
    }

    [DataContract(Name = "F4HelpSearchParams", Namespace = "http://talberen.com/server/")]
    public partial class F4HelpSearchParams
    {
        [DataMember] public string FieldName { get; set; }
        [DataMember] public string SearchText { get; set; }
    }

    [DataContract(Name = "F4HelpResult", Namespace = "http://talberen.com/server/")]
    public partial class F4HelpResult
    {
        [DataMember] public string Key { get; set; }
        [DataMember] public string Text { get; set; }
    }

    [MessageContract(WrapperName = "Publish", WrapperNamespace = "http://talberen.com/server", IsWrapped = true)]
    public partial class PublishRequest
    {
        [MessageHeader(Namespace = "http://talberen.com/server")]
        public Header CustomeHeader;

        [MessageBodyMember(Namespace = "http://talberen.com/server", Order = 0)]
        public TransactionPublishParameters publishParams;
    }

    [MessageContract(WrapperName = "PublishResponse", WrapperNamespace = "http://talberen.com/server", IsWrapped = true)]
    public partial class PublishResponse
    {
        [MessageHeader(Namespace = "http://talberen.com/server")]
        public Header CustomeHeader;

        [MessageBodyMember(Namespace = "http://talberen.com/server", Order = 0)]
        public string PublishResult;
    }

    [MessageContract(WrapperName = "Publish", WrapperNamespace = "http://ElvotraServer", IsWrapped = true)]
    public partial class PublishRequest1
    {
        [MessageHeader(Namespace = "http://ElvotraServer")]
        public Header CustomeHeader;

        [MessageBodyMember(Namespace = "http://ElvotraServer", Order = 0)]
        public System.Data.DataTable serviceParams;
    }

    [MessageContract(WrapperName = "PublishResponse", WrapperNamespace = "http://ElvotraServer", IsWrapped = true)]
    public partial class PublishResponse1
    {
        [MessageHeader(Namespace = "http://ElvotraServer")]
        public Header CustomeHeader;

        [MessageBodyMember(Namespace = "http://ElvotraServer", Order = 0)]
        public string PublishResult;
    }
}
