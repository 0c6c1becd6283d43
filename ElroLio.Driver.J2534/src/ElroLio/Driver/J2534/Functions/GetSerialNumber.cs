using System;
using System.Linq;
using System.Text;
using ElroLio.Driver.J2534.Objects;

namespace ElroLio.Driver.J2534.Objects
{
    /// <summary>The serial number read from a plugged-in PassThru device.</summary>
    public class DeviceInfo
    {
        public int SerialNumber { get; set; }
    }
}

namespace ElroLio.Driver.J2534.Functions
{
    /// <summary>
    /// Reads the serial number of a driver's device (used by the device registration pages): the
    /// driver is loaded, the device opened, its firmware version text read ("... Serial#: 123456 (...)"
    /// or "... SN:123456") and the device closed. Null when any step fails or no serial is found.
    /// </summary>
    public class GetSerialNumber
    {
        public DeviceInfo GetSerialNum(LanteNoDriver Driver)
        {
            J2534DLL dll = J2534DLL.Instance;
            try
            {
                if (dll.CurrentlyLoadedDriver != Driver)
                    dll.LoadDriver(Driver);
            }
            catch (Exception)
            {
                return null;
            }
            uint deviceId = 0;
            if (dll.PTOPEN(IntPtr.Zero, ref deviceId) != 0)
                return null;
            byte[] firmware = new byte[80], dllVersion = new byte[80], apiVersion = new byte[80];
            int result = dll.PTREADVERSION(deviceId, ref firmware[0], ref dllVersion[0], ref apiVersion[0]);
            dll.PTCLOSE(deviceId);
            if (result != 0)
                return null;

            string text = Encoding.ASCII.GetString(firmware).TrimEnd('\0');
            int at = text.IndexOf("Serial#:"), skip = 8;
            if (at < 0) { at = text.IndexOf("SN:"); skip = 3; }
            if (at < 0)
                return null;
            int serial;
            string digits = new string(text.Substring(at + skip).Trim().TakeWhile(char.IsDigit).ToArray());
            return int.TryParse(digits, out serial) ? new DeviceInfo { SerialNumber = serial } : null;
        }
    }
}
