using System;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Message Count CALID
    /// </summary>
    public class OBDonUDS_DecodeITID_F803 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Message Count CALID
        /// </summary>
        public byte   messageCount = 0x00;

        /// <summary>
        /// Message Count CALID
        /// </summary>
        public OBDonUDS_DecodeITID_F803()
        {
            pid = 0xF803;
            description = "MessageCount CALID";
            externalDisplay = "MC_CALID";
        }//Constructor

        /// <summary>
        /// Requires exactly one byte. The value 0-255 is shown in decimal, e.g. 0x02 gives "2".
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
            messageCount = dataBytes[0];
            valueString = messageCount.ToString();
        }
    } //Class
}//namespace
