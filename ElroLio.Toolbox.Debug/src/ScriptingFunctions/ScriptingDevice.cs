/*
 * Acts as the one object that every helper name in FunctionBase resolves to. Device, channel and
 * protocol IDs are read from and written to ScriptingSubSys, and device calls go to J2534DLL.
 * Arguments naming an instance, InitId, registry or mode are ignored throughout. All lock names
 * hand out the same ActionMutex, so a script has one lock. The class also parses the commands'
 * number text, where hex is the default, "0x" hex is accepted and a trailing '.' marks decimal,
 * and it builds the keep-alive message for the current protocol.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using DevComponents.AdvTree;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Defines;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.OBD2;
using ElroLio.Driver.OBD2.Protocols;
using ElroLio.Toolbox.Debug.Managers;
using ElroLio.Toolbox.Debug.Objects;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    /// <summary>
    /// The one device, channel, protocol and DLL lock a script works on. The commands were written
    /// against several helper names (Globals/Channels, DeviceManager with an InitId, App/Tools/
    /// Drivers.Driver and their managers); FunctionBase points every one of them here. State is
    /// kept by ScriptingSubSys, device calls go to the loaded J2534 driver (J2534DLL).
    /// </summary>
    internal sealed class ScriptingDevice
    {
        /// <summary>
        /// Created when the type is first used.
        /// </summary>
        internal static readonly ScriptingDevice Instance = new ScriptingDevice();

        /// <summary>
        /// Both singletons are looked up on each use rather than held in fields.
        /// </summary>
        private static ScriptingSubSys S { get { return ScriptingSubSys.Instance; } }
        private static J2534DLL Dll { get { return J2534DLL.Instance; } }

        #region Lock, driver and the nested helper names
        /// <summary>
        /// All three names return one mutex, so holding any of them holds all. The owning thread
        /// may acquire a Mutex again without blocking.
        /// </summary>
        public Mutex DLLTimeoutMutex { get { return S.ActionMutex; } }
        public Mutex GlobalMutex { get { return S.ActionMutex; } }
        public Mutex GetMutexForInit(object InitId) { return S.ActionMutex; }
        public J2534DLL gLib { get { return Dll; } }
        public J2534DLL DataBaseObj { get { return Dll; } }
        /// <summary>
        /// These return this object, so chains such as Drivers.Driver resolve back here.
        /// </summary>
        public ScriptingDevice HW { get { return this; } }
        public ScriptingDevice Driver { get { return this; } }
        public ScriptingDevice ptcu { get { return this; } }
        public ScriptingDevice Procedures { get { return this; } }
        public ScriptingDevice Events { get { return this; } }
        #endregion

        #region Device, channel and protocol
        public uint ProtocolID { get { return S.ProtocolID; } }
        /// <summary>
        /// Kept only here; it starts at 0 and is set through FunctionBase.SetStatus.
        /// </summary>
        public uint SubProtocol { get; set; }
        public uint ChID { get { return S.ChannelID; } }
        public uint ConnectionNumber { get { return S.ChannelID; } }
        /// <summary>
        /// The protocol argument is ignored; the current channel is always returned.
        /// </summary>
        public uint GetFirstChannel(uint Protocol) { return S.ChannelID; }
        public uint GetProtocolID(object InitId) { return S.ProtocolID; }
        public uint GetDeviceID(object InitId) { return S.DeviceID; }
        public uint GerChannelID(object InitId) { return S.ChannelID; }
        public void SetChannel(object InitId, uint Channel) { S.ChannelID = Channel; }
        public void SetDeviceInfo(object InitId, uint Protocol) { S.ProtocolID = Protocol; }
        public object AllInstances { get { return null; } }
        public object InstanceDLL { get { return null; } }
        public object GetInternalIdToLocalDevice(object Instance) { return null; }
        public uint GetProtocolIDFromPin(uint Pin) { return S.ProtocolID; }
        /// <summary>
        /// Channel and pin numbers are treated as the same value.
        /// </summary>
        public uint Channel_ID_2_Pin(uint Channel) { return Channel; }
        /// <summary>
        /// These report no procedure and no voltage monitor running, and VoltageCheck always
        /// passes.
        /// </summary>
        public bool IsActiveSignalProcedureRunning() { return false; }
        public bool IsVoltageMonitorActive(object InitId) { return false; }
        public bool VoltageCheck(FunctionBase Fn, object Msg, out ScriptingException Ex) { Ex = null; return true; }
        public object GetPassThruMsg(FunctionBase Fn) { return null; }
        #endregion

        #region J2534 calls
        /// <summary>
        /// The enum is converted by its number, so both ProtocolID enums must share values for the
        /// same protocol.
        /// </summary>
        public uint GetExpectedBaudrate(J2534API.J2534_1.ProtocolID Protocol) { return ProtocolBase.GetDefaultBaudRate((ElroLio.Driver.OBD2.ProtocolID)Protocol); }

        public int PTConnect(object Instances, uint Device, uint Protocol, uint Flags, uint Baud, ref uint Channel)
        {
            // The Instances argument is ignored; the driver writes the new channel into Channel.
            return Dll.PTCONNECT(Device, Protocol, Flags, Baud, ref Channel);
        }

        public uint ClearRxMessageBuffer()
        {
            // CLEAR_RX_BUFFER takes no input or output, so both pointers are IntPtr.Zero.
            return (uint)Dll.PTIOCTL(S.ChannelID, (uint)J2534API.J2534_1.IOCTL_IDS.CLEAR_RX_BUFFER, IntPtr.Zero, IntPtr.Zero);
        }

        public uint WriteMessage(PASSTHRU_MSG Msg)
        {
            // Sends one message with a 1000 ms timeout. The count the driver writes back into n is
            // discarded, so only the status code reports failure.
            uint n = 1;
            return (uint)Dll.PTWRITEMSGS(S.ChannelID, new[] { Msg }, ref n, 1000);
        }

        /// <summary>PassThruIoctl SET_CONFIG with a one-entry SCONFIG_LIST.</summary>
        public int PassThruSetConfig(uint Channel, int Param, uint Value)
        {
            // The config entry is allocated first because the list points to it. The list is freed
            // before the entry.
            IntPtr cfg = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(SCONFIG)));
            IntPtr list = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(SCONFIG_LIST)));
            try
            {
                Marshal.StructureToPtr(new SCONFIG { Parameter = (uint)Param, Value = Value }, cfg, false);
                Marshal.StructureToPtr(new SCONFIG_LIST { NumOfParams = 1, ConfigPtr = cfg }, list, false);
                // SET_CONFIG has no output, and the driver's status code is returned.
                return Dll.PTIOCTL(Channel, (uint)J2534API.J2534_1.IOCTL_IDS.SET_CONFIG, list, IntPtr.Zero);
            }
            finally
            {
                Marshal.FreeHGlobal(list);
                Marshal.FreeHGlobal(cfg);
            }
        }

        /// <summary>The keep-alive: a tester-present request, on 7DF for CAN/ISO 15765, else with the ISO 14230 functional header.</summary>
        public PASSTHRU_MSG GlobalKeepAlivePt4
        {
            get
            {
                int b = BelteNia.ExtLib.Common.GetProtocolBase(S.ProtocolID);
                // The CAN form puts the 7DF identifier in four leading bytes before the two
                // service bytes (six bytes in all). Every other protocol base gets the four-byte
                // header form.
                byte[] d = (b == 5 || b == 6) ? new byte[] { 0, 0, 0x07, 0xDF, 0x3E, 0x00 } : new byte[] { 0xC1, 0x33, 0xF1, 0x3E };
                // A new message is built on every read; DataSize and ExtraDataIndex both equal the
                // byte count.
                PASSTHRU_MSG m = new PASSTHRU_MSG(4128) { ProtocolID = S.ProtocolID, DataSize = (uint)d.Length, ExtraDataIndex = (uint)d.Length };
                Array.Copy(d, m.Data, d.Length);
                return m;
            }
        }
        #endregion

        #region Messages and results
        /// <summary>
        /// Each call returns a new, empty object.
        /// </summary>
        public MPTM TpDllPassThru { get { return new MPTM(); } }
        public MPTM GetBlankMPTM() { return new MPTM(); }
        public PASSTHRU_MSG[] Messages { get { return new PASSTHRU_MSG[0]; } }
        public object TheRegistry { get { return null; } }
        public object GetCurrent() { return null; }
        public void ClearResultTransparency() { }
        public void RaiseParemeterSet(FunctionBase Fn, Parameter P) { }
        /// <summary>
        /// Forwards to the command's own populated-value lookup.
        /// </summary>
        public bool fn_GetParamValue(FunctionBase Fn, string Name, out string Value) { return Fn.GetPopulatedValue(Name, out Value); }
        /// <summary>
        /// The registry and mode arguments are ignored; both methods build the same nodes.
        /// </summary>
        public Node[] GetPassTruMsgNodes(object Registry, PASSTHRU_MSG[] Msgs) { return new Ptm2Node().CreateNodes(Msgs); }
        public Node[] GetPassThruMsgNodeList(object Mode, PASSTHRU_MSG[] Msgs) { return new Ptm2Node().CreateNodes(Msgs); }
        #endregion

        #region The ISO 9141 commands' protocol object (folder 001)
        /// <summary>
        /// Always 1000, whatever the command.
        /// </summary>
        public uint Timeout(FunctionBase Fn) { return 1000; }
        /// <summary>
        /// The protocol object is looked up again on each call from the current protocol ID.
        /// </summary>
        public ProtocolBase GetCurrentProtocol(FunctionBase Fn) { return OBD2_FUNCTIONS.Instance.GetProtocolObject((J2534API.J2534_1.ProtocolID)S.ProtocolID); }
        public OBD2_MSG_ARRAY Read(ProtocolBase P, uint Timeout) { return P.ReadUntilEndCommand(Timeout); }
        public int ExtendedErrorCode(ProtocolBase P) { return P.LastErrorCode; }
        public uint Write(ProtocolBase P, ProtocolCommandObject Cmd) { return P.WriteCommand(Cmd); }
        public PASSTHRU_MSG[] GetPassThruMsgArray(OBD2_MSG_ARRAY Msgs) { return Msgs.GetAllMsgs(); }
        #endregion

        #region Numbers: hex by default, "0x" hex, a trailing "." decimal
        /// <summary>False (Value 0) for empty text; throws for text that is no number or is out of range.</summary>
        public bool ParseIntegerString(string Text, out uint Value, uint Min = 0, uint Max = uint.MaxValue)
        {
            // Value stays 0 on the empty-text path.
            Value = 0;
            string t = (Text ?? string.Empty).Trim();
            if (t.Length == 0) return false;
            ulong v;
            // "255." is decimal 255, while "1F", "0x1F" and "0X1F" are all 31, and plain "10" is
            // hex 16. The decimal form takes digits only, with no sign or spaces. "0x" or "."
            // alone leaves nothing to parse and throws FormatException, as does a value too big
            // for ulong.
            bool ok = t.EndsWith(".")
                ? ulong.TryParse(t.Substring(0, t.Length - 1), NumberStyles.None, CultureInfo.InvariantCulture, out v)
                : ulong.TryParse(t.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? t.Substring(2) : t, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out v);
            if (!ok) throw new FormatException("\"" + t + "\" is not a number (hex, or decimal with a trailing '.').");
            // Range is checked on the ulong, so "100000000" (hex, above uint) is reported as out
            // of range rather than truncated.
            if (v < Min || v > Max) throw new OverflowException("\"" + t + "\" is out of range " + Min + " to " + Max + ".");
            // v is already at most Max, and Max is at most uint.MaxValue, so the cast keeps every
            // bit.
            Value = (uint)v;
            return true;
        }

        /// <summary>
        /// Min 1 rejects a message count of 0.
        /// </summary>
        public bool ParseIntegerNumMsgsString(string Text, out uint Value) { return ParseIntegerString(Text, out Value, 1); }
        /// <summary>
        /// Empty text leaves Value unchanged; format and range errors still throw.
        /// </summary>
        public void ParseUint(string Text, ref uint Value, uint Min, uint Max) { uint v; if (ParseIntegerString(Text, out v, Min, Max)) Value = v; }
        public void ForObject(string Text, ref uint Value) { ParseUint(Text, ref Value, 0, uint.MaxValue); }
        /// <summary>
        /// Stripping the trailing '.' makes "10." read as hex 16, not decimal 10.
        /// </summary>
        public void HexToInteger(string Text, ref uint Value) { ParseUint(Text.Trim().TrimEnd('.'), ref Value, 0, uint.MaxValue); }

        public bool StrToNum(string Text, ref uint Value, uint Min, uint Max)
        {
            // Any parse error gives false, and Value changes only when true is returned.
            try { uint v; if (!ParseIntegerString(Text, out v, Min, Max)) return false; Value = v; return true; }
            catch (Exception) { return false; }
        }

        public byte[] ToByteArray(FunctionBase Fn, string Text)
        {
            // Tokens are split on spaces only, and each is read as one byte. For example, "41 0x42
            // 10." gives {0x41, 0x42, 0x0A}. A token above 255 throws OverflowException, and the
            // Fn argument is not used.
            return Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(t => { uint v = 0; ParseUint(t, ref v, 0, 255); return (byte)v; }).ToArray();
        }
        #endregion
    }
}
