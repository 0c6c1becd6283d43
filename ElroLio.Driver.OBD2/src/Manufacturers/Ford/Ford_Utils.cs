/*
 * Reads Ford module identifiers (part number, strategy, VIN) as UDS ReadDataByIdentifier requests
 * through the shared OBD2_C requester. Only ISO15765 and J1850PWM are accepted. Each reply's data
 * is copied into the caller's fixed-size buffer, and the methods return 0 on success or 99
 * otherwise. The part-number read also reports which bus the module answered on, and
 * FORD_decode_EcmType turns that code into display text.
 */
using System;
using ElroLio.Driver.OBD2.Managers;
using Bus = ElroLio.Driver.J2534.Defines.J2534API.J2534_1.ProtocolID;

namespace ElroLio.Driver.OBD2.Manufacturers.Ford
{
    /// <summary>
    /// Ford engine module identification on the detected bus: SCP (J1850 PWM) or CAN, read with
    /// service 22 (F187 part number, F188 strategy, F190 VIN). 99 = no Ford module answered.
    /// </summary>
    public class Ford_Utils
    {
        private const uint NoFordEcu = 99;

        /// <summary>
        /// The DID is sent high byte first. CAN requests go to 0x7E0; on J1850PWM the address
        /// argument is 0.
        /// </summary>
        private static uint Read(uint ProtocolID, ushort Did, byte[] To)
        {
            if (ProtocolID != (uint)Bus.ISO15765 && ProtocolID != (uint)Bus.J1850PWM) return NoFordEcu;
            OBD2_MSG[] r = OBD2_C.Instance.Request(0x22, new[] { (byte)(Did >> 8), (byte)Did }, ProtocolID == (uint)Bus.ISO15765 ? 0x7E0 : 0);
            if (r == null) return NoFordEcu;
            byte[] p = OBD2_C.Instance.Payload(r[0]);
            // The buffer is cleared first, so a reply shorter than To leaves zero padding instead
            // of old bytes.
            Array.Clear(To, 0, To.Length);
            // Skips the 0x62 response byte and the two echoed DID bytes. For example, a 20-byte
            // payload copied into a 17-byte buffer copies the first 17 bytes of data and drops the
            // rest.
            if (p.Length > 3) Array.Copy(p, 3, To, 0, Math.Min(p.Length - 3, To.Length));
            return 0;
        }

        public uint FORD_read_PartNumber(uint ChannelID, uint ProtocolID, ref byte EcmType, ref byte[] PartNumber)
        {
            uint ret = Read(ProtocolID, 0xF187, PartNumber);
            // EcmType is changed only on success, and then only to SCP or CAN_generic.
            if (ret == 0) EcmType = (byte)(ProtocolID == (uint)Bus.J1850PWM ? Ford_Defs.SCP : Ford_Defs.CAN_generic);
            return ret;
        }

        public uint FORD_read_Strategy(uint ChannelID, uint ProtocolID, byte EcmType, ref byte[] Strategy) { return Read(ProtocolID, 0xF188, Strategy); }

        public uint FORD_read_VIN(uint ChannelID, uint ProtocolID, byte EcmType, byte[] Vin) { return Read(ProtocolID, 0xF190, Vin); }

        public string FORD_decode_EcmType(byte EcmType)
        {
            switch (EcmType)
            {
                case Ford_Defs.SCP: return "SCP";
                case Ford_Defs.SCP32: return "SCP32";
                case Ford_Defs.CAN_generic: return "CAN";
                case Ford_Defs.CAN_bosch: return "CAN (Bosch)";
                default: return "Unknown";
            }
        }
    }
}
