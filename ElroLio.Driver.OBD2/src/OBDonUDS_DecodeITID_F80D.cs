/*
 * Decodes an engine serial number by stripping control bytes from the payload and reading the
 * remainder as ASCII text.
 */
using System.Linq;
using System.Text;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F80D : OBDonUDS_DecodeITIDBase
    {
        public string engineSerialNumber;

        public OBDonUDS_DecodeITID_F80D()
        {
            pid = 0xF80D; //63501
            description = "Engine Serial Number";
            externalDisplay = "ESN";
        }
        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Requires at least 17 bytes. Longer payloads are accepted whole, and shorter ones set
            // the error and leave engineSerialNumber unchanged.
            if (dataBytes.EmpSafeByteCount() < 17) {
                errCode = PidDecoderErrorCode.InvalidBytesCount;

                return;
            }

            // Control bytes below 0x20, such as NUL padding, are dropped from any position before
            // decoding, so the resulting string can be shorter than the payload.
            byte[] newBytes = dataBytes.Where(a => a >= 0x20).ToArray();
            
            engineSerialNumber = Encoding.ASCII.GetString(newBytes);
            valueString = engineSerialNumber;
        }
    }
}
