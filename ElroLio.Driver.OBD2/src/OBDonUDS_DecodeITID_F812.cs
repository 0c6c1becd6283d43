/*
 * Decodes the fueled engine operation ignition cycle counter as one big-endian 16-bit value.
 */
namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F812 : OBDonUDS_DecodeITIDBase
    {
        public ushort fueledEngineOperationIgnitionCycleCounter;

        public OBDonUDS_DecodeITID_F812()
        {
            pid = 0xF812; //63506
            description = "Fueled Engine Operation Ignition Cycle Counter";
            externalDisplay = "FEOCNTR";
        }
        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Exactly two bytes are accepted. Any other length sets InvalidBytesCount and leaves
            // the counter and valueString unchanged.
            if (dataBytes.EmpSafeByteCount() != 2) {
                errCode = PidDecoderErrorCode.InvalidBytesCount;

                return;
            }

            // High byte first: 0x01 0x00 gives 256 and 0x00 0x64 gives 100. At most 65535, so the
            // ushort cast never truncates.
            fueledEngineOperationIgnitionCycleCounter = (ushort)(dataBytes[0] * 256 + dataBytes[1]);
            valueString = fueledEngineOperationIgnitionCycleCounter.ToString();
        }
    }
}
