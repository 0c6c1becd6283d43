// Stand-in for System.Management (WMI), whose queries throw NotImplementedException under Mono. The
// Win32_PnPEntity queries the project sends (SELECT ... FROM Win32_PnPEntity [WHERE prop LIKE '...']) are
// answered from this machine's USB devices in Linux sysfs, with IDs shaped as Windows writes them
// (USB\VID_xxxx&PID_xxxx\serial); other classes give an empty result.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementBaseObject
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName] => GetPropertyValue(propertyName);

        public object GetPropertyValue(string propertyName)
        {
            object value;
            return Properties.TryGetValue(propertyName, out value) ? value : null;
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
    }

    public class ManagementClass : ManagementObject
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances() => new ManagementObjectCollection(Wmi.Instances(className, null, null));
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public IEnumerator<ManagementBaseObject> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private static readonly Regex Wql = new Regex(
            @"^\s*select\s+.+?\s+from\s+(\w+)(?:\s+where\s+(\w+)\s+like\s+'((?:[^'\\]|\\.)*)')?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match m = Wql.Match(queryString);
            if (!m.Success)
                throw new NotSupportedException("WQL query not understood: " + queryString);
            string pattern = m.Groups[3].Success ? Regex.Replace(m.Groups[3].Value, @"\\(.)", "$1") : null;
            return new ManagementObjectCollection(Wmi.Instances(m.Groups[1].Value, m.Groups[2].Success ? m.Groups[2].Value : null, pattern));
        }

        public void Dispose()
        {
        }
    }

    internal static class Wmi
    {
        // The sysfs USB device folder; the variable WMI_USB_DEVICES names another (a test's fake tree).
        private static string UsbDevices => Environment.GetEnvironmentVariable("WMI_USB_DEVICES") ?? "/sys/bus/usb/devices";

        /// <summary>The instances of a class, optionally those whose property matches a LIKE pattern.</summary>
        internal static List<ManagementObject> Instances(string className, string property, string likePattern)
        {
            var list = new List<ManagementObject>();
            if (!string.Equals(className, "Win32_PnPEntity", StringComparison.OrdinalIgnoreCase) || !Directory.Exists(UsbDevices))
                return list;
            Regex like = likePattern == null ? null : new Regex("^" + LikeToRegex(likePattern) + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            foreach (string dir in Directory.GetDirectories(UsbDevices))
            {
                string vid = Read(dir, "idVendor"), pid = Read(dir, "idProduct");
                if (vid == null || pid == null)
                    continue; // an interface, not a device
                string id = "USB\\VID_" + vid.ToUpperInvariant() + "&PID_" + pid.ToUpperInvariant() + "\\" + (Read(dir, "serial") ?? Path.GetFileName(dir));
                var o = new ManagementObject();
                o.Properties["DeviceID"] = id;
                o.Properties["PNPDeviceID"] = id;
                o.Properties["Description"] = Read(dir, "product");
                o.Properties["Manufacturer"] = Read(dir, "manufacturer");
                if (like == null || like.IsMatch(o.GetPropertyValue(property) as string ?? string.Empty))
                    list.Add(o);
            }
            return list;
        }

        private static string Read(string dir, string file)
        {
            string path = Path.Combine(dir, file);
            try
            {
                return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
            }
            catch (IOException)
            {
                return null;
            }
        }

        /// <summary>WQL LIKE: % is any run of characters, _ is one character.</summary>
        private static string LikeToRegex(string pattern)
        {
            var sb = new StringBuilder();
            foreach (char c in pattern)
                sb.Append(c == '%' ? ".*" : c == '_' ? "." : Regex.Escape(c.ToString()));
            return sb.ToString();
        }
    }
}
