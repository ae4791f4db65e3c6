namespace LDTeditor.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2057")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int confLanguage {
            get {
                return ((int)(this["confLanguage"]));
            }
            set {
                this["confLanguage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Checked")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.CheckState confAutoBackUp {
            get {
                return ((global::System.Windows.Forms.CheckState)(this["confAutoBackUp"]));
            }
            set {
                this["confAutoBackUp"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int confBackUpDeleteTime {
            get {
                return ((int)(this["confBackUpDeleteTime"]));
            }
            set {
                this["confBackUpDeleteTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Checked")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Windows.Forms.CheckState confAutoUpdate {
            get {
                return ((global::System.Windows.Forms.CheckState)(this["confAutoUpdate"]));
            }
            set {
                this["confAutoUpdate"] = value;
            }
        }
    }
}
