/*
 * Decodes an ECU name from a text payload by dropping control bytes and reading the rest as ASCII.
 */
using System.Linq;
using System.Text;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F80A : OBDonUDS_DecodeITIDBase
    {
        public string ecuName;

        public OBDonUDS_DecodeITID_F80A()
        {
            pid = 0xF80A; //63498
            description = "ECUNAME";
            externalDisplay = "ECU";
        }
        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Only an empty payload is rejected; any non-zero length is accepted.
            if (dataBytes.EmpSafeByteCount() == 0) {
                errCode = PidDecoderErrorCode.InvalidBytesCount;

                return;
            }

            // Removes every byte below 0x20, such as NUL padding, wherever it appears: 'E' 'C' 'M'
            // 0x00 0x00 becomes "ECM". Bytes of 0x80 and above are kept, and the ASCII decoder
            // turns them into '?'.
            byte[] newBytes = dataBytes.Where(a => a >= 0x20).ToArray();

            ecuName = Encoding.ASCII.GetString(newBytes);
            valueString = ecuName;
        }
    }
}
