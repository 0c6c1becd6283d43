/*
 * Decodes a 16-byte F817 response into four scaled values: two distances at 0.1 per count and two
 * fuel amounts at 0.01 per count. Decode checks the length and converts each 4-byte big-endian
 * word to a decimal. It stores each value in a public field and appends a labelled Subfield, and
 * valueString holds the raw bytes as hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Vehicle Operation Data - Distance/Fuel Used – Distance (0)
    /// </summary>
    public class OBDonUDS_DecodeITID_F817 : OBDonUDS_DecodeITIDBase
    {
        public decimal totalDistanceTraveledRecent;
        public decimal totalDistanceTraveledLifetime;
        public decimal totalFuelConsumedRecent;
        public decimal totalFuelConsumedLifetime;

        public OBDonUDS_DecodeITID_F817()
        {
            pid = 0xF817;
            description = "Vehicle Operation Data - Distance/Fuel Used";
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

            // Decimal keeps the scaled result exact: a raw word of 00 00 30 39 (12345) becomes
            // 1234.5, while the same count at the 0.01 scale below gives 123.45.
            totalDistanceTraveledRecent = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0));
            totalDistanceTraveledLifetime = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0));
            totalFuelConsumedRecent = (decimal)0.01 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0));
            totalFuelConsumedLifetime = (decimal)0.01 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0));

            // "N1" and "N2" fix one and two decimal places to match each scale and add
            // culture-dependent group separators, so 1234.5 shows as "1,234.5" under an English
            // culture.
            subfields.Add(new Subfield("Total Distance Traveled (Recent)", totalDistanceTraveledRecent.ToString("N1")));
            subfields.Add(new Subfield("Total Distance Traveled (Lifetime)", totalDistanceTraveledLifetime.ToString("N1")));
            subfields.Add(new Subfield("Total Fuel Consumed (Recent)", totalFuelConsumedRecent.ToString("N2")));
            subfields.Add(new Subfield("Total Fuel Consumed (Lifetime)", totalFuelConsumedLifetime.ToString("N2")));

            valueString = BitConverter.ToString(dataBytes);
        }
    }
}
