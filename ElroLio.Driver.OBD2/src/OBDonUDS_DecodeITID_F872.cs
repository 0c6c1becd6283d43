/*
 * Decodes a 68-byte response into 17 lifetime fuel-consumption bins, each a 32-bit big-endian
 * count times 0.5, published through bin, IFCB-L subfields and a hex valueString.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F872 : OBDonUDS_DecodeITIDBase
    {
        public decimal[] bin;

        public OBDonUDS_DecodeITID_F872()
        {
            pid = ITID.F872;
            description = @"NOx Binning Valid NOx: Vehicle Fuel Consumption Bins (Lifetime)";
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
                // Half-unit steps fit N1: raw 9 gives 4.5; uint times decimal promotes to decimal,
                // so even 4294967295 converts without overflow.
                bin[i] = (System.BitConverter.ToUInt32(dataBytes.Skip(i * 4).Take(4).Reverse().ToArray(), 0) * .5M);
                subfields.Add(fields.returnSubfield(@"IFCB-L (bin" + (i + 1) + ")", bin[i].ToString(@"N1")));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
