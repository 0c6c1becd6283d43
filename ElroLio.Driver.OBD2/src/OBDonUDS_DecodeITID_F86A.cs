/*
 * Decodes a 34-byte response into 17 stored distance-traveled bins using the same 16-bit,
 * quarter-unit layout as the active set, with subfields labelled DTB-S and a hex valueString.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F86A : OBDonUDS_DecodeITIDBase
    {
        public decimal[] bin;

        public OBDonUDS_DecodeITID_F86A()
        {
            pid = ITID.F86A;
            description = @"NOx Binning: 100 Hour Distance traveled Bins (Stored)";
            externalDisplay = @"";

            hasSubFields = true;
            subfields = new List<Subfield>();

            bin = new decimal[17];
        }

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
                // Slice i covers bytes 2i and 2i+1; raw 400 * 0.25 gives 100.00 under N2, and the
                // largest value is 16383.75.
                bin[i] = (System.BitConverter.ToUInt16(dataBytes.Skip(i * 2).Take(2).Reverse().ToArray(), 0) * .25M);
                subfields.Add(fields.returnSubfield(@"DTB-S (bin" + (i + 1) + ")", bin[i].ToString(@"N2")));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
