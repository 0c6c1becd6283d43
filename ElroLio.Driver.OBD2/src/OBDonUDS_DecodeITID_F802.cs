using System;
using System.Linq;
using System.Text;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Vehicle Identification Number (VIN)
    /// </summary>
    public class OBDonUDS_DecodeITID_F802 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Vehicle Identification Number (VIN)
        /// </summary>
        public string vin = null;

        /// <summary>
        /// Vehicle Identification Number (VIN)
        /// </summary>
        public OBDonUDS_DecodeITID_F802()
        {
            pid = 0xF802;
            description = "Vehicle Identification Number";
            externalDisplay = "VIN";
        }//Constructor

        /// <summary>
        /// Requires exactly 17 bytes, the VIN length. On a wrong count, vin stays null.
        /// </summary>
        public override void Decode(byte[] dataBytes)
        {
            // Save Raw Data Bytes
            this.dataBytes = dataBytes;
            if (dataBytes.Length != 17)
            { //We aren't getting the right number of bytes, stop here
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            //Byte 1
            var vinBytes = dataBytes.Where(a => a >= 0x20).ToArray();

            vin = Encoding.ASCII.GetString(vinBytes);

            valueString = vin;
        }
    }
}//namespace
