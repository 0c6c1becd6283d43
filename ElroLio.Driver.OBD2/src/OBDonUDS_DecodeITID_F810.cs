/*
 * Decodes a one-byte protocol identification value and shows it as a decimal number.
 */
namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F810 : OBDonUDS_DecodeITIDBase
    {
        public byte protocolIdentification;

        public OBDonUDS_DecodeITID_F810()
        {
            pid = 0xF810; //63504
            description = "Protocol Identification";
            // An empty external display string is set here, unlike the other identifiers, which
            // have short labels.
            externalDisplay = "";
        }
        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Exactly one byte is required. With any other count the method returns before
            // protocolIdentification or valueString is set.
            if (dataBytes.EmpSafeByteCount() != 1) {
                errCode = PidDecoderErrorCode.InvalidBytesCount;

                return;
            }

            // The byte is shown as a plain decimal number and no mapping to a protocol name is
            // done here.
            protocolIdentification = dataBytes[0];
            valueString = protocolIdentification.ToString();
        }
    }
}
