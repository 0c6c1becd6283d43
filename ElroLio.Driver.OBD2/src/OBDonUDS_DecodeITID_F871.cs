/*
 * Decodes a 68-byte response into 17 lifetime engine run-time bins kept as raw unsigned 32-bit
 * counts without scaling, adding an ERTB-L subfield per bin and the input as hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F871 : OBDonUDS_DecodeITIDBase
    {
        public uint[] bin;

        public OBDonUDS_DecodeITID_F871()
        {
            pid = ITID.F871;
            description = @"NOx Binning Valid NOx: Engine Run Time Bins (Lifetime)";
            externalDisplay = @"";

            hasSubFields = true;
            subfields = new List<Subfield>();

            bin = new uint[17];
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
                // No scale is applied, so the stored uint equals the big-endian count; N3 adds
                // group separators and three zero decimals, e.g. 1234 shows as 1,234.000 in an
                // English culture.
                bin[i] = (System.BitConverter.ToUInt32(dataBytes.Skip(i * 4).Take(4).Reverse().ToArray(), 0));
                subfields.Add(fields.returnSubfield(@"ERTB-L (bin" + (i + 1) + ")", bin[i].ToString(@"N3")));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
