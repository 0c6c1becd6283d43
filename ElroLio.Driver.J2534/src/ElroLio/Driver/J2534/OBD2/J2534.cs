using System;

using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.OBD2.Protocols;

namespace ElroLio.Driver.OBD2.Protocols
{
    /// <summary>
    /// The J2534 state and calls as the protocol classes see them: the channel of the device, the
    /// shared transmit buffer and the PassThru calls of the loaded driver (J2534DLL).
    /// </summary>
    public static class J2534
    {
        /// <summary>Channel ID, transmit flags and connect protocol ID, one entry per device.</summary>
        public static class ChannelReference
        {
            public static readonly uint[] Channel_ID = new uint[1];
            public static readonly uint[] TxFlags = new uint[1];
            public static readonly uint[] ProtocolID = new uint[1];
        }

        /// <summary>The device in use (one device).</summary>
        public static int DeviceIndex { get { return 0; } }

        public static PASSTHRU_MSG[] TxMsg
        {
            get { return ElroLio.Shared.Globals.PTMMsgs; }
            set { ElroLio.Shared.Globals.PTMMsgs = value; }
        }

        public static J2534DLL APIv1 { get { return J2534DLL.Instance; } }

        public static bool VehicleProviderSelected { get; set; }

        /// <summary>The status of the protocol object's last PassThru call.</summary>
        public static int J2534ErrorCode(ProtocolBase Protocol)
        {
            return Protocol.ulRetval;
        }

        public static class Utilities
        {
            public static byte[] StringToByteArray(string Hex, bool RemoveHeader)
            {
                return ProtocolUtilities.StringToByteArray(Hex, RemoveHeader);
            }
        }
    }
}

namespace ElroLio.Driver.Support
{
    /// <summary>The active cable: the PassThru calls of the loaded driver and the current channel.</summary>
    public static class CableHelpers
    {
        public static readonly Cable ActiveCable = new Cable();

        public static J2534DLL ActiveApi { get { return J2534DLL.Instance; } }

        /// <summary>
        /// The current channel, held where the protocol objects hold it; the transmit message is
        /// built by the protocol objects' FormatModeMessage into the shared transmit buffer.
        /// </summary>
        public sealed class Cable : ProtocolBase
        {
            public uint ulChannelID { get { return ChannelID; } set { ChannelID = value; } }
            public uint ulTxFlags { get { return TxFlags; } set { TxFlags = value; } }
            public uint ulProtoID { get { return ulProtocolID; } set { ulProtocolID = value; } }

            public void SetTxMessage(short NumDataBytes, int Address, byte Command, byte DB0, byte DB1, byte DB2, byte DB3, byte DB4, byte DB5, byte DB6)
            {
                FormatModeMessage(NumDataBytes, Address, Command, DB0, DB1, DB2, DB3, DB4, DB5, DB6);
            }
        }
    }
}
