using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace ElroLio.Toolbox.Components.CarDAQCheck
{
    /// <summary>
    /// The 8-byte header of the device's UDP ping and of its answer (the answer's sequence number carries the
    /// firmware version, one byte per part).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UDP_HEADER
    {
        public int packet_sequence_number;
        public int packet_type;
    }

    /// <summary>
    /// The socket and end point handed to ReceiveCallback.
    /// </summary>
    public class UdpState
    {
        public UdpClient UDPClient;
        public IPEndPoint EndPoint;
    }

    /// <summary>
    /// One device found by the scan: on the network (Ip, UdpHeader) or on USB (UsbName "*USBn", versions).
    /// The device list shows Text.
    /// </summary>
    public class Ping_Callback
    {
        public UDP_HEADER UdpHeader;

        public string DeviceName { get; set; }
        public IPAddress Ip { get; set; }
        public DeviceType Kind { get; set; }
        public byte[] UsbName { get; set; }
        public byte[] FW_Version { get; set; }
        public byte[] DLL_Version { get; set; }
        public string UsbString { get; set; }
        public int UsbNumber { get; set; }
        public ushort UsbProductID { get; set; }

        public string Text
        {
            get { return DeviceName; }
        }
    }

    /// <summary>
    /// The USB product ids (vendor 0x18E9) the pane can check and update.
    /// </summary>
    public static class SupportedDevices
    {
        private const ushort C_PRODUCTID = 0x1000;

        public static bool isSupported(ushort idProduct)
        {
            return idProduct == C_PRODUCTID;
        }
    }
}
