/*
 * Decodes a 16-byte F81B response into four decimals, each a 4-byte big-endian word scaled by
 * 0.01. The values are stored in public fields and appended as Subfields formatted to two places.
 * A length other than 16 sets errCode and stops before any decoded field changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Plug-In Hybrid Vehicle Fuel Data - Fuel (g/kWh)
    /// </summary>
    public class OBDonUDS_DecodeITID_F81B : OBDonUDS_DecodeITIDBase
    {
        public decimal cdfcR;
        public decimal cdfcL;
        public decimal cifcR;
        public decimal cifcL;

        public OBDonUDS_DecodeITID_F81B()
        {
            pid = 0xF81B;
            description = "Plug-in Hybrid Vehicle Fuel Data";
            externalDisplay = "";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            if (dataBytes.Count() != 16)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                /* Cannot decode data if there is not 16 bytes of data. */
                return;
            }

            // The 0.01 scale gives two decimal places, so raw 00 00 04 D2 (1234) becomes 12.34,
            // which "N2" shows as "12.34".
            cdfcR = (decimal)0.01 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0));
            cdfcL = (decimal)0.01 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0));
            cifcR = (decimal)0.01 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0));
            cifcL = (decimal)0.01 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0));

            subfields.Add(new Subfield("CDFC-R", cdfcR.ToString("N2")));
            subfields.Add(new Subfield("CDFC-L", cdfcL.ToString("N2")));
            subfields.Add(new Subfield("CIFC-R", cifcR.ToString("N2")));
            subfields.Add(new Subfield("CIFC-L", cifcL.ToString("N2")));

            // The summary string is the unscaled payload as hyphen-separated hex.
            valueString = BitConverter.ToString(dataBytes);
        }
    }
}
