/*
 * Splits a calibration-ID payload into 16-byte blocks. It drops the zero bytes in each block,
 * decodes the rest as ASCII into calibrationIds, and joins the IDs with ", " into valueString.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// 804 CALIBRATION_IDENTIFICATION
    /// </summary>
    public class OBDonUDS_DecodeITID_F804 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Calibration Identifications
        /// </summary>
        public List<string> calibrationIds = new List<string>();

        /// <summary>
        /// 804 CALIBRATION_IDENTIFICATION
        /// </summary>
        public OBDonUDS_DecodeITID_F804()
        {
            pid = 0xF804;
            description = "Calibration Identifications";
            externalDisplay = "CALID";
        }//Constructor

        public override void Decode(byte[] dataBytes)
        {
            // Save Raw Data Bytes
            this.dataBytes = dataBytes;

            // Fewer than 16 bytes sets errCode. Trailing bytes short of a full block are ignored;
            // for example, 40 bytes yields two IDs and skips the last 8.
            if (dataBytes.Length < 16)
            { //We aren't getting the right number of bytes, stop here
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            //Byte 1
            var numOfStrings = dataBytes.Length / 16;
            for (int i = 0; i < numOfStrings; i++)
            {
                var strBytes = new byte[16];
                Buffer.BlockCopy(dataBytes, 16 * i, strBytes, 0, 16);

                // Removes zero bytes anywhere in the block, not only trailing padding.
                var strId = strBytes.Where(a => a != 0x00).ToArray();

                try
                {
                    calibrationIds.Add(Encoding.ASCII.GetString(strId.ToArray()));
                }
                catch { }
            }

            // calibrationIds is never cleared, so a second Decode on one instance appends to the
            // earlier list.
            valueString = string.Join(", ", calibrationIds);
        }
    }//Class
}//namespace
