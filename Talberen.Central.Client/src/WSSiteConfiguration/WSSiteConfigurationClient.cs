namespace Talberen.Central.Client.WSSiteConfiguration {
    using System.Runtime.Serialization;

    [DataContract]
    public partial class LoggedInUserDC {
        [DataMember] public string UserLoginName { get; set; }
        [DataMember] public string UserEnteredName { get; set; }
        [DataMember] public string WebServerRelativeUrl { get; set; }
        [DataMember] public uint SiteLang { get; set; }
    }

    [DataContract]
    public partial class UserSettingDC {
        [DataMember] public int UserSettingId { get; set; }
        [DataMember] public string UserLoginName { get; set; }
        [DataMember] public string Value { get; set; }
        [DataMember] public string ProductName { get; set; }
    }

    [DataContract]
    public partial class ServerConfigurationDC {
        [DataMember] public string ProductName { get; set; }
        [DataMember] public string ConfigurationUrl { get; set; }
    }

    [DataContract]
    public partial class SiteConfigurationDC {
        [DataMember] public string Key { get; set; }
        [DataMember] public string Value { get; set; }
    }

    [DataContract]
    public partial class FarmConfigurationDC {
        [DataMember] public string Key { get; set; }
        [DataMember] public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WSSiteConfigurationClient : System.ServiceModel.ClientBase<IWSSiteConfiguration>, IWSSiteConfiguration {
        public WSSiteConfigurationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public LoggedInUserDC GetUserData() { return base.Channel.GetUserData(); }

        public UserSettingDC GetUserSetting(string ProductId) { return base.Channel.GetUserSetting(ProductId); }

        public void SaveUserSetting(UserSettingDC UserSettingDC) { base.Channel.SaveUserSetting(UserSettingDC); }

        public ServerConfigurationDC GetServerConfiguration(string ProductName) { return base.Channel.GetServerConfiguration(ProductName); }

        public SiteConfigurationDC GetSiteConfiguration(string SiteConfigurationKey) { return base.Channel.GetSiteConfiguration(SiteConfigurationKey); }

        public FarmConfigurationDC GetFarmConfigurationByKey(string ConfigurationKey) { return base.Channel.GetFarmConfigurationByKey(ConfigurationKey); }
    }
}
