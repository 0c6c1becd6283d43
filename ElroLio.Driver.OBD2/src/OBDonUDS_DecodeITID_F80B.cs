/*
 * Decodes the in-use performance tracking record for compression ignition engines. The record is a
 * run of big-endian 16-bit counters. A 32-byte payload holds 16 base counters, and a 36-byte
 * payload adds two fuel monitor counters. The constructor sets the metadata and creates the
 * subfield list. Decode validates the size, fills the public fields by fixed offset, appends a
 * labelled decimal subfield per counter in payload order, and stores the hex of the whole payload
 * as the display value.
 */
using System.Collections.Generic;

namespace ElroLio.Driver.OBD2
{
    public class OBDonUDS_DecodeITID_F80B : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Base counters read from bytes 0 to 31, two bytes each, high byte first. They stay
        /// unchanged when the payload is rejected.
        /// </summary>
        public ushort obdMonitoringConditionsEncounteredCounts;
        public ushort ignitionCycleCounter;
        public ushort nmhcCatalystMonitorCompletionCounts;
        public ushort nmhcCatalystMonitorConditionsEncounteredCounts;
        public ushort noxScrCatalystMonitorCompletionCounts;
        public ushort noxScrCatalystMonitorConditionsEncounteredCounts;
        public ushort noxAdsorberMonitorCompletionConditionCounts;
        public ushort noxAdsorberMonitorConditionsEncounteredCounts;
        public ushort pmFilterMonitorCompletionConditionCounts;
        public ushort pmFilterMonitorConditionsEncounteredCounts;
        public ushort exhaustGasSensorMonitorCompletionCounts;
        public ushort exhaustGasSensorMonitorConditionsEncounteredCounts;
        public ushort egrVvtMonitorCompletionConditionCounts;
        public ushort egrVvtMonitorConditionsEncounteredCounts;
        public ushort boostPressureMonitorCompletionConditionCounts;
        public ushort boostPressureMonitorConditionsEncounteredCounts;

        /// <summary>
        /// Fuel monitor pair, present only in the 36-byte form. With a 32-byte payload these keep
        /// their default 0 or their earlier values.
        /// </summary>
        public ushort fuelMonitorCompletionConditionCounts;
        public ushort fuelMonitorConditionsEncounteredCounts;

