namespace SoldeTro.Properties
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.4.0.0")]
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(System.Configuration.SettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [System.Configuration.UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Configuration.DefaultSettingValue("")]
        public string LastXlsxFile
        {
            get
            {
                return ((string)(this["LastXlsxFile"]));
            }
            set
            {
                this["LastXlsxFile"] = value;
            }
        }

        [System.Configuration.UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Configuration.DefaultSettingValue("Data Source=(local);Initial Catalog=Dalroria;Integrated Security=True")]
        public string DalroriaConnectionString
        {
            get
            {
                return ((string)(this["DalroriaConnectionString"]));
            }
            set
            {
                this["DalroriaConnectionString"] = value;
            }
        }

        [System.Configuration.UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Configuration.DefaultSettingValue("0")]
        public int LastSelectedDbIndex
        {
            get
            {
                return ((int)(this["LastSelectedDbIndex"]));
            }
            set
            {
                this["LastSelectedDbIndex"] = value;
            }
        }

        [System.Configuration.UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Configuration.DefaultSettingValue("Data Source=(local);Initial Catalog={0};Integrated Security=True")]
        public string PigmaticConnectionString
        {
            get
            {
                return ((string)(this["PigmaticConnectionString"]));
            }
            set
            {
                this["PigmaticConnectionString"] = value;
            }
        }

        [System.Configuration.UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        public System.DateTime LastDateFrom
        {
            get
            {
                return ((System.DateTime)(this["LastDateFrom"]));
            }
            set
            {
                this["LastDateFrom"] = value;
            }
        }

        [System.Configuration.UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        public System.DateTime LastDateTo
        {
            get
            {
                return ((System.DateTime)(this["LastDateTo"]));
            }
            set
            {
                this["LastDateTo"] = value;
            }
        }

        [System.Configuration.UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Configuration.DefaultSettingValue("")]
        public string LastTnCisloFarmy
        {
            get
            {
                return ((string)(this["LastTnCisloFarmy"]));
            }
            set
            {
                this["LastTnCisloFarmy"] = value;
            }
        }

        [System.Configuration.UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Configuration.DefaultSettingValue("")]
        public string LastFiltrLinie
        {
            get
            {
                return ((string)(this["LastFiltrLinie"]));
            }
            set
            {
                this["LastFiltrLinie"] = value;
            }
        }

        [System.Configuration.UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Configuration.DefaultSettingValue("")]
        public string LastTnCisloFarmyKod
        {
            get
            {
                return ((string)(this["LastTnCisloFarmyKod"]));
            }
            set
            {
                this["LastTnCisloFarmyKod"] = value;
            }
        }

        [System.Configuration.UserScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Configuration.DefaultSettingValue("")]
        public string ExcelApplicationType
        {
            get
            {
                return ((string)(this["ExcelApplicationType"]));
            }
            set
            {
                this["ExcelApplicationType"] = value;
            }
        }
    }
}
