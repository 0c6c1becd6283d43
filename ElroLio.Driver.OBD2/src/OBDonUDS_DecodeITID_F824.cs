/*
 * Decodes the 16-byte response for identifier 0xF824 into four unsigned 32-bit values, read
 * big-endian from byte offsets 0, 4, 8 and 12. Each of ewu and twu gets an R value and an L value.
 * Decode then lists the values as subfields and keeps the payload's hex in valueString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Driver.J2534;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F824 : OBDonUDS_DecodeITIDBase
    {
        public UInt32 ewuTimeR;
        public UInt32 ewuTimeL;
        public UInt32 twuTimeR;
        public UInt32 twuTimeL;

        public OBDonUDS_DecodeITID_F824()
        {
            pid = 0xF824;
            description = "Active Powertrain Warm-up Features Off-cycle Credit Vehicle Data";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }


        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;


            // Any other length sets errCode and returns with the fields, subfields and valueString
            // unchanged.
            if (dataBytes.Count() != 16)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }


            // Reversing each slot makes bytes 00 00 10 00 decode to 4096.
            this.ewuTimeR = BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0);
            this.ewuTimeL = BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0);
            this.twuTimeR = BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0);
            this.twuTimeL = BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0);

            // These are appended after any entries left by earlier calls, since the list is never
            // cleared.
            subfields.Add(new Subfield("EWU_TIME-R", this.ewuTimeR.ToString()));
            subfields.Add(new Subfield("EWU_TIME-L", this.ewuTimeL.ToString()));
            subfields.Add(new Subfield("TWU_TIME-R", this.twuTimeR.ToString()));
            subfields.Add(new Subfield("TWU_TIME-L", this.twuTimeL.ToString()));

            valueString = DataConversion.ByteArrayToHexString(dataBytes);
        }
    }
}
