namespace Tarot.Properties {
    
    /// <summary>
    /// The web-service addresses, read from the applicationSettings section of the program's config
    /// file (App.config, copied beside the program as App.exe.config). A setting the file lacks
    /// takes the default given here.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/CardDataUploader2013.asmx")]
        public string CardDataServiceUrl {
            get {
                return ((string)(this["CardDataServiceUrl"]));
            }
        }
        
        /// <summary>
        /// Empty means the address ShareHelperClient names itself.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ShareHelperServiceUrl {
            get {
                return ((string)(this["ShareHelperServiceUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/Em2013.asmx")]
        public string Em2013ServiceUrl {
            get {
                return ((string)(this["Em2013ServiceUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/SpreadLibrary.asmx")]
        public string DataServiceUrl {
            get {
                return ((string)(this["DataServiceUrl"]));
            }
        }
    }
}
