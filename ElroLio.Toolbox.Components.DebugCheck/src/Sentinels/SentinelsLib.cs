using System;
using System.IO;
using System.Linq;
using System.Threading;
using ElroLio.Driver.J2534;
using ElroLio.Toolbox.Components.DebugCheck;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Events;

namespace Sentinels
{
    /// <summary>
    /// What the sentinels need to know of the machine the Toolbox runs on.
    /// </summary>
    internal sealed class SystemInfo
    {
        public bool Is64BitOperatingSystem { get; private set; }
        public string ApplicationLocation { get; private set; }

        public static SystemInfo GetCurrent()
        {
            return new SystemInfo
            {
                Is64BitOperatingSystem = Environment.Is64BitOperatingSystem,
                ApplicationLocation = SystemInformationMgr.Instance.GetApplicationLocation
            };
        }
    }

    internal static class OsArchitecture
    {
        public static bool Is64Bit(SystemInfo Info)
        {
            return Info.Is64BitOperatingSystem;
        }
    }

    /// <summary>
    /// The Toolbox folder is the program's install folder (it holds Lib\x86 and Lib\x64).
    /// </summary>
    internal static class InstallPathProvider
    {
        public static string GetToolboxLocation(SystemInfo Info)
        {
            return Info.ApplicationLocation;
        }
    }

    internal static class ExtendedToken
    {
        public static void Invoke(InvokedPerform Perform)
        {
            if (Perform != null)
                Perform();
        }
    }

    /// <summary>
    /// The PassThru device last chosen in the program: the driver J2534DLL was told to load.
    /// </summary>
    internal static class DeviceIdSource
    {
        public static string GetLastDeviceId()
        {
            return J2534DLL.Instance.DriverSelected;
        }
    }

    internal static class DeviceLookup
    {
        /// <summary>
        /// The installed PassThru driver of that name; null when none is installed under it.
        /// </summary>
        public static LanteNoDriver GetLastDevice(string Id)
        {
            if (string.IsNullOrEmpty(Id))
                return null;
            if (J2534DLL.Instance.DriverList == null)
                J2534DLL.Instance.ScanForDrivers();
            return J2534DLL.Instance.DriverList.FirstOrDefault(d => d.Name == Id);
        }
    }

    internal static class DeviceChangedArgsFactory
    {
        public static string Parse(LanteNoDriver Device)
        {
            return Device.Name;
        }
    }

    internal static class DeviceEvents
    {
        /// <summary>
        /// Watches a folder; on each change the last used device is reported to Handler, on the thread
        /// that asked for the watch when it has a synchronization context.
        /// </summary>
        public static void MonitorFolder(string Folder, DeviceChanged Handler)
        {
            FileSystemWatcher Watcher = new FileSystemWatcher(Folder);
            SynchronizationContext Owner = SynchronizationContext.Current;
            FileSystemEventHandler Changed = (s, e) =>
            {
                LanteNoDriver Device = DeviceLookup.GetLastDevice(DeviceIdSource.GetLastDeviceId());
                if (Device == null)
                    return;
                DeviceChangedEventArgs Args = new DeviceChangedEventArgs(DeviceChangedArgsFactory.Parse(Device));
                if (Owner != null)
                    Owner.Post(x => Handler(Watcher, Args), null);
                else
                    Handler(Watcher, Args);
            };
            Watcher.Changed += Changed;
            Watcher.Created += Changed;
            Watcher.EnableRaisingEvents = true;
        }
    }
}

// AutoFix imports the built-in components' library namespace; its helpers it uses are the ones above.
namespace ElroLio.Toolbox.Components.BuiltIn.Lib
{
}
