/*
 * Decodes a fixed 36-byte regeneration record into nine 32-bit big-endian values: two time counts,
 * six distances scaled by 0.005 and a final counter. Each value goes into its own field and is
 * appended as one of nine subfields in byte order, and the raw input is also kept as hex in
 * valueString.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElroLio.Shared;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F877 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// noReductTime, coldExhTime and regenCntrl hold unscaled counts, while the six regen
        /// distance fields hold counts times 0.005.
        /// </summary>
        public uint noReductTime;
        public uint coldExhTime;
        public decimal regen1Sdist;
        public decimal regen1Fdist;
        public decimal regen2Sdist;
        public decimal regen2Fdist;
        public decimal regen3Sdist;
        public decimal regen3Fdist;
        public uint regenCntrl;

        public OBDonUDS_DecodeITID_F877()
        {
            pid = ITID.F877;
            description = @"NOx/Pm Regeneration Vehicle Data";
            externalDisplay = @"";

            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        /// <summary>
        /// Exactly 36 bytes, nine 4-byte fields, are required; any other length sets
        /// InvalidBytesCount and leaves every field at its previous value.
        /// </summary>
        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Check response Length
            if (dataBytes.Length != 36)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            // Field offsets run 0, 4, 8 up to 32; each slice is reversed so BitConverter reads the
            // big-endian value, e.g. 0x00 0x00 0x01 0x00 gives 256.
            noReductTime = System.BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0);
            coldExhTime = System.BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0);
            // Distances use a 0.005 step: raw 1000 becomes 5.000, displayed with three decimals by
            // N3 below.
            regen1Sdist = (System.BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0) * .005M);
            regen1Fdist = (System.BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0) * .005M);
            regen2Sdist = (System.BitConverter.ToUInt32(dataBytes.Skip(16).Take(4).Reverse().ToArray(), 0) * .005M);
            regen2Fdist = (System.BitConverter.ToUInt32(dataBytes.Skip(20).Take(4).Reverse().ToArray(), 0) * .005M);
            regen3Sdist = (System.BitConverter.ToUInt32(dataBytes.Skip(24).Take(4).Reverse().ToArray(), 0) * .005M);
            regen3Fdist = (System.BitConverter.ToUInt32(dataBytes.Skip(28).Take(4).Reverse().ToArray(), 0) * .005M);
            regenCntrl = System.BitConverter.ToUInt32(dataBytes.Skip(32).Take(4).Reverse().ToArray(), 0);

            // Subfields are appended in the same order as the byte layout, so a subfield's
            // position matches its field's offset divided by four.
            subfields.Add(fields.returnSubfield("NOREDUCT_TIME-L", noReductTime.ToString()));
            subfields.Add(fields.returnSubfield("COLDEXH_TIME-L", coldExhTime.ToString()));
            subfields.Add(fields.returnSubfield("REGEN1_SDIST", regen1Sdist.ToString(@"N3")));
            subfields.Add(fields.returnSubfield("REGEN1_FDIST", regen1Fdist.ToString(@"N3")));
            subfields.Add(fields.returnSubfield("REGEN2_SDIST", regen2Sdist.ToString(@"N3")));
            subfields.Add(fields.returnSubfield("REGEN2_FDIST", regen2Fdist.ToString(@"N3")));
            subfields.Add(fields.returnSubfield("REGEN3_SDIST", regen3Sdist.ToString(@"N3")));
            subfields.Add(fields.returnSubfield("REGEN3_FDIST", regen3Fdist.ToString(@"N3")));
            subfields.Add(fields.returnSubfield("REGEN_CNTR-L", regenCntrl.ToString()));

            valueString = conversions.ConvertBytesToHex(dataBytes);
        }
    }
}
