/*
 * Decodes a 68-byte response into 17 lifetime tailpipe NOx mass bins, each a 32-bit big-endian
 * count scaled by 0.001, with one NOxTPB-L subfield per bin and the input kept as hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F86E : OBDonUDS_DecodeITIDBase
    {
        public decimal[] bin;

        public OBDonUDS_DecodeITID_F86E()
        {
            pid = ITID.F86E;
            description = @"NOx Binning Valid NOx: NOx Mass - Tailpipe Bins (Lifetime)";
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
                // The four bytes are reversed so the big-endian value reads correctly through
                // BitConverter; 0x00 0x00 0x27 0x10 is 10000, giving 10.000.
                bin[i] = (System.BitConverter.ToUInt32(dataBytes.Skip(i * 4).Take(4).Reverse().ToArray(), 0) * .001M);
                subfields.Add(fields.returnSubfield(@"NOxTPB-L (bin" + (i + 1) + ")", bin[i].ToString(@"N3")));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
