using System;
using System.Linq;
using System.Collections.Generic;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Calibration Verification Numbers
    /// </summary>
    public class OBDonUDS_DecodeITID_F806 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Calibration Verification Numbers
        /// </summary>
        public List<byte[]> calibrationVerificationNumbers = new List<byte[]>();

        /// <summary>
        /// Calibration Verification Numbers
        /// </summary>
        public OBDonUDS_DecodeITID_F806()
        {
            pid = 0xF806;
            description = "Calibration Verification Numbers";
            externalDisplay = "CVN";
        }//Constructor

        public override void Decode(byte[] dataBytes)
        {
            // Save Raw Data Bytes
            this.dataBytes = dataBytes;

            // CVNs come in 4-byte blocks. Fewer than 4 bytes means none can be read.
            if (dataBytes.Length < 4)
            { //We aren't getting the right number of bytes, stop here
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            //Byte 1
            var numOfStrings = dataBytes.Length / 4;
            for (int i = 0; i < numOfStrings; i++)
            {
                var strBytes = new byte[4];
                Buffer.BlockCopy(dataBytes, 4 * i, strBytes, 0, 4);

                // Each CVN is kept as its own 4-byte copy, separate from dataBytes.
                calibrationVerificationNumbers.Add(strBytes);
            }

            var cver = new List<string>();
            foreach (var cvn in calibrationVerificationNumbers)
            {
                // Each CVN is shown as 8 hex digits, e.g. {0x12, 0x34, 0xAB, 0xCD} gives
                // "1234ABCD".
                cver.Add(OBDonUDS_DecodePIDBase.ByteArrayToReadableString(cvn));
            }

            valueString = string.Join(", ", cver);
        }
    } //Class
}//namespace
