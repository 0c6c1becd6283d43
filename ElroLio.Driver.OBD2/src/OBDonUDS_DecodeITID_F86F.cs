/*
 * Decodes a 68-byte response into 17 lifetime engine output energy bins, each a 32-bit big-endian
 * count scaled by 0.000001, with one EOEB-L subfield per bin and the input as hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F86F : OBDonUDS_DecodeITIDBase
    {
        public decimal[] bin;

        public OBDonUDS_DecodeITID_F86F()
        {
            pid = ITID.F86F;
            description = @"NOx Binning Valid NOx: Engine Output Energy Bins (Lifetime)";
            externalDisplay = @"";

            hasSubFields = true;
            subfields = new List<Subfield>();

            bin = new decimal[17];
        }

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
                // Six decimals match the step: raw 2,500,000 gives 2.500000, and the maximum
                // 4294967295 gives 4294.967295.
                bin[i] = (System.BitConverter.ToUInt32(dataBytes.Skip(i * 4).Take(4).Reverse().ToArray(), 0) * .000001M);
                subfields.Add(fields.returnSubfield(@"EOEB-L (bin" + (i + 1) + ")", bin[i].ToString(@"N6")));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
