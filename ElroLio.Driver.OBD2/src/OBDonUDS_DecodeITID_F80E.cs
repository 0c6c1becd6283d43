/*
 * Decodes a one-byte message count and shows it as a decimal number.
 */
namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F80E : OBDonUDS_DecodeITIDBase
    {
        public byte messageCountErotan;
        public OBDonUDS_DecodeITID_F80E()
        {
            pid = 0xF80E; //63502
            description = "MessageCount EROTAN";
            externalDisplay = "MC_EROTAN";
        }
        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Exactly one byte is required. Any other count leaves messageCountErotan and
            // valueString as they were and reports InvalidBytesCount.
            if (dataBytes.EmpSafeByteCount() != 1) {
                errCode = PidDecoderErrorCode.InvalidBytesCount;

                return;
            }

            // No scaling is applied: the stored byte is the displayed count.
            messageCountErotan = dataBytes[0];
            valueString = messageCountErotan.ToString();
        }
    }
}
