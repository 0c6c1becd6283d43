namespace ElroLio.Driver.OBD2
{
    using ElroLio.Driver.J2534;
    using ElroLio.Driver.J2534.Objects;
    using System.Collections.Generic;

    public partial class OBDonUDS
    {
        /// <summary>Service 22 request for did; rx holds the replies (no indications).</summary>
        private static int ReadDataByIdentifier(ushort did, out List<PASSTHRU_MSG> rx)
        {
            return TransmitDiscoveryMessage(new byte[] { 0x22, (byte)(did >> 8), (byte)(did & 0xFF) }, out rx, 3, 1000);
        }
    }

    /// <summary>The device the OBD-on-UDS engine talks through: the toolbox's active PassThru device.</summary>
    internal sealed class DeviceManager
    {
        public static readonly DeviceManager Instance = new DeviceManager();
        public PassThruDevice ActiveDevice { get { return ElroLio.Toolbox.J2534.ActiveDevice; } }
    }

    internal static class Dispatcher
    {
        /// <summary>Reports a failed ECU search with the device's last J2534 error text.</summary>
        public static void CheckApiError(PassThruDevice device)
        {
            byte[] text = new byte[80];
            if (J2534DLL.Instance.PTGETLASTERROR != null) J2534DLL.Instance.PTGETLASTERROR(ref text[0]);
            System.Diagnostics.Trace.WriteLine(string.Format("OBDonUDS: no ECU answered on device {0}: {1}", device.DeviceID, System.Text.Encoding.ASCII.GetString(text).TrimEnd('\0')));
        }
    }

    /// <summary>Supported PID Request F40C = engine speed, (A*256+B)/4 rpm.</summary>
    public class OBDonUDS_DecodePID_F40C : OBDonUDS_DecodePIDBase
    {
        public decimal rpm;

        public OBDonUDS_DecodePID_F40C()
        {
            pid = 0xF40C;
            description = "Engine RPM";
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;
            if (dataBytes.Length != 2)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }
            rpm = (dataBytes[0] * 256 + dataBytes[1]) / 4M;
            valueString = rpm.ToString();
        }
    }
}
