/*
 * Decodes the 24-byte response for identifier 0xF822 into six unsigned 32-bit values, read
 * big-endian from 4-byte slots in turn. Each of iss, erc and eoc gets an R value and an L value.
 * Decode stores the raw bytes and validates the length. It then fills the fields, appends six
 * subfields in slot order, and sets valueString to the payload's hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Driver.J2534;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F822 : OBDonUDS_DecodeITIDBase
    {
        public UInt32 issTime1R;
        public UInt32 issTime1L;
        public UInt32 ercTime1R;
        public UInt32 ercTime1L;
        public UInt32 eocTime1R;
        public UInt32 eocTime1L;

        public OBDonUDS_DecodeITID_F822()
        {
            pid = 0xF822;
            description = "Run Time for Stop-Start and Coasting Off-cycle Credit Vehicle Data";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }


        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;


            // Any count other than 24 sets errCode and returns, leaving the earlier field values
            // and subfields in place.
            if (dataBytes.Count() != 24)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            // Each slot is reversed before BitConverter reads it, so bytes 00 00 00 0A decode to
            // 10.
            this.issTime1R = BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0);
            this.issTime1L = BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0);
            this.ercTime1R = BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0);
            this.ercTime1L = BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0);
            this.eocTime1R = BitConverter.ToUInt32(dataBytes.Skip(16).Take(4).Reverse().ToArray(), 0);
            this.eocTime1L = BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray(), 0);

            // These entries are appended to the list made by the constructor, which Decode never
            // clears.
            subfields.Add(new Subfield("ISS_TIME1-R", this.issTime1R.ToString()));
            subfields.Add(new Subfield("ISS_TIME1-L", this.issTime1L.ToString()));
            subfields.Add(new Subfield("ERC_TIME1-R", this.ercTime1R.ToString()));
            subfields.Add(new Subfield("ERC_TIME1-L", this.ercTime1L.ToString()));
            subfields.Add(new Subfield("EOC_TIME1-R", this.eocTime1R.ToString()));
            subfields.Add(new Subfield("EOC_TIME2-L", this.eocTime1L.ToString()));

            valueString = DataConversion.ByteArrayToHexString(dataBytes);
        }
    }
}
