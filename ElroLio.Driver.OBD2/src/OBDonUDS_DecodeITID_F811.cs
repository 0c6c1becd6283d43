/*
 * Decodes the WWH-OBD GTR number as ASCII text, after removing control bytes from the payload.
 */
using System.Linq;
using System.Text;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F811 : OBDonUDS_DecodeITIDBase
    {
        public string wwhObdGtrNumber;

        public OBDonUDS_DecodeITID_F811()
        {
            pid = 0xF811; //63505
            description = "WWH-OBD GTR Number";
            externalDisplay = "GTR_";
        }
        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // The minimum length here is 11 bytes, shorter than the 17 used by the serial number
            // and type approval decoders. Longer payloads are accepted in full.
            if (dataBytes.EmpSafeByteCount() < 11) {
                errCode = PidDecoderErrorCode.InvalidBytesCount;

                return;
            }
            
            // Bytes below 0x20 are removed before decoding, so trailing NULs or embedded control
            // characters do not reach the string.
            byte[] newBytes = dataBytes.Where(a => a >= 0x20).ToArray();

            wwhObdGtrNumber = Encoding.ASCII.GetString(newBytes);
            valueString = wwhObdGtrNumber;
        }
    }
}
