/*
 * Decodes the 32-byte response for identifier 0xF81F into eight unsigned 32-bit values, each read
 * big-endian. The four aaf1 values sit at offsets 0 to 15 and the four aaf2 values at offsets 16
 * to 31. Decode keeps the raw array and rejects any other length through errCode. It then fills
 * the fields, appends one subfield per value in slot order, and sets valueString to the payload's
 * hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Driver.J2534;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F81F : OBDonUDS_DecodeITIDBase
    {
        public UInt32 aaf1Time1R;
        public UInt32 aaf1Time2R;
        public UInt32 aaf1Time1L;
        public UInt32 aaf1Time2L;

        public UInt32 aaf2Time1R;
        public UInt32 aaf2Time2R;
        public UInt32 aaf2Time1L;
        public UInt32 aaf2Time2L;

        public OBDonUDS_DecodeITID_F81F()
        {
            pid = 0xF81F;
            description = "Active Aerodynamic Features #3 Off-cycle Credit Vehicle Data";
            externalDisplay = "";
            hasSubFields = true;
            // The list lives for the whole instance, and each successful Decode appends eight
            // entries to it.
            subfields = new List<Subfield>();
        }


        public override void Decode(byte[] dataBytes)
        {
            // This is assigned before validation, so the stored bytes reflect the last call even
            // when that call failed.
            this.dataBytes = dataBytes;


            // On a length mismatch nothing else changes. A null argument throws from Count before
            // errCode is set.
            if (dataBytes.Count() != 32)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            // Slot n covers bytes n*4 to n*4+3, reversed for BitConverter. For example, 00 01 00
            // 00 at offset 0 gives aaf1Time1R = 65536.
            this.aaf1Time1R = BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0);
            this.aaf1Time2R = BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0);
            this.aaf1Time1L = BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0);
            this.aaf1Time2L = BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0);

            this.aaf2Time1R = BitConverter.ToUInt32(dataBytes.Skip(16).Take(4).Reverse().ToArray(), 0);
            this.aaf2Time2R = BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray(), 0);
            this.aaf2Time1L = BitConverter.ToUInt32(dataBytes.Skip(24).Take(4).Reverse().ToArray(), 0);
            this.aaf2Time2L = BitConverter.ToUInt32(dataBytes.Skip(28).Take(4).Reverse().ToArray(), 0);


            subfields.Add(new Subfield("AAF1_TIME1-R", this.aaf1Time1R.ToString()));
            subfields.Add(new Subfield("AAF1_TIME2-R", this.aaf1Time2R.ToString()));
            subfields.Add(new Subfield("AAF1_TIME1-L", this.aaf1Time1L.ToString()));
            subfields.Add(new Subfield("AAF1_TIME2-L", this.aaf1Time2L.ToString()));
            subfields.Add(new Subfield("AAF2_TIME1-R", this.aaf2Time1R.ToString()));
            subfields.Add(new Subfield("AAF2_TIME2-R", this.aaf2Time2R.ToString()));
            subfields.Add(new Subfield("AAF2_TIME1-L", this.aaf2Time1L.ToString()));
            subfields.Add(new Subfield("AAF2_TIME2-L", this.aaf2Time2L.ToString()));

            valueString = DataConversion.ByteArrayToHexString(dataBytes);
        }
    }
}
