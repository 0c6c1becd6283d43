/*
 * Decodes the 16-byte response for identifier 0xF81E into four unsigned 32-bit values, read
 * big-endian from byte offsets 0, 4, 8 and 12. It follows the same sequence as the other decoders
 * here: store the bytes, check the length, fill the fields, append subfields, then format the
 * payload as hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Driver.J2534;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F81E : OBDonUDS_DecodeITIDBase
    {
        public UInt32 vrhcTime1R;
        public UInt32 vrhcTime2R;
        public UInt32 vrhcTime1L;
        public UInt32 vrhcTime2L;

        public OBDonUDS_DecodeITID_F81E()
        {
            pid = 0xF81E;
            description = "Active Aerodynamic Features #2 Off-cycle Credit Vehicle Data";
            externalDisplay = "";
            hasSubFields = true;
            // Decode appends four entries to this list on each successful call and never clears
            // it.
            subfields = new List<Subfield>();
        }


        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;


            // A wrong length leaves the four fields, the subfields and valueString as they were,
            // but dataBytes already holds the rejected array.
            if (dataBytes.Count() != 16)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }


            // Each slot is reversed before BitConverter reads it, so bytes 12 34 56 78 decode to
            // 0x12345678.
            this.vrhcTime1R = BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0);
            this.vrhcTime2R = BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0);
            this.vrhcTime1L = BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0);
            this.vrhcTime2L = BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0);

            subfields.Add(new Subfield("VRHC_TIME1-R", this.vrhcTime1R.ToString()));
            subfields.Add(new Subfield("VRHC_TIME2-R", this.vrhcTime2R.ToString()));
            subfields.Add(new Subfield("VRHC_TIME1-L", this.vrhcTime1L.ToString()));
            subfields.Add(new Subfield("VRHC_TIME2-L", this.vrhcTime2L.ToString()));

            valueString = DataConversion.ByteArrayToHexString(dataBytes);
        }
    }
}
