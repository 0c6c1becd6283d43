/*
 * Decodes a 68-byte response into 17 lifetime engine-activity run-time bins kept as unscaled
 * unsigned 32-bit counts, with one ERTB-EAL subfield per bin and the input stored as hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F875 : OBDonUDS_DecodeITIDBase
    {
        public uint[] bin;

        public OBDonUDS_DecodeITID_F875()
        {
            pid = ITID.F875;
            description = @"NOx Binning Engine Activity: Engine Run Time Bins (Lifetime)";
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
                // The count is stored as read, so 0x00 0x00 0x01 0x2C becomes 300 and its subfield
                // shows plain 300 without separators or decimals.
                bin[i] = (System.BitConverter.ToUInt32(dataBytes.Skip(i * 4).Take(4).Reverse().ToArray(), 0));
                subfields.Add(fields.returnSubfield(@"ERTB-EAL (bin" + (i + 1) + ")", bin[i].ToString()));
            }

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
