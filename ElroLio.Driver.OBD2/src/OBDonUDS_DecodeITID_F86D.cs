/*
 * Decodes a 68-byte response into 17 lifetime engine-out NOx mass bins from 32-bit big-endian
 * counts scaled by 0.001, producing bin values, subfields and a hex valueString.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F86D : OBDonUDS_DecodeITIDBase
    {
        public decimal[] bin;

        public OBDonUDS_DecodeITID_F86D()
        {
            pid = ITID.F86D;
            description = @"NOx Binning Valid NOx: NOx Mass - Engine Out Bins (Lifetime)";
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
                // Slice i spans bytes 4i to 4i+3, with bin 17 ending at byte 67; raw 1500 gives
                // 1.500, and the full uint range fits a decimal exactly.
                bin[i] = (System.BitConverter.ToUInt32(dataBytes.Skip(i * 4).Take(4).Reverse().ToArray(), 0) * .001M);
                subfields.Add(fields.returnSubfield(@"NOxEOB-L (bin" + (i + 1) + ")", bin[i].ToString(@"N3")));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
