namespace accountant.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.13.0.0")]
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
        public string DefaultDesignFile
        {
            get
            {
                return ((string)(this["DefaultDesignFile"]));
            }
            set
            {
                this["DefaultDesignFile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("bill.frx")]
        public string sell
        {
            get
            {
                return ((string)(this["sell"]));
            }
            set
            {
                this["sell"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("bill.frx")]
        public string Rsell
        {
            get
            {
                return ((string)(this["Rsell"]));
            }
            set
            {
                this["Rsell"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("bill.frx")]
        public string purchase
        {
            get
            {
                return ((string)(this["purchase"]));
            }
            set
            {
                this["purchase"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("bill.frx")]
        public string Rpurchase
        {
            get
            {
                return ((string)(this["Rpurchase"]));
            }
            set
            {
                this["Rpurchase"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("kit.frx")]
        public string kit
        {
            get
            {
                return ((string)(this["kit"]));
            }
            set
            {
                this["kit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("delivery.frx")]
        public string delivery
        {
            get
            {
                return ((string)(this["delivery"]));
            }
            set
            {
                this["delivery"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("billpoint.frx")]
        public string casher
        {
            get
            {
                return ((string)(this["casher"]));
            }
            set
            {
                this["casher"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=(LocalDB)\\MSSQLLocalDB;AttachDbFilename=|DataDirectory|\\data.mdf;Int" +
            "egrated Security=True;Connect Timeout=30")]
        public string dataConnectionString
        {
            get
            {
                return ((string)(this["dataConnectionString"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("test")]
        public string LastForm
        {
            get
            {
                return ((string)(this["LastForm"]));
            }
            set
            {
                this["LastForm"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.mobily.ws/api/msgSend.php")]
        public string SmsGatewayUrl
        {
            get
            {
                return ((string)(this["SmsGatewayUrl"]));
            }
            set
            {
                this["SmsGatewayUrl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://ksa.fawtrah.co/generate_invoice_api")]
        public string ZatcaGatewayUrl
        {
            get
            {
                return ((string)(this["ZatcaGatewayUrl"]));
            }
            set
            {
                this["ZatcaGatewayUrl"] = value;
            }
        }
    }
}
