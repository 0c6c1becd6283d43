/*
 * Decodes a 68-byte response into 17 stored tailpipe NOx mass bins from 32-bit big-endian counts,
 * filling bin, adding a subfield per bin and storing the input as hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F868 : OBDonUDS_DecodeITIDBase
    {
        public decimal[] bin;

        public OBDonUDS_DecodeITID_F868()
        {
            pid = ITID.F868;
            description = @"NOx Binning: 100 Hour NOx Mass - Tailpipe Bins (Stored)";
            externalDisplay = @"";

            hasSubFields = true;
            subfields = new List<Subfield>();

            bin = new decimal[17];
        }

        public override void Decode(byte[] dataBytes)
        {
            // dataBytes is stored before the length check, so it holds the input even when
            // decoding fails.
            this.dataBytes = dataBytes;

            // Check response Length
            if (dataBytes.Length != (17 * 4))
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            for (int i = 0; i < 17; i++)
            {
                // The step is 0.0000002, so raw 5,000,000 yields 1.0000000; N7 shows all seven
                // decimals of the smallest step.
                bin[i] = (System.BitConverter.ToUInt32(dataBytes.Skip(i * 4).Take(4).Reverse().ToArray(), 0) * .0000002M);
                subfields.Add(fields.returnSubfield(@"NOxTPB-S (bin" + (i + 1) + ")", bin[i].ToString(@"N7")));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
