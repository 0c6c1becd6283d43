/*
 * Builds and sends single-frame requests over the active pass-thru cable, and sets up message
 * filters for it. Channel, protocol and transmit flags are not stored here: the private properties
 * read and write CableHelpers.ActiveCable, and the message array handed to the device is
 * Globals.PTMMsgs. Every instance and every call therefore acts on whichever cable is active at
 * that moment. Each write clears the receive buffer, fills the cable's transmit message through
 * SetTxMessage, then calls PTWRITEMSGS with a 250 ms timeout and returns its result as uint.
 */
using System;
using System.Windows.Forms;
using static ElroLio.Driver.J2534.Defines.J2534API.J2534_1;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.OBD2.Protocols;
using ElroLio.Driver.Support;

namespace ElroLio.Driver.OBD2
{
    public class OBD2_FUNCTIONS
    {
        /// <summary>
        /// Lazily created shared instance. The public constructor still allows separate instances,
        /// and they behave the same because all state is proxied to the active cable.
        /// </summary>
        private static OBD2_FUNCTIONS _instance;

        public OBD2_FUNCTIONS() { }

        public static OBD2_FUNCTIONS Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new OBD2_FUNCTIONS();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Proxies to the active cable rather than caching, so changing CableHelpers.ActiveCable
        /// redirects later calls to the new channel.
        /// </summary>
        private uint _ulChannelID { get { return CableHelpers.ActiveCable.ulChannelID; } set { CableHelpers.ActiveCable.ulChannelID = value; } }

        private uint _ulTxFlags { get { return CableHelpers.ActiveCable.ulTxFlags; } set { CableHelpers.ActiveCable.ulTxFlags = value; } }

        private uint _ulProtoID { get { return CableHelpers.ActiveCable.ulProtoID; } set { CableHelpers.ActiveCable.ulProtoID = value; } }

        private PASSTHRU_MSG[] _PTMMsg { get { return ElroLio.Shared.Globals.PTMMsgs; } set { ElroLio.Shared.Globals.PTMMsgs = value; } }

        /// <summary>Returns a Protocol object based on selected protocol.</summary>        
        public ProtocolBase GetProtocolObject()
        {
            // Casts the active cable's numeric protocol ID to the enum and resolves it through the
            // overload below.
            return GetProtocolObject((J2534.Defines.J2534API.J2534_1.ProtocolID)(_ulProtoID));
        }

