namespace ElroLio.Toolbox.Debug.Properties
{
    using System.Configuration;

    /// <summary>The scripting engine's user settings.</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        /// <summary>A syntax error's tooltip also shows the exception message.</summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowPTExceptions
        {
            get { return (bool)this["ShowPTExceptions"]; }
            set { this["ShowPTExceptions"] = value; }
        }
    }
}
