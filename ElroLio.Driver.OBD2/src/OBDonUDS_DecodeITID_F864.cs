/*
 * Decodes a 34-byte response into 17 active distance-traveled bins, storing each scaled value in
 * bin and adding one formatted subfield per bin; valueString keeps the raw bytes as hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F864 : OBDonUDS_DecodeITIDBase
    {
        public decimal[] bin;

        public OBDonUDS_DecodeITID_F864()
        {
            pid = ITID.F864;
            description = @"NOx Binning: 100 Hour Distance traveled Bins (Active)";
            externalDisplay = @"";

            hasSubFields = true;
            subfields = new List<Subfield>();

            bin = new decimal[17];
        }

        /// <summary>
        /// A length other than 34 sets InvalidBytesCount and returns, leaving bin and subfields
        /// unchanged.
        /// </summary>
        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Check response Length
            if (dataBytes.Length != (17 * 2))
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            for (int i = 0; i < 17; i++)
            {
                // Bytes 2i and 2i+1 form a big-endian count scaled by 0.25, e.g. 0x01 0x02 gives
                // 258 * 0.25 = 64.5, shown as 64.50 under N2.
                bin[i] = (System.BitConverter.ToUInt16(dataBytes.Skip(i * 2).Take(2).Reverse().ToArray(), 0) * .25M);
                subfields.Add(fields.returnSubfield(@"DTB-A (bin" + (i + 1) + ")", bin[i].ToString(@"N2")));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
