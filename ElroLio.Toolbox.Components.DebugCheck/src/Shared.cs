/*
 * Manages per-device debug marker files in a log directory: it checks whether one exists, creates
 * it with a single enable line, and deletes it. All three methods build the same path by combining
 * the given directory with the device name inserted into SB_DEBUG_FILE_NAME. This means a file
 * written by CreateFile is exactly the one IsFileFound and DeleteFile look for.
 */
using System.Windows.Forms;

namespace ElroLio.Toolbox.Components.DebugCheck
{
    internal class Shared
    {
        public enum SupportedDeviceList
        {
            CarDAQ = 0,
            Plus = 1,
            Mongoose = 2,
            AVIT = 3,
            TruckVIT = 4,
            FlasherLT = 5,
            FlasherPro = 6,
            PassThruPro = 7,
            AEZFlasher = 8,
            UniversalReprogrammerII = 9,
            /// <summary>
            /// Unsupported and Unselected sit at 99 and 100, well apart from the 0 to 9 range of
            /// the named devices.
            /// </summary>
            Unsupported = 99,
            Unselected = 100
        }
        
        /// <summary>
        /// The device name fills {0}, so "Mongoose" gives the file name DebugMongooseEnable.txt.
        /// </summary>
        public static string SB_DEBUG_FILE_NAME = "Debug{0}Enable.txt";
        /// <summary>
        /// The company name fills {0}, and the result is the only line written into a newly created
        /// marker file.
        /// </summary>
        public static string SB_DLL_ENABLE_TXT = "{0} DLL Debug Enable File";

        /// <summary>
        /// Thirteen directories read from application settings, with the last two entries left
        /// empty.
        /// </summary>
        public static string[] ProductFamilyLogDirectories = new string[]
        {
            Properties.Settings.Default.ElroLioFamilyLogs,
            Properties.Settings.Default.ElroLioFamilyLogs,
            Properties.Settings.Default.ElroLioFamilyLogs,
            Properties.Settings.Default.ElroLioFamilyLogs,
            Properties.Settings.Default.ElroLioFamilyLogs,
            Properties.Settings.Default.ElroLioFamilyLogs,
            Properties.Settings.Default.BoschFamilyLogs,
            Properties.Settings.Default.BoschFamilyLogs,
            Properties.Settings.Default.DortaTroFamilyLogs,
            Properties.Settings.Default.AEToolsFamilyLogs,
            Properties.Settings.Default.EaseFamilyLogs,
            //Error Paths
            "",
            ""
        };

        internal static bool IsFileFound(string LOG_DIR, string DeviceName)
        {
            string FILE_PATH = System.IO.Path.Combine(LOG_DIR, string.Format(SB_DEBUG_FILE_NAME, DeviceName));

            if (System.IO.File.Exists(FILE_PATH))
            {
                return true;

            }
            return false;
        }

        internal static bool CreateFile(string LOG_DIR, string DeviceName, string Company)
        {
            string FILE_PATH = System.IO.Path.Combine(LOG_DIR, string.Format(SB_DEBUG_FILE_NAME, DeviceName));

            // An existing file counts as success and is left as it is, so its content is not
            // rewritten.
            if (System.IO.File.Exists(FILE_PATH))
            {
                return true;
            }
            else
            {
                try
                {
                    System.IO.StreamWriter SW = new System.IO.StreamWriter(FILE_PATH);
                    SW.WriteLine(string.Format(SB_DLL_ENABLE_TXT, Company));
                    SW.Close();
                    SW.Dispose();
                    SW = null;
                    
                    return true;
                }
                catch
                {
                    // Any exception while opening or writing the file ends here: the user sees a
                    // red-alert message and the method returns false.
                    Core.Managers.MsgMgr.Instance.WriteSystemMsg("Can not write to logging directory. Try running this application as an administrator.", Core.Managers.MsgMgr.WarningIcon.RedAlert);
                }
                return false;  
            }
        }

        internal static bool DeleteFile(string LOG_DIR, string DeviceName)
        {
            string FILE_PATH = System.IO.Path.Combine(LOG_DIR, string.Format(SB_DEBUG_FILE_NAME, DeviceName));

            // Returns true only when a file was present and deleted; a missing file gives false,
            // and exceptions from Delete are not caught here.
            if (System.IO.File.Exists(FILE_PATH))
            {
                System.IO.File.Delete(FILE_PATH);
                return true;
            }
            return false;
        }
    }
}