        /// <summary>Returns a Protocol object based on the Protocol Enumerated value.</summary>     
        public ProtocolBase GetProtocolObject(J2534.Defines.J2534API.J2534_1.ProtocolID Value)
        {
            // SCI protocols show a modal message box and return null, as do IDs not listed here,
            // so callers must check the result for null before using it.
            switch (Value)
            {
                case J2534.Defines.J2534API.J2534_1.ProtocolID.SCI_A_ENGINE:
                case J2534.Defines.J2534API.J2534_1.ProtocolID.SCI_A_TRANS:
                case J2534.Defines.J2534API.J2534_1.ProtocolID.SCI_B_ENGINE:
                case J2534.Defines.J2534API.J2534_1.ProtocolID.SCI_B_TRANS:
                    MessageBox.Show("This function is not currently supported on this vehicle.\r\n" +
                                    "Perform Vehicle Check under Support tab.\r\n",
                                    "Currently Not Supported", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return null;

                case J2534.Defines.J2534API.J2534_1.ProtocolID.J1850PWM:
                    return new J1850PwmProtocol();

                case J2534.Defines.J2534API.J2534_1.ProtocolID.J1850VPW:
                    return new Iso9141AltProtocol();

                case J2534.Defines.J2534API.J2534_1.ProtocolID.CAN:
                case J2534.Defines.J2534API.J2534_1.ProtocolID.ISO15765:
                    return new CanProtocol();

                case J2534.Defines.J2534API.J2534_1.ProtocolID.ISO9141:
                    return new Iso14230Protocol();

                case J2534.Defines.J2534API.J2534_1.ProtocolID.ISO14230:
                    return new Iso9141Protocol();

                default:
                    return null;
            }
        }

        public uint WriteCommand(int Address, byte Command, byte[] Data)
        {
            return WriteCommand(Address, Command, Data, CableHelpers.ActiveCable.ulTxFlags);
        }

        public uint WriteCommand(int Address, short lCommand, byte[] sData, uint Flags)
        {
            // BitConverter uses machine byte order. On a little-endian machine, lCommand 0x2201
            // gives {0x01, 0x22}, so 0x22 is sent as the command byte and 0x01 becomes the first
            // data byte.
            byte[] commandBytes = BitConverter.GetBytes(lCommand);
            // One extra slot at the front holds the low command byte. Because the byte overload
            // accepts at most 7 data bytes, sData may hold at most 6.
            byte[] payload = new byte[sData.LongLength + 1];
            if (sData.LongLength != 0)
            {
                Array.Copy(sData, 0, payload, 1, sData.Length);
            }
            payload[0] = commandBytes[0];
            return WriteCommand(Address, commandBytes[1], payload, Flags);
        }

        public uint WriteCommand(int Address, byte Command, byte[] Data, uint Flags)
        {
            if (Data == null)
            {
                throw new Exception("No Data");
            }
            // Seven bytes is the fixed data width SetTxMessage takes after the command. Unused
            // slots stay zero, and only Data.Length of them is declared as the message length.
            var buffer = new byte[7];
            for (int i = 0; i < 7; i++)
            {
                buffer[i] = 0;
            }
            if (Data.LongLength > 7L)
            {
                throw new Exception("Write Command was sent too much data: " + Data.Length);
            }
            Array.Copy(Data, 0, buffer, 0, Data.Length);
            uint cmsg = 1;

            // Clearing the receive buffer first means a later read sees only traffic that arrives
            // after this request, not stale replies.
            int ioctlResult = CableHelpers.ActiveApi.PTIOCTL(_ulChannelID, (uint)J2534.Defines.J2534API.J2534_1.IoctlID.CLEAR_RX_BUFFER, IntPtr.Zero, IntPtr.Zero);
            // Flags are swapped in for this one write and restored afterwards, so other callers
            // keep the cable's usual transmit flags.
            uint previousFlags = CableHelpers.ActiveCable.ulTxFlags;

            CableHelpers.ActiveCable.ulTxFlags = Flags;

            CableHelpers.ActiveCable.SetTxMessage((short)Data.Length, Address, Command,
                buffer[0], buffer[1], buffer[2], buffer[3], buffer[4], buffer[5], buffer[6]);

            // cmsg is passed by reference as the number of messages to send (one), and 250 is the
            // write timeout in milliseconds.
            int WriteResult = CableHelpers.ActiveApi.PTWRITEMSGS(_ulChannelID, _PTMMsg, ref cmsg, 250);
            CableHelpers.ActiveCable.ulTxFlags = previousFlags;
            return (uint)WriteResult;
        }

        public uint ReadByAddress(int Address, byte[] MemoryAddress, byte[] SizeRequested, uint Flags, bool Is14229)
        {
            return ReadByAddress(Address, 35, MemoryAddress, SizeRequested, Flags, Is14229);
        }

        public uint ReadByAddress(int Address, byte Command, byte[] MemoryAddress, byte[] SizeRequested, uint Flags, bool Is14229)
        {
            if (MemoryAddress == null || SizeRequested == null)
            {
                throw new Exception("No Data");
            }
            var buffer = new byte[7];
            for (int i = 0; i < 7; i++)
            {
                buffer[i] = 0;
            }
            // The 14229 layout needs one leading format byte, so the address and size together may
            // use only 6 of the 7 slots.
            if ((int)(MemoryAddress.LongLength) + (int)(SizeRequested.LongLength) > (Is14229 ? 6 : 7))
            {
                throw new Exception("Write Command was sent too much data: " + ((int)(MemoryAddress.LongLength) + (int)(SizeRequested.LongLength)));
            }
            if (Is14229)
            {
                var sizeLength = (byte)((int)(SizeRequested.LongLength));
                var addressLength = (byte)((int)(MemoryAddress.LongLength));
                // The high nibble holds the size length and the low nibble the address length. A
                // 4-byte address and a 2-byte size give (2 << 4) + 4 = 0x24, and buffer becomes
                // {0x24, a0, a1, a2, a3, s0, s1}.
                var formatByte = (byte)((sizeLength << 4) + addressLength);
                buffer[0] = formatByte;
                Array.Copy(MemoryAddress, 0, buffer, 1, MemoryAddress.Length);
                Array.Copy(SizeRequested, 0, buffer, MemoryAddress.Length + 1, SizeRequested.Length);
            }
            else
            {
                throw new Exception("Incomplete Refer to Standard to find the implementation");
            }
            uint cmsg = 1;

            CableHelpers.ActiveApi.PTIOCTL(_ulChannelID, (uint)J2534.Defines.J2534API.J2534_1.IoctlID.CLEAR_RX_BUFFER, IntPtr.Zero, IntPtr.Zero);
            uint previousFlags = CableHelpers.ActiveCable.ulTxFlags;
            CableHelpers.ActiveCable.ulTxFlags = Flags;

            // The declared length counts the format byte, so the example above sends 4 + 2 + 1 = 7
            // data bytes.
            CableHelpers.ActiveCable.SetTxMessage(
                (short)(Is14229 ? (int)(MemoryAddress.LongLength) + (int)(SizeRequested.LongLength) + 1 : (int)(MemoryAddress.LongLength) + (int)(SizeRequested.LongLength)),
                Address, Command,
                buffer[0], buffer[1], buffer[2], buffer[3], buffer[4], buffer[5], buffer[6]);

            int writeResult = CableHelpers.ActiveApi.PTWRITEMSGS(_ulChannelID, _PTMMsg, ref cmsg, 250);
            CableHelpers.ActiveCable.ulTxFlags = previousFlags;
            return (uint)writeResult;
        }

        public uint WriteCommand(int Address, int Pid)
        {
            uint cmsg = 1;
            int ioctlResult = CableHelpers.ActiveApi.PTIOCTL(_ulChannelID, (uint)J2534.Defines.J2534API.J2534_1.IoctlID.CLEAR_RX_BUFFER, IntPtr.Zero, IntPtr.Zero);
            // Sends command 34 with the PID split high byte first: Pid 0x1234 becomes data bytes
            // 0x12, 0x34 with a length of 2, and only the low 16 bits of Pid are used. Unlike the
            // other writes, this one keeps the cable's current transmit flags.
            CableHelpers.ActiveCable.SetTxMessage(2, Address, 34, (byte)(Pid >> 8), (byte)Pid, 0, 0, 0, 0, 0);
            return (uint)CableHelpers.ActiveApi.PTWRITEMSGS(_ulChannelID, _PTMMsg, ref cmsg, 250);
        }

        public uint SetMsgFilter(uint TxFlags, byte[] PatternData, byte[] FlowMsgData, uint Filter)
        {
            PASSTHRU_MSG maskMsg = new PASSTHRU_MSG(4128);
            PASSTHRU_MSG patternMsg = new PASSTHRU_MSG(4128);
            PASSTHRU_MSG flowControlMsg = new PASSTHRU_MSG(4128);
            var messages = new PASSTHRU_MSG[1];
            var filterIds = new uint[1];

            // Both inputs are padded with zeros to four bytes. A null input, or one longer than
            // four bytes, makes Array.Copy throw.
            byte[] pattern = new byte[4];
            byte[] flowData = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                pattern[i] = 0;
                flowData[i] = 0;
            }
            Array.Copy(PatternData, pattern, PatternData.Length);
            Array.Copy(FlowMsgData, flowData, FlowMsgData.Length);

            maskMsg.ProtocolID = _ulProtoID;
            maskMsg.TxFlags = TxFlags;
            maskMsg.DataSize = 4u;
            // An all-0xFF mask makes every bit of the four pattern bytes significant, so a
            // received message must match the padded pattern exactly in its first four bytes.
            // PatternData {0x01, 0x02} matches only messages that start 01 02 00 00.
            maskMsg.Data[0] = byte.MaxValue;
            maskMsg.Data[1] = byte.MaxValue;
            maskMsg.Data[2] = byte.MaxValue;
            maskMsg.Data[3] = byte.MaxValue;
            patternMsg.ProtocolID = _ulProtoID;
            patternMsg.TxFlags = TxFlags;
            patternMsg.DataSize = 4u;
            patternMsg.Data[0] = pattern[0];
            patternMsg.Data[1] = pattern[1];
            patternMsg.Data[2] = pattern[2];
            patternMsg.Data[3] = pattern[3];
            flowControlMsg.ProtocolID = _ulProtoID;
            flowControlMsg.TxFlags = TxFlags;
            flowControlMsg.DataSize = 4u;
            flowControlMsg.Data[0] = flowData[0];
            flowControlMsg.Data[1] = flowData[1];
            flowControlMsg.Data[2] = flowData[2];
            flowControlMsg.Data[3] = flowData[3];
            // Filter selects the J2534 filter type, and the status from PTSTARTMSGFILTER is
            // returned as uint.
            return (uint)CableHelpers.ActiveApi.PTSTARTMSGFILTER(_ulChannelID, Filter, ref maskMsg, ref patternMsg, ref flowControlMsg, ref filterIds[0]);
        }
    }
}
