/*
 * Holds the shared text for the diagnostic checks (internet, free disk space, install state and
 * drivers), together with two byte-size limits, Windows folder names and libusb0 file names, all
 * as compile-time constants.
 */
using System.Management;
using System.Windows.Forms;

namespace ElroLio.Toolbox.Components.DebugCheck
{
    class Defines
    {
        
        
        public const string PASS_InternetConnection = "Internet Connection Test Passed.";
        public const string FAILURE_Failure_InternetConnection = "J2435 Toolbox is having issues connecting to the internet. This program requires an active internet connection.";

        /// <summary>
        /// In each disk-space template, {0} takes the drive and {1} the amount; the unit is fixed
        /// by which template is chosen.
        /// </summary>
        public const string sb_CurrentDiskSpaceUnknown = "Current Free Disk Space For Drive {0}, is {1}.";
        public const string sb_CurrentDiskSpaceBytes = "Current Free Disk Space For Drive {0}, is: {1} bytes";
        public const string sb_CurrentDiskSpaceMeg = "Current Free Disk Space For Drive {0}, is: {1} Megabytes";
        public const string sb_CurrentDiskSpaceGiga = "Current Free Disk Space For Drive {0}, is: {1} Gigabytes";

        /// <summary>
        /// 1024 * 1024 * 100 - 1 = 104,857,599 bytes, one byte under 100 MiB; the arithmetic fits
        /// in int, so it cannot overflow.
        /// </summary>
        public const long OneHundredMB = 1024 * 1024 * 100 - 1;
        /// <summary>
        /// 1024 * 1024 * 10 = 10,485,760 bytes.
        /// </summary>
        public const long TenMeg = 1024 * 1024 * 10;

        public const string PASS_InstallCheck = "Installed";
        public const string FAIL_InstallCheck = "Failed; Reinstall Necessary.";


        public const string sb_Driver = "Driver: {0}";
        public const string ParialSuccess = "Certain Drivers Need Reinstallation";
        public const string Failed = "All Drivers Failed";
        public const string NoDriversFound = "No Drivers Found to Check";
        public const string AllPass = "All Drivers Passed";

        public const string System32 = "System32";
        public const string SysWow64 = "SysWow64";

        /// <summary>
        /// The verbatim @ string keeps the backslash literal.
        /// </summary>
        public const string System32Drivers = @"System32\drivers";

        public const string Libusb0_DLL = "libusb0.dll";
        public const string Libusb0_SYS = "libusb0.sys";
        public const string Libusb0_x64_DLL = "libusb0_x64.dll";
        public const string Libusb0_x64_SYS = "libusb0_x64.sys";

    }
}
