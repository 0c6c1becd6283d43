/*
 * Holds fixed messages for a failed device open, failed version or battery reads and finished
 * checking, plus names for diagnostic bus protocols. Being const, the values are compiled into the
 * code that uses them.
 */
namespace ElroLio.Toolbox.Components.VehicleCheck
{
    public class VCConstants
    {
        public const string ERROR_CONNECT_FAILED = "Error could not open the selected device!";
        public const string ERROR_VEHINFO_VERSION_FAILED = "Error could not read the version information!";
        public const string ERROR_VEHINFO_BATTERY_FAILED = "Error could not read the battery Voltage!";
        public const string STATUS_OK_COMMUNICATION_DONE = "Checking is complete. Device is idle.";

        // ECU Identication constants
        public const string ISO15765_29_BIT = "ISO15765 29 Bit";
        /// <summary>
        /// Each UDS name starts with its plain ISO15765 name, so a prefix test on the plain name
        /// also matches the UDS one.
        /// </summary>
        public const string ISO15765_29_BIT_UDS = "ISO15765 29 Bit UDS";
        public const string ISO15765_11_BIT = "ISO15765 11 Bit";
        public const string ISO15765_11_BIT_UDS = "ISO15765 11 Bit UDS";
        public const string J1850PWM = "J1850PWM";
        public const string J1850VPW = "J1850VPW";
        public const string ISO9141 = "ISO9141";
        public const string ISO14230_FAST = "ISO14230 FAST";
        public const string ISO14230_SLOW = "ISO14230 SLOW";
        public const string SCI_B = "SCI B";
        public const string SCI_A = "SCI A";
        /// <summary>
        /// Starts with the SCI B text, so only an exact comparison tells the two apart.
        /// </summary>
        public const string SCI_B_DIESEL = "SCI B DIESEL";
    }
}
