using System;

namespace ElroLio.Toolbox.Components.DeviceCheck
{
    public enum DeviceType
    {
        Ethernet = 0,
        USB = 1
    }

    //Message Status
    public enum MessageStatus
    {
        Information = 0,
        Error = 1,
        Success = 2,
        Warning = 3

    }

    public delegate void InvokedFixedIP(Int32 Val);
    /// <summary>
    /// Event Handlers.
    /// </summary>
    public delegate void InvokedTextUpdater(string a);
    //Message box
    public delegate void InvokedMTextUpdater(string a);
    // File transfer status
    public delegate void InvokedCUploadStatus(object Sender, BelteNia.ExtLib.Web.StatusUpdate Evt);
    /// <summary>
    /// NodeInfo carries the text and MsgStatus its severity.
    /// </summary>
    public delegate void InvokedSendInformationEntry(string NodeInfo, MessageStatus MsgStatus);


    public static class Defines
    {
        /// <summary>
        /// Define the constants.
        /// </summary>
        public const UInt32 InterfaceUp = (1);
        /// <summary>
        /// These flag values are distinct single bits, so several can be combined with bitwise OR
        /// and tested with AND; InterfaceUp uses bit 0.
        /// </summary>
        public const UInt32 IFF_BROADCAST = (2);
        public const UInt32 IFF_LOOPBACK = (4);
        public const UInt32 IFF_POINTTOPOINT = (8);
        public const UInt32 IFF_MULTICAST = (0x10);
        public const UInt32 UDP_PING = 0x00000001;
        /// <summary>
        /// Both response codes have the top bit set, which separates replies from the UDP_PING
        /// request code.
        /// </summary>
        public const UInt32 UDP_PING_RESP_A = 0x8000E001;
        public const UInt32 UDP_PING_RESP_B = 0x8000E002;
        public const UInt32 CARDAQ_PORT = 5001;     //! CarDAQ-Plus IP Port
        /// <summary>
        /// 65535 is the largest payload a single UDP datagram can carry, so one receive never
        /// truncates a reply.
        /// </summary>
        public const UInt32 CARDAQ_BUF_SIZE = 65535;//! Maximum size of receive buffer
        /// <summary>
        /// Given in milliseconds, so 3000 waits three seconds for ping replies.
        /// </summary>
        public const UInt32 CARDAQ_UDP_TIMEOUT = 3000;//! Timeout in ms for UDP responses
        public const UInt32 CARDAQ_MAX_SELECT = 32;    //! Maximum number of devices that can be selected
        public const UInt32 CARDAQ_MAX_NAME_LEN = 32;  //! Maximum length of HostName string
        public const UInt32 MAX_INTERFACES = 10;
    }
}
