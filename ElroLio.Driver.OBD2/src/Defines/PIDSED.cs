/*
 * Holds display text for three kinds of OBD output. PIDSED names the compliance standard a vehicle
 * reports. PIDBMP labels supported-PID lists, secondary-air status and oxygen-sensor positions.
 * PIDPKT holds the MIL bit mask and the format strings used to render packet fields. The strings
 * use more than one line-ending style, so output built from several of them can mix bare line
 * feeds with carriage-return line feeds.
 */
using System;

namespace ElroLio.Driver.OBD2.Defines
{
       /// <summary>
       /// Each constant is the readable name of one compliance standard or combination of
       /// standards, and OBD2_UNKNOWN is the text for a value matching none of them.
       /// </summary>
       public class PIDSED
    {
         public const string OBD2_CALIFORNIA = "OBD II (California ARB)";
         public const string OBD2_FEDERAL_ERA = "OBD (Federal EPA)";
         public const string OBD2_OBD_N_OBD2 = "OBD and OBD II";
         public const string OBD2_OBD1 = "OBD I";
         public const string OBD2_NOT_COMPLIANT = "Not OBD compliant";
         public const string OBD2_EOBD = "EOBD";
         public const string OBD2_EOBD_N_OBD2 = "EOBD and OBD II";
         public const string OBD2_EOBD_N_OBD2_N_ODB1 = "EOBD, OBD and OBD II";
         public const string OBD2_EOBD_N_OBD1 = "EOBD and OBD";
         public const string OBD2_JOBD = "JOBD";
         public const string OBD2_JOBD_N_OBD2 = "JOBD and OBD II";

         public const string OBD2_JOBD_N_EOBD = "JOBD and EOBD";
         public const string OBD2_JOBD_N_OBD2_N_EOBD = "JOBD, EOBD, and OBD II";
         public const string OBD2_UNKNOWN = "OBD Unknown";

    }
       public class PIDBMP
       {


        /// <summary>
        /// Ends in a bare line feed, unlike ENDL, which is a carriage return plus line feed.
        /// </summary>
        public const string OBD_PIDS_SUPPORTED = "OBD Pids Supported\n";
        public const string FREEZE_FRAME_PIDS = "Freeze Frame Pids Supported\n";
        public const string ENDL = "\r\n";
        public const string SET = "SET";
        public const string CLEAR = "CLEAR";
        public const string DELIMITER = ", ";
        /// <summary>
        /// Each AIR_STAT string holds a line break, so the short status code and its description
        /// print on separate lines. The ATMOSPHERE variant breaks with a bare line feed.
        /// </summary>
        public const string AIR_STAT_UPSTREAM = "AIR_STAT: UPS\r\nUpstream of first catalytic converter";
        public const string AIR_STAT_DOWNSTREAM = "AIR_STAT: DNS\r\ndownstream of first catalytic converter inlet";
        public const string AIR_STAT_ATMOSPHERE = "AIR_STAT: OFF\natmosphere / off";
        public const string OXYGEN_SENSOR_LOCATED = "Oxygen Sensor Located at: ";

