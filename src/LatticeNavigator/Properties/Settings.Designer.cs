namespace LatticeNavigator.Properties
{
    /// <summary>
    /// User-scoped settings of the program, bound by EfmApplicationSettings and saved at exit.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConstrainPath
        {
            get
            {
                return ((string)(this["ConstrainPath"]));
            }
            set
            {
                this["ConstrainPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".xml")]
        public string ConstrainExt
        {
            get
            {
                return ((string)(this["ConstrainExt"]));
            }
            set
            {
                this["ConstrainExt"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProjectPath
        {
            get
            {
                return ((string)(this["ProjectPath"]));
            }
            set
            {
                this["ProjectPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".xml")]
        public string ProjectExt
        {
            get
            {
                return ((string)(this["ProjectExt"]));
            }
            set
            {
                this["ProjectExt"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ScalesPath
        {
            get
            {
                return ((string)(this["ScalesPath"]));
            }
            set
            {
                this["ScalesPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".xml")]
        public string ScalesExt
        {
            get
            {
                return ((string)(this["ScalesExt"]));
            }
            set
            {
                this["ScalesExt"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ResidualPath
        {
            get
            {
                return ((string)(this["ResidualPath"]));
            }
            set
            {
                this["ResidualPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".xml")]
        public string ResidualExt
        {
            get
            {
                return ((string)(this["ResidualExt"]));
            }
            set
            {
                this["ResidualExt"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TempPath
        {
            get
            {
                return ((string)(this["TempPath"]));
            }
            set
            {
                this["TempPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LatticeNavigator.chm")]
        public string HelpFullFileName
        {
            get
            {
                return ((string)(this["HelpFullFileName"]));
            }
            set
            {
                this["HelpFullFileName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConstraintsEditor
        {
            get
            {
                return ((string)(this["ConstraintsEditor"]));
            }
            set
            {
                this["ConstraintsEditor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConstraintsEditorType
        {
            get
            {
                return ((string)(this["ConstraintsEditorType"]));
            }
            set
            {
                this["ConstraintsEditorType"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConstraintsEditorMethod
        {
            get
            {
                return ((string)(this["ConstraintsEditorMethod"]));
            }
            set
            {
                this["ConstraintsEditorMethod"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection LastProjects
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["LastProjects"]));
            }
            set
            {
                this["LastProjects"] = value;
            }
        }
    }
}
