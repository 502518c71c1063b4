namespace Talberen.Central.Client.WSSiteConfiguration {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "WSSiteConfiguration.IWSSiteConfiguration")]
    public interface IWSSiteConfiguration {

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IWSSiteConfiguration/GetUserData", ReplyAction = "http://tempuri.org/IWSSiteConfiguration/GetUserDataResponse")]
        Talberen.Central.Client.WSSiteConfiguration.LoggedInUserDC GetUserData();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IWSSiteConfiguration/GetUserSetting", ReplyAction = "http://tempuri.org/IWSSiteConfiguration/GetUserSettingResponse")]
        Talberen.Central.Client.WSSiteConfiguration.UserSettingDC GetUserSetting(string ProductId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IWSSiteConfiguration/SaveUserSetting", ReplyAction = "http://tempuri.org/IWSSiteConfiguration/SaveUserSettingResponse")]
        void SaveUserSetting(Talberen.Central.Client.WSSiteConfiguration.UserSettingDC UserSettingDC);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IWSSiteConfiguration/GetServerConfiguration", ReplyAction = "http://tempuri.org/IWSSiteConfiguration/GetServerConfigurationResponse")]
        Talberen.Central.Client.WSSiteConfiguration.ServerConfigurationDC GetServerConfiguration(string ProductName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IWSSiteConfiguration/GetSiteConfiguration", ReplyAction = "http://tempuri.org/IWSSiteConfiguration/GetSiteConfigurationResponse")]
        Talberen.Central.Client.WSSiteConfiguration.SiteConfigurationDC GetSiteConfiguration(string SiteConfigurationKey);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IWSSiteConfiguration/GetFarmConfigurationByKey", ReplyAction = "http://tempuri.org/IWSSiteConfiguration/GetFarmConfigurationByKeyResponse")]
        Talberen.Central.Client.WSSiteConfiguration.FarmConfigurationDC GetFarmConfigurationByKey(string ConfigurationKey);
        
    }
}
