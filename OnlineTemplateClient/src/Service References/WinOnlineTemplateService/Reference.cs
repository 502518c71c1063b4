namespace OnlineTemplateClient.WinOnlineTemplateService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Common.enumProductId", Namespace="http://schemas.datacontract.org/2004/07/OnlineTemplateService")]
    public enum CommonenumProductId : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Transaction = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Query = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Direct = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Common.UploaFileType", Namespace="http://schemas.datacontract.org/2004/07/OnlineTemplateService")]
    public enum CommonUploaFileType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Transaction = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Query = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Direct = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Excel = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WinOnlineTemplateService.IWinOnlineTemplateService")]
    public interface IWinOnlineTemplateService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWinOnlineTemplateService/GetTemplates", ReplyAction="http://tempuri.org/IWinOnlineTemplateService/GetTemplatesResponse")]
        System.Data.DataSet GetTemplates(OnlineTemplateClient.WinOnlineTemplateService.CommonenumProductId productId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWinOnlineTemplateService/GetDirectTemplates", ReplyAction="http://tempuri.org/IWinOnlineTemplateService/GetDirectTemplatesResponse")]
        System.Data.DataTable GetDirectTemplates();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWinOnlineTemplateService/DownloadTemplateFile", ReplyAction="http://tempuri.org/IWinOnlineTemplateService/DownloadTemplateFileResponse")]
        byte[] DownloadTemplateFile(int fileId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWinOnlineTemplateService/DownloadCollateralFile", ReplyAction="http://tempuri.org/IWinOnlineTemplateService/DownloadCollateralFileResponse")]
        byte[] DownloadCollateralFile(int colletralId);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IWinOnlineTemplateServiceChannel : OnlineTemplateClient.WinOnlineTemplateService.IWinOnlineTemplateService, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WinOnlineTemplateServiceClient : System.ServiceModel.ClientBase<OnlineTemplateClient.WinOnlineTemplateService.IWinOnlineTemplateService>, OnlineTemplateClient.WinOnlineTemplateService.IWinOnlineTemplateService {
        
        public WinOnlineTemplateServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataSet GetTemplates(OnlineTemplateClient.WinOnlineTemplateService.CommonenumProductId productId) {
            return base.Channel.GetTemplates(productId);
        }
        
        public System.Data.DataTable GetDirectTemplates() {
            return base.Channel.GetDirectTemplates();
        }
        
        public byte[] DownloadTemplateFile(int fileId) {
            return base.Channel.DownloadTemplateFile(fileId);
        }
        
        public byte[] DownloadCollateralFile(int colletralId) {
            return base.Channel.DownloadCollateralFile(colletralId);
        }
    }
}
