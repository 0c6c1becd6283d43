using System.Globalization;
using System.Text;
using ElroLio.Driver.J2534;

namespace ElroLio.Toolbox.Components.DebugCheck.PassThru
{
    internal static class ActivityMgr
    {
        /// <summary>
        /// The named PassThru device is loaded and open.
        /// </summary>
        public static bool IsActive(string Device)
        {
            LanteNoDriver Loaded = J2534DLL.Instance.CurrentlyLoadedDriver;
            return Loaded != null && Loaded.Name == Device && J2534DLL.Instance.InUse;
        }
    }

    internal static class PCM
    {
        /// <summary>
        /// Applies the driver trace setting to the device; a device in use cannot change it (ERR_FAILED).
        /// The J2534 drivers here have no trace switch of their own, so nothing else is to be set.
        /// </summary>
        public static uint subNI_SetDebug(string Device)
        {
            return ActivityMgr.IsActive(Device) ? (uint)J2534Err.ERR_FAILED : (uint)J2534Err.STATUS_NOERROR;
        }
    }

    internal static class Converters
    {
        /// <summary>
        /// The text of the hex bytes of a log line ("50 54 4F 70" gives "PTOp", other bytes as dots);
        /// empty when the text is not only hex bytes.
        /// </summary>
        public static string Convert365BytesToString(string Text)
        {
            StringBuilder Result = new StringBuilder();
            foreach (string Part in Text.Split(new char[] { ' ', '\t', '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                string Hex = Part.StartsWith("0x", System.StringComparison.OrdinalIgnoreCase) ? Part.Substring(2) : Part;
                byte Value;
                if (Hex.Length != 2 || !byte.TryParse(Hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out Value))
                    return string.Empty;
                Result.Append(Value >= 0x20 && Value < 0x7F ? (char)Value : '.');
            }
            return Result.ToString();
        }
    }
}
