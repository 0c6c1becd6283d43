using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Driver.J2534;
using ElroLio.Driver.OBD2.Defines;
using ElroLio.Driver.OBD2.Protocols;
using ElroLio.Driver.OBD2.Types;
using Bus = ElroLio.Driver.J2534.Defines.J2534API.J2534_1.ProtocolID;
using static ElroLio.Driver.OBD2.Defines.User;

namespace ElroLio.Driver.OBD2.Managers
{
    /// <summary>
    /// Classic OBD2 (SAE J1979) on the five buses: protocol detection, DTC report (services 03 and
    /// 07), DTC clear (04) and disconnect, on the device and channel held by CONNECT.
    /// </summary>
    public class OBD2_C
    {
        private static OBD2_C _instance;
        public static OBD2_C Instance { get { return _instance ?? (_instance = new OBD2_C()); } }

        /// <summary>Tried in this order: CAN first, then the J1850 and K-line buses.</summary>
        private static readonly Bus[] Buses = { Bus.ISO15765, Bus.J1850PWM, Bus.J1850VPW, Bus.ISO9141, Bus.ISO14230 };

        public Obd2Connect CONNECT { get; } = new Obd2Connect(Obd2_Pids.Instance);
        public OBD2_FUNCTIONS FUNCTIONS { get { return OBD2_FUNCTIONS.Instance; } }

        /// <summary>Negative response code of the last request answered only by 7F (0 if none).</summary>
        public byte LastNegativeResponse { get; private set; }

        /// <summary>
        /// Opens the device and connects each bus in turn until one answers service 01 PID 00.
        /// The channel stays open; 0 or an error.
        /// </summary>
        public uint OBD2AutoDetectProtocol(ref uint ChannelID, ref uint ProtocolID)
        {
            uint ret = CONNECT.OpenJ2534();
            if (ret != 0) return ret;
            foreach (var bus in Buses)
            {
                if (CONNECT.Connect((uint)bus, 0) == 0 && Request(0x01, new byte[] { 0x00 }) != null)
                {
                    ChannelID = CONNECT.ChannelID;
                    ProtocolID = (uint)bus;
                    return 0;
                }
                CONNECT.CloseChannel();
            }
            return (uint)enumOBDC.OBD2_CONNECTION_ERROR;
        }

        /// <summary>As above; also gives the device id.</summary>
        public uint OBD2AutoDetectProtocol(ref uint ChannelID, ref uint DeviceID, bool GetDeviceID)
        {
            uint proto = 0;
            uint ret = OBD2AutoDetectProtocol(ref ChannelID, ref proto);
            if (GetDeviceID) DeviceID = CONNECT.DeviceID;
            return ret;
        }

        /// <summary>
        /// Chrysler detection: CAN 11-bit (2190 family), CAN 29-bit (2610) then KWP2000 on
        /// K-line, each probed with service 01 PID 00 (to the engine module 18 DA 10 F1 on 29-bit). ECU is the responder's
        /// address byte.
        /// </summary>
        public uint DCXAutoDetectProtocol(ref uint DeviceID, ref uint ChannelID, ref byte ECU, ref DCX_defs.DCX_OBD_PROTOCOL Protocol)
        {
            uint ret = CONNECT.OpenJ2534();
            if (ret != 0) return ret;
            var tries = new[] {
                new { P = Bus.ISO15765, F = 0u, A = 0, D = DCX_defs.DCX_OBD_PROTOCOL.DCX_CAN_SFF },
                new { P = Bus.ISO15765, F = (uint)0x100, A = 0x18DA10F1, D = DCX_defs.DCX_OBD_PROTOCOL.DCX_CAN_EFF },
                new { P = Bus.ISO14230, F = 0u, A = 0, D = DCX_defs.DCX_OBD_PROTOCOL.DCX_KW2000 } };
            foreach (var t in tries)
            {
                OBD2_MSG[] r = null;
                if (CONNECT.Connect((uint)t.P, t.F) == 0 && (r = Request(0x01, new byte[] { 0x00 }, t.A)) != null)
                {
                    DeviceID = CONNECT.DeviceID;
                    ChannelID = CONNECT.ChannelID;
                    ECU = r[0].Address[r[0].Address.Length - 1];
                    Protocol = t.D;
                    return 0;
                }
                CONNECT.CloseChannel();
            }
            Protocol = DCX_defs.DCX_OBD_PROTOCOL.INVALID_OBD;
            return (uint)enumOBDC.OBD2_CONNECTION_ERROR;
        }

