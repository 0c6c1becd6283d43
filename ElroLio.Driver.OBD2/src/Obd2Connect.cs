using System;
using System.Runtime.InteropServices;
using ElroLio.Driver.J2534;
using ElroLio.Driver.OBD2.Protocols;
using ElroLio.Driver.Support;
using static ElroLio.Driver.J2534.Defines.J2534API.J2534_1;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// The J2534 device and the one open channel of the OBD2 jobs. Connect publishes the channel
    /// to the active cable, the globals and the protocol objects' channel table.
    /// </summary>
    public class Obd2Connect
    {
        private readonly Obd2_Pids pids;
        /// <summary>The toolbox's active PassThru device.</summary>
        private static PassThruDevice Device { get { return ElroLio.Toolbox.J2534.ActiveDevice; } }
        public uint DeviceID { get { return Device.DeviceID; } }
        public uint ChannelID { get; private set; }
        public uint ProtocolID { get; private set; }
        public uint ConnectFlags { get; private set; }
        public uint TxFlags { get; private set; }
        public bool IsConnected { get; private set; }

        public Obd2Connect(Obd2_Pids Pids) { pids = Pids; }

        /// <summary>Opens the loaded PassThru driver's device unless it is open; 0 or the J2534 status.</summary>
        public uint OpenJ2534()
        {
            if (Device.IsOpen && J2534DLL.Instance.DeviceOpen) return 0;
            return (uint)Device.Open();
        }

        public uint CloseJ2534()
        {
            if (!Device.IsOpen) return 0;
            return (uint)J2534_Driver.J2534.PassThruClose(Device, Device.DeviceID);
        }

        /// <summary>
        /// Connects Protocol at its default bit rate, sets the receive filters (flow control for
        /// the ECU IDs on ISO15765, pass-all otherwise) and initialises a K-line bus.
        /// </summary>
        public uint Connect(uint Protocol, uint Flags)
        {
            if (IsConnected) CloseChannel();
            uint ch = 0;
            int ret = J2534_APO.Instance.PTConnect(DeviceID, Protocol, Flags, ProtocolBase.GetDefaultBaudRate((ProtocolID)Protocol), ref ch);
            if (ret != 0) return (uint)ret;
            ChannelID = ch; ProtocolID = Protocol; ConnectFlags = Flags; IsConnected = true;
            bool isCan = Protocol == (uint)ElroLio.Driver.J2534.Defines.J2534API.J2534_1.ProtocolID.ISO15765;
            TxFlags = isCan ? (0x40u | (Flags & 0x100u)) : 0u;
            CableHelpers.ActiveCable.ulChannelID = ch;
            CableHelpers.ActiveCable.ulProtoID = Protocol;
            CableHelpers.ActiveCable.ulTxFlags = TxFlags;
            ElroLio.Shared.Globals.ulChannelID = ch;
            ElroLio.Shared.Globals.ulProtoID = Protocol;
            Protocols.J2534.ChannelReference.Channel_ID[Protocols.J2534.DeviceIndex] = ch;
            Protocols.J2534.ChannelReference.ProtocolID[Protocols.J2534.DeviceIndex] = Protocol;
            Protocols.J2534.ChannelReference.TxFlags[Protocols.J2534.DeviceIndex] = TxFlags;

            ProtocolBase po = OBD2_FUNCTIONS.Instance.GetProtocolObject();
            if (isCan && (Flags & 0x100u) != 0)
            {
                // 29-bit: the engine module 18 DA F1 10, flow control to 18 DA 10 F1.
                ret = (int)po.SetMsgFilter(TxFlags, new byte[] { 0x18, 0xDA, 0xF1, 0x10 }, new byte[] { 0x18, 0xDA, 0x10, 0xF1 }, 3);
            }
            else if (isCan)
            {
                for (byte i = 0; i < 8 && ret == 0; i++)
                    ret = (int)po.SetMsgFilter(TxFlags, new byte[] { 0, 0, 0x07, (byte)(0xE8 + i) }, new byte[] { 0, 0, 0x07, (byte)(0xE0 + i) }, 3);
            }
            else
            {
                ret = (int)po.SetMsgFilter(0, new byte[3], new byte[3], 1);
                if (ret == 0 && Protocol == (uint)ElroLio.Driver.J2534.Defines.J2534API.J2534_1.ProtocolID.ISO9141) ret = FiveBaudInit();
                if (ret == 0 && Protocol == (uint)ElroLio.Driver.J2534.Defines.J2534API.J2534_1.ProtocolID.ISO14230) ret = FastInit();
            }
            return (uint)ret;
        }

        public uint CloseChannel()
        {
            if (!IsConnected) return 0;
            IsConnected = false;
            return (uint)J2534_APO.Instance.PTDisconnect(ChannelID);
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SBYTE_ARRAY { public uint NumOfBytes; public IntPtr BytePtr; }

        /// <summary>5-baud init to address 33; the ECU answers with its two key bytes.</summary>
        private int FiveBaudInit()
        {
            IntPtr inBytes = Marshal.AllocHGlobal(1), outBytes = Marshal.AllocHGlobal(8);
            IntPtr inArr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(SBYTE_ARRAY))), outArr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(SBYTE_ARRAY)));
            try
            {
                Marshal.WriteByte(inBytes, 0x33);
                Marshal.StructureToPtr(new SBYTE_ARRAY { NumOfBytes = 1, BytePtr = inBytes }, inArr, false);
                Marshal.StructureToPtr(new SBYTE_ARRAY { NumOfBytes = 8, BytePtr = outBytes }, outArr, false);
                return J2534_APO.Instance.PTIOCTL(ChannelID, (uint)IOCTL_IDS.FIVE_BAUD_INIT, inArr, outArr);
            }
            finally { Marshal.FreeHGlobal(inBytes); Marshal.FreeHGlobal(outBytes); Marshal.FreeHGlobal(inArr); Marshal.FreeHGlobal(outArr); }
        }

        /// <summary>Fast init with StartCommunication (C1 33 F1 81); the ECU answers C1.</summary>
        private int FastInit()
        {
            // A PASSTHRU_MSG: six 32-bit header fields, then 4128 data bytes.
            IntPtr inMsg = Marshal.AllocHGlobal(4152), outMsg = Marshal.AllocHGlobal(4152);
            try
            {
                byte[] msg = new byte[4152];
                BitConverter.GetBytes(ProtocolID).CopyTo(msg, 0);
                BitConverter.GetBytes(4u).CopyTo(msg, 16);
                new byte[] { 0xC1, 0x33, 0xF1, 0x81 }.CopyTo(msg, 24);
                Marshal.Copy(msg, 0, inMsg, msg.Length);
                Marshal.Copy(new byte[4152], 0, outMsg, 4152);
                return J2534_APO.Instance.PTIOCTL(ChannelID, (uint)IOCTL_IDS.FAST_INIT, inMsg, outMsg);
            }
            finally { Marshal.FreeHGlobal(inMsg); Marshal.FreeHGlobal(outMsg); }
        }
    }

    /// <summary>Service 09 vehicle information.</summary>
    public class Obd2_Pids
    {
        private static Obd2_Pids _instance;
        public static Obd2_Pids Instance { get { return _instance ?? (_instance = new Obd2_Pids()); } }

        public Obd2_Pids() { }

        /// <summary>
        /// Service 09 PID 02 on the detected bus: the 17 VIN characters of the first responder
        /// into Vin (up to Length bytes); 0 or an error.
        /// </summary>
        public uint OBD2GetVIN(ref byte[] Vin, int Length)
        {
            OBD2_MSG[] r = Managers.OBD2_C.Instance.Request(0x09, new byte[] { 0x02 });
            if (r == null) return (uint)Defines.User.enumOBDC.OBD2_FAILED;
            var chars = new System.Collections.Generic.List<byte>();
            foreach (OBD2_MSG m in r)
            {
                if (m.AddressStr != r[0].AddressStr) continue;
                byte[] p = Managers.OBD2_C.Instance.Payload(m);
                // 49 02, the message/item count byte, then characters (K-line pads the first frame with 00).
                for (int i = 3; i < p.Length; i++) if (p[i] != 0) chars.Add(p[i]);
            }
            if (chars.Count < 17) return (uint)Defines.User.enumOBDC.OBD2_FAILED;
            byte[] vin = chars.GetRange(chars.Count - 17, 17).ToArray();
            Array.Copy(vin, Vin, Math.Min(Math.Min(17, Length), Vin.Length));
            return 0;
        }
    }
}
