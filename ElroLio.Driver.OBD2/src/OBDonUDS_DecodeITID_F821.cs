/*
 * Decodes the 40-byte response for identifier 0xF821 into ten unsigned 32-bit values, read
 * big-endian from 4-byte slots in turn. Each of edsm and dsm1 to dsm4 gets an R value and then an
 * L value. The constructor sets the base-class fields and the subfield list. Decode stores the raw
 * bytes, rejects other lengths via errCode, fills the fields, appends ten named subfields in slot
 * order and records the payload as hex in valueString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Driver.J2534;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F821 : OBDonUDS_DecodeITIDBase
    {
        public UInt32 edsmTime1R;
        public UInt32 edsmTime1L;
        public UInt32 dsm1Time1R;
        public UInt32 dsm1Time1L;
        public UInt32 dsm2Time1R;
        public UInt32 dsm2Time1L;
        public UInt32 dsm3Time1R;
        public UInt32 dsm3Time1L;
        public UInt32 dsm4Time1R;
        public UInt32 dsm4Time1L;

        public OBDonUDS_DecodeITID_F821()
        {
            pid = 0xF821;
            description = "Driver-Selectable Operating Modes Off-cycle Credit Vehicle Data";
            externalDisplay = "";
            hasSubFields = true;
            // Decode does not clear this list, so each successful call on one instance adds ten
            // more entries.
            subfields = new List<Subfield>();
        }


        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;


            // Forty bytes is ten slots of four. Any other count leaves the fields, subfields and
            // valueString untouched.
            if (dataBytes.Count() != 40)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            // Reversing each 4-byte slot lets BitConverter read it as big-endian on a
            // little-endian host. FF FF FF FF gives 4294967295, the largest value, so no slot can
            // overflow the field.
            this.edsmTime1R = BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0);
            this.edsmTime1L = BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0);
            this.dsm1Time1R = BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0);
            this.dsm1Time1L = BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0);

            this.dsm2Time1R = BitConverter.ToUInt32(dataBytes.Skip(16).Take(4).Reverse().ToArray(), 0);
            this.dsm2Time1L = BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray(), 0);
            this.dsm3Time1R = BitConverter.ToUInt32(dataBytes.Skip(24).Take(4).Reverse().ToArray(), 0);
            this.dsm3Time1L = BitConverter.ToUInt32(dataBytes.Skip(28).Take(4).Reverse().ToArray(), 0);
            this.dsm4Time1R = BitConverter.ToUInt32(dataBytes.Skip(32).Take(4).Reverse().ToArray(), 0);
            this.dsm4Time1L = BitConverter.ToUInt32(dataBytes.Skip(36).Take(4).Reverse().ToArray(), 0);


            // Subfields are added in the same order as the slots, so entry k holds the value from
            // bytes 4k to 4k+3.
            subfields.Add(new Subfield("EDSM_TIME1-R", this.edsmTime1R.ToString()));
            subfields.Add(new Subfield("EDSM_TIME1-L", this.edsmTime1L.ToString()));
            subfields.Add(new Subfield("DSM1_TIME1-R", this.dsm1Time1R.ToString()));
            subfields.Add(new Subfield("DSM1_TIME2-L", this.dsm1Time1L.ToString()));
            subfields.Add(new Subfield("DSM2_TIME1-R", this.dsm2Time1R.ToString()));
            subfields.Add(new Subfield("DSM2_TIME2-L", this.dsm2Time1L.ToString()));
            subfields.Add(new Subfield("DSM3_TIME1-R", this.dsm3Time1R.ToString()));
            subfields.Add(new Subfield("DSM3_TIME2-L", this.dsm3Time1L.ToString()));
            subfields.Add(new Subfield("DSM4_TIME1-R", this.dsm4Time1R.ToString()));
            subfields.Add(new Subfield("DSM4_TIME2-L", this.dsm4Time1L.ToString()));

            valueString = DataConversion.ByteArrayToHexString(dataBytes);
        }
    }
}
