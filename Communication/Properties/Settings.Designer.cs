namespace Communication.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.1.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DownloadAll {
            get {
                return ((bool)(this["DownloadAll"]));
            }
            set {
                this["DownloadAll"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastDevice {
            get {
                return ((string)(this["LastDevice"]));
            }
            set {
                this["LastDevice"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("USB")]
        public string REVEXmax_interface {
            get {
                return ((string)(this["REVEXmax_interface"]));
            }
            set {
                this["REVEXmax_interface"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("USB")]
        public string REVEXprofi_interface {
            get {
                return ((string)(this["REVEXprofi_interface"]));
            }
            set {
                this["REVEXprofi_interface"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("USB")]
        public string MDtest_interface {
            get {
                return ((string)(this["MDtest_interface"]));
            }
            set {
                this["MDtest_interface"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string REVEXmax_COM {
            get {
                return ((string)(this["REVEXmax_COM"]));
            }
            set {
                this["REVEXmax_COM"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string REVEXprofi_COM {
            get {
                return ((string)(this["REVEXprofi_COM"]));
            }
            set {
                this["REVEXprofi_COM"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QUAVOTIX2051_COM {
            get {
                return ((string)(this["QUAVOTIX2051_COM"]));
            }
            set {
                this["QUAVOTIX2051_COM"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MDtest_COM {
            get {
                return ((string)(this["MDtest_COM"]));
            }
            set {
                this["MDtest_COM"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QUAVOTIX2051_name {
            get {
                return ((string)(this["QUAVOTIX2051_name"]));
            }
            set {
                this["QUAVOTIX2051_name"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool QUAVOTIX2051_mazatNuly {
            get {
                return ((bool)(this["QUAVOTIX2051_mazatNuly"]));
            }
            set {
                this["QUAVOTIX2051_mazatNuly"] = value;
            }
        }
    }
}
