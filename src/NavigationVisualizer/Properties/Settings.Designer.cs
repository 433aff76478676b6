namespace NavigationVisualizer.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ShowHint {
            get {
                return ((bool)(this["ShowHint"]));
            }
            set {
                this["ShowHint"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string ObjectNameCol {
            get {
                return ((string)(this["ObjectNameCol"]));
            }
            set {
                this["ObjectNameCol"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int ShowItemsCount {
            get {
                return ((int)(this["ShowItemsCount"]));
            }
            set {
                this["ShowItemsCount"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ShowCrispl {
            get {
                return ((bool)(this["ShowCrispl"]));
            }
            set {
                this["ShowCrispl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ShowAllColumsInDetail {
            get {
                return ((bool)(this["ShowAllColumsInDetail"]));
            }
            set {
                this["ShowAllColumsInDetail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int MaxShowedObjects {
            get {
                return ((int)(this["MaxShowedObjects"]));
            }
            set {
                this["MaxShowedObjects"] = value;
            }
        }
    }
}
