using System;
using System.Linq;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Distance traveled since Evap monitoring decision – Mile
    /// </summary>
    public class OBDonUDS_DecodeITID_F814 : OBDonUDS_DecodeITIDBase
    {
        public ushort distanceTraveledSinceEvapMonitoringDecision;

        public OBDonUDS_DecodeITID_F814()
        {
            pid = 0xF814;
            description = "Distance Traveled Since Evap Monitoring Decision";
            externalDisplay = "EVAP_DIST";
        }

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;

            // Exactly two bytes; a shorter or longer response sets the error code and leaves the
            // previous value untouched.
            if (dataBytes.Count() != 2)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                /* Cannot decode data if there is less/more than 2 bytes of data. */
                return;
            }

            // Retrieve value.
            distanceTraveledSinceEvapMonitoringDecision = (ushort)((256 * (ushort)dataBytes[0]) + (ushort)dataBytes[1]);

            valueString = distanceTraveledSinceEvapMonitoringDecision.ToString();
        }
    }
}
