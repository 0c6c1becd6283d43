/*
 * Decodes the in-use performance tracking record for spark ignition engines. The record is a run
 * of big-endian 16-bit counters, and three payload sizes are accepted. A 32-byte payload carries
 * the 16 base counters, 40 bytes adds four secondary oxygen sensor counters, and 56 bytes adds
 * eight more for air-fuel imbalance and particulate filter monitors. The constructor sets the
 * identifier metadata and creates the subfield list. Decode checks the size, fills the public
 * counter fields in byte order, appends one labelled subfield per counter, and stores the hex of
 * the whole payload as the display value.
 */
using System.Collections.Generic;

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// Each counter is exposed twice: as a public ushort field and as a decimal-string Subfield, in
    /// the same order as its bytes in the payload.
    /// </summary>
    public class OBDonUDS_DecodeITID_F808 : OBDonUDS_DecodeITIDBase
    {
        /// <summary>
        /// Base counters filled from bytes 0 to 31, two bytes each. They stay at their default or
        /// previous values when Decode rejects the payload.
        /// </summary>
        public ushort obdMonitoringConditionsEncounteredCounts;
        public ushort ignitionCounter;
        public ushort catalystMonitorCompletionCountsBank1;
        public ushort catalystMonitorConditionsEncounteredCountsBank1;
        public ushort catalystMonitorCompletionCountsBank2;
        public ushort catalystMonitorConditionsEncounteredCountsBank2;
        public ushort oxygenSensorMonitorCompletionCountsBank1;
        public ushort oxygenSensorMonitorConditionsEncounteredCountsBank1;
        public ushort oxygenSensorMonitorCompletionCountsBank2;
        public ushort oxygenSensorMonitorConditionsEncounteredCountsBank2;
        public ushort egrVvtMonitorCompletionConditionCounts;
        public ushort egrVvtMonitorConditionsEncounteredCounts;
        public ushort airMonitorCompletionConditionCounts;
        public ushort airMonitorConditionsEncounteredCounts;
        public ushort evapMonitorCompletionConditionCounts;
        public ushort evapMonitorConditionsEncounteredCounts;

        /// <summary>
        /// Extended counters: the four secondary oxygen sensor fields need at least 40 bytes and
        /// the rest need 56. With a shorter payload they keep their default 0 or whatever an
        /// earlier Decode left in them.
        /// </summary>
        public ushort secondaryOxygenSensorMonitorCompletionCountsBank1;
        public ushort secondaryOxygenSensorMonitorConditionsEncounteredCountsBank1;
        public ushort secondaryOxygenSensorMonitorCompletionCountsBank2;
        public ushort secondaryOxygenSensorMonitorConditionsEncounteredCountsBank2;
        public ushort airFuelRatioImbalanceMonitorCompletionCountsBank1;
        public ushort airFuelRatioImbalanceMonitorConditionsEncounteredCountsBank1;
        public ushort airFuelRatioImbalanceMonitorCompletionCountsBank2;
        public ushort airFuelRatioImbalanceMonitorConditionsEncounteredCountsBank2;
        public ushort particulateFilterMonitorCompletionCountsBank1;
        public ushort particulateFilterMonitorConditionsEncounteredCountsBank1;
        public ushort particulateFilterMonitorCompletionCountsBank2;
        public ushort particulateFilterMonitorConditionsEncounteredCountsBank2;

        /// <summary>
        /// Marks this identifier as having subfields and creates the list that Decode appends to,
        /// so the list exists before the first Decode call.
        /// </summary>
        public OBDonUDS_DecodeITID_F808()
        {
            pid = 0xF808; //63496
            description = "In-use Performance Tracking for spark ignition engines";
            externalDisplay = "IPT";
            hasSubFields = true;
            subfields = new List<Subfield>();
        }
        /// <summary>
        /// Validates the length, then reads fixed offsets. The extended blocks are added on top of
        /// the base block rather than replacing it, so a 56-byte payload yields 28 subfields.
        /// </summary>
        public override void Decode(byte[] dataBytes)
        {
            // Stored before the length check, so the raw bytes are kept even when the payload is
            // rejected.
            this.dataBytes = dataBytes;

            //32 /40 /56
            if (dataBytes.EmpSafeByteCount() != 32 && dataBytes.EmpSafeByteCount() != 40 && dataBytes.EmpSafeByteCount() != 56) {
                // On rejection the method returns at once. No counter, subfield or valueString is
                // set by this call.
                errCode = PidDecoderErrorCode.InvalidBytesCount;

                return;
            }

            // High byte first: bytes 0x01 0x2C give 1 * 256 + 44 = 300. The largest result, 255 *
            // 256 + 255 = 65535, fits a ushort, so the cast never truncates.
            obdMonitoringConditionsEncounteredCounts = (ushort)(dataBytes[0] * 256 + dataBytes[1]);
            ignitionCounter = (ushort)(dataBytes[2] * 256 + dataBytes[3]);
            catalystMonitorCompletionCountsBank1 = (ushort)(dataBytes[4] * 256 + dataBytes[5]);
            catalystMonitorConditionsEncounteredCountsBank1 = (ushort)(dataBytes[6] * 256 + dataBytes[7]);
            catalystMonitorCompletionCountsBank2 = (ushort)(dataBytes[8] * 256 + dataBytes[9]);
            catalystMonitorConditionsEncounteredCountsBank2 = (ushort)(dataBytes[10] * 256 + dataBytes[11]);
            oxygenSensorMonitorCompletionCountsBank1 = (ushort)(dataBytes[12] * 256 + dataBytes[13]);
            oxygenSensorMonitorConditionsEncounteredCountsBank1 = (ushort)(dataBytes[14] * 256 + dataBytes[15]);
            oxygenSensorMonitorCompletionCountsBank2 = (ushort)(dataBytes[16] * 256 + dataBytes[17]);
            oxygenSensorMonitorConditionsEncounteredCountsBank2 = (ushort)(dataBytes[18] * 256 + dataBytes[19]);
            egrVvtMonitorCompletionConditionCounts = (ushort)(dataBytes[20] * 256 + dataBytes[21]);
            egrVvtMonitorConditionsEncounteredCounts = (ushort)(dataBytes[22] * 256 + dataBytes[23]);
            airMonitorCompletionConditionCounts = (ushort)(dataBytes[24] * 256 + dataBytes[25]);
            airMonitorConditionsEncounteredCounts = (ushort)(dataBytes[26] * 256 + dataBytes[27]);
            evapMonitorCompletionConditionCounts = (ushort)(dataBytes[28] * 256 + dataBytes[29]);
            evapMonitorConditionsEncounteredCounts = (ushort)(dataBytes[30] * 256 + dataBytes[31]);

            // Subfield values are the decimal text of each counter, added in payload order, so a
            // consumer can rely on this order matching the byte layout.
            subfields.Add(new Subfield("OBD Monitoring Conditions Encountered Counts", obdMonitoringConditionsEncounteredCounts.ToString()));
            subfields.Add(new Subfield("Ignition Counter", ignitionCounter.ToString()));
            subfields.Add(new Subfield("Catalyst Monitor Completion Counts Bank 1", catalystMonitorCompletionCountsBank1.ToString()));
            subfields.Add(new Subfield("Catalyst Monitor Conditions Encountered Counts Bank 1", catalystMonitorConditionsEncounteredCountsBank1.ToString()));
            subfields.Add(new Subfield("Catalyst Monitor Completion Counts Bank 2", catalystMonitorCompletionCountsBank2.ToString()));
            subfields.Add(new Subfield("Catalyst Monitor Conditions Encountered Counts Bank 2", catalystMonitorConditionsEncounteredCountsBank2.ToString()));
            subfields.Add(new Subfield("Oxygen Sensor Monitor Completion Counts Bank 1", oxygenSensorMonitorCompletionCountsBank1.ToString()));
            subfields.Add(new Subfield("Oxygen Sensor Monitor Conditions Encountered Counts Bank 1", oxygenSensorMonitorConditionsEncounteredCountsBank1.ToString()));
            subfields.Add(new Subfield("Oxygen Sensor Monitor Completion Counts Bank 2", oxygenSensorMonitorCompletionCountsBank2.ToString()));
            subfields.Add(new Subfield("Oxygen Sensor Monitor Conditions Encountered Counts Bank 2", oxygenSensorMonitorConditionsEncounteredCountsBank2.ToString()));
            subfields.Add(new Subfield("EGR Monitor Completion Condition Counts", egrVvtMonitorCompletionConditionCounts.ToString()));
            subfields.Add(new Subfield("EGR Monitor Conditions Encountered Counts", egrVvtMonitorConditionsEncounteredCounts.ToString()));
            subfields.Add(new Subfield("Air Monitor Completion Condition Counts", airMonitorCompletionConditionCounts.ToString()));
            subfields.Add(new Subfield("Air Monitor Conditions Encountered Counts", airMonitorConditionsEncounteredCounts.ToString()));
            subfields.Add(new Subfield("EVAP Monitor Completion Condition Counts", evapMonitorCompletionConditionCounts.ToString()));
            subfields.Add(new Subfield("EVAP Monitor Conditions Encountered Counts", evapMonitorConditionsEncounteredCounts.ToString()));


            // Runs for the 40- and 56-byte payloads and reads offsets 32 to 39 right after the
            // base block.
            if (dataBytes.Length >= 40) {
                secondaryOxygenSensorMonitorCompletionCountsBank1 = (ushort)(dataBytes[32] * 256 + dataBytes[33]);
                secondaryOxygenSensorMonitorConditionsEncounteredCountsBank1 = (ushort)(dataBytes[34] * 256 + dataBytes[35]);
                secondaryOxygenSensorMonitorCompletionCountsBank2 = (ushort)(dataBytes[36] * 256 + dataBytes[37]);
                secondaryOxygenSensorMonitorConditionsEncounteredCountsBank2 = (ushort)(dataBytes[38] * 256 + dataBytes[39]);

                subfields.Add(new Subfield("Secondary Oxygen Sensor Monitor Completion Counts Bank 1", secondaryOxygenSensorMonitorCompletionCountsBank1.ToString()));
                subfields.Add(new Subfield("Secondary Oxygen Sensor Monitor Conditions Encountered Counts Bank 1", secondaryOxygenSensorMonitorConditionsEncounteredCountsBank1.ToString()));
                subfields.Add(new Subfield("Secondary Oxygen Sensor Monitor Completion Counts Bank 2", secondaryOxygenSensorMonitorCompletionCountsBank2.ToString()));
                subfields.Add(new Subfield("Secondary Oxygen Sensor Monitor Conditions Encountered Counts Bank 2", secondaryOxygenSensorMonitorConditionsEncounteredCountsBank2.ToString()));

            }

            // Runs only for the 56-byte payload, after the 40-byte block has already added its
            // four counters. It reads offsets 40 to 55, first the air-fuel imbalance pairs and
            // then the particulate filter pairs.
            if (dataBytes.Length >= 56) {
                airFuelRatioImbalanceMonitorCompletionCountsBank1 = (ushort)(dataBytes[40] * 256 + dataBytes[41]);
                airFuelRatioImbalanceMonitorConditionsEncounteredCountsBank1 = (ushort)(dataBytes[42] * 256 + dataBytes[43]);
                airFuelRatioImbalanceMonitorCompletionCountsBank2 = (ushort)(dataBytes[44] * 256 + dataBytes[45]);
                airFuelRatioImbalanceMonitorConditionsEncounteredCountsBank2 = (ushort)(dataBytes[46] * 256 + dataBytes[47]);
                particulateFilterMonitorCompletionCountsBank1 = (ushort)(dataBytes[48] * 256 + dataBytes[49]);
                particulateFilterMonitorConditionsEncounteredCountsBank1 = (ushort)(dataBytes[50] * 256 + dataBytes[51]);
                particulateFilterMonitorCompletionCountsBank2 = (ushort)(dataBytes[52] * 256 + dataBytes[53]);
                particulateFilterMonitorConditionsEncounteredCountsBank2 = (ushort)(dataBytes[54] * 256 + dataBytes[55]);

                subfields.Add(new Subfield("Air Fuel Ratio Imbalance Monitor Completion Counts Bank 1", airFuelRatioImbalanceMonitorCompletionCountsBank1.ToString()));
                subfields.Add(new Subfield("Air Fuel Ratio Imbalance Monitor Conditions Encountered Counts Bank 1", airFuelRatioImbalanceMonitorConditionsEncounteredCountsBank1.ToString()));
                subfields.Add(new Subfield("Air Fuel Ratio Imbalance Monitor Completion Counts Bank 2", airFuelRatioImbalanceMonitorCompletionCountsBank2.ToString()));
                subfields.Add(new Subfield("Air Fuel Ratio Imbalance Monitor Conditions Encountered Counts Bank 2", airFuelRatioImbalanceMonitorConditionsEncounteredCountsBank2.ToString()));
                subfields.Add(new Subfield("Particulate Filter Monitor Completion Counts Bank 1", particulateFilterMonitorCompletionCountsBank1.ToString()));
                subfields.Add(new Subfield("Particulate Filter Monitor Conditions Encountered Counts Bank 1", particulateFilterMonitorConditionsEncounteredCountsBank1.ToString()));
                subfields.Add(new Subfield("Particulate Filter Monitor Completion Counts Bank 2", particulateFilterMonitorCompletionCountsBank2.ToString()));
                subfields.Add(new Subfield("Particulate Filter Monitor Conditions Encountered Counts Bank 2", particulateFilterMonitorConditionsEncounteredCountsBank2.ToString()));

            }
            // The overall value is the hex of the entire payload rather than any single counter;
            // the individual numbers are only in the fields and subfields.
            valueString = dataBytes.BytesToHex();
        }
    }
}
