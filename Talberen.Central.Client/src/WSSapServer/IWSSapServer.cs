namespace Talberen.Central.Client.WSSapServer {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WSSapServer.IWSSapServer")]
    public interface IWSSapServer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSSapServer/GetSapServer", ReplyAction="http://tempuri.org/IWSSapServer/GetSapServerResponse")]
        Talberen.Central.Client.WSSapServer.SapServerConfigurationDC GetSapServer(string SystemID, string Client);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSSapServer/GetSapServerList", ReplyAction="http://tempuri.org/IWSSapServer/GetSapServerListResponse")]
        Talberen.Central.Client.WSSapServer.SapServerConfigurationDC[] GetSapServerList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSSapServer/SaveSapServer", ReplyAction="http://tempuri.org/IWSSapServer/SaveSapServerResponse")]
        void SaveSapServer(Talberen.Central.Client.WSSapServer.SapServerConfigurationDC SapServerConfigurationDC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSSapServer/SaveSapCredential", ReplyAction="http://tempuri.org/IWSSapServer/SaveSapCredentialResponse")]
        void SaveSapCredential(Talberen.Central.Client.WSSapServer.SapCredentialDC sapcredentialDC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSSapServer/GetUserSapCredentials", ReplyAction="http://tempuri.org/IWSSapServer/GetUserSapCredentialsResponse")]
        Talberen.Central.Client.WSSapServer.SapCredentialDC[] GetUserSapCredentials();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSSapServer/DeleteSapServer", ReplyAction="http://tempuri.org/IWSSapServer/DeleteSapServerResponse")]
        void DeleteSapServer(Talberen.Central.Client.WSSapServer.SapServerConfigurationDC SapServerConfigurationDC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSSapServer/GetServerMasterTypes", ReplyAction="http://tempuri.org/IWSSapServer/GetServerMasterTypesResponse")]
        Talberen.Central.Client.WSSapServer.ServerTypeMasterDC[] GetServerMasterTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWSSapServer/DeleteSapCredentials", ReplyAction="http://tempuri.org/IWSSapServer/DeleteSapCredentialsResponse")]
        void DeleteSapCredentials(Talberen.Central.Client.WSSapServer.SapCredentialDC SapCredentialDC);
    }
}
