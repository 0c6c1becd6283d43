/*
 * Holds string constants for exporting debug information: log folder paths and company display
 * names for five vendors, labels for the debug on and off states, numbered error messages, and
 * text fragments for an email body.
 */
using System;

namespace ElroLio.Toolbox.Components.DebugCheck
{
    public class DCConstants
    {
        #region DCExporter Constants

        /// <summary>
        /// Absolute paths on drive C:, with the backslashes escaped in the regular string literals.
        /// </summary>
        public const string ELROLIO_LOG = "C:\\ElroLio\\Logs";
        public const string BOSCH_LOG = "C:\\Bosch\\Logs";
        public const string DORTATRO_LOG = "C:\\DortaTro\\Logs";
        public const string AEZ_LOGS = "C:\\AETools\\Logs";
        public const string EASE_LOGS = "C:\\EASE\\Logs\\URI";

        /// <summary>
        /// Display names that match the log folder constants above by prefix.
        /// </summary>
        public const string COMPANY_ELROLIO = "Northwind Instruments";
        public const string COMPANY_BOSCH = "Bosch";
        public const string COMPANY_DORTATRO = "Dortatro";
        public const string COMPANY_AETOOLS = "AE Tools";
        public const string COMPANY_EASE = "Ease Diagnostics";

        public const string DebugEnabled = "Debug Enabled";
        public const string DebugDisabled = "Debug Disabled";

        /// <summary>
        /// Each message ends with its code in parentheses, such as (Ex05), so a reported message
        /// can be traced to the check that produced it.
        /// </summary>
        public const string E_03_READ_ENV_FAILED = "Reading the environment variable has failed. (Ex03)";
        public const string E_04_FILE_EXISTS_CHECK = "Determining if Debug File Exists failed. (Ex04)";
        public const string E_05_UNSUPPORTED_DEVICE = "Unsupported Device (Ex05)";
        public const string E_06_UNSUPPORTED_DEBUG_DEVICE = "Unsupported Debug Device (Ex06)";

        /// <summary>
        /// %0D%0A is the percent-encoded CR LF line break, so these strings are already in
        /// URL-encoded form and would show the codes literally if displayed as plain text.
        /// </summary>
        public const String CaseInformation = "Case Information %0D%0A================%0D%0A";
        /// <summary>
        /// Ends with three line breaks, so text pasted after the instructions starts below them.
        /// </summary>
        public const String EmailDirections = "********************************************************************" +
        "%0D%0A" + "Please, do not press send yet!" +
        "%0D%0A" + "Please paste the log information in this email." +
        "%0D%0A" + "(Achieved by Right Clicking after this message and selecting: Paste)" +
        "%0D%0A" + "********************************************************************" +
        "%0D%0A%0D%0A%0D%0A";

        #endregion
    }
}
