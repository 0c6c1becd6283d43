/*
 * Shared constants and process-wide static values used across the toolbox: device-class flags,
 * J2534 status codes, URL query fragments, message text, timing values and the root folder for
 * device logs. It holds no behaviour. Several fields are mutable statics (ulProtoID, ulChannelID,
 * ulConnFlags, DTFolder, MAX_NUM_DTCS), so code that writes one changes it for every other reader
 * in the process.
 */
using System;
using System.IO;

namespace ElroLio.Shared
{
    public static partial class Globals
    {
        #region Nested Types
        /// <summary>
        /// With the Flags attribute the values can be combined, so a device can be both kinds at
        /// once; for example, J2534|HT equals 0x11.
        /// </summary>
        [Flags]
        public enum DeviceClasses : uint
        {
            J2534 = 0x01,
            HT = 0x10,
        }

        /// <summary>
        /// The underlying type is uint, so values as large as 0x10000 fit beside the small J2534
        /// codes.
        /// </summary>
        public enum ERROR_IDS : uint
        {
            STATUS_NOERROR = 0x00,//OBD2_NOERROR
            ERR_NOT_SUPPORTED = 0x01, // //OBD2_FAILED
            ERR_INVALID_CHANNEL_ID = 0x02,
            ERR_INVALID_PROTOCOL_ID = 0x03,
            ERR_NULL_PARAMETER = 0x04,
            ERR_INVALID_IOCTL_VALUE = 0x05,
            ERR_INVALID_FLAGS = 0x06,
            ERR_FAILED = 0x07,
            ERR_DEVICE_NOT_CONNECTED = 0x08,
            ERR_TIMEOUT = 0x09,
            ERR_INVALID_MSG = 0x0A,
            ERR_INVALID_TIME_INTERVAL = 0x0B,
            ERR_EXCEEDED_LIMIT = 0x0C,
            ERR_INVALID_MSG_ID = 0x0D,
            ERR_DEVICE_IN_USE = 0x0E,
            ERR_INVALID_IOCTL_ID = 0x0F,
            ERR_BUFFER_EMPTY = 0x10,
            ERR_BUFFER_FULL = 0x11,
            ERR_BUFFER_OVERFLOW = 0x12,
            ERR_PIN_INVALID = 0x13,
            ERR_CHANNEL_IN_USE = 0x14,
            ERR_MSG_PROTOCOL_ID = 0x15,
            ERR_INVALID_FILTER_ID = 0x16,
            ERR_NO_FLOW_CONTROL = 0x17,
            ERR_NOT_UNIQUE = 0x18,
            ERR_INVALID_BAUDRATE = 0x19,
            ERR_INVALID_DEVICE_ID = 0x1A,
            ERR_NEG_RESPONCE = 0x64, // J2534-1 Error. This shouldn't really happen.
            ERR_ADDRESS_NOT_CLAIMED = 0x10000, // J2534-2 Error. An attempt to transmit with a source address not already claimed.
            /// <summary>
            /// ERR_NULLPARAMETER has the same value, 0x04, as ERR_NULL_PARAMETER, so the two
            /// compare equal, and converting 4 back to a name may give either one.
            /// </summary>
            ERR_NULLPARAMETER = 0x4,
            ERR_7F = 0xA0
        }

        #endregion

        #region Public Datamembers

        public const string NoInternetLocation = "Static\\NoInternet.html";
        public const string NoInternetImageLocation = "Static\\NoInternetI.html";        

        public const string FIRMWARE_URL_PHP = "GetFileExt.php";
        public const string DRIVER_URL_PHP = "GetDriverExt.php";    

        
        // Message strings
        public const string ID = "?id=";
        /// <summary>
        /// VER and BIT begin with an ampersand so they follow the ID fragment; for example,
        /// ?id=5&amp;ver=2&amp;bit=64.
        /// </summary>
        public const string VER = "&ver=";
        public const string BIT = "&bit=";

        public const string ModuleFolder = "Modules";
        public const string ContentFolder = "Content";

        public const string SettingsFile = "Settings.dll";
        public const string UpdateFound = "A Toolbox update has been found. Would you like to update now?";
        public const string UpdateFoundTitle = "Update Found";
        /// <summary>
        /// {0} is a composite-format placeholder filled in by string.Format.
        /// </summary>
        public const string E_10_FileNotFound = "File Not Found {0}";
        public const string sb_NewFeatureUpdates = "j2534 ToolBox {0}";
        public const string POSTFIX_RESOURCES = "_x";                
        public const string InternetCaption = "Issues with download";
        public const string InternetTimeout = "Downloading is take much longer than expected ( > 2 Minutes). Would you like to skip this download?\r\nThis can be due to an unstable internet connection; unavailable DNS servers, or other ISP related issues.\r\n Abort: Cancels all software updates\r\nRetry: Attempts again to download.Ignore: Cancels current download, but will attempt the next upgrade.";
        public const string MainInternetTimeout = "Downloading is take much longer than expected ( > 2 Minutes). Do you have an active internet connection?\r\n";


        public const int READ_CAL_VERIFICATION_TIME = 1000;
        /// <summary>
        /// INVALID_ID is the largest uint value.
        /// </summary>
        public const uint INVALID_ID = 0xFFFFFFFF;
        public const int READ_DELAY_TIME = 100;
        public const int READ_SLOW_DELAY_TIME = 512;
        public const int READ_DELAY_TIME_9141 = 200;
        public const int READ_DELAY_TIME_150 = 150;
        public const int WRITE_DELAY_TIME = 150;
        public const int TESTER_NODE_ADDRESS = 241;
        public const int OBD2_MAX_NUM_MSG = 8;
        public const int OBD2_NOERROR = 0;
        public const int OBD2_FAILED = 1;
        /// <summary>
        /// NULL is a short constant equal to zero, not a null reference.
        /// </summary>
        public const short NULL = 0;
        public const int SZ_MSGDATA = 4128;
        /// <summary>
        /// These three are writable statics, so every reader sees whichever value was written last.
        /// </summary>
        public static uint ulProtoID = 0;
        public static uint ulChannelID = 0;
        public static uint ulConnFlags = 0;
        /// <summary>
        /// Root of the device log folders (DTSpec.GetLogDirectory); it must hold a path before
        /// DTSpec is first touched.
        /// </summary>
        public static string DTFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ElroLio");
        /// <summary>
        /// Name of the setting holding the base address of the launch-pad web pages.
        /// </summary>
        public const string UrlName = "LaunchPadUrl";
        /// <summary>
        /// This is a static field rather than a const, so its value can change at run time, and
        /// readers get the current value.
        /// </summary>
        public static int MAX_NUM_DTCS = 50;
        #endregion

    }
}
