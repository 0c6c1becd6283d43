/*
 * Decodes a 16-byte response for identifier 0xF845 into four values, each read from a 4-byte group
 * with the most significant byte first. The run time is kept raw, and the other three go through
 * convBytesToUInt32 and convScalarToDecimalValue. One Subfield per value is appended in field
 * order, and valueString is set to the input as hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Driver.OBD2;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F845 : OBDonUDS_DecodeITIDBase
    {
        #region -- CLASS CONSTRUCTOR ------------------------------------------

        public OBDonUDS_DecodeITID_F845()
        {
            pid = 0xF845;
            description = "HD GHG Lifetime Data #1";
            externalDisplay = "";
            hasSubFields = true;
            // Allocated only here, so each successful Decode appends four more entries.
            subfields = new List<Subfield>();
        }

        #endregion

        #region -- PUBLIC ENUMS -----------------------------------------------
        #endregion

        #region -- PUBLIC PROPERTIES ------------------------------------------

        /// <summary>
        /// Stores the full 32-bit value from bytes 0-3 with no multiplier.
        /// </summary>
        public UInt32 engineRuntimeLifetime;
        public decimal distanceTraveledLifetime;
        public decimal engineOutputEnergyLifetime;
        public decimal vehicleFuelConsumptionLifetime;

        #endregion

        #region -- PROTECTED ENUMS --------------------------------------------
        #endregion

        #region -- DECODER METHODS (InternalDecodingEngine, ManualDecodingEngine, AutomaticDecodingEngine, Decode) --

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;
            //Ensure enough bytes
            if (dataBytes.Count() != 16)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                // Exactly 16 bytes are required; otherwise nothing else is written. A null array
                // makes Count() throw ArgumentNullException.
                return;
            }

            // On a little-endian host, Reverse lets BitConverter read 00 00 27 10 as 10000.
            engineRuntimeLifetime = BitConverter.ToUInt32(dataBytes.Skip(0).Take(4).Reverse().ToArray(), 0);
            // Bytes 4-7 are scaled with new decimal(5,0,0,false,3), which is 0.005.
            distanceTraveledLifetime = byteMath.convScalarToDecimalValue(new decimal(5, 0, 0, false, 3), byteMath.convBytesToUInt32(BitConverter.ToUInt32(dataBytes.Skip(4).Take(4).Reverse().ToArray(), 0)));
            // Bytes 8-11 are scaled with new decimal(1,0,0,false,6), which is 0.000001.
            engineOutputEnergyLifetime = byteMath.convScalarToDecimalValue(new decimal(1, 0, 0, false, 6), byteMath.convBytesToUInt32(BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0)));
            // Bytes 12-15 are scaled with new decimal(5,0,0,false,1), which is 0.5.
            vehicleFuelConsumptionLifetime = byteMath.convScalarToDecimalValue(new decimal(5, 0, 0, false, 1), byteMath.convBytesToUInt32(BitConverter.ToUInt32(dataBytes.Skip(12).Take(4).Reverse().ToArray(), 0)));

            subfields.Add(new Subfield("Engine Run time (Lifetime)", engineRuntimeLifetime.ToString()));
            // "N3", "N6" and "N1" show as many decimals as each scalar has, and use the current
            // culture's group separator.
            subfields.Add(new Subfield("Distance Traveled (Lifetime)", distanceTraveledLifetime.ToString("N3")));
            subfields.Add(new Subfield("Engine Output Energy (Lifetime)", engineOutputEnergyLifetime.ToString("N6")));
            subfields.Add(new Subfield("Vehicle Fuel Consumption (Lifetime)", vehicleFuelConsumptionLifetime.ToString("N1")));
            // Set only after every subfield has been appended.
            valueString = byteMath.convBytesToHexString(dataBytes);
        }

        #endregion
    }
}
