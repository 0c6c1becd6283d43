using System;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Message Count CVN
    /// </summary>
    public class OBDonUDS_DecodeITID_F805 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Message Count CVN
        /// </summary>
        public byte   messageCountCVN = 0x00;

        /// <summary>
        /// Message Count CVN
        /// </summary>
        public OBDonUDS_DecodeITID_F805()
        {
            pid = 0xF805;
            description = "MessageCount CVN";
            externalDisplay = "MC_CVN";
        }//Constructor

        /// <summary>
        /// Requires exactly one byte. The count is shown in decimal, e.g. 0xFF gives "255".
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
            messageCountCVN = dataBytes[0];
            valueString = messageCountCVN.ToString();
        }
    } //Class
}//namespace
