/*
 * Decodes a 34-byte response into 17 stored fuel-consumption bins, each a 16-bit big-endian count
 * at half-unit resolution, and records them in bin, FCB-S subfields and hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F86C : OBDonUDS_DecodeITIDBase
    {
        public decimal[] bin;

        public OBDonUDS_DecodeITID_F86C()
        {
            pid = ITID.F86C;
            description = @"NOx Binning: 100 Hour Vehicle Fuel Consumption Bins (Stored)";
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
                // Reversing the two bytes puts the big-endian pair into the low-byte-first order
                // BitConverter reads on little-endian machines; 0x00 0x0B gives 11 * 0.5 = 5.5.
                bin[i] = (System.BitConverter.ToUInt16(dataBytes.Skip(i * 2).Take(2).Reverse().ToArray(), 0) * .5M);
                subfields.Add(fields.returnSubfield(@"FCB-S (bin" + (i + 1) + ")", bin[i].ToString(@"N1")));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