        /// <summary>
        /// Creates the subfield list up front and flags that this identifier has subfields. Decode
        /// depends on the list already existing.
        /// </summary>
        public OBDonUDS_DecodeITID_F80B()
        {
            pid = 0xF80B; //63499
            description = "In-use Performance Tracking for compression ignition engines";
            externalDisplay = "IPT";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }
        /// <summary>
        /// Accepts exactly two sizes and reads fixed offsets, so each counter's position in the
        /// payload decides its field and its place in the subfield list.
        /// </summary>
        public override void Decode(byte[] dataBytes)
        {
            // Kept before validation so the raw payload is available even after a rejection.
            this.dataBytes = dataBytes;

            // Only 32 or 36 bytes pass. Any other length, for example 34, sets the error and skips
            // all decoding rather than reading part of a counter.
            if (dataBytes.EmpSafeByteCount() != 32 && dataBytes.EmpSafeByteCount() != 36) {
                errCode = PidDecoderErrorCode.InvalidBytesCount;

                return;
            }

            // Each value is high * 256 + low: 0x00 0x0A gives 10 and 0xFF 0xFF gives 65535, the
            // ushort maximum, so the cast cannot overflow.
            obdMonitoringConditionsEncounteredCounts = (ushort)(dataBytes[0] * 256 + dataBytes[1]);
            ignitionCycleCounter = (ushort)(dataBytes[2] * 256 + dataBytes[3]);
            nmhcCatalystMonitorCompletionCounts = (ushort)(dataBytes[4] * 256 + dataBytes[5]);
            nmhcCatalystMonitorConditionsEncounteredCounts = (ushort)(dataBytes[6] * 256 + dataBytes[7]);
            noxScrCatalystMonitorCompletionCounts = (ushort)(dataBytes[8] * 256 + dataBytes[9]);
            noxScrCatalystMonitorConditionsEncounteredCounts = (ushort)(dataBytes[10] * 256 + dataBytes[11]);
            noxAdsorberMonitorCompletionConditionCounts = (ushort)(dataBytes[12] * 256 + dataBytes[13]);
            noxAdsorberMonitorConditionsEncounteredCounts = (ushort)(dataBytes[14] * 256 + dataBytes[15]);
            pmFilterMonitorCompletionConditionCounts = (ushort)(dataBytes[16] * 256 + dataBytes[17]);
            pmFilterMonitorConditionsEncounteredCounts = (ushort)(dataBytes[18] * 256 + dataBytes[19]);
            exhaustGasSensorMonitorCompletionCounts = (ushort)(dataBytes[20] * 256 + dataBytes[21]);
            exhaustGasSensorMonitorConditionsEncounteredCounts = (ushort)(dataBytes[22] * 256 + dataBytes[23]);
            egrVvtMonitorCompletionConditionCounts = (ushort)(dataBytes[24] * 256 + dataBytes[25]);
            egrVvtMonitorConditionsEncounteredCounts = (ushort)(dataBytes[26] * 256 + dataBytes[27]);
            boostPressureMonitorCompletionConditionCounts = (ushort)(dataBytes[28] * 256 + dataBytes[29]);
            boostPressureMonitorConditionsEncounteredCounts = (ushort)(dataBytes[30] * 256 + dataBytes[31]);

            // One subfield per counter, in the same order as the offsets above, holding its
            // decimal text.
            subfields.Add(new Subfield("OBD Monitoring Conditions Encountered Counts", obdMonitoringConditionsEncounteredCounts.ToString()));
            subfields.Add(new Subfield("Ignition Cycle Counter", ignitionCycleCounter.ToString()));
            subfields.Add(new Subfield("NMHC Catalyst Monitor Completion Counts", nmhcCatalystMonitorCompletionCounts.ToString()));
            subfields.Add(new Subfield("NMHC Catalyst Monitor Conditions EncounteredCounts", nmhcCatalystMonitorConditionsEncounteredCounts.ToString()));
            subfields.Add(new Subfield("NOx Scr Catalyst Monitor Completion Counts", noxScrCatalystMonitorCompletionCounts.ToString()));
            subfields.Add(new Subfield("NOx Scr Catalyst Monitor Conditions Encountered Counts", noxScrCatalystMonitorConditionsEncounteredCounts.ToString()));
            subfields.Add(new Subfield("NOx Adsorber Monitor Completion Condition Counts", noxAdsorberMonitorCompletionConditionCounts.ToString()));
            subfields.Add(new Subfield("NOx Adsorber Monitor Conditions Encountered Counts", noxAdsorberMonitorConditionsEncounteredCounts.ToString()));
            subfields.Add(new Subfield("PM Filter Monitor Completion Condition Counts", pmFilterMonitorCompletionConditionCounts.ToString()));
            subfields.Add(new Subfield("PM Filter Monitor Conditions Encountered Counts", pmFilterMonitorConditionsEncounteredCounts.ToString()));
            subfields.Add(new Subfield("Exhaust Gas Sensor Monitor Completion Counts", exhaustGasSensorMonitorCompletionCounts.ToString()));
            subfields.Add(new Subfield("Exhaust Gas Sensor Monitor Conditions Encountered Counts", exhaustGasSensorMonitorConditionsEncounteredCounts.ToString()));
            subfields.Add(new Subfield("EGR Vvt Monitor Completion Condition Counts", egrVvtMonitorCompletionConditionCounts.ToString()));
            subfields.Add(new Subfield("EGR Vvt Monitor Conditions Encountered Counts", egrVvtMonitorConditionsEncounteredCounts.ToString()));
            subfields.Add(new Subfield("Boost Pressure Monitor Completion Condition Counts", boostPressureMonitorCompletionConditionCounts.ToString()));
            subfields.Add(new Subfield("Boost Pressure Monitor Conditions Encountered Counts", boostPressureMonitorConditionsEncounteredCounts.ToString()));

            // True only for the 36-byte payload, which carries the fuel monitor pair at offsets 32
            // to 35 after the 16 base counters.
            if (dataBytes.Length > 32) {
                fuelMonitorCompletionConditionCounts = (ushort)(dataBytes[32] * 256 + dataBytes[33]);
                fuelMonitorConditionsEncounteredCounts = (ushort)(dataBytes[34] * 256 + dataBytes[35]);
                subfields.Add(new Subfield("Fuel Monitor Completion Condition Counts", fuelMonitorCompletionConditionCounts.ToString()));
                subfields.Add(new Subfield("Fuel Monitor Conditions Encountered Counts", fuelMonitorConditionsEncounteredCounts.ToString()));

            }
            // The display value is the hex of the full payload; the separate counters are
            // available only through the fields and subfields.
            valueString = dataBytes.BytesToHex();
        }
    }
}
