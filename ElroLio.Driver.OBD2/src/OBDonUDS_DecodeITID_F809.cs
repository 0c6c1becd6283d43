/*
 * Decodes a single-byte message count and shows it as a decimal number.
 */
namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F809 : OBDonUDS_DecodeITIDBase
    {
        public byte messageCountECUNAME;

        public OBDonUDS_DecodeITID_F809()
        {
            pid = 0xF809; //63497
            description = "MessageCount ECUNAME";
            externalDisplay = "MC_ECUNM";
        }
        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Exactly one byte is accepted. On any other count errCode is set and
            // messageCountECUNAME and valueString are left untouched.
            if (dataBytes.EmpSafeByteCount() != 1) {
                errCode = PidDecoderErrorCode.InvalidBytesCount;

                return;
            }

            // The raw byte is the count itself, so 0x05 displays as "5".
            messageCountECUNAME = dataBytes[0];
            valueString = messageCountECUNAME.ToString();
        }
    }
}
