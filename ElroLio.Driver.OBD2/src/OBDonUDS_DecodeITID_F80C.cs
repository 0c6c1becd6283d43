/*
 * Decodes a one-byte message count and displays its decimal value.
 */
namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F80C : OBDonUDS_DecodeITIDBase
    {
        public byte messageCountEsn;

        public OBDonUDS_DecodeITID_F80C()
        {
            pid = 0xF80C; //63500
            description = "MessageCount ESN";
            externalDisplay = "MC_ESN";
        }
        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Anything other than exactly one byte sets InvalidBytesCount and returns before
            // messageCountEsn or valueString is assigned.
            if (dataBytes.EmpSafeByteCount() != 1) {
                errCode = PidDecoderErrorCode.InvalidBytesCount;

                return;
            }

            // The byte is taken as an unsigned count from 0 to 255, so 0xFF displays as "255".
            messageCountEsn = dataBytes[0];
            valueString = messageCountEsn.ToString();
        }
    }
}
