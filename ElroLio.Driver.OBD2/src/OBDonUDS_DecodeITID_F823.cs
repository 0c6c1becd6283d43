/*
 * Decodes the 48-byte response for identifier 0xF823 into twelve unsigned 32-bit counts, read
 * big-endian from 4-byte slots in turn and arranged in three groups of four. Within each group the
 * order is dcte R, dctu R, dcte L, dctu L, so R and L values interleave rather than grouping by
 * side. Decode stores the raw bytes and rejects other lengths through errCode. It then fills the
 * fields, appends twelve subfields in slot order, and sets valueString to the hex of the payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Driver.J2534;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F823 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// The fields are declared in payload slot order. Group n (1 to 3) starts at byte offset
        /// (n-1)*16.
        /// </summary>
        public UInt32 dcte1CntsR;
        public UInt32 dctu1CntsR;
        public UInt32 dcte1CntsL;
        public UInt32 dctu1CntsL;
        public UInt32 dcte2CntsR;
        public UInt32 dctu2CntsR;
        public UInt32 dcte2CntsL;
        public UInt32 dctu2CntsL;
        public UInt32 dcte3CntsR;
        public UInt32 dctu3CntsR;
        public UInt32 dcte3CntsL;
        public UInt32 dctu3CntsL;

        public OBDonUDS_DecodeITID_F823()
        {
            pid = 0xF823;
            description = "Driver Coaching Technology Off-cycle Credit Vehicle Data";
            externalDisplay = "";
            hasSubFields = true;
            // Decode only appends here, so each successful call on the same instance adds twelve
            // more entries.
            subfields = new List<Subfield>();
        }


        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;


            // Forty-eight bytes is twelve slots of four. Any other length, such as a 44-byte
            // reply, leaves every field, subfield and valueString as before.
            if (dataBytes.Count() != 48)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            // Slot bytes are reversed so BitConverter reads them as big-endian on a little-endian
            // host. For example, 00 00 03 E8 becomes E8 03 00 00 and decodes to 1000.
            this.dcte1CntsR = BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0);
            this.dctu1CntsR = BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0);
            this.dcte1CntsL = BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0);
            this.dctu1CntsL = BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0);

            this.dcte2CntsR = BitConverter.ToUInt32(dataBytes.Skip(16).Take(4).Reverse().ToArray(), 0);
            this.dctu2CntsR = BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray(), 0);
            this.dcte2CntsL = BitConverter.ToUInt32(dataBytes.Skip(24).Take(4).Reverse().ToArray(), 0);
            this.dctu2CntsL = BitConverter.ToUInt32(dataBytes.Skip(28).Take(4).Reverse().ToArray(), 0);

            // The third group covers offsets 32 to 47, ending exactly at the array's last byte.
            this.dcte3CntsR = BitConverter.ToUInt32(dataBytes.Skip(32).Take(4).Reverse().ToArray(), 0);
            this.dctu3CntsR = BitConverter.ToUInt32(dataBytes.Skip(36).Take(4).Reverse().ToArray(), 0);
            this.dcte3CntsL = BitConverter.ToUInt32(dataBytes.Skip(40).Take(4).Reverse().ToArray(), 0);
            this.dctu3CntsL = BitConverter.ToUInt32(dataBytes.Skip(44).Take(4).Reverse().ToArray(), 0);

            subfields.Add(new Subfield("DCTE1_CNTS-R", this.dcte1CntsR.ToString()));
            subfields.Add(new Subfield("DCTU1_CNTS-R", this.dctu1CntsR.ToString()));
            subfields.Add(new Subfield("DCTE1_CNTS-L", this.dcte1CntsL.ToString()));
            subfields.Add(new Subfield("DCTU1_CNTS-L", this.dctu1CntsL.ToString()));

            subfields.Add(new Subfield("DCTE2_CNTS-R", this.dcte2CntsR.ToString()));
            subfields.Add(new Subfield("DCTU2_CNTS-R", this.dctu2CntsR.ToString()));
            subfields.Add(new Subfield("DCTE2_CNTS-L", this.dcte2CntsL.ToString()));
            subfields.Add(new Subfield("DCTU2_CNTS-L", this.dctu2CntsL.ToString()));

            subfields.Add(new Subfield("DCTE3_CNTS-R", this.dcte3CntsR.ToString()));
            subfields.Add(new Subfield("DCTU3_CNTS-R", this.dctu3CntsR.ToString()));
            subfields.Add(new Subfield("DCTE3_CNTS-L", this.dcte3CntsL.ToString()));
            subfields.Add(new Subfield("DCTU3_CNTS-L", this.dctu3CntsL.ToString()));

            valueString = DataConversion.ByteArrayToHexString(dataBytes);
        }
    }
}
