using System.Collections.Generic;

namespace ElroLio.Driver.OBD2
{
    /*
     * Engine Ratings
     * Engine rated power [kW]
     * Engine rated speed [rev/min]
     * 
     * 
     KW/RPM
        16bit /2 (FFFF)
        16bit /4 (FFFF)
     */
    public class OBDonUDS_DecodeITID_F878 : OBDonUDS_DecodeITIDBase
    {
        public decimal engineRatedPower = 0;
        public decimal engineRatedSpeed = 0;

        public OBDonUDS_DecodeITID_F878()
            : base()
        {
            // Engine ratings are looked up by this data identifier.
            pid = 0xF878;
            description = "Engine Ratings";
            externalDisplay = "";

            hasSubFields = true;
            subfields = new List<Subfield>();
        }

        public override void Decode(byte[] dataBytes)
        {
            // The raw bytes are kept even when the length check fails, so the caller can still see
            // what arrived.
            this.dataBytes = dataBytes;

            // Return an error if the expected data length doesn't match #bytes 
            if (dataBytes.Length != 4)
            {
                // On a wrong length no subfields are added, and both rated values keep whatever
                // they held before.
                this.errCode = PidDecoderErrorCode.InvalidBytesCount;

                return;
            }

            // Big-endian 16-bit word divided by 2, e.g. 0x01 0x2C gives 300 / 2 = 150 kW; 0xFFFF
            // gives 32767.5.
            engineRatedPower = (decimal)((int)dataBytes[0] * 256 + (int)dataBytes[1]) / 2;
            
            // Big-endian 16-bit word divided by 4, e.g. 0x1C 0x20 gives 7200 / 4 = 1800 rev/min.
            engineRatedSpeed = (decimal)((int)dataBytes[2] * 256 + (int)dataBytes[3]) / 4;

            subfields.Add(new Subfield("Engine Rated Power", engineRatedPower.ToString("N1")));
            subfields.Add(new Subfield("Engine Rated Speed", engineRatedSpeed.ToString("N2")));

            valueString = UtilObd.bytesToHex(dataBytes);
        }
    }
}
