using System;

using ElroLio.Driver.J2534.Objects;

namespace ElroLio.Driver.J2534
{
    /// <summary>The PassThru calls of the loaded driver under the names the UDS code uses; J2534DLL does the work.</summary>
    public sealed class J2534_APO
    {
        private static readonly J2534_APO _instance = new J2534_APO();

        public static J2534_APO Instance { get { return _instance; } }

        public PTCONNECT_T PTConnect { get { return J2534DLL.Instance.PTCONNECT; } }
        public PTDISCONNECT_T PTDisconnect { get { return J2534DLL.Instance.PTDISCONNECT; } }
        public PTCLOSE_T PTClose { get { return J2534DLL.Instance.PTCLOSE; } }
        public PTSTARTMSGFILTER_T PTSTARTMSGFILTER { get { return J2534DLL.Instance.PTSTARTMSGFILTER; } }
        public PTSTARTMSGFILTERNULL_T PTSTARTMSGFILTERNULL { get { return J2534DLL.Instance.PTSTARTMSGFILTERNULL; } }
        public PTIOCTL_T PTIOCTL { get { return J2534DLL.Instance.PTIOCTL; } }
        public PTWRITEMSGS_T PTWRITEMSGS { get { return J2534DLL.Instance.PTWRITEMSGS; } }
        public PTREADMSGS_T PTREADMSGS { get { return J2534DLL.Instance.PTREADMSGS; } }
    }

    /// <summary>A PassThru device of the loaded driver (the active device of the toolbox).</summary>
    public class PassThruDevice
    {
        /// <summary>Serial the device is configured for; empty when none is.</summary>
        public string PartNumberConfiguration { get; set; } = string.Empty;
        public uint DeviceID { get; internal set; }
        public bool IsOpen { get; internal set; }
        /// <summary>The serial number the firmware version string reported at Open ("Serial#:" or "SN:" form).</summary>
        public string SerialNumberAsString { get; private set; } = string.Empty;

        public PTREADVERSION_T PTREADVERSION { get { return J2534DLL.Instance.PTREADVERSION; } }
        public PTERASEDEVICE_T PTERASEDEVICE { get { return J2534DLL.Instance.PTERASEDEVICE; } }

        /// <summary>Opens the driver's default device and reads its version; returns the J2534 status.</summary>
        public int Open()
        {
            uint id = 0;
            int r = J2534_Driver.J2534.PassThruOpen(this, IntPtr.Zero, out id);
            if (r != 0) return r;
            byte[] fw = new byte[80], dll = new byte[80], api = new byte[80];
            if (PTREADVERSION(id, ref fw[0], ref dll[0], ref api[0]) == 0)
            {
                string text = System.Text.Encoding.ASCII.GetString(fw).TrimEnd('\0');
                int at = text.Contains("Serial#:") ? text.IndexOf("Serial#:") + 8 : text.Contains("SN:") ? text.IndexOf("SN:") + 3 : text.Length;
                SerialNumberAsString = text.Substring(at).Trim();
            }
            return r;
        }

        public void Close()
        {
            if (IsOpen) J2534_Driver.J2534.PassThruClose(this, DeviceID);
        }

        public long AttemptAutoActivation()
        {
            return Open();
        }
    }
}

namespace ElroLio.Toolbox
{
    public static class J2534
    {
        public static readonly ElroLio.Driver.J2534.PassThruDevice ActiveDevice = new ElroLio.Driver.J2534.PassThruDevice();
    }
}

namespace J2534_Driver
{
    /// <summary>Open/close of a PassThruDevice through the loaded driver.</summary>
    public static class J2534
    {
        public static int PassThruOpen(ElroLio.Driver.J2534.PassThruDevice Device, IntPtr pName, out uint DeviceID)
        {
            DeviceID = 0;
            int r = ElroLio.Driver.J2534.J2534DLL.Instance.PTOPEN(pName, ref DeviceID);
            if (r == 0) { Device.DeviceID = DeviceID; Device.IsOpen = true; }
            return r;
        }

        public static int PassThruClose(ElroLio.Driver.J2534.PassThruDevice Device, uint DeviceID)
        {
            int r = ElroLio.Driver.J2534.J2534DLL.Instance.PTCLOSE(DeviceID);
            if (r == 0) Device.IsOpen = false;
            return r;
        }

        /// <summary>Calls a vendor export that takes one value and returns its status.</summary>
        public static int GetProtocolFromJ2534Structure(ElroLio.Driver.J2534.PTERASEDEVICE_T Function, int Value)
        {
            return Function(Value);
        }
    }
}
