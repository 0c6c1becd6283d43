/*
 * Extends FunctionBase for the scripting engine and the commands. Engine-facing names map onto
 * FunctionBase.cs members, and every helper name the commands use resolves to the ScriptingDevice
 * singleton. Device, channel and protocol IDs live in ScriptingSubSys, while the sub-protocol
 * lives on ScriptingDevice. The J2534 calls forward to J2534DLL, and the two init ioctls marshal
 * their arguments through unmanaged memory freed in finally blocks. The engine first validates a
 * row's text and then runs it by reading Number; ClearStatus and ResetAllParameters reset a
 * command between runs.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using DevComponents.AdvTree;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Defines;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.OBD2.Managers;
using ElroLio.Toolbox.Debug.Managers;
using ElroLio.Toolbox.Debug.Objects;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    /// <summary>A parse or execute error of a command; Validate hands it on as a ScriptingException.</summary>
    internal sealed class FunctionExceptionHandling : Exception
    {
        /// <summary>
        /// Carries only a message, with no inner exception.
        /// </summary>
        public FunctionExceptionHandling(string message) : base(message) { }
    }

    /// <summary>
    /// Selects which shared ID SetStatus overwrites.
    /// </summary>
    internal enum FunctionStatusProperties { PROP_DEVICEID, PROP_CHANNELID, PROP_PROTOCOLID, PROP_SUBPROTOCOL }

    /// <summary>
    /// What the scripting engine and the commands call on FunctionBase beyond FunctionBase.cs.
    /// </summary>
    internal partial class FunctionBase
    {
        /// <summary>The helper names the commands use; all are the script's one device.</summary>
        protected static readonly ScriptingDevice Globals = ScriptingDevice.Instance, Channels = Globals, DeviceManager = Globals,
            ProtocolManager = Globals, ProtocolsManager = Globals, App = Globals, Tools = Globals, Converter = Globals, Get = Globals,
            Drivers = Globals, Procedure = Globals, __Modules = Globals, DTDebug = Globals, DisplayModeManager = Globals,
            RetrieveInformationFromString = Globals, TimeoutManager = Globals, DT_PTMsg = Globals, InternalValidator = Globals,
            ManagersValidation = Globals, FunctionParserManagers = Globals, ByteArrayParserManager = Globals,
            FormattedPassThruResultNode = Globals, PassthruMessageBuffer = Globals;

        /// <summary>
        /// Defaults are captured per command by the first ResetAllParameters call. They are kept as
        /// parallel arrays in GetSetParameterList order.
        /// </summary>
        private string[] m_DefaultValues;
        private bool[] m_DefaultPopulated;

        #region The engine's names
        public string ExampleParameters() { return GetFunctionDefinition(); }
        public bool ValidateCMD() { return Validated; }
        public bool ValidateCMD(string Text, out ScriptingException Ex) { return Validate(Text, out Ex); }
        public bool BrkPntSet { get { return IsBreakPoint; } set { IsBreakPoint = value; } }
        /// <summary>
        /// A new set of nodes is built on every read.
        /// </summary>
        public Node[] Result { get { return GetFormattedResultNodes(); } }
        public NodeTag Tag { get { return TypeOfNode; } }
        public override string ToString() { return GetFunctionName(); }

        /// <summary>Runs the command and gives its result code; a row whose parameters failed validation is not run.</summary>
        public int Number
        {
            // Reading this property runs the command against the device, so a debugger watch or a
            // second read sends it again.
            get
            {
                // The message includes the row's source text.
                if (!Validated) throw new ScriptingException("Syntax error, not run: " + SrcStr);
                return Execute();
            }
        }
        #endregion

        #region Parameters
        /// <summary>
        /// Always null; ScriptingDevice ignores every InitId argument.
        /// </summary>
        protected object InitId { get { return null; } }
        protected virtual bool ValidateCheck() { return true; }
        protected void VerifyParameters(Parameter P) { }
        protected void SetParameterIfReferenced(Parameter P) { }
        /// <summary>
        /// Clears the result text and code before a new parse, so a failed parse leaves no stale
        /// result.
        /// </summary>
        protected void ClearStatus() { m_objResultStr = null; m_Result = 0; }
        protected void PreParseChecks() { ClearStatus(); }
        protected string ParseScriptedParams(string Text) { return BasicParameterListCheckAndClean(Text); }
        protected string SplitFunctionParameters(string Text) { return BasicParameterListCheckAndClean(Text); }
        protected string[] SplitParams(string Clean) { return ParameterParse(Clean); }
        protected string[] ParseParameters(string Clean) { return ParameterParse(Clean); }
        internal bool GetPopulatedValue(string Name, out string Value) { return GetParameterValue(Name, out Value); }

        /// <summary>The value as it stands, set by the script or not (empty keeps the command's default).</summary>
        protected bool GetParamValue(string Name, out string Value)
        {
            // Names match exactly and case-sensitively, and on duplicates the first parameter
            // wins.
            Parameter p = GetSetParameterList().FirstOrDefault(x => x.Name == Name);
            Value = p == null ? null : p.Value.Trim();
            return p != null;
        }

        /// <summary>Back to the constructor's values, recorded on the first call.</summary>
        protected void ResetAllParameters()
        {
            Parameter[] ps = GetSetParameterList();
            // Whatever the parameters hold at the first call becomes the default set, so that call
            // must come before any script value is applied. Later calls assume GetSetParameterList
            // returns the same parameters in the same order.
            if (m_DefaultValues == null)
            {
                m_DefaultValues = ps.Select(p => p.Value).ToArray();
                m_DefaultPopulated = ps.Select(p => p.IsPopulated).ToArray();
            }
            for (int i = 0; i < ps.Length; i++)
            {
                ps[i].Value = m_DefaultValues[i];
                ps[i].IsPopulated = m_DefaultPopulated[i];
            }
        }
        #endregion

        #region Device state
        /// <summary>
        /// These are read live from the shared state on each access, never cached.
        /// </summary>
        protected uint ConfiguredDevice { get { return ScriptingSubSys.Instance.DeviceID; } }
        protected uint ConfiguredProtocol { get { return ScriptingSubSys.Instance.ProtocolID; } }
        protected uint SubConfiguredProtocol { get { return Globals.SubProtocol; } }
        protected object ConfiguredIcon { get { return null; } }
        /// <summary>
        /// Always succeeds and sets no exception.
        /// </summary>
        protected bool AttemptUsingShareLock(object Icon, out ScriptingException Ex) { Ex = null; return true; }
        protected void SetCapServiceSD(uint Channel, uint Device) { }
        /// <summary>
        /// The Id argument is ignored; only the shared ScriptingSubSys value changes.
        /// </summary>
        protected void SetDeviceInfo(object Id, uint Protocol) { ScriptingSubSys.Instance.ProtocolID = Protocol; }
        protected void SetInstance(object Id, uint Device) { ScriptingSubSys.Instance.DeviceID = Device; }
        protected void SetChannel(object Id, uint Channel) { ScriptingSubSys.Instance.ChannelID = Channel; }

        /// <summary>
        /// A value outside the four listed cases changes nothing.
        /// </summary>
        protected void SetStatus(FunctionStatusProperties Property, uint Value)
        {
            switch (Property)
            {
                case FunctionStatusProperties.PROP_DEVICEID: ScriptingSubSys.Instance.DeviceID = Value; break;
                case FunctionStatusProperties.PROP_CHANNELID: ScriptingSubSys.Instance.ChannelID = Value; break;
                case FunctionStatusProperties.PROP_PROTOCOLID: ScriptingSubSys.Instance.ProtocolID = Value; break;
                // The sub-protocol is kept on ScriptingDevice, not in ScriptingSubSys.
                case FunctionStatusProperties.PROP_SUBPROTOCOL: Globals.SubProtocol = Value; break;
            }
        }
        #endregion

        #region J2534 calls
        protected int ExecuteOpen(J2534DLL Lib, string Name, ref uint Device) { return Lib.PTOPEN(Name, ref Device); }
        protected int ExecuteOpenDefault(J2534DLL Lib, IntPtr Name, ref uint Device) { return Lib.PTOPEN(Name, ref Device); }
        protected int ExecuteClose(J2534DLL Lib, uint Device) { return Lib.PTCLOSE(Device); }
        protected int ExecuteDisconnect(J2534DLL Lib, uint Channel) { return Lib.PTDISCONNECT(Channel); }
        protected int ExecuteDisconnect(PTDISCONNECT_T Fn, uint Channel) { return Fn(Channel); }
        protected int ExecuteReadMsgs(PTREADMSGS_T Fn, uint Channel, PASSTHRU_MSG[] Msgs, ref uint Num, uint Timeout) { return Fn(Channel, Msgs, ref Num, Timeout); }
        protected int ExecuteWriteMsgs(PTWRITEMSGS_T Fn, uint Channel, PASSTHRU_MSG[] Msgs, ref uint Num, uint Timeout) { return Fn(Channel, Msgs, ref Num, Timeout); }

        /// <summary>
        /// Current, SubProtocol and the last flag are left untouched. The channel is copied in and
        /// written back, so a channel opened during detection becomes the script's channel, and
        /// Protocol receives the detected ID.
        /// </summary>
        protected uint ExecuteAutoDetect(uint Current, ref uint Protocol, ref uint SubProtocol, bool Unused)
        {
            uint ch = ScriptingSubSys.Instance.ChannelID;
            uint r = OBD2_C.Instance.OBD2AutoDetectProtocol(ref ch, ref Protocol);
            ScriptingSubSys.Instance.ChannelID = ch;
            return r;
        }

        /// <summary>
        /// Sequential layout so the struct matches J2534's SBYTE_ARRAY: a byte count followed by a
        /// pointer to the bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SBYTE_ARRAY { public uint NumOfBytes; public IntPtr BytePtr; }

        /// <summary>PassThruIoctl FIVE_BAUD_INIT to address 0x33; the two key bytes come back.</summary>
        protected uint ExecuteFiveBaudInit(uint Channel, out byte Key1, out byte Key2, ref string Error, bool Unused, J2534API.J2534_1.ProtocolID Protocol)
        {
            // The keys are zeroed first, so a failed call returns 0 for both.
            Key1 = Key2 = 0;
            int size = Marshal.SizeOf(typeof(SBYTE_ARRAY));
            // One 3-byte block serves both directions: byte 0 is the input address, and bytes 1
            // and 2 receive the two key bytes. Both SBYTE_ARRAY structs point into it.
            IntPtr bytes = Marshal.AllocHGlobal(3), pin = Marshal.AllocHGlobal(size), pout = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.WriteByte(bytes, 0x33);
                Marshal.StructureToPtr(new SBYTE_ARRAY { NumOfBytes = 1, BytePtr = bytes }, pin, false);
                // The output struct points one byte past the address and reports room for two
                // bytes.
                Marshal.StructureToPtr(new SBYTE_ARRAY { NumOfBytes = 2, BytePtr = bytes + 1 }, pout, false);
                int r = J2534DLL.Instance.PTIOCTL(Channel, (uint)J2534API.J2534_1.IOCTL_IDS.FIVE_BAUD_INIT, pin, pout);
                // The keys are read only on success; on failure Error is set and the keys stay 0.
                if (r == 0)
                {
                    Key1 = Marshal.ReadByte(bytes, 1);
                    Key2 = Marshal.ReadByte(bytes, 2);
                }
                else Error = "PassThruIoctl FIVE_BAUD_INIT returned " + r;
                // Returns 0 on success, otherwise the driver's status.
                return (uint)r;
            }
            finally
            {
                // The blocks are freed even if the call throws. They are freed only after the keys
                // have been copied out.
                Marshal.FreeHGlobal(pout);
                Marshal.FreeHGlobal(pin);
                Marshal.FreeHGlobal(bytes);
            }
        }

        protected uint ExecuteFastInit(uint Channel, int Unused)
        {
            // Sends the fixed four-byte request through the full overload below.
            return ExecuteFastInit(Channel, Unused, 4, new byte[] { 0xC1, 0x33, 0xF1, 0x81 }, 0x33);
        }

        /// <summary>PassThruIoctl FAST_INIT with the first NumBytes data bytes; the ECU's answer becomes the result.</summary>
        protected uint ExecuteFastInit(uint Channel, int Unused, uint NumBytes, byte[] Data, byte Key)
        {
            // The request and the reply buffer are built with the same constructor argument, so
            // both have the same layout.
            PASSTHRU_MSG req = new PASSTHRU_MSG(4128) { ProtocolID = ConfiguredProtocol };
            // The length is clamped to Data: NumBytes 10 with 4 data bytes sends 4. ExtraDataIndex
            // is set equal to DataSize.
            req.DataSize = req.ExtraDataIndex = Math.Min(NumBytes, (uint)Data.Length);
            Array.Copy(Data, req.Data, req.DataSize);
            int size = Marshal.SizeOf(typeof(PASSTHRU_MSG));
            IntPtr pin = Marshal.AllocHGlobal(size), pout = Marshal.AllocHGlobal(size);
            try
            {
                // fDeleteOld is false because freshly allocated memory holds no earlier structure
                // to release.
                Marshal.StructureToPtr(req, pin, false);
                // The output block is filled with an empty message first, so the driver writes
                // into a laid-out structure.
                Marshal.StructureToPtr(new PASSTHRU_MSG(4128), pout, false);
                int r = J2534DLL.Instance.PTIOCTL(Channel, (uint)J2534API.J2534_1.IOCTL_IDS.FAST_INIT, pin, pout);
                // The reply is copied back into a managed struct before the memory is freed.
                // ResultMessages changes only on success.
                if (r == 0) ResultMessages = new[] { (PASSTHRU_MSG)Marshal.PtrToStructure(pout, typeof(PASSTHRU_MSG)) };
                return (uint)r;
            }
            finally
            {
                Marshal.FreeHGlobal(pout);
                Marshal.FreeHGlobal(pin);
            }
        }
        #endregion
    }
}
