using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace ElroLio.Shared
{
    /// <summary>
    /// How a device gets its rights: with the hardware, with a software key, through EPCM, or as a
    /// diagnostics-and-programming licence.
    /// </summary>
    public enum ActivationType
    {
        Hardware,
        Software,
        EPCM,
        DiagnosticsAndProgramming
    }

    /// <summary>
    /// Progress and completion of a NetUtils download.
    /// </summary>
    public delegate void FileDownloadStatus(object sender, ProgressEventArgs e);

    /// <summary>
    /// Program settings by name: the appSettings of the program's .config file, else the built-in
    /// default, else null.
    /// </summary>
    public static class SettingsManager
    {
        private static readonly Dictionary<string, string> Defaults = new Dictionary<string, string>
        {
            // The folder of the launch-pad pages (see the welcome page's GeneralPageEx.php).
            { Globals.UrlName, "http://launchpad.vendor.example/j2534toolbox/Ver/3.4.0/launchpad/" },
        };

        public static object GetSetting(string Key)
        {
            string value = ConfigurationManager.AppSettings[Key];
            if (value == null)
                Defaults.TryGetValue(Key, out value);
            return value;
        }
    }

    public static class AppData
    {
        /// <summary>
        /// The product's folder in the user's application data, created when missing.
        /// </summary>
        public static string GetAppDataPath(string ProductName)
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProductName);
            Directory.CreateDirectory(path);
            return path;
        }
    }
}

namespace ElroLio.Shared.Device
{
    /// <summary>
    /// Bits of a device's permission set that show the main window's tabs; the numbers are those
    /// of Core.Managers.PermissionsKey.
    /// </summary>
    public enum eDriverPermissions
    {
        AllowFlashOperations = 0x01,
        AllowDiagnostics = 0x02,
        AllowSupport = 0x03,
        AllowSales = 0x04,
        AllowTraining = 0x07
    }
}

// Namespaces other folders import and use nothing from.
namespace ElroLio.Shared.Core { }
namespace ElroLio.Shared.Enums { }
namespace ElroLio.Shared.Extensions { }
namespace ElroLio.Shared.Managers { }
