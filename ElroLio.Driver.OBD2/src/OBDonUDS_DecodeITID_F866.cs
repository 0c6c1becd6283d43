/*
 * Decodes a 34-byte response into 17 active fuel-consumption bins, each a big-endian 16-bit count
 * times 0.5, exposing them through bin, per-bin subfields and a hex valueString.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F866 : OBDonUDS_DecodeITIDBase
    {
        public decimal[] bin;

        public OBDonUDS_DecodeITID_F866()
        {
            pid = ITID.F866;
            description = @"NOx Binning: 100 Hour Vehicle Fuel Consumption Bins (Active)";
            externalDisplay = @"";

            hasSubFields = true;
            subfields = new List<Subfield>();

            bin = new decimal[17];
        }

        /// <summary>
        /// A length other than 34 sets InvalidBytesCount and returns before any bin is written.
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
                // Half-unit resolution: 0x00 0x07 gives 7 * 0.5 = 3.5, shown by N1 as 3.5; the
                // largest value is 32767.5.
                bin[i] = (System.BitConverter.ToUInt16(dataBytes.Skip(i * 2).Take(2).Reverse().ToArray(), 0) * .5M);
                subfields.Add(fields.returnSubfield(@"FCB-A (bin" + (i + 1) + ")", bin[i].ToString(@"N1")));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
