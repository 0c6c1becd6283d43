using System;
using ElroLio.Driver.OBD2.Defines.OBD2;
using ElroLio.Driver.OBD2.Managers;

namespace ElroLio.Driver.OBD2.Manufacturers.DCX
{
    /// <summary>
    /// Chrysler module jobs on the channel DCXAutoDetectProtocol opened. KW2000 (K-line) and 2190
    /// (11-bit CAN, engine module 7E0) use the local-identifier services (1A read identification,
    /// 21 read, 3B write); 2610 (29-bit CAN, engine module 18 DA 10 F1) uses data identifiers
    /// (22 read, 2E write) behind a security-access (27) seed/key exchange. 0 = done.
    /// </summary>
    public class DCX_Utils
    {
        private const int Can11Ecm = 0x7E0;
        private const int Can29Ecm = 0x18DA10F1;
        private const byte LidVin = 0x90, LidPartNumber = 0x87, LidPartType = 0x80, LidOdometer = 0xA0;
        private const ushort DidVin = 0xF190, DidPartNumber = 0xF187, DidOdometer = 0xF1A0;

        /// <summary>
        /// Key for a 27 seed. The vehicle's algorithm is not part of this code: this one is the
        /// simulated vehicle's (stubs/PassThruSim); set another for another ECU.
        /// </summary>
        public static KeyAlgorithm Key2610 = Seed => (ushort)((Seed ^ 0x5A3C) + 0x1234);

        private static OBD2_C Obd { get { return OBD2_C.Instance; } }
        private static uint Failed { get { return Obd.LastNegativeResponse != 0 ? Obd.LastNegativeResponse : (uint)Defines.User.enumOBDC.OBD2_FAILED; } }

        /// <summary>Positive reply data after the service byte and its echo bytes, or null.</summary>
        private static byte[] Ask(int Address, byte Service, byte[] Data, int Echo)
        {
            OBD2_MSG[] r = Obd.Request(Service, Data, Address);
            if (r == null) return null;
            byte[] p = Obd.Payload(r[0]);
            byte[] d = new byte[Math.Max(0, p.Length - 1 - Echo)];
            Array.Copy(p, 1 + Echo, d, 0, d.Length);
            return d;
        }
        private static byte[] ReadLid(int Address, byte Service, byte Lid) { return Ask(Address, Service, new[] { Lid }, 1); }
        private static byte[] ReadDid(ushort Did) { return Ask(Can29Ecm, 0x22, new[] { (byte)(Did >> 8), (byte)Did }, 2); }
        private static uint WriteLid(int Address, byte Lid, byte[] Value)
        {
            byte[] d = new byte[Value.Length + 1];
            d[0] = Lid; Value.CopyTo(d, 1);
            return Ask(Address, 0x3B, d, 1) != null ? 0 : Failed;
        }
        private static uint WriteDid(ushort Did, byte[] Value)
        {
            byte[] d = new byte[Value.Length + 2];
            d[0] = (byte)(Did >> 8); d[1] = (byte)Did; Value.CopyTo(d, 2);
            return Ask(Can29Ecm, 0x2E, d, 2) != null ? 0 : Failed;
        }
        private static uint Copy(byte[] From, byte[] To)
        {
            if (From == null) return Failed;
            Array.Copy(From, To, Math.Min(From.Length, To.Length));
            return 0;
        }
        private static byte[] Vin17(byte[] Vin) { byte[] v = new byte[17]; Array.Copy(Vin, v, Math.Min(17, Vin.Length)); return v; }

        public uint read_PartType_KW2000(uint DeviceID, uint ChannelID, ref byte ECU, bool Is29Bit)
        {
            byte[] d = ReadLid(0, 0x1A, LidPartType);
            if (d == null || d.Length == 0) return Failed;
            ECU = d[0];
            return 0;
        }
        public uint read_PartNumber_KW2000(uint DeviceID, uint ChannelID, byte[] PartNumber, bool Is29Bit) { return Copy(ReadLid(0, 0x1A, LidPartNumber), PartNumber); }
        public uint read_VIN_KW2000(uint DeviceID, uint ChannelID, byte[] Vin, bool Is29Bit) { return Copy(ReadLid(0, 0x1A, LidVin), Vin); }
        public uint read_PartNumber_2190(uint DeviceID, uint ChannelID, byte[] PartNumber) { return Copy(ReadLid(Can11Ecm, 0x1A, LidPartNumber), PartNumber); }
        public uint read_VIN_2190(uint DeviceID, uint ChannelID, byte[] Vin) { return Copy(ReadLid(Can11Ecm, 0x1A, LidVin), Vin); }
        public uint read_PartNumber_2610(uint DeviceID, uint ChannelID, byte[] PartNumber) { return Copy(ReadDid(DidPartNumber), PartNumber); }
        public uint read_VIN_2610(uint DeviceID, uint ChannelID, byte[] Vin) { return Copy(ReadDid(DidVin), Vin); }

