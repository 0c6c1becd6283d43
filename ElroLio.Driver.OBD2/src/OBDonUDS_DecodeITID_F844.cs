/*
 * Decodes a 16-byte response for identifier 0xF844 into seven values. Decode checks the length,
 * then reads fixed slices with the most significant byte first: 16-bit words at offsets 0, 2, 4,
 * 6, 12 and 14, and a 32-bit value at offset 8. Run-time words are multiplied by ten, the three
 * consumption words use the 0.5 scalar path, and the 32-bit value stays raw. Seven Subfields are
 * appended in field order, and valueString is set to the hex form of the input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Driver.OBD2;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F844 : OBDonUDS_DecodeITIDBase
    {
        #region -- CLASS CONSTRUCTOR ------------------------------------------

        public OBDonUDS_DecodeITID_F844()
        {
            pid = 0xF844;
            description = "HD GHG Stored 100 Hour Data #2";
            externalDisplay = "";
            hasSubFields = true;
            // Created once, so a second successful Decode leaves fourteen entries in this list.
            subfields = new List<Subfield>();
        }

        #endregion

        #region -- PUBLIC ENUMS -----------------------------------------------
        #endregion

        #region -- PUBLIC PROPERTIES ------------------------------------------

        /// <summary>
        /// The decimal fields are produced by convScalarToDecimalValue with the scalar 0.5.
        /// </summary>
        public decimal engineFuelConsumptionStored;
        /// <summary>
        /// The UInt32 run-time fields store ten times a 16-bit word, so the largest value is
        /// 655350.
        /// </summary>
        public UInt32 idleRunTimeStored;
        public decimal engineIdleFuelConsumptionStored;
        public UInt32 urbanSpeedRuntimeStored;
        /// <summary>
        /// Taken as a full 32-bit value from bytes 8-11 without scaling.
        /// </summary>
        public UInt32 positiveKineticEnergyNumeratorStored;
        public UInt32 ptoRuntimeStored;
        public decimal ptoFuelConsumptionStored;

        #endregion

        #region -- PROTECTED ENUMS --------------------------------------------
        #endregion

        #region -- DECODER METHODS (InternalDecodingEngine, ManualDecodingEngine, AutomaticDecodingEngine, Decode) --

        public override void Decode(byte[] dataBytes)
        {
            // Saved first, so the input is kept even if it is rejected.
            this.dataBytes = dataBytes;
            //Ensure enough bytes
            if (dataBytes.Count() != 16)
            {
                errCode = PidDecoderErrorCode.InvalidBytesCount;
                // A length other than 16 returns before any field, subfield or valueString is
                // written. A null array makes Count() throw ArgumentNullException.
                return;
            }
            
            // Bytes 0-1 are decoded, passed through convBytesToUInt16 and scaled with new
            // decimal(5,0,0,false,1), which is 0.5.
            engineFuelConsumptionStored = byteMath.convScalarToDecimalValue(new decimal(5, 0, 0, false, 1) ,byteMath.convBytesToUInt16(BitConverter.ToUInt16(dataBytes.Take(2).Reverse().ToArray(), 0)));
            // Bytes 2-3 are multiplied in int: 00 32 gives 50, which is stored as 500.
            idleRunTimeStored = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(2).Take(2).Reverse().ToArray(), 0));
            engineIdleFuelConsumptionStored = byteMath.convScalarToDecimalValue(new decimal(5, 0, 0, false, 1), byteMath.convBytesToUInt16(BitConverter.ToUInt16(dataBytes.Skip(4).Take(2).Reverse().ToArray(), 0)));
            // Bytes 6-7 are handled the same way as the idle run time.
            urbanSpeedRuntimeStored = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(6).Take(2).Reverse().ToArray(), 0));
            // On a little-endian host, Reverse makes the first byte most significant, so 00 01 00
            // 00 decodes as 65536.
            positiveKineticEnergyNumeratorStored = BitConverter.ToUInt32(dataBytes.Skip(8).Take(4).Reverse().ToArray(), 0);
            // Bytes 12-13 are multiplied by ten, and bytes 14-15 below use the 0.5 scalar path.
            ptoRuntimeStored = (UInt32)(10 * BitConverter.ToUInt16(dataBytes.Skip(12).Take(2).Reverse().ToArray(), 0));
            ptoFuelConsumptionStored = byteMath.convScalarToDecimalValue(new decimal(5, 0, 0, false, 1), byteMath.convBytesToUInt16(BitConverter.ToUInt16(dataBytes.Skip(14).Take(2).Reverse().ToArray(), 0)));


            // "N1" gives one decimal with the current culture's group separator; the UInt32 fields
            // are shown as plain integers.
            subfields.Add(new Subfield("Engine Fuel Consumption (Stored)", engineFuelConsumptionStored.ToString("N1")));
            subfields.Add(new Subfield("Idle Run Time (Stored)", idleRunTimeStored.ToString()));
            subfields.Add(new Subfield("Engine Idle Fuel Consumption (Stored)", engineIdleFuelConsumptionStored.ToString("N1")));
            subfields.Add(new Subfield("Urban Speed Run Time (Stored)", urbanSpeedRuntimeStored.ToString()));
            subfields.Add(new Subfield("Positive Kinetic Energy Numerator (Stored)", positiveKineticEnergyNumeratorStored.ToString()));
            subfields.Add(new Subfield("PTO Run Time (Stored)", ptoRuntimeStored.ToString()));
            subfields.Add(new Subfield("PTO Fuel Consumption (Stored)", ptoFuelConsumptionStored.ToString("N1")));
            // Assigned only after all seven subfields have been added.
            valueString = byteMath.convBytesToHexString(dataBytes);
        }
     
        #endregion
    }
}
