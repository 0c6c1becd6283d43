using System;
using System.Linq;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Applicable Motorcycle Category for Type Approval - Number
    /// </summary>
    public class OBDonUDS_DecodeITID_F815 : OBDonUDS_DecodeITIDBase
    {
        public Byte applicableMotorcycleCategoryForTypeApproval;

        public OBDonUDS_DecodeITID_F815()
        {
            pid = 0xF815;
            description = "Applicable Motorcycle Category for Type Approval";
            externalDisplay = "";
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Two bytes are required even though only the first is read; the second byte is
            // ignored.
            if (dataBytes.Count() != 2)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                /* Cannot decode data if there is less/more than 2 bytes of data. */
                return;
            }

            // Retrieve value.
            applicableMotorcycleCategoryForTypeApproval = (Byte)dataBytes[0];

            valueString = applicableMotorcycleCategoryForTypeApproval.ToString();
        }
    }
}
