/*
 * Decodes a 16-byte F818 response into four values: two kept as raw unsigned counts and two scaled
 * by 0.1 into decimals. Each 4-byte word is read most significant byte first, and a length other
 * than 16 sets errCode and leaves the decoded fields unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Vehicle Operation Data - PKE/EOE – Distance (0)
    /// </summary>
    public class OBDonUDS_DecodeITID_F818 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// These two are stored unscaled, unlike the decimal pair below, so their Subfield strings
        /// carry no decimal places.
        /// </summary>
        public uint positiveKineticEnergyRecent;
        public uint positiveKineticEnergyLifetime;
        public decimal engineOutputEnergyRecent;
        public decimal engineOutputEnergyLifetime;

        public OBDonUDS_DecodeITID_F818()
        {
            pid = 0xF818;
            description = "Vehicle Operation Data - PKE/EOE";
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

            positiveKineticEnergyRecent = BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0);
            positiveKineticEnergyLifetime = BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0);
            // Words at offsets 8 and 12 are scaled by 0.1, so a raw value of 2500 becomes 250.0,
            // which "N1" shows as "250.0".
            engineOutputEnergyRecent = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0));
            engineOutputEnergyLifetime = (decimal)0.1 * (decimal)(BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0));

            subfields.Add(new Subfield("Positive Kinetic Energy (Recent)", positiveKineticEnergyRecent.ToString()));
            subfields.Add(new Subfield("Positive Kinetic Energy (Lifetime)", positiveKineticEnergyLifetime.ToString()));
            subfields.Add(new Subfield("Engine Output Energy (Recent)", engineOutputEnergyRecent.ToString("N1")));
            subfields.Add(new Subfield("Engine Output Energy (Lifetime)", engineOutputEnergyLifetime.ToString("N1")));

            // valueString gets the raw payload as hyphen-separated hex, and the decoded values
            // appear only in the fields and subfields.
            valueString = BitConverter.ToString(dataBytes);
        }
    }
}
