namespace ElroLio.Toolbox.Components.DebugCheck.Properties {
    /// <summary>
    ///   The log folders of the device families (the marker files that switch a driver's debug logging on lie there).
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        public static Settings Default {
            get { return defaultInstance; }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(DCConstants.ELROLIO_LOG)]
        public string ElroLioFamilyLogs {
            get { return ((string)(this["ElroLioFamilyLogs"])); }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(DCConstants.BOSCH_LOG)]
        public string BoschFamilyLogs {
            get { return ((string)(this["BoschFamilyLogs"])); }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(DCConstants.DORTATRO_LOG)]
        public string DortaTroFamilyLogs {
            get { return ((string)(this["DortaTroFamilyLogs"])); }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(DCConstants.AEZ_LOGS)]
        public string AEToolsFamilyLogs {
            get { return ((string)(this["AEToolsFamilyLogs"])); }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(DCConstants.EASE_LOGS)]
        public string EaseFamilyLogs {
            get { return ((string)(this["EaseFamilyLogs"])); }
        }
    }
}