        // O2 Sensor locations
        //
        public const string O2S11 = "O2S11  ";
        /// <summary>
        /// Each sensor label carries two trailing spaces, so labels written one after another stay
        /// apart without DELIMITER.
        /// </summary>
        public const string O2S12 = "O2S12  ";
        public const string O2S13 = "O2S13  ";
        public const string O2S14 = "O2S14  ";
        public const string O2S21 = "O2S21  ";
        public const string O2S22 = "O2S22  ";
        public const string O2S23 = "O2S23  ";
        public const string O2S24 = "O2S24  ";
        public const string O2S31 = "O2S31  ";
        public const string O2S32 = "O2S32  ";
        public const string O2S41 = "O2S41  ";
        public const string O2S42 = "O2S42  ";
        public const string POWER_TAKE_OFF_ACTIVE = "Power Takeoff active";
        public const string POWER_TAKE_OFF_NOT_ACTIVE = "Power Takeoff NOT active";

    }
       public class PIDPKT
       {
        /// <summary>
        /// Masks bit 31 of a 32-bit status. For example, 0x80000003 has the bit set and 0x00000003
        /// does not. Typed as UInt32, the mask stays positive, where an int with that bit set would
        /// be negative.
        /// </summary>
        public const UInt32 EmissionRelatedMilStatus = 0x80000000;
        public const string MIL_ON = "MIL = ON\r\n";
        public const string MIL_OFF = "MIL = OFF\r\n";
        public const string sb_NUM_OF_DTC = "\r\nNumber of DTCs = {0}";
        /// <summary>
        /// The X specifier gives uppercase hex without leading zeros, so 255 renders as "Supported
        /// Tests = 0xFF".
        /// </summary>
        public const string sb_SUPPORTED_TESTS = "\r\nSupported Tests = 0x{0:X}";

        public const string sb_DTC_FOUND = "DTC = {0}";
        public const string sb_DTC_NOT_FOUND = "No DTC to report";

        public const string FUEL_SYS_1 = "Fuel Sys 1: ";
        public const string FUEL_SYS_2 = "Fuel Sys 2: ";
        public const string OPEN_LOOP = "Open Loop\r\n";
        public const string CLOSED_LOOP = "Closed Loop\r\n";
        public const string OPEN_LOOP_DRIVE = "Open Loop-Drive\r\n";
        public const string OPEN_LOOP_FAULT = "Open Loop-Fault\r\n";
        public const string CLOSED_LOOP_FAULT = "Closed Loop-Fault\r\n";
        /// <summary>
        /// D3 pads an integer to three digits, so 45 renders as "045". D formats only integral
        /// types and throws FormatException for a float or double argument.
        /// </summary>
        public const string sb_SHORT_TERM_FUEL_TRIM = "O2 Volts = {0:D3}\r\nShort term fuel trim = {1:D2}%";
        public const string sb_EQUIVALENCE_RATIO_VOLTS = "Equivalence Ratio = {0:D2}\r\nO2 Volts = {1:D3}";
        /// <summary>
        /// D4 pads the current value to four digits, so 7 renders as "0007".
        /// </summary>
        public const string sb_EQUIVALENCE_RATIO_AMPS = "Equivalence Ratio = {0:D2}\r\nO2 mAmps = {1:D4}";
        public const string MONITORING_STATUS = "Monitor Status:\n";
        /// <summary>
        /// The Enabled strings carry no line ending, while the Disabled ones end in a carriage
        /// return plus line feed. An Enabled line therefore needs COMPLETE or ENDL appended to
        /// finish it.
        /// </summary>
        public const string MISFIRE_MONITORING = "Misfire monitoring Enabled";
        public const string COMPLETE = " Complete\r\n";
        public const string ENDL = "\r\n";
        public const string MISFIRE_MONITORING_DISABLED = "Misfire monitoring Disabled\r\n";
        public const string FUEL_MONITORING_ENABLED = "Fuel system monitoring Enabled";
        public const string FUEL_MONITORING_DISABLED = "Fuel system monitoring Disabled\r\n";
        public const string COMPREHENSIVE_MONITORING_ENABLED = "Comprehensive component monitoring Enabled";
        public const string COMPREHENSIVE_MONITORING_DISABLED = "Comprehensive component monitoring Disabled\r\n";

        public const string sb_ENABLE_STATUS = "Enable Status = 0x{0:X}\r\n";
        public const string sb_COMPLETION_STATUS = "Completion Status = 0x{0:X}\r\n";
        /// <summary>
        /// Renders a packet value in uppercase hex, so 26 gives "PKT 0x1A".
        /// </summary>
        public const string sb_PKT_VAL = "PKT 0x{0:X}";
    }
}
