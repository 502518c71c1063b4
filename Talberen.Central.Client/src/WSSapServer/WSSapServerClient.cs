namespace Talberen.Central.Client.WSSapServer {
    using System.Runtime.Serialization;

    [DataContract]
    public partial class ServerTypeMasterDC {
        [DataMember] public int ServerTypeId { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DataContract]
    public partial class SapServerConfigurationDC {
        [DataMember] public int SAPServerConfigId { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string SystemId { get; set; }
        [DataMember] public string Client { get; set; }
        [DataMember] public string SystemName { get; set; }
        [DataMember] public string LogonType { get; set; }
        [DataMember] public string AppServerAddress { get; set; }
        [DataMember] public string SystemNumber { get; set; }
        [DataMember] public string MsgServerGroup { get; set; }
        [DataMember] public string MsgServerAddress { get; set; }
        [DataMember] public string RouterString { get; set; }
        [DataMember] public string Language { get; set; }
        [DataMember] public ServerTypeMasterDC ServerTypeMaster { get; set; }
    }

    [DataContract]
    public partial class SapCredentialDC {
        [DataMember] public int SapCredentialId { get; set; }
        [DataMember] public string UserName { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public SapServerConfigurationDC SapServerConfiguration { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WSSapServerClient : System.ServiceModel.ClientBase<IWSSapServer>, IWSSapServer {
        public WSSapServerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public SapServerConfigurationDC GetSapServer(string SystemID, string Client) { return base.Channel.GetSapServer(SystemID, Client); }

        public SapServerConfigurationDC[] GetSapServerList() { return base.Channel.GetSapServerList(); }

        public void SaveSapServer(SapServerConfigurationDC SapServerConfigurationDC) { base.Channel.SaveSapServer(SapServerConfigurationDC); }

        public void SaveSapCredential(SapCredentialDC sapcredentialDC) { base.Channel.SaveSapCredential(sapcredentialDC); }

        public SapCredentialDC[] GetUserSapCredentials() { return base.Channel.GetUserSapCredentials(); }

        public void DeleteSapServer(SapServerConfigurationDC SapServerConfigurationDC) { base.Channel.DeleteSapServer(SapServerConfigurationDC); }

        public ServerTypeMasterDC[] GetServerMasterTypes() { return base.Channel.GetServerMasterTypes(); }

        public void DeleteSapCredentials(SapCredentialDC SapCredentialDC) { base.Channel.DeleteSapCredentials(SapCredentialDC); }
    }
}
