/*
 * Decodes a stored NOx-binning response of seventeen two-byte counts into the bin array, scaled by
 * 10, adds one labelled subfield per bin, and keeps the raw bytes as hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F86B : OBDonUDS_DecodeITIDBase
    {
        public uint[] bin;

        public OBDonUDS_DecodeITID_F86B()
        {
            pid = ITID.F86B;
            description = @"NOx Binning: 100 Hour Engine Run Time Bins (Stored)";
            externalDisplay = @"";
            hasSubFields = true;
            subfields = new List<Subfield>();

            // Holds seventeen slots, one per count; Decode fills index i from bytes 2i and 2i+1.
            bin = new uint[17];
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Check response Length
            if (dataBytes.Length != (17 * 2))
            {
                // On a wrong length, bin, subfields and valueString are left as they were.
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            for (int i = 0; i < 17; i++)
            {
                // Scales each count by 10 into a uint; at most 655350, so it cannot overflow.
                // Example: 0x00 0x03 gives 30.
                bin[i] = (uint)(System.BitConverter.ToUInt16(dataBytes.Skip(i * 2).Take(2).Reverse().ToArray(), 0) * 10);
                // Labels count from 1, so bin[0] is shown as "bin1".
                subfields.Add(fields.returnSubfield(@"ERTB-S (bin" + (i + 1) + ")", bin[i].ToString()));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
