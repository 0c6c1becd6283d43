using System;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Message Count VIN
    /// </summary>
    public class OBDonUDS_DecodeITID_F801 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Message Count VIN
        /// </summary>
        public byte   messageCountVin = 0x00;

        /// <summary>
        /// Message Count VIN
        /// </summary>
        public OBDonUDS_DecodeITID_F801()
        {
            pid = 0xF801;
            description = "MessageCount VIN";
            externalDisplay = "MC_VIN";
        }//Constructor

        /// <summary>
        /// Requires exactly one byte. The count is 0-255 and is shown in decimal, e.g. 0x0C gives
        /// "12".
        /// </summary>
        public override void Decode(byte[] dataBytes)
        {
            // Save Raw Data Bytes
            this.dataBytes = dataBytes;

            if (dataBytes.Length != 1)
            { //We aren't getting the right number of bytes, stop here
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            //Byte 1
            messageCountVin = dataBytes[0];
            valueString = messageCountVin.ToString();
        }
    } //Class
}//namespace
