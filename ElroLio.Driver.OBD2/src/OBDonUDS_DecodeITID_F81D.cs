/*
 * Decodes the 32-byte response for identifier 0xF81D into eight unsigned 32-bit values, each read
 * big-endian from a 4-byte slot in turn. The constructor sets the base-class fields and creates
 * the subfield list. Decode stores the raw bytes and checks the length. It then fills the public
 * fields, appends one named subfield per value in slot order, and sets valueString to the hex of
 * the whole payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Driver.J2534;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F81D : OBDonUDS_DecodeITIDBase
    {
        public UInt32 agsaTime1R;
        public UInt32 agsaTime2R;
        public UInt32 agsaTime1L;
        public UInt32 agsaTime2L;

        /// <summary>
        /// The agsb values take byte offsets 16 to 31, after the four agsa values at offsets 0 to
        /// 15.
        /// </summary>
        public UInt32 agsbTime1R;
        public UInt32 agsbTime2R;
        public UInt32 agsbTime1L;
        public UInt32 agsbTime2L;

        public OBDonUDS_DecodeITID_F81D()
        {
            pid = 0xF81D;
            description = "Active Aerodynamic Features #1 Off-cycle Credit Vehicle Data";
            externalDisplay = "";
            hasSubFields = true;
            // The list is created only here and Decode only appends to it, so a second Decode on
            // the same instance adds eight more entries after the first ones.
            subfields = new List<Subfield>();
        }


        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;


            // Any other length sets errCode and returns before any field, subfield or valueString
            // is touched. A null array makes Count throw ArgumentNullException.
            if (dataBytes.Count() != 32)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            // Reverse flips each big-endian slot so that BitConverter, which reads in
            // little-endian order on a little-endian host, gets the intended number. For example,
            // bytes 00 00 01 2C become 2C 01 00 00 and decode to 300.
            this.agsaTime1R = BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0);
            this.agsaTime2R = BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0);
            this.agsaTime1L = BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0);
            this.agsaTime2L = BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0);

            this.agsbTime1R = BitConverter.ToUInt32(dataBytes.Skip(16).Take(4).Reverse().ToArray(), 0);
            this.agsbTime2R = BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray(), 0);
            this.agsbTime1L = BitConverter.ToUInt32(dataBytes.Skip(24).Take(4).Reverse().ToArray(), 0);
            this.agsbTime2L = BitConverter.ToUInt32(dataBytes.Skip(28).Take(4).Reverse().ToArray(), 0);


            subfields.Add(new Subfield("AGSA_TIME1-R", this.agsaTime1R.ToString()));
            subfields.Add(new Subfield("AGSA_TIME2-R", this.agsaTime2R.ToString()));
            subfields.Add(new Subfield("AGSA_TIME1-L", this.agsaTime1L.ToString()));
            subfields.Add(new Subfield("AGSA_TIME2-L", this.agsaTime2L.ToString()));
            subfields.Add(new Subfield("AGSB_TIME1-R", this.agsbTime1R.ToString()));
            subfields.Add(new Subfield("AGSB_TIME2-R", this.agsbTime2R.ToString()));
            subfields.Add(new Subfield("AGSB_TIME1-L", this.agsbTime1L.ToString()));
            subfields.Add(new Subfield("AGSB_TIME2-L", this.agsbTime2L.ToString()));

            valueString = DataConversion.ByteArrayToHexString(dataBytes);
        }
    }
}
