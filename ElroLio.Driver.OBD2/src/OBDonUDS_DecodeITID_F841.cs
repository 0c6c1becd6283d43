/*
 * Decodes an 8-byte response for identifier 0xF841 into four values held in 16-bit words. Decode
 * rejects any other length and reads each word with the most significant byte first. It turns the
 * words into a run time and three decimal values, appends one Subfield per value in field order
 * and sets valueString to the input as hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Driver.OBD2;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F841 : OBDonUDS_DecodeITIDBase
    {
        #region -- CLASS CONSTRUCTOR ------------------------------------------

        public OBDonUDS_DecodeITID_F841()
        {
            pid = 0xF841;
            description = "HD GHG Active 100 Hour Data #1";
            externalDisplay = "";
            hasSubFields = true;
            // Created only here, so repeated successful Decode calls keep adding four entries to
            // this list.
            subfields = new List<Subfield>();
        }

        #endregion

        #region -- PUBLIC ENUMS -----------------------------------------------
        #endregion

        #region -- PUBLIC PROPERTIES ------------------------------------------

        /// <summary>
        /// Holds ten times the raw word, so its range is 0 to 655350.
        /// </summary>
        public UInt32 engineRuntimeActive;
        public decimal distanceTraveledActive;
        public decimal engineOutputEnergyActive;
        public decimal vehicleFuelConsumptionActive;

        #endregion

        #region -- PROTECTED ENUMS --------------------------------------------
        #endregion

        #region -- DECODER METHODS (InternalDecodingEngine, ManualDecodingEngine, AutomaticDecodingEngine, Decode) --

        public override void Decode(byte[] dataBytes)
        {
            this.dataBytes = dataBytes;
            //Ensure enough bytes
            if (dataBytes.Count() != 8)
            {
                // Only 8 bytes pass. On rejection no field is written and earlier subfields stay;
                // a null array makes Count() throw ArgumentNullException.
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                return;
            }

            // The multiply is done in int, so it cannot overflow before the cast: bytes 00 64 give
            // 100, which is stored as 1000.
            engineRuntimeActive = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Take(2).Reverse().ToArray(), 0));
            // Bytes 2-3 are decoded, passed through convBytesToUInt16 and then to
            // convScalarToDecimalValue with new decimal(25,0,0,false,2), which is 0.25. For
            // example, bytes 01 F4 give a raw value of 500.
            distanceTraveledActive = byteMath.convScalarToDecimalValue(new decimal(25, 0, 0, false, 2), byteMath.convBytesToUInt16(BitConverter.ToUInt16(dataBytes.Skip(2).Take(2).Reverse().ToArray(), 0)));
            // Bytes 4-5 follow the same path with the scalar 0.001, which is 1 at scale 3.
            engineOutputEnergyActive = byteMath.convScalarToDecimalValue(new decimal(1, 0, 0, false, 3), byteMath.convBytesToUInt16(BitConverter.ToUInt16(dataBytes.Skip(4).Take(2).Reverse().ToArray(), 0)));
            // Bytes 6-7 follow the same path with the scalar 0.5, which is 5 at scale 1.
            vehicleFuelConsumptionActive = byteMath.convScalarToDecimalValue(new decimal(5, 0, 0, false, 1), byteMath.convBytesToUInt16(BitConverter.ToUInt16(dataBytes.Skip(6).Take(2).Reverse().ToArray(), 0)));

            subfields.Add(new Subfield("Engine Run time (Active)", engineRuntimeActive.ToString()));
            // The "N2", "N3" and "N1" formats use the current culture's group separator and show
            // as many decimals as each scalar has.
            subfields.Add(new Subfield("Distance Traveled (Active)", distanceTraveledActive.ToString("N2")));
            subfields.Add(new Subfield("Engine Output Energy (Active)", engineOutputEnergyActive.ToString("N3")));
            subfields.Add(new Subfield("Vehicle Fuel Consumption (Active)", vehicleFuelConsumptionActive.ToString("N1")));
            // Hex form of the 8 input bytes, set only after every subfield has been added.
            valueString = byteMath.convBytesToHexString(dataBytes);

        }
     
        #endregion
    }
}
