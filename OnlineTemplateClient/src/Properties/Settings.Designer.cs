namespace OnlineTemplateClient.Properties {
    
    
    /// <summary>
    /// Where the online template service is found. A host overrides the address in its own
    /// configuration file, in the applicationSettings section OnlineTemplateClient.Properties.Settings.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8734/WinOnlineTemplateService.svc")]
        public string WinOnlineTemplateServiceUrl {
            get {
                return ((string)(this["WinOnlineTemplateServiceUrl"]));
            }
        }
    }
}
