/*
 * Decodes a 34-byte response into 17 stored engine output energy bins, each a 16-bit big-endian
 * count times 0.001, and publishes them as bin values, subfields and hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F869 : OBDonUDS_DecodeITIDBase
    {
        public decimal[] bin;

        public OBDonUDS_DecodeITID_F869()
        {
            pid = ITID.F869;
            description = @"NOx Binning: 100 Hour Engine Output Energy Bins (Stored)";
            externalDisplay = @"";

            hasSubFields = true;
            subfields = new List<Subfield>();

            bin = new decimal[17];
        }

        /// <summary>
        /// A length other than 34 sets InvalidBytesCount and returns with bin unchanged.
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
                // Three decimals match the 0.001 step: 0x04 0xD2 is 1234, giving 1.234; the
                // maximum is 65.535.
                bin[i] = (System.BitConverter.ToUInt16(dataBytes.Skip(i * 2).Take(2).Reverse().ToArray(), 0) * .001M);
                subfields.Add(fields.returnSubfield(@"EOEB-S (bin" + (i + 1) + ")", bin[i].ToString(@"N3")));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
