/*
 * Checks for connected devices by querying WMI Win32_PnPEntity and matching a substring of each
 * PNPDeviceID. GetAllUSBDevices builds the WQL query with the search text escaped, and copies each
 * result's DeviceID, PNPDeviceID and Description into a USBDeviceInfo. The public checks only test
 * whether that list is non-empty. The query covers every Plug and Play entity, not only USB ones.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace ElroLio.Shared
{
    internal sealed class USBDeviceInfo
    {
        public USBDeviceInfo(string deviceID, string pnpDeviceID, string description)
        {
            this.DeviceID = deviceID;
            this.PnpDeviceID = pnpDeviceID;
            this.Description = description;
        }

        public string DeviceID { get; private set; }
        public string PnpDeviceID { get; private set; }
        public string Description { get; private set; }
    }

    public class USBUtilities
    {
        public USBUtilities()
        {

        }       

        private static List<USBDeviceInfo> GetAllUSBDevices()
        {
            return GetAllUSBDevices(string.Empty);
        }
        private static List<USBDeviceInfo> GetAllUSBDevices(string SearchParams)
        {
            List<USBDeviceInfo> devices = new List<USBDeviceInfo>();
            
            string query = "Select * From Win32_PnPEntity";
            
            // Empty text selects every entity. Null text also enters the filtered branch, and
            // since EscapeWql returns null unchanged, the pattern becomes '%%', which matches
            // every entry.
            if (SearchParams != string.Empty)
            {
                // The % on both sides matches the text anywhere in the ID. In WQL LIKE an
                // underscore in the text is a one-character wildcard.
                query = "Select * From Win32_PnPEntity where PNPDeviceID like '%" + EscapeWql(SearchParams) + "%'";
            }
            ManagementObjectCollection collection;
            using (var searcher = new ManagementObjectSearcher(query))
                collection = searcher.Get();

            foreach (var device in collection)
            {
                devices.Add(new USBDeviceInfo(
                (string)device.GetPropertyValue("DeviceID"),
                (string)device.GetPropertyValue("PNPDeviceID"),
                (string)device.GetPropertyValue("Description")
                ));
            }
            // The collection is disposed only after its values have been copied into the list as
            // strings.
            collection.Dispose();

            return devices;
        }

        private static string EscapeWql(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            // Backslashes are doubled first so that the backslashes added before quotes are not
            // doubled again; for example, a'b becomes a\'b.
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        public static bool IsUsbDevicePresent(string VIDPID)
        {
            List<USBDeviceInfo> list = GetAllUSBDevices(VIDPID);
            if (list.Count  > 0)
            {                
                return true;
            }            

            return false;
        }
        public static bool IsDrewUsbDevicePresent()
        {
                // This matches any entity whose PNPDeviceID contains this text.
                List<USBDeviceInfo> list = GetAllUSBDevices("VID_18E1");
                
                if (list.Count > 0)
                {                
                    return true;
                }   
            
            return false;
        }     
    }
}
