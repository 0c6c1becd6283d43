/*
 * Checks whether the machine reports one particular OEM maker and model in the Windows registry.
 * DortaTro.IsDortaTroVerus reads the Manufacturer and Model values under the PCHealth OEMInfo key
 * of HKEY_LOCAL_MACHINE. It returns true only when both values exactly equal the stored constants.
 * The outer DTPartners class holds no state and only nests that check.
 */
namespace ElroLio.Shared
{
    using System;
    using System.Windows.Forms;
    using Microsoft.Win32;

    using DevComponents.DotNetBar;

    public class DTPartners
    {
        #region ctor(s)

        public DTPartners()
        {

        }
        #endregion

        #region Nested Types

        public static class DortaTro
        {
            #region Datamembers

            private const string lbl_Manufacturer = "Manufacturer";
            private const string lbl_Model = "Model";
            private const string Manufacturer = "Dortatro Incorporated";
            private const string Model = "VERUS®";

            #endregion

            #region Methods

            public static bool IsDortaTroVerus()
            {
                // Opening the registry key
                string registry = @"SOFTWARE\Microsoft\PCHealth\HelpSvc\OEMInfo";

                // Open a subKey as read-only
                try
                {
                    RegistryKey rk = Registry.LocalMachine;
                    RegistryKey sk1 = rk.OpenSubKey(registry, false);

                    // A machine without the OEMInfo key gives false here rather than an error.
                    if (sk1 == null)
                    {
                        return false;
                    }
                    else
                    {
                        string s = (string)sk1.GetValue(lbl_Manufacturer);
                        string x = (string)sk1.GetValue(lbl_Model);

                        if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(x))
                        {
                            return false;
                        }

                        // The string comparison is ordinal and case-sensitive, so a maker that
                        // differs only in letter case does not match.
                        if (s == Manufacturer && x == Model)
                            return true;

                        else
                            return false;
                    }
                }
                catch (Exception)
                {
                    // Any failure while opening or reading the key is reported as false, including
                    // a value of a non-string type that fails the cast.
                    return false;
                }
            }
            #endregion
        }

        #endregion
    }
}
