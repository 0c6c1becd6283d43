using System;
using System.Windows.Forms;

namespace ElroLio.Toolbox.Components.CarDAQCheck
{
    /// <summary>
    /// Status carried with each message so the UI can tell information, error and success apart.
    /// </summary>
    public enum MessageStatus { Information, Error, Success };
    public delegate void InvokedTextUpdater(String Text);
    public delegate void InvokedFixedIP(int Val);
    public delegate void InvokedSendInformationEntry(String NodeInfo, MessageStatus MsgStatus);
    public delegate void InvokedCUploadStatus(Object Sender, BelteNia.ExtLib.Web.StatusUpdate Evt);

    /// <summary>
    /// Underlying values are Ethernet = 0, USB = 1.
    /// </summary>
    public enum DeviceType : int { Ethernet, USB };

    public static class Defines
    {
        /// <summary>
        /// Interface flag bits, combined with bitwise OR and tested with AND.
        /// </summary>
        public const UInt32 IFF_UP = 0x00000001;      //* interface is up
        public const UInt32 IFF_BROADCAST = 0x00000002;      //* broadcsat address valid
        public const UInt32 IFF_LOOPBACK = 0x00000004;      //* is a loopback net
        public const UInt32 IFF_POINTTOPOINT = 0x00000008;      //* interface is point-to-point link
        public const UInt32 IFF_MULTICAST = 0x00000010;      //* supports multicast

        ///
        /// Ensure we match what the DAQ Diagnostic devices are doing in case they broadcast a message we need to print on this Analyzer...
        ///
        public const UInt32 UDP_PING = 0x00000001;
        /// <summary>
        /// Both ping responses share the high bit 0x80000000 on top of the request code range.
        /// </summary>
        public const UInt32 UDP_PING_RESP_A = 0x80010001;
        public const UInt32 UDP_PING_RESP_B = 0x80010002;
        /// <summary>
        /// 0x1389 is port 5000.
        /// </summary>
        public const UInt32 CARDAQ_PORT = 0x00001389;
        public const UInt32 CARDAQ_BUF_SIZE = 0x0000FFFF;
        /// <summary>
        /// 0x3E8 is 1000, the UDP timeout value.
        /// </summary>
        public const UInt32 CARDAQ_UDP_TIMEOUT = 0x000003E8;
        public const UInt32 CARDAQ_MAX_SELECT = 0x00000020;
        public const UInt32 CARDAQ_MAX_NAME_LEN = 0x00000020;
        public const UInt32 MAX_INTERFACES = 0x0000000A;


    }
}
