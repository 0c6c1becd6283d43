/*
 * Decodes a 16-byte response for identifier 0xF842 into seven values. Decode rejects other lengths
 * and reads fixed slices with the most significant byte first: 16-bit words at 0, 2, 4, 6, 12 and
 * 14, and a 32-bit value at 8. Run-time words are multiplied by ten, consumption words go through
 * the 0.5 scalar path, and the 32-bit value is kept raw. One Subfield per value is appended in
 * field order, and valueString is set to the input as hex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Driver.OBD2;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F842 : OBDonUDS_DecodeITIDBase
    {
        #region -- CLASS CONSTRUCTOR ------------------------------------------

        public OBDonUDS_DecodeITID_F842()
        {
            pid = 0xF842;
            description = "HD GHG Active 100 Hour Data #2";
            externalDisplay = "";
            hasSubFields = true;
            // Never replaced after construction, so each successful Decode appends seven more
            // entries.
            subfields = new List<Subfield>();
        }

        #endregion

        #region -- PUBLIC ENUMS -----------------------------------------------
        #endregion

        #region -- PUBLIC PROPERTIES ------------------------------------------
        
        /// <summary>
        /// The three decimal fields come from the convScalarToDecimalValue path with the scalar
        /// 0.5.
        /// </summary>
        public decimal engineFuelConsumptionActive;
        /// <summary>
        /// The UInt32 run-time fields hold ten times their raw 16-bit word, from 0 to 655350.
        /// </summary>
        public UInt32 idleRunTimeActive;
        public decimal engineIdleFuelConsumptionActive;
        public UInt32 urbanSpeedRunTimeActive;
        /// <summary>
        /// Read directly as a 32-bit value from bytes 8-11, with no scalar applied.
        /// </summary>
        public UInt32 positiveKineticEnergyNumeratorActive;
        public UInt32 ptoRunTimeActive;
        public decimal ptoFuelConsumptionActive;

        #endregion

        #region -- PROTECTED ENUMS --------------------------------------------
        #endregion

        #region -- DECODER METHODS (InternalDecodingEngine, ManualDecodingEngine, AutomaticDecodingEngine, Decode) --

        public override void Decode(byte[] dataBytes)
        {
            // Stored before validation, so a rejected input is still kept.
            this.dataBytes = dataBytes;
            //Ensure enough bytes
            if (dataBytes.Count() != 16)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                // Any length but 16 returns before any value or subfield is written. A null array
                // makes Count() throw ArgumentNullException.
                return;
            }

            // Bytes 0-1 are decoded, run through convBytesToUInt16 and then scaled via
            // convScalarToDecimalValue with new decimal(5,0,0,false,1), which is 0.5.
            engineFuelConsumptionActive = byteMath.convScalarToDecimalValue(new decimal(5, 0, 0, false, 1) ,byteMath.convBytesToUInt16(BitConverter.ToUInt16(dataBytes.Take(2).Reverse().ToArray(), 0)));
            // Bytes 2-3: the multiply runs in int, so 00 0A gives 10, which is stored as 100.
            idleRunTimeActive = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(2).Take(2).Reverse().ToArray(), 0));
            engineIdleFuelConsumptionActive = byteMath.convScalarToDecimalValue(new decimal(5, 0, 0, false, 1), byteMath.convBytesToUInt16(BitConverter.ToUInt16(dataBytes.Skip(4).Take(2).Reverse().ToArray(), 0)));
            // Bytes 6-7 are decoded the same way as the idle run time.
            urbanSpeedRunTimeActive = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(6).Take(2).Reverse().ToArray(), 0));
            // Bytes 8-11 are read with the most significant byte first on a little-endian host, so
            // 00 00 01 00 gives 256.
            positiveKineticEnergyNumeratorActive = BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0);
            // Bytes 12-13 are multiplied by ten, and bytes 14-15 below use the 0.5 scalar path.
            ptoRunTimeActive = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(12).Take(2).Reverse().ToArray(), 0));
            ptoFuelConsumptionActive = byteMath.convScalarToDecimalValue(new decimal(5, 0, 0, false, 1), byteMath.convBytesToUInt16(BitConverter.ToUInt16(dataBytes.Skip(14).Take(2).Reverse().ToArray(), 0)));


            // The "N1" format shows one decimal, matching the 0.5 scalar, and uses the current
            // culture's group separator; the integer fields use plain ToString.
            subfields.Add(new Subfield("Engine Fuel Consumption (Active)", engineFuelConsumptionActive.ToString("N1")));
            subfields.Add(new Subfield("Idle Run Time (Active)", idleRunTimeActive.ToString()));
            subfields.Add(new Subfield("Engine Idle Fuel Consumption (Active)", engineIdleFuelConsumptionActive.ToString("N1")));
            subfields.Add(new Subfield("Urban Speed Run Time (Active)", urbanSpeedRunTimeActive.ToString()));
            subfields.Add(new Subfield("Positive Kinetic Energy Numerator (Active)", positiveKineticEnergyNumeratorActive.ToString()));
            subfields.Add(new Subfield("PTO Run Time (Active)", ptoRunTimeActive.ToString()));
            subfields.Add(new Subfield("PTO Fuel Consumption (Active)", ptoFuelConsumptionActive.ToString("N1")));
            // Written only after all seven subfields have been appended.
            valueString = byteMath.convBytesToHexString(dataBytes);
        }
     
        #endregion
    }
}
