/*
 * Builds, sends and reads OBD requests over a J2534 pass-through channel, and turns the collected
 * replies into text or bytes. Channel ID, transmit flags and protocol ID are not held per
 * instance. They are read and written in the J2534.ChannelReference slot of the current
 * J2534.DeviceIndex, so every instance sees the same values for the selected device. A request
 * goes through WriteCommand to SendCommand, which sets the flags, lays out the frame in the shared
 * TxBuffer through FormatModeMessage, clears the receive queue and writes the frame.
 * ReadUntilEndCommand then gathers the replies, and getDataByFunctionRequest groups them by
 * responder and formats them. Static helpers map a protocol ID to the offsets, table entries and
 * baud rates of the per-bus classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;

using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using static ElroLio.Driver.J2534.Defines.J2534API.J2534_1;
using ElroLio.Driver.Support;
using ARL = ElroLio.Driver.OBD2.Protocols.ARL_API;

namespace ElroLio.Driver.OBD2.Protocols
{
    public class ProtocolBase
    {
        // PROTECTED CONSTANTS
        protected const int TESTER_NODE_ADDRESS = 0xF1;
        protected const int SZ_MSGDATA = (4096 + 32);
        #region Properties

        private int _ulRetval;
        /// <summary>
        /// Reads and writes the shared per-device array, so changing J2534.DeviceIndex switches
        /// which channel this property and the next two refer to.
        /// </summary>
        protected internal uint ChannelID
        {
            get { return J2534.ChannelReference.Channel_ID[J2534.DeviceIndex]; }
            set { J2534.ChannelReference.Channel_ID[J2534.DeviceIndex] = value; }
        }
        protected internal uint TxFlags
        {
            get { return J2534.ChannelReference.TxFlags[J2534.DeviceIndex]; }
            set { J2534.ChannelReference.TxFlags[J2534.DeviceIndex] = value; }
        }
        protected internal uint ulProtocolID
        {
            get { return J2534.ChannelReference.ProtocolID[J2534.DeviceIndex]; }
            set { J2534.ChannelReference.ProtocolID[J2534.DeviceIndex] = value; }
        }
        protected internal int ulRetval
        {
            get { return _ulRetval; }
            set { _ulRetval = value; }
        }
        /// <summary>
        /// Forwards to J2534.TxMsg, which is shared by all instances and not owned by this one.
        /// </summary>
        protected PASSTHRU_MSG[] Msg
        {
            get { return J2534.TxMsg; }
            set { J2534.TxMsg = value; }
        }
        public int LastErrorCode { get { return J2534.J2534ErrorCode(this); } }
        #endregion

        public short OffsetToData() {
            return ProtocolBase.OffsetToData((ProtocolID)this.ulProtocolID);
        }

        /// <summary>
        /// Unknown protocol IDs fall to the default offset of 3 rather than raising an error.
        /// </summary>
        public static short OffsetToData(ProtocolID aulProtocolID) {
            switch (aulProtocolID) {
                case ProtocolID.CAN_PS: return 5;
                case ProtocolID.ISO15765_PS: return 4;
                case ProtocolID.SCI_A_ENGINE_PS:
                case ProtocolID.SCI_B_ENGINE_PS: return 0;
                default: return 3;
            }
        }

        /// <summary>
        /// Mode indexes the chosen class's table directly, so a mode outside that table's range
        /// throws IndexOutOfRangeException; protocol IDs not listed return 0.
        /// </summary>
        public static int GetModeDataStart(ProtocolID aulProtocolID, int Mode) {
            switch (aulProtocolID) {
                case ProtocolID.CAN_PS:
                case ProtocolID.ISO15765_PS:
                    // When a vehicle provider is selected, CAN data starts one byte later, so a
                    // table value of 2 gives 3.
                    if (J2534.VehicleProviderSelected) { return CanProtocol.ModeDataStartTable[Mode] + 1; }
                    else { return CanProtocol.ModeDataStartTable[Mode]; }
                case ProtocolID.ISO9141_PS: return Iso14230Protocol.ModeDataStartTable[Mode];
                case ProtocolID.J1850PWM_PS: return J1850PwmProtocol.ModeDataStartTable[Mode];
                case ProtocolID.J1850VPW_PS: return Iso9141AltProtocol.ModeDataStartTable[Mode];
                case ProtocolID.ISO14230_PS: return Iso9141Protocol.ModeDataStartTable[Mode];
                default: return 0;
            }
        }

        /// <summary>
        /// Protocols not listed return 0 instead of a rate.
        /// </summary>
        public static uint GetDefaultBaudRate(ProtocolID aulProtocolID) {
            switch (aulProtocolID) {
                case ProtocolID.CAN_PS:
                case ProtocolID.ISO15765_PS:
                    return CanProtocol.BaudRate;
                case ProtocolID.ISO9141_PS:
                    return Iso14230Protocol.BaudRate;
                case ProtocolID.J1850PWM_PS:
                    return J1850PwmProtocol.BaudRate;
                case ProtocolID.J1850VPW_PS:
                    return Iso9141AltProtocol.BaudRate;
                case ProtocolID.ISO14230_PS:
                    return Iso9141Protocol.BaudRate;
                default: return 0;
            }
        }

        /// <summary>
        /// Although static, this uses the protocol of the currently selected device.
        /// </summary>
        public static int GetMultipartOffset() {
            return ProtocolBase.GetMultipartOffset((ProtocolID)J2534.ChannelReference.ProtocolID[J2534.DeviceIndex]);
        }

        public static int GetMultipartOffset(ProtocolID aulProtocolID) {
            switch (aulProtocolID) {
                case ProtocolID.CAN_PS:
                case ProtocolID.ISO15765_PS:
                    return CanProtocol.InitStep;
                case ProtocolID.ISO9141_PS:
                    return Iso14230Protocol.InitStep;
                case ProtocolID.J1850PWM_PS:
                    return J1850PwmProtocol.InitStep;
                case ProtocolID.J1850VPW_PS:
                    return Iso9141AltProtocol.InitStep;
                case ProtocolID.ISO14230_PS:
                    return Iso9141Protocol.InitStep;
                default: return 0;
            }
        }

        /// <summary>
        /// Collects the replies waiting on the channel by reading one message per PTREADMSGS call,
        /// and stops at the first call that returns none. The loop therefore ends by waiting up to
        /// one Timeout, in milliseconds as in J2534, after the last reply arrives.
        /// </summary>
        public virtual OBD2_MSG_ARRAY ReadUntilEndCommand(uint Timeout) {
            OBD2_MSG_ARRAY MsgArray = new OBD2_MSG_ARRAY();
            uint NumReturned;
            do {
                // NumReturned is both the count to read and the count read, so it is reset to 1
                // before each call; each read goes into a fresh, zeroed one-element array.
                NumReturned = 1;
                PASSTHRU_MSG[] ReadMsg = ARL.arl_array_create(1);
                ARL.ZeroOutMsg(ref ReadMsg[0]);
                int Retval = J2534.APIv1.PTREADMSGS(ChannelID, ReadMsg, ref NumReturned, Timeout);
                if (NumReturned > 0) {
                    ARL.arl_add_kvpair(MsgArray, ReadMsg);
                }
            } while (NumReturned > 0);
            return MsgArray;
        }

        public enum DataModeProtocolBase {
            ASCII, DataString, Integer, ByteArray, ByteArrayOR
        }
        /// <summary>
        /// Groups the replies to FUNC by responder address (AddressStr), then formats each group's bytes
        /// from StartData onward. Returns null when FUNC has no replies. Byte modes return a
        /// byte[]; all other modes return a string.
        /// </summary>
        public object getDataByFunctionRequest(byte FUNC, int StartData, int DataRequested, OBD2_MSG_ARRAY ayMsgs, DataModeProtocolBase DtM, object ControlParam) {
            List<byte> ResponseBytes = new List<byte>();
            if (DtM == DataModeProtocolBase.ByteArray || DtM == DataModeProtocolBase.ByteArrayOR) {
                ResponseBytes = new List<byte>(DataRequested);
            }
            int StartByte = StartData;
            ArrayList AddrMsg = new ArrayList();
            NamedBuffer pairMsg;
            NamedBuffer AddrKvPair;
            // Only replies stored under the key FUNC are used; if there are none, the method
            // returns null before any formatting.
            OBD2_MSG[] GetMode = ARL.arl_get_bykey(ayMsgs, FUNC);
            if (GetMode == null) {
                return null;
            }
            for (int i = 0; i < GetMode.Length; i++) {
                pairMsg = null;
                // Finds the group for this responder address; groups keep the order in which
                // addresses first replied, and that order sets the order of the output.
                for (int j = 0; j < AddrMsg.Count; j++) {
                    AddrKvPair = (NamedBuffer)AddrMsg[j];
                    if (AddrKvPair.Name == GetMode[i].AddressStr) pairMsg = AddrKvPair;
                }
                if (pairMsg == null) {
                    pairMsg = new NamedBuffer();
                    pairMsg.Name = GetMode[i].AddressStr;
                    int iIndex = AddrMsg.Add(pairMsg);
                }
                // Bytes before StartData in each reply are skipped; a reply shorter than StartData
                // adds no bytes but still creates its group.
                for (int j = StartByte; j < GetMode[i].ExtraData.Length; j++) {
                    pairMsg.RawBytes.Add(GetMode[i].ExtraData[j]);
                }
            }

            // The three text modes cut each group's accumulated bytes into chunks of DataRequested
            // bytes and append "<br/>" whenever the loop goes past the first chunk; the byte modes
            // build ResponseBytes instead.
            foreach (NamedBuffer MsgAddress in AddrMsg) {
                int lastDataCutRemainder = 0;
                switch (DtM) {
                    case DataModeProtocolBase.ASCII:

                        while (DataRequested > 0 && lastDataCutRemainder < MsgAddress.RawBytes.Count) {
                            if (lastDataCutRemainder > 0) { MsgAddress.Log.Append("<br/>"); }
                            // A tail shorter than DataRequested is not formatted: with 8 bytes and
                            // DataRequested 4, two chunks are written, and with 6 bytes only one.
                            // DataRequested 0 writes nothing.
                            if (MsgAddress.RawBytes.Count < DataRequested + lastDataCutRemainder) { break; }
                            byte[] ClonedData = MsgAddress.RawBytes.GetRange(lastDataCutRemainder, DataRequested).ToArray();
                            // Each chunk goes through ChecksumChar.RemoveChecksumChar7F before it
                            // is decoded as ASCII and prefixed with the responder address.
                            ClonedData = ChecksumChar.RemoveChecksumChar7F(ClonedData);
                            MsgAddress.Log.Append(string.Format("({0}): {1}", MsgAddress.Name, Encoding.ASCII.GetString(ClonedData)));
                            lastDataCutRemainder += DataRequested;
                        }
                        break;
                    case DataModeProtocolBase.DataString:

                        while (DataRequested > 0 && lastDataCutRemainder < MsgAddress.RawBytes.Count) {
                            if (lastDataCutRemainder > 0) { MsgAddress.Log.Append("<br/>"); }
                            if (MsgAddress.RawBytes.Count < DataRequested + lastDataCutRemainder) { break; }
                            byte[] ClonedData = MsgAddress.RawBytes.GetRange(lastDataCutRemainder, DataRequested).ToArray();
                            // With no ControlParam, the hex text is spaced and has no address
                            // prefix. Otherwise ControlParam must be a bool, since any other type
                            // throws InvalidCastException; it chooses the spacing, and the address
                            // prefix is added.
                            if (ControlParam == null) {
                                MsgAddress.Log.Append(string.Format("{0}", this.BuildDataString(ClonedData, true)));
                            } else {
                                MsgAddress.Log.Append(string.Format("({0}): {1}", MsgAddress.Name, this.BuildDataString(ClonedData, (bool)ControlParam)));
                            }
                            lastDataCutRemainder += DataRequested;
                        }
                        break;
                    case DataModeProtocolBase.Integer:
                        while (DataRequested > 0 && lastDataCutRemainder < MsgAddress.RawBytes.Count) {
                            if (lastDataCutRemainder > 0) { MsgAddress.Log.Append("<br/>"); }
                            if (MsgAddress.RawBytes.Count < DataRequested + lastDataCutRemainder) { break; }
                            // The chunk is copied into a zeroed 4-byte buffer, so DataRequested
                            // above 4 throws IndexOutOfRangeException and shorter chunks are
                            // zero-extended. BitConverter reads the buffer in host byte order, so
                            // 01 02 with DataRequested 2 gives 513 on a little-endian host.
                            byte[] byteArray4Bytes = new byte[4];
                            for (int i = 0; i < DataRequested; i++) {
                                byteArray4Bytes[i] = MsgAddress.RawBytes[lastDataCutRemainder + i];
                            }
                            MsgAddress.Log.Append(string.Format("({0}): {1}", MsgAddress.Name, BitConverter.ToInt32(byteArray4Bytes, 0)));
                            lastDataCutRemainder += DataRequested;
                        }
                        break;
                    case DataModeProtocolBase.ByteArray:
                        int numBytes = 0;
                        // DataRequested 0, or a group no longer than DataRequested, takes the
                        // whole group; otherwise only the first DataRequested bytes are taken.
                        // Groups are appended one after another, so 2 bytes from each of two
                        // responders give a 4-byte result.
                        if (DataRequested == 0 || MsgAddress.RawBytes.Count <= DataRequested) {
                            numBytes = MsgAddress.RawBytes.Count;
                        } else {
                            numBytes = DataRequested;
                        }
                        byte[] newBytes = MsgAddress.RawBytes.GetRange(0, numBytes).ToArray();
                        ResponseBytes.AddRange(newBytes);
                        break;
                    case DataModeProtocolBase.ByteArrayOR:
                        int nByteOR = 0;
                        if (DataRequested == 0 || MsgAddress.RawBytes.Count <= DataRequested) {
                            nByteOR = MsgAddress.RawBytes.Count;
                        } else {
                            nByteOR = DataRequested;
                        }
                        // Merges all responders into one array by bitwise OR at matching
                        // positions, and the result is as long as the longest group: 81 00 and 01
                        // 02 04 give 81 02 04.
                        if (ResponseBytes.Count == 0) {
                            byte[] newDataOR = MsgAddress.RawBytes.GetRange(0, nByteOR).ToArray();
                            ResponseBytes.AddRange(newDataOR);
                        } else {
                            byte[] bytesOr = ResponseBytes.ToArray();
                            byte[] bytesNew = MsgAddress.RawBytes.GetRange(0, nByteOR).ToArray();
                            byte[] bytesAnd = new byte[(bytesOr.Length > bytesNew.Length) ? bytesOr.Length : bytesNew.Length];
                            for (int i = 0; i < bytesAnd.Length; i++) {
                                bytesAnd[i] = 0x00;
                                if (i < bytesOr.Length) bytesAnd[i] |= bytesOr[i];
                                if (i < bytesNew.Length) bytesAnd[i] |= bytesNew[i];
                            }
                            ResponseBytes.Clear();
                            ResponseBytes.AddRange(bytesAnd);
                        }
                        break;
                }
            }

            // Byte modes return an array even when it is empty; text modes go on to join the
            // per-responder logs.
            if (DtM == DataModeProtocolBase.ByteArray || DtM == DataModeProtocolBase.ByteArrayOR) {
                return ResponseBytes.ToArray();
            }
            string strResult = string.Empty;
            foreach (NamedBuffer MsgAddress in AddrMsg) {
                // The "<br/>" separator is passed to TextUtils.JoinNonEmpty only when more than
                // one responder replied.
                strResult = TextUtils.JoinNonEmpty(strResult, MsgAddress.Log.ToString(), (AddrMsg.Count > 1) ? "<br/>" : string.Empty);
            }
            return strResult.ToString();
        }




        /// <summary>
        /// Input:
        ///   Byte Array, message received
        ///   Bool Space, 2 Hex Characters Separated by " "
        /// Output:
        ///   String, Hex Data Associated Expressed as String
        /// </summary>
        /// <param name="AyByte">Byte Array, message received</param>
        /// <param name="SpaceBytes">Bool Space, 2 Hex Characters Separated by " "</param>
        /// <returns>String, Hex Data Associated Expressed as String</returns>
        protected string BuildDataString(byte[] AyByte, bool SpaceBytes) {
            // Each byte becomes two uppercase hex digits, and with spacing the trailing space is
            // trimmed. So 0A FF gives "0A FF" or "0AFF", and an empty array gives an empty string.
            if (AyByte.Length == 0) return string.Empty;
            StringBuilder DataString = new StringBuilder();
            foreach (byte AByte in AyByte) {
                DataString.Append(AByte.ToString("X2"));
                if (SpaceBytes) { DataString.Append(" "); }
            }
            return DataString.ToString().Trim();
        }

        /// <summary>
        /// Lays out one request in the first message of the shared TxBuffer. Every protocol starts
        /// from a generic layout: header 0x6C, the low byte of Addr, tester address 0xF1, Mode and
        /// DB0 to DB6, with DataSize set to 4 plus NumDataBytes. The switch then rewrites what
        /// differs per bus, and protocols it does not list keep the generic layout. TxFlags must
        /// already hold this request's flags, because it is copied into the message and decides the
        /// CAN identifier width.
        /// </summary>
        protected virtual void FormatModeMessage(short NumDataBytes, int Addr, byte Mode, byte DB0, byte DB1, byte DB2, byte DB3, byte DB4, byte DB5, byte DB6) {
            PASSTHRU_MSG[] sMsg = TxBuffer.Get();
            sMsg[0].ProtocolID = ulProtocolID;
            sMsg[0].TxFlags = TxFlags;
            sMsg[0].DataSize = 4 + (uint)NumDataBytes;
            sMsg[0].Data[0] = (byte)0x6C;
            sMsg[0].Data[1] = (byte)Addr;
            sMsg[0].Data[2] = TESTER_NODE_ADDRESS;
            sMsg[0].Data[3] = Mode;
            sMsg[0].Data[4] = DB0;
            sMsg[0].Data[5] = DB1;
            sMsg[0].Data[6] = DB2;
            sMsg[0].Data[7] = DB3;
            sMsg[0].Data[8] = DB4;
            sMsg[0].Data[9] = DB5;
            sMsg[0].Data[10] = DB6;
            switch ((ProtocolID)ulProtocolID) {
                case ProtocolID.J1850VPW_PS:
                case ProtocolID.ISO9141_PS:
                    // These two protocols take their first two header bytes from the top two bytes
                    // of Addr and send with TxFlags 0; for example, Addr 0x12340000 gives 12 34 F1
                    // Mode.
                    sMsg[0].Data[0] = (byte)(Addr >> 24);
                    sMsg[0].Data[1] = (byte)(Addr >> 16);
                    sMsg[0].Data[2] = TESTER_NODE_ADDRESS;
                    sMsg[0].Data[3] = Mode;
                    sMsg[0].TxFlags = 0;
                    break;
                case ProtocolID.J1850PWM_PS:
                    sMsg[0].Data[0] = (byte)(0x64);
                    break;
                case ProtocolID.ISO14230_PS:
                    sMsg[0].Data[0] = (byte)(0x83);
                    break;
                case ProtocolID.CAN_PS:
                    // Raw CAN always sends 12 bytes: a big-endian 4-byte identifier from Addr,
                    // then 0x03, Mode and DB0 to DB5, so DB6 and NumDataBytes are ignored. The
                    // upper two identifier bytes are zero unless the 29-bit flag is set; Addr
                    // 0x7DF without the flag gives 00 00 07 DF 03 Mode and so on.
                    sMsg[0].DataSize = 12;
                    if ((TxFlags & (uint)TxMessageFlag.CAN_29BIT_ID) != 0) { sMsg[0].Data[0] = (byte)(Addr >> 24); sMsg[0].Data[1] = (byte)(Addr >> 16); }
                    else { sMsg[0].Data[0] = 0x00; sMsg[0].Data[1] = 0x00; }
                    sMsg[0].Data[2] = (byte)(Addr >> 8);
                    sMsg[0].Data[3] = (byte)(Addr);
                    sMsg[0].Data[4] = (byte)0x03;
                    sMsg[0].Data[5] = (byte)Mode;
                    sMsg[0].Data[6] = DB0;
                    sMsg[0].Data[7] = DB1;
                    sMsg[0].Data[8] = DB2;
                    sMsg[0].Data[9] = DB3;
                    sMsg[0].Data[10] = DB4;
                    sMsg[0].Data[11] = DB5;
                    break;
                case ProtocolID.ISO15765_PS:
                    sMsg[0].TxFlags = TxFlags;
                    sMsg[0].DataSize = 5 + (uint)NumDataBytes;
                    // With 29-bit IDs the identifier bytes are fixed constants ending in the
                    // tester address, and Addr is ignored; with 11-bit IDs the low two bytes of
                    // Addr are used. DataSize here counts the 4 identifier bytes and Mode on top
                    // of NumDataBytes.
                    if ((TxFlags & (uint)TxMessageFlag.CAN_29BIT_ID) != 0) {
                        sMsg[0].Data[0] = (byte)0x18;
                        sMsg[0].Data[1] = 0xDB;
                        sMsg[0].Data[2] = (byte)0x33;
                        sMsg[0].Data[3] = TESTER_NODE_ADDRESS;
                    } else {
                        sMsg[0].Data[0] = (byte)0x00;
                        sMsg[0].Data[1] = (byte)0x00;
                        sMsg[0].Data[2] = (byte)(Addr >> 8);
                        sMsg[0].Data[3] = (byte)(Addr);
                    }
                    sMsg[0].Data[4] = (byte)Mode;
                    sMsg[0].Data[5] = DB0;
                    sMsg[0].Data[6] = DB1;
                    sMsg[0].Data[7] = DB2;
                    sMsg[0].Data[8] = DB3;
                    sMsg[0].Data[9] = DB4;
                    sMsg[0].Data[10] = DB5;
                    sMsg[0].Data[11] = DB6;
                    break;
            }
        }

        /// <summary>
        /// Instance form of the static lookup, using this device's current protocol.
        /// </summary>
        public virtual int GetModeDataStart(int Mode) {
            return ProtocolBase.GetModeDataStart((ProtocolID)this.ulProtocolID, Mode);
        }

        public virtual uint SetMsgFilter(uint TxFlags, byte[] PatternData, byte[] FlowMsgData, uint Filter) {
            return OBD2_FUNCTIONS.Instance.SetMsgFilter(TxFlags, PatternData, FlowMsgData, Filter);
        }

        /// <summary>
        /// Only IntegerAddress, Command, Data and Flags of the command object are used.
        /// </summary>
        public virtual uint WriteCommand(ProtocolCommandObject CmdObj) {
            return SendCommand(CmdObj.IntegerAddress, CmdObj.Command, CmdObj.Data, CmdObj.Flags);
        }

        /// <summary>
        /// Data beyond DB6 does not fit the fixed form; the per-bus classes override this.
        /// </summary>
        protected virtual void FormatModeMessage(short NumDataBytes, int Addr, byte Mode, byte[] Data) {
            // Data shorter than seven bytes is padded with zeros, bytes past the seventh are
            // dropped, and NumDataBytes is passed on unchanged; a null Data throws.
            byte[] d = new byte[7];
            Array.Copy(Data, d, Math.Min(Data.Length, 7));
            FormatModeMessage(NumDataBytes, Addr, Mode, d[0], d[1], d[2], d[3], d[4], d[5], d[6]);
        }

        /// <summary>
        /// Builds the request in the shared transmit buffer with the given flags, clears the
        /// receive queue and writes the one message.
        /// </summary>
        protected uint SendCommand(int Addr, byte Command, byte[] Data, uint Flags) {
            // The flags must be stored before formatting, because FormatModeMessage copies TxFlags
            // into the message and tests its 29-bit bit.
            TxFlags = Flags;
            FormatModeMessage((short)Data.Length, Addr, Command, Data);
            // Clearing the receive queue here keeps replies left from earlier traffic from being
            // read as answers to this request.
            J2534.APIv1.PTIOCTL(ChannelID, (uint)IOCTL_IDS.CLEAR_RX_BUFFER, IntPtr.Zero, IntPtr.Zero);
            uint NumMsgs = 1;
            // Writes the single formatted message with a 250 ms timeout; the J2534 status is kept
            // in ulRetval and also returned.
            ulRetval = J2534.APIv1.PTWRITEMSGS(ChannelID, TxBuffer.Get(), ref NumMsgs, 250);
            return (uint)ulRetval;
        }

        /// <summary>
        /// Uses a 2000 ms wait for the end of the replies.
        /// </summary>
        public virtual OBD2_MSG_ARRAY ReadUntilEndCommand() {
            return this.ReadUntilEndCommand(2000);
        }
    }
}
