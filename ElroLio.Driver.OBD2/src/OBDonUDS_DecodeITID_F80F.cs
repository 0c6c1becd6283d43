/*
 * Decodes an exhaust regulation or type approval number from the payload as ASCII text, after
 * control bytes are removed.
 */
using System.Linq;
using System.Text;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F80F : OBDonUDS_DecodeITIDBase
    {
        public string exhaustRegulationOrTypeApprovalNumber;

        public OBDonUDS_DecodeITID_F80F()
        {
            pid = 0xF80F; //63503
            description = "Exhaust Regulation Or Type Approval Number";
            externalDisplay = "EROTAN";
        }
        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // The payload must have at least 17 bytes. Extra bytes are not rejected and all of
            // them go into the text.
            if (dataBytes.EmpSafeByteCount() < 17) {
                errCode = PidDecoderErrorCode.InvalidBytesCount;

                return;
            }
            
            // Every byte under 0x20 is discarded, whether it is padding at the end or inside the
            // text. Bytes of 0x80 and above pass through and decode as '?' under ASCII.
            byte[] newBytes = dataBytes.Where(a => a >= 0x20).ToArray();

            exhaustRegulationOrTypeApprovalNumber = Encoding.ASCII.GetString(newBytes);
            valueString = exhaustRegulationOrTypeApprovalNumber;
        }
    }
}
