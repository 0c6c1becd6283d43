/*
 * Decodes a 34-byte response into 17 active engine run-time bins as unsigned integers, each the
 * 16-bit big-endian count multiplied by 10, with one subfield per bin and the raw bytes kept as
 * hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F865 : OBDonUDS_DecodeITIDBase
    {
        public uint[] bin;

        public OBDonUDS_DecodeITID_F865()
        {
            pid = ITID.F865;
            description = @"NOx Binning: 100 Hour Engine Run Time Bins (Active)";
            externalDisplay = @"";
            hasSubFields = true;
            subfields = new List<Subfield>();

            bin = new uint[17];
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
                // The product is at most 65535 * 10 = 655350, so the cast to uint never overflows;
                // e.g. 0x00 0x03 gives 30.
                bin[i] = (uint)(System.BitConverter.ToUInt16(dataBytes.Skip(i * 2).Take(2).Reverse().ToArray(), 0) * 10);
                subfields.Add(fields.returnSubfield(@"ERTB-A (bin" + (i + 1) + ")", bin[i].ToString()));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
