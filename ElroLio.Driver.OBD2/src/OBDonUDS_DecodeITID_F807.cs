using System;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Message Count IPT
    /// </summary>
    public class OBDonUDS_DecodeITID_F807 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Message Count IPT
        /// </summary>
        public byte   messageCountIPT = 0x00;

        /// <summary>
        /// Message Count IPT
        /// </summary>
        public OBDonUDS_DecodeITID_F807() {
            pid = 0xF807;
            description = "MessageCount IPT";
            externalDisplay = "MC_IPT";
        }//Constructor

        /// <summary>
        /// Requires exactly one byte. The count 0-255 is shown in decimal, e.g. 0x10 gives "16".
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
            messageCountIPT = dataBytes[0];
            valueString = messageCountIPT.ToString();
        }
    }//Class
}//namespace
