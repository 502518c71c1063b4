namespace BrineRio.ClientTools.WcfProxies.TransactionServiceReference
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class FormsServiceClient:
        System.ServiceModel.ClientBase<IFormsService>, IFormsService
    {
        
        public FormsServiceClient()
        {
        }
        
        public FormsServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public FormsServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public FormsServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public FormsServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PublishResponse1 IFormsService.Publish(PublishRequest1 request)
        {
            return base.Channel.Publish(request);
        }
        
        public string Publish(ref Header CustomeHeader, System.Data.DataTable serviceParams)
        {
            PublishRequest1 inValue = new PublishRequest1();
            inValue.CustomeHeader = CustomeHeader;
            inValue.serviceParams = serviceParams;
            PublishResponse1 retVal = ((IFormsService)(this)).Publish(inValue);
            CustomeHeader = retVal.CustomeHeader;
            return retVal.PublishResult;
        }
    }
}
