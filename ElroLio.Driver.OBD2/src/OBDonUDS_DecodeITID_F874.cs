/*
 * Decodes a 68-byte response into 17 lifetime engine-activity distance bins, each a 32-bit
 * big-endian count times 0.005, exposed as bin values, DTB-EAL subfields and a hex valueString.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F874 : OBDonUDS_DecodeITIDBase
    {
        public decimal[] bin;

        public OBDonUDS_DecodeITID_F874()
        {
            pid = ITID.F874;
            description = @"NOx Binning Engine Activity: Distance Traveled Bins (Lifetime)";
            externalDisplay = @"";

            hasSubFields = true;
            subfields = new List<Subfield>();

            bin = new decimal[17];
        }

        /// <summary>
        /// Exactly 68 bytes are needed; any other length sets InvalidBytesCount and returns early.
        /// </summary>
        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Check response Length
            if (dataBytes.Length != (17 * 4))
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            for (int i = 0; i < 17; i++)
            {
                // Slice i covers bytes 4i to 4i+3; raw 2000 * 0.005 gives 10.000 under N3.
                bin[i] = (System.BitConverter.ToUInt32(dataBytes.Skip(i * 4).Take(4).Reverse().ToArray(), 0) * .005M);
                subfields.Add(fields.returnSubfield(@"DTB-EAL (bin" + (i + 1) + ")", bin[i].ToString(@"N3")));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
