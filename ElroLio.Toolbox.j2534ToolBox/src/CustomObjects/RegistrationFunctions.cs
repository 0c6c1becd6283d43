/*
 * Queries WMI for Plug and Play entities whose DeviceID contains a given substring, and returns
 * each one as a USBDeviceInfo built from its PNPDeviceID and Manufacturer.
 */
namespace ElroLio.Toolbox.j2534ToolBox.CustomObjects
{
    using ElroLio.Driver.J2534.Objects;
    using System;
    using System.Collections.Generic;
    using System.Management;

    internal static class RegistrationFunctions
    {
        public static List<USBDeviceInfo> GetUSBDevices(string DeviceIden)
        {
            List<USBDeviceInfo> list = new List<USBDeviceInfo>();
            // The % on both sides of LIKE matches the text anywhere in DeviceID. Escaping keeps
            // the value inside the quoted literal. A null identifier concatenates as empty, giving
            // '%%'.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_PnPEntity where  DeviceID  like '%" + EscapeWql(DeviceIden) + "%'");
            foreach (ManagementObject queryObj in searcher.Get())
            {
                // A null property value casts to null; a non-string value throws.
                list.Add(new USBDeviceInfo((string) queryObj.GetPropertyValue("PNPDeviceID"), (string) queryObj.GetPropertyValue("Manufacturer")));
            }
            searcher.Dispose();
            return list;
        }

        private static string EscapeWql(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }
    }
}
