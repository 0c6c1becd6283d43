/*
 * Decodes an 8-byte response for identifier 0xF843 into four values taken from 16-bit words. After
 * the length check, each word is read with the most significant byte first. The run time is
 * multiplied by ten, distance and fuel go through convScalarToDecimalValue, and the energy word is
 * kept as it is. One Subfield per value is appended in field order, and valueString is set to the
 * input as hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Driver.OBD2;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F843 : OBDonUDS_DecodeITIDBase
    {
        #region -- CLASS CONSTRUCTOR ------------------------------------------

        public OBDonUDS_DecodeITID_F843()
        {
            pid = 0xF843;
            description = "HD GHG Stored 100 Hour Data #1";
            externalDisplay = "";
            hasSubFields = true;
            // The only allocation of the list, so repeated successful decodes keep appending four
            // entries each.
            subfields = new List<Subfield>();
        }

        #endregion

        #region -- PUBLIC ENUMS -----------------------------------------------
        #endregion

        #region -- PUBLIC PROPERTIES ------------------------------------------

        /// <summary>
        /// Holds ten times the raw word, from 0 to 655350.
        /// </summary>
        public UInt32 engineRuntimeStored;
        public decimal distanceTraveledStored;
        /// <summary>
        /// Holds the raw 16-bit word from bytes 4-5 with no scalar, and is displayed as a plain
        /// integer.
        /// </summary>
        public UInt16 engineOutputEnergyStored;
        public decimal vehicleFuelConsumptionStored;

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
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                // Only exactly 8 bytes continue. Otherwise the earlier fields and subfields stay,
                // and a null array makes Count() throw ArgumentNullException.
                return;
            }

            // The multiply is done in int before the cast, so bytes 01 00, which give 256, store
            // 2560 without overflow.
            engineRuntimeStored = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Take(2).Reverse().ToArray(), 0));
            // Bytes 2-3 are decoded, passed through convBytesToUInt16 and scaled with new
            // decimal(25,0,0,false,2), which is 0.25.
            distanceTraveledStored = byteMath.convScalarToDecimalValue(new decimal(25, 0, 0, false, 2), byteMath.convBytesToUInt16(BitConverter.ToUInt16(dataBytes.Skip(2).Take(2).Reverse().ToArray(), 0)));
            // Bytes 00 2A give 42, which is stored unchanged.
            engineOutputEnergyStored = BitConverter.ToUInt16(dataBytes.Skip(4).Take(2).Reverse().ToArray(), 0);
            // Bytes 6-7 use the same path with the scalar 0.5.
            vehicleFuelConsumptionStored = byteMath.convScalarToDecimalValue(new decimal(5, 0, 0, false, 1), byteMath.convBytesToUInt16(BitConverter.ToUInt16(dataBytes.Skip(6).Take(2).Reverse().ToArray(), 0)));

            subfields.Add(new Subfield("Engine Run time (Stored)", engineRuntimeStored.ToString()));
            // "N2" and "N1" show two and one decimals with the current culture's group separator,
            // matching the 0.25 and 0.5 scalars.
            subfields.Add(new Subfield("Distance Traveled (Stored)", distanceTraveledStored.ToString("N2")));
            subfields.Add(new Subfield("Engine Output Energy (Stored)", engineOutputEnergyStored.ToString()));
            subfields.Add(new Subfield("Vehicle Fuel Consumption (Stored)", vehicleFuelConsumptionStored.ToString("N1")));
            // Set only when decoding completes.
            valueString = byteMath.convBytesToHexString(dataBytes);

        }
     
        #endregion
    }
}
