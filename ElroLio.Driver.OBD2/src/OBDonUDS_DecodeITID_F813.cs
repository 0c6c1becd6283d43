using System;
using System.Linq;
using System.Text;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Certification Test Group/Engine Family Number – Number
    /// - Can be used to introduce a reset mechanism which will ensure if a calibration update is generated, the supporting updates will respond with a 'new' number.
    /// - The new number may be initiated by validation checks rather than requiring it to be a datalink command trigger.
    /// </summary>
    public class OBDonUDS_DecodeITID_F813 : OBDonUDS_DecodeITIDBase
    {
        public string certificationTestGroupFamilyNumber;
        
        public OBDonUDS_DecodeITID_F813()
        {
            pid = 0xF813;
            description = "WWH-OBD GTR Number";
            externalDisplay = "TG/EFN";
        }

        public override void Decode(byte[] dataBytes)
        {
            // The raw bytes are stored before the length check, so they stay available even when
            // decoding fails.
            this.dataBytes = dataBytes;

            // Longer inputs are accepted; every byte at or above the space character goes into the
            // number, not just the first twelve.
            if (dataBytes.Count() < 12)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                /* Cannot decode data if there is less than 12 bytes of data. */
                return;
            }

            // Retrieve ASCII value.
            byte[] ascii = dataBytes.Where(n => n >= (byte)' ').ToArray();
            // Control characters and padding below the space character are dropped first, so they
            // never appear in the displayed number.
            certificationTestGroupFamilyNumber = Encoding.ASCII.GetString(ascii);

            valueString = certificationTestGroupFamilyNumber;
        }
    }
}