        public uint write_VIN_KW2000(uint DeviceID, uint ChannelID, byte[] Vin) { return WriteLid(0, LidVin, Vin17(Vin)); }
        public uint write_VIN_2190(uint DeviceID, uint ChannelID, byte[] Vin) { return WriteLid(Can11Ecm, LidVin, Vin17(Vin)); }

        /// <summary>Needs the seed/key exchange first; a busy ECU (NRC 21, 78) asks for another try.</summary>
        public uint write_VIN_2610(uint DeviceID, uint ChannelID, byte[] Vin, ref SaveState State)
        {
            uint ret = WriteDid(DidVin, Vin17(Vin));
            State = new SaveState(ret == 0x21 || ret == 0x78);
            return ret;
        }

        /// <summary>Odometer in the module's units (8.192 miles each).</summary>
        public uint read_Odometer_KW2000(uint DeviceID, uint ChannelID, ref ushort Odometer) { return Odo(ReadLid(0, 0x21, LidOdometer), ref Odometer); }
        public uint read_Odometer_2190(uint DeviceID, uint ChannelID, ref ushort Odometer) { return Odo(ReadLid(Can11Ecm, 0x21, LidOdometer), ref Odometer); }
        public uint read_Odometer_2610(uint DeviceID, uint ChannelID, ref ushort Odometer) { return Odo(ReadDid(DidOdometer), ref Odometer); }
        private static uint Odo(byte[] d, ref ushort Odometer)
        {
            if (d == null || d.Length < 2) return Failed;
            Odometer = (ushort)(d[0] << 8 | d[1]);
            return 0;
        }
        public uint write_Odometer_KW2000(uint DeviceID, uint ChannelID, ushort Odometer) { return WriteLid(0, LidOdometer, new[] { (byte)(Odometer >> 8), (byte)Odometer }); }
        public uint write_Odometer_2190(uint DeviceID, uint ChannelID, ushort Odometer) { return WriteLid(Can11Ecm, LidOdometer, new[] { (byte)(Odometer >> 8), (byte)Odometer }); }
        public uint write_Odometer_2610(uint DeviceID, uint ChannelID, ushort Odometer) { return WriteDid(DidOdometer, new[] { (byte)(Odometer >> 8), (byte)Odometer }); }

        /// <summary>ECU reset (11 01), which drops what the module holds in RAM.</summary>
        public uint reset_PCM_RAM_KW2000(uint DeviceID, uint ChannelID) { return Ask(0, 0x11, new byte[] { 0x01 }, 0) != null ? 0 : Failed; }
        public uint reset_PCM_RAM_2190(uint DeviceID, uint ChannelID) { return Ask(Can11Ecm, 0x11, new byte[] { 0x01 }, 0) != null ? 0 : Failed; }
        public uint reset_PCM_RAM_2610(uint DeviceID, uint ChannelID) { return Ask(Can29Ecm, 0x11, new byte[] { 0x01 }, 0) != null ? 0 : Failed; }

        /// <summary>
        /// Security access at Level (0, 1, ...): requests the seed (27 2L+1) and sends its key
        /// (27 2L+2). A zero seed means the module is already unlocked.
        /// </summary>
        public uint do_seed_key_exchange_2610(uint DeviceID, uint ChannelID, int Level)
        {
            byte sub = (byte)(2 * Level + 1);
            byte[] s = Ask(Can29Ecm, 0x27, new[] { sub }, 1);
            if (s == null || s.Length < 2) return Failed;
            ushort seed = (ushort)(s[0] << 8 | s[1]);
            if (seed == 0) return 0;
            ushort key = Key2610(seed);
            return Ask(Can29Ecm, 0x27, new[] { (byte)(sub + 1), (byte)(key >> 8), (byte)key }, 1) != null ? 0 : Failed;
        }

        /// <summary>Controller type of an NGC module, with its part number.</summary>
        public string decode_NGCX_PartType(byte ECU, byte[] PartNumber)
        {
            string pn = System.Text.Encoding.ASCII.GetString(PartNumber).TrimEnd('\0');
            return string.Format("NGC 0x{0:X2} {1}", ECU, pn).Trim();
        }

        public string decode_SBEC_JTEC_PartType(byte ECU)
        {
            return string.Format("SBEC/JTEC 0x{0:X2}", ECU);
        }
    }
}
