namespace ElroLio.Toolbox.j2534ToolBox.Properties {
    
    
    /// <summary>
    /// The program's user settings (user.config), read and written by the setting groups of
    /// Managers/SettingsMgr, the splash, the login pages and the manual-command window.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("General")]
        public string StartUpType {
            get {
                return ((string)(this["StartUpType"]));
            }
            set {
                this["StartUpType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WarnBeforeExit {
            get {
                return ((bool)(this["WarnBeforeExit"]));
            }
            set {
                this["WarnBeforeExit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BypassDriverCheck {
            get {
                return ((bool)(this["BypassDriverCheck"]));
            }
            set {
                this["BypassDriverCheck"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BypassDriverFilter {
            get {
                return ((bool)(this["BypassDriverFilter"]));
            }
            set {
                this["BypassDriverFilter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableAdvDevCheckV {
            get {
                return ((bool)(this["EnableAdvDevCheckV"]));
            }
            set {
                this["EnableAdvDevCheckV"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int FocusLostOpacity {
            get {
                return ((int)(this["FocusLostOpacity"]));
            }
            set {
                this["FocusLostOpacity"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AlwaysOnTop {
            get {
                return ((bool)(this["AlwaysOnTop"]));
            }
            set {
                this["AlwaysOnTop"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Courier New, 9.75pt")]
        public global::System.Drawing.Font DebugCheckFontString {
            get {
                return ((global::System.Drawing.Font)(this["DebugCheckFontString"]));
            }
            set {
                this["DebugCheckFontString"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DebugCheckDisableSyntaxHighlighting {
            get {
                return ((bool)(this["DebugCheckDisableSyntaxHighlighting"]));
            }
            set {
                this["DebugCheckDisableSyntaxHighlighting"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ClientPort {
            get {
                return ((int)(this["ClientPort"]));
            }
            set {
                this["ClientPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ServerPort {
            get {
                return ((int)(this["ServerPort"]));
            }
            set {
                this["ServerPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableRAC {
            get {
                return ((bool)(this["EnableRAC"]));
            }
            set {
                this["EnableRAC"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CompanyAddress {
            get {
                return ((string)(this["CompanyAddress"]));
            }
            set {
                this["CompanyAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CompanyName {
            get {
                return ((string)(this["CompanyName"]));
            }
            set {
                this["CompanyName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CompanyImage {
            get {
                return ((string)(this["CompanyImage"]));
            }
            set {
                this["CompanyImage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowDPIWindow {
            get {
                return ((bool)(this["ShowDPIWindow"]));
            }
            set {
                this["ShowDPIWindow"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ApplicationI {
            get {
                return ((string)(this["ApplicationI"]));
            }
            set {
                this["ApplicationI"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ApplicationC {
            get {
                return ((string)(this["ApplicationC"]));
            }
            set {
                this["ApplicationC"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int DIM {
            get {
                return ((int)(this["DIM"]));
            }
            set {
                this["DIM"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DIM_W {
            get {
                return ((int)(this["DIM_W"]));
            }
            set {
                this["DIM_W"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SysName {
            get {
                return ((string)(this["SysName"]));
            }
            set {
                this["SysName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SysKey {
            get {
                return ((string)(this["SysKey"]));
            }
            set {
                this["SysKey"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string T_EXE_F {
            get {
                return ((string)(this["T_EXE_F"]));
            }
            set {
                this["T_EXE_F"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PassThruDeviceCmbBoxName {
            get {
                return ((string)(this["PassThruDeviceCmbBoxName"]));
            }
            set {
                this["PassThruDeviceCmbBoxName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PassThruDeviceName {
            get {
                return ((string)(this["PassThruDeviceName"]));
            }
            set {
                this["PassThruDeviceName"] = value;
            }
        }
    }
}
