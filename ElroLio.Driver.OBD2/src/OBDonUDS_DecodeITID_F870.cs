/*
 * Decodes a 68-byte response into 17 lifetime distance-traveled bins, each a 32-bit big-endian
 * count times 0.005, returned through bin, DTB-L subfields and a hex valueString.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F870 : OBDonUDS_DecodeITIDBase
    {
        public decimal[] bin;

        public OBDonUDS_DecodeITID_F870()
        {
            pid = ITID.F870;
            description = @"NOx Binning Valid NOx: Distance traveled Bins (Lifetime)";
            externalDisplay = @"";

            hasSubFields = true;
            subfields = new List<Subfield>();

            bin = new decimal[17];
        }

        /// <summary>
        /// Exactly 68 bytes, 17 four-byte counts, are required; any other length sets
        /// InvalidBytesCount and returns.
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
                // The 0.005 step needs three decimals: raw 201 gives 1.005, shown as 1.005 under
                // N3.
                bin[i] = (System.BitConverter.ToUInt32(dataBytes.Skip(i * 4).Take(4).Reverse().ToArray(), 0) * .005M);
                subfields.Add(fields.returnSubfield(@"DTB-L (bin" + (i + 1) + ")", bin[i].ToString(@"N3")));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