        /// <summary>The connect flags of the open channel (0x100 = 29-bit CAN IDs).</summary>
        public uint GetConnectFlags() { return CONNECT.ConnectFlags; }

        /// <summary>Closes the channel and the device.</summary>
        public uint OBD2Disconnect()
        {
            uint ret = CONNECT.CloseChannel();
            uint ret2 = CONNECT.CloseJ2534();
            return ret != 0 ? ret : ret2;
        }

        /// <summary>
        /// Stored (03) then pending (07) DTCs of every responding ECU into Dtcs, stored first.
        /// NumDTCs gives the room on entry and the total on return; MilStatus is 1 when service
        /// 01 PID 01 reports the MIL on.
        /// </summary>
        public uint OBD2ReportDTCs(ref OBD2_DTC[] Dtcs, ref int NumDTCs, ref short MilStatus, out OBD2_DTC_STATS Stats)
        {
            Stats = new OBD2_DTC_STATS();
            var found = new List<OBD2_DTC>();
            OBD2_MSG[] mil = Request(0x01, new byte[] { 0x01 });
            MilStatus = (short)((mil != null && mil.Any(m => Payload(m).Length > 2 && (Payload(m)[2] & 0x80) != 0)) ? 1 : 0);
            foreach (byte svc in new byte[] { 0x03, 0x07 })
            {
                OBD2_MSG[] r = Request(svc, new byte[0]);
                if (r == null) return (uint)enumOBDC.OBD2_FAILED;
                int before = found.Count;
                foreach (OBD2_MSG m in r)
                {
                    byte[] p = Payload(m);
                    byte[] addr = m.Address;
                    // ISO15765 replies carry a count byte after the service byte.
                    int i = (CONNECT.ProtocolID == (uint)Bus.ISO15765) ? 2 : 1;
                    for (; i + 1 < p.Length; i += 2)
                    {
                        if (p[i] == 0 && p[i + 1] == 0) continue;
                        found.Add(new OBD2_DTC { DTC = (short)((p[i] << 8) | p[i + 1]), EcuAddr = (short)(addr.Length == 4 ? (addr[2] << 8) | addr[3] : addr[addr.Length - 1]) });
                    }
                }
                if (svc == 0x03) Stats.NumDTCFromSvc03 = found.Count - before; else Stats.NumDTCFromSvc07 = found.Count - before;
            }
            if (Dtcs == null || Dtcs.Length < found.Count) Array.Resize(ref Dtcs, found.Count);
            found.CopyTo(Dtcs);
            NumDTCs = found.Count;
            return 0;
        }

        /// <summary>Service 04; 0 when an ECU confirms (44).</summary>
        public uint OBD2ClearDTCs()
        {
            return Request(0x04, new byte[0]) != null ? 0u : (uint)enumOBDC.OBD2_FAILED;
        }

        /// <summary>
        /// Sends Service with Data (functional unless Address is given) on the open channel and
        /// returns the positive replies, or null. A request answered only by 7F sets
        /// LastNegativeResponse.
        /// </summary>
        public OBD2_MSG[] Request(byte Service, byte[] Data, int Address = 0, uint Flags = 0)
        {
            LastNegativeResponse = 0;
            ProtocolBase po = FUNCTIONS.GetProtocolObject();
            if (po == null) return null;
            var cmd = new ProtocolCommandObject { IsServiceRequest = Address == 0, Command = Service, Data = Data, Flags = CONNECT.TxFlags | Flags };
            if (Address != 0) cmd.IntegerAddress = Address;
            if (po.WriteCommand(cmd) != 0) return null;
            OBD2_MSG_ARRAY replies = po.ReadUntilEndCommand();
            OBD2_MSG[] ok = replies.GetAllValidResponses(Service);
            if (ok == null)
            {
                OBD2_MSG[] neg = replies.GetAllValidResponses(0x7F - 0x40);
                if (neg != null && Payload(neg[0]).Length > 2) LastNegativeResponse = Payload(neg[0])[2];
            }
            return ok;
        }

        /// <summary>Reply bytes from the service byte on (without a K-line/J1850 checksum).</summary>
        public byte[] Payload(OBD2_MSG m)
        {
            J2534.Objects.PASSTHRU_MSG raw = m.RawMsg;
            int start = ProtocolBase.OffsetToData((ProtocolID)CONNECT.ProtocolID);
            int end = (int)raw.DataSize;
            if (raw.ExtraDataIndex != 0 && raw.ExtraDataIndex < raw.DataSize) end = (int)raw.ExtraDataIndex;
            return raw.Data.Skip(start).Take(Math.Max(0, end - start)).ToArray();
        }
    }
}
