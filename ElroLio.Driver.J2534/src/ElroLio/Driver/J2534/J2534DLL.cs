/*
 * Finds the J2534 v04.04 PassThru drivers registered under HKLM, loads one driver library at a
 * time into the shared J2534DLL instance, and binds its exports to public delegate fields that the
 * rest of the program calls. The expected order is ScanForDrivers to fill DriverList, then the
 * Driver setter, then LoadDriver; LoadDriver also accepts a LanteNoDriver directly. Every load
 * first unloads the previous library, so only one driver is ever bound. PTOPEN and PTCLOSE are
 * wrappers around the raw exports that keep DeviceOpen current and raise OnDevConnected. Native
 * hides the difference between LoadLibrary on Windows and dlopen elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using ElroLio.Driver.J2534.Objects;

namespace ElroLio.Driver.J2534
{
    /// <summary>
    /// Signature of OnDevConnected, which is raised with the J2534DLL instance as Sender and
    /// EventArgs.Empty as e.
    /// </summary>
    public delegate void DeviceConnected(object Sender, EventArgs e);

    // The J2534 v04.04 exports of a PassThru driver library, under the header's typedef names.
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int PTOPEN_T(PassThruName pName, ref uint pDeviceID);
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int PTCLOSE_T(uint DeviceID);
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int PTCONNECT_T(uint DeviceID, uint ProtocolID, uint Flags, uint BaudRate, ref uint pChannelID);
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int PTDISCONNECT_T(uint ChannelID);
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int PTREADMSGS_T(uint ChannelID, [In, Out] PASSTHRU_MSG[] pMsg, ref uint pNumMsgs, uint Timeout);
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int PTWRITEMSGS_T(uint ChannelID, [In, Out] PASSTHRU_MSG[] pMsg, ref uint pNumMsgs, uint Timeout);
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int PTSTARTMSGFILTER_T(uint ChannelID, uint FilterType, ref PASSTHRU_MSG pMaskMsg, ref PASSTHRU_MSG pPatternMsg, ref PASSTHRU_MSG pFlowControlMsg, ref uint pFilterID);
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int PTSTARTMSGFILTERNULL_T(uint ChannelID, uint FilterType, ref PASSTHRU_MSG pMaskMsg, ref PASSTHRU_MSG pPatternMsg, IntPtr pFlowControlMsg, ref uint pFilterID);
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int PTSTOPMSGFILTER_T(uint ChannelID, uint FilterID);
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int PTIOCTL_T(uint ChannelID, uint IoctlID, IntPtr pInput, IntPtr pOutput);
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int PTREADVERSION_T(uint DeviceID, ref byte pFirmwareVersion, ref byte pDllVersion, ref byte pApiVersion);
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int PTGETLASTERROR_T(ref byte pErrorDescription);
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int PTERASEDEVICE_T(int Value);

    /// <summary>
    /// The name argument of PassThruOpen (void*): IntPtr.Zero for the driver's default device, or
    /// a device name (e.g. an IP address or "*USB1"), handed over as a NUL-terminated ANSI string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PassThruName
    {
        /// <summary>
        /// One unmanaged ANSI copy per distinct name. The copies are never freed, so a pointer
        /// already handed to a driver stays valid, and reusing a name allocates nothing new.
        /// </summary>
        private static readonly Dictionary<string, IntPtr> Names = new Dictionary<string, IntPtr>();
        private IntPtr Pointer;

        /// <summary>
        /// Passes the pointer through unchanged; IntPtr.Zero asks the driver for its default
        /// device.
        /// </summary>
        public static implicit operator PassThruName(IntPtr Pointer) { return new PassThruName { Pointer = Pointer }; }

        public static implicit operator PassThruName(string Name)
        {
            // A null name turns into IntPtr.Zero through the IntPtr operator above, which means
            // the default device.
            if (Name == null) return IntPtr.Zero;
            // The lock guards the shared Dictionary, which does not support concurrent writes,
            // against conversions running on several threads.
            lock (Names)
            {
                IntPtr p;
                // One unmanaged copy per distinct name, kept for the life of the process.
                if (!Names.TryGetValue(Name, out p)) Names[Name] = p = Marshal.StringToHGlobalAnsi(Name);
                return p;
            }
        }
    }

    /// <summary>One installed PassThru driver, as listed under HKLM\SOFTWARE\PassThruSupport.04.04.</summary>
    public class LanteNoDriver
    {
        /// <summary>
        /// SubKey is the registry key name under PassThruSupportKey. ScanForDrivers passes that key
        /// name as Name when the key has no "Name" value.
        /// </summary>
        public LanteNoDriver(string SubKey, string Name, string FunctionLibrary)
        {
            this.SubKey = SubKey;
            this.Name = Name;
            this.FunctionLibrary = FunctionLibrary;
        }

        public string SubKey { get; private set; }
        public string Name { get; private set; }
        public string FunctionLibrary { get; private set; }
        /// <summary>The driver's maker, as registered (value "Vendor").</summary>
        public string Vendor { get; set; }
        /// <summary>
        /// Reads the version resource of the library file on every access;
        /// FileVersionInfo.GetVersionInfo throws FileNotFoundException when the file does not
        /// exist.
        /// </summary>
        public string FileVersion { get { return FileVersionInfo.GetVersionInfo(FunctionLibrary).FileVersion; } }

        /// <summary>
        /// Returns Name, so list controls that are bound to LanteNoDriver objects show the driver's
        /// registered name.
        /// </summary>
        public override string ToString() { return Name; }
    }

    /// <summary>
    /// The PassThru driver manager: lists the installed J2534 v04.04 drivers, loads the chosen one's
    /// library and binds its exports to the PT* fields.
    /// </summary>
    public sealed class J2534DLL
    {
        public const string PassThruSupportKey = @"SOFTWARE\PassThruSupport.04.04";
        private static readonly J2534DLL _instance = new J2534DLL();
        /// <summary>
        /// Module handle returned by Native.Load; it is IntPtr.Zero whenever no library is loaded.
        /// </summary>
        private IntPtr _library = IntPtr.Zero;

        public static J2534DLL Instance { get { return _instance; } }

        /// <summary>
        /// All PT* fields are null until LoadDriver succeeds and become null again after
        /// UnLoadDriver, so callers need IsLoaded to be true before invoking them.
        /// </summary>
        public PTOPEN_T PTOPEN;
        public PTCLOSE_T PTCLOSE;
        public PTCONNECT_T PTCONNECT;
        public PTDISCONNECT_T PTDISCONNECT;
        public PTREADMSGS_T PTREADMSGS;
        public PTWRITEMSGS_T PTWRITEMSGS;
        public PTSTARTMSGFILTER_T PTSTARTMSGFILTER;
        public PTSTARTMSGFILTERNULL_T PTSTARTMSGFILTERNULL;
        public PTSTOPMSGFILTER_T PTSTOPMSGFILTER;
        public PTIOCTL_T PTIOCTL;
        public PTREADVERSION_T PTREADVERSION;
        public PTGETLASTERROR_T PTGETLASTERROR;
        /// <summary>Vendor export; null when the driver has none.</summary>
        public PTERASEDEVICE_T PTERASEDEVICE;

        /// <summary>Raised when a device has been opened.</summary>
        public event DeviceConnected OnDevConnected;

        /// <summary>The drivers found by the last ScanForDrivers (null before the first scan).</summary>
        public LanteNoDriver[] DriverList { get; private set; }
        public LanteNoDriver CurrentlyLoadedDriver { get; private set; }
        /// <summary>
        /// Set through the write-only Driver property, or by a successful LoadDriver(LanteNoDriver)
        /// to the loaded driver's Name.
        /// </summary>
        public string DriverSelected { get; private set; }
        /// <summary>Name of the driver LoadDriver() loads.</summary>
        public string Driver { set { DriverSelected = value; } }
        public string PassThruDeviceName { get; set; }
        public bool IsLoaded { get { return CurrentlyLoadedDriver != null; } }
        /// <summary>A device of the loaded driver is open (from a successful PTOPEN to its PTCLOSE).</summary>
        public bool DeviceOpen { get; private set; }
        /// <summary>
        /// InUse and DriverSwitchLock both simply mirror DeviceOpen.
        /// </summary>
        public bool InUse { get { return DeviceOpen; } }
        public bool DriverSwitchLock { get { return DeviceOpen; } }

        /// <summary>Position of the loaded driver in DriverList; -1 when none is loaded.</summary>
        public int DriverIDSelected
        {
            // Matches on SubKey rather than Name. The result is -1 when the loaded driver is no
            // longer in a DriverList that was rebuilt by a later scan.
            get { return (DriverList == null || CurrentlyLoadedDriver == null) ? -1 : Array.FindIndex(DriverList, d => d.SubKey == CurrentlyLoadedDriver.SubKey); }
        }

        /// <summary>
        /// Rebuilds DriverList from scratch. When the PassThruSupportKey key is missing the list is
        /// empty but not null, so after any scan DriverList is non-null.
        /// </summary>
        public void ScanForDrivers()
        {
            List<LanteNoDriver> found = new List<LanteNoDriver>();
            using (RegistryKey root = Registry.LocalMachine.OpenSubKey(PassThruSupportKey))
            {
                if (root != null)
                {
                    foreach (string sub in root.GetSubKeyNames())
                    {
                        using (RegistryKey k = root.OpenSubKey(sub))
                        {
                            // A missing FunctionLibrary value becomes an empty string, and
                            // Native.Load then fails on it when that driver is loaded. A missing
                            // Vendor value becomes an empty string as well.
                            if (k != null)
                                found.Add(new LanteNoDriver(sub, (string)k.GetValue("Name", sub), (string)k.GetValue("FunctionLibrary", string.Empty)) { Vendor = (string)k.GetValue("Vendor", string.Empty) });
                        }
                    }
                }
            }
            // Replaces the list but leaves CurrentlyLoadedDriver and the bound library as they
            // are.
            DriverList = found.ToArray();
        }

        /// <summary>Loads the driver named by Driver from DriverList.</summary>
        public uint LoadDriver()
        {
            // A null DriverList counts as empty, so loading before any scan throws the "not
            // installed" error. If two drivers share a Name, the first one listed wins.
            LanteNoDriver drv = (DriverList ?? new LanteNoDriver[0]).FirstOrDefault(d => d.Name == DriverSelected);
            if (drv == null)
                throw new InvalidOperationException("PassThru driver \"" + DriverSelected + "\" is not installed.");
            return LoadDriver(drv);
        }

        /// <summary>Loads the driver's FunctionLibrary and binds its exports; throws when either fails.</summary>
        public uint LoadDriver(LanteNoDriver Driver)
        {
            // Runs even while a device is open: the old library is released and DeviceOpen is
            // cleared without PTCLOSE being called.
            UnLoadDriver();
            // If this throws, no try/catch is entered yet, and the manager is already fully
            // unloaded by the call above.
            _library = Native.Load(Driver.FunctionLibrary);
            try
            {
                // The raw open and close exports are held in locals so that the wrappers below can
                // call them while the public fields hold the wrappers.
                PTOPEN_T open = Bind<PTOPEN_T>("PassThruOpen", true);
                PTCLOSE_T close = Bind<PTCLOSE_T>("PassThruClose", true);
                // DeviceOpen is set and the event raised only when the driver returns status 0;
                // any other status is returned to the caller unchanged.
                PTOPEN = (PassThruName pName, ref uint pDeviceID) =>
                {
                    int r = open(pName, ref pDeviceID);
                    if (r == 0)
                    {
                        DeviceOpen = true;
                        if (OnDevConnected != null) OnDevConnected(this, EventArgs.Empty);
                    }
                    return r;
                };
                PTCLOSE = DeviceID =>
                {
                    int r = close(DeviceID);
                    // DeviceOpen is cleared only when the close succeeds, so a failed close leaves
                    // the device counted as open.
                    if (r == 0) DeviceOpen = false;
                    return r;
                };
                PTCONNECT = Bind<PTCONNECT_T>("PassThruConnect", true);
                PTDISCONNECT = Bind<PTDISCONNECT_T>("PassThruDisconnect", true);
                PTREADMSGS = Bind<PTREADMSGS_T>("PassThruReadMsgs", true);
                PTWRITEMSGS = Bind<PTWRITEMSGS_T>("PassThruWriteMsgs", true);
                PTSTARTMSGFILTER = Bind<PTSTARTMSGFILTER_T>("PassThruStartMsgFilter", true);
                PTSTARTMSGFILTERNULL = Bind<PTSTARTMSGFILTERNULL_T>("PassThruStartMsgFilter", true);
                PTSTOPMSGFILTER = Bind<PTSTOPMSGFILTER_T>("PassThruStopMsgFilter", true);
                PTIOCTL = Bind<PTIOCTL_T>("PassThruIoctl", true);
                PTREADVERSION = Bind<PTREADVERSION_T>("PassThruReadVersion", true);
                PTGETLASTERROR = Bind<PTGETLASTERROR_T>("PassThruGetLastError", true);
                // Passing false makes Bind return null instead of throwing, so PTERASEDEVICE is
                // null for drivers without this export.
                PTERASEDEVICE = Bind<PTERASEDEVICE_T>("PassThruEraseDevice", false);
            }
            catch
            {
                // A missing required export unloads again, which clears every field that was
                // already bound, and then rethrows the EntryPointNotFoundException.
                UnLoadDriver();
                throw;
            }
            // CurrentlyLoadedDriver, and with it IsLoaded, is set only after every required export
            // has been bound.
            CurrentlyLoadedDriver = Driver;
            DriverSelected = Driver.Name;
            // Always returns 0; failures are reported only as exceptions.
            return 0;
        }

        /// <summary>Drops the bindings and releases the loaded library.</summary>
        public void UnLoadDriver()
        {
            // Fields are nulled before the library is freed, so a later call finds null fields
            // rather than delegates into an unmapped library.
            PTOPEN = null; PTCLOSE = null; PTCONNECT = null; PTDISCONNECT = null; PTREADMSGS = null; PTWRITEMSGS = null;
            PTSTARTMSGFILTER = null; PTSTARTMSGFILTERNULL = null; PTSTOPMSGFILTER = null; PTIOCTL = null;
            PTREADVERSION = null; PTGETLASTERROR = null; PTERASEDEVICE = null;
            CurrentlyLoadedDriver = null;
            DeviceOpen = false;
            // With nothing loaded, only the fields are cleared.
            if (_library != IntPtr.Zero) Native.Free(_library);
            _library = IntPtr.Zero;
        }

        /// <summary>
        /// Looks up Export in the loaded library. A missing symbol throws when Required is true and
        /// returns null otherwise.
        /// </summary>
        private T Bind<T>(string Export, bool Required) where T : class
        {
            IntPtr p = Native.Symbol(_library, Export);
            if (p == IntPtr.Zero)
            {
                if (Required) throw new EntryPointNotFoundException("The PassThru driver library has no export " + Export + ".");
                return null;
            }
            // The cast goes through object because a type parameter constrained only to class
            // cannot be converted from Delegate directly.
            return (T)(object)Marshal.GetDelegateForFunctionPointer(p, typeof(T));
        }

        /// <summary>LoadLibrary/GetProcAddress on Windows, dlopen/dlsym elsewhere.</summary>
        private static class Native
        {
            /// <summary>
            /// Any platform other than Win32NT is treated as having glibc's libdl.
            /// </summary>
            private static bool Windows { get { return Environment.OSVersion.Platform == PlatformID.Win32NT; } }

            public static IntPtr Load(string Path)
            {
                // RTLD_NOW resolves all of the library's symbols at load time, so unresolved
                // dependencies fail here instead of on the first PT* call.
                IntPtr h = Windows ? LoadLibrary(Path) : dlopen(NativeBuild(Path), 2 /* RTLD_NOW */);
                if (h == IntPtr.Zero)
                    throw new DllNotFoundException("The PassThru driver library " + Path + " could not be loaded" + (Windows ? "." : ": " + Marshal.PtrToStringAnsi(dlerror())));
                return h;
            }

            /// <summary>
            /// A driver registered by its Windows library (name.dll) is loaded from the native build beside it
            /// (libname.so) where there is one, as Mono maps DllImport names; else the path as registered.
            /// </summary>
            private static string NativeBuild(string Path)
            {
                // Example: "/opt/pt/foo.dll" gives "/opt/pt/libfoo.so". For a bare "foo.dll" the
                // directory is empty, so the result is "libfoo.so" relative to the working
                // directory.
                string So = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Path), "lib" + System.IO.Path.GetFileNameWithoutExtension(Path) + ".so");
                return System.IO.File.Exists(So) ? So : Path;
            }

            /// <summary>
            /// Both GetProcAddress and dlsym return IntPtr.Zero for a missing symbol, and Bind
            /// relies on that.
            /// </summary>
            public static IntPtr Symbol(IntPtr Library, string Name) { return Windows ? GetProcAddress(Library, Name) : dlsym(Library, Name); }

            /// <summary>
            /// The result of FreeLibrary or dlclose is not checked.
            /// </summary>
            public static void Free(IntPtr Library) { if (Windows) FreeLibrary(Library); else dlclose(Library); }

            [DllImport("kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
            private static extern IntPtr LoadLibrary(string lpFileName);
            [DllImport("kernel32", CharSet = CharSet.Ansi)]
            private static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);
            [DllImport("kernel32")]
            private static extern bool FreeLibrary(IntPtr hModule);
            [DllImport("libdl.so.2")]
            private static extern IntPtr dlopen(string fileName, int flags);
            [DllImport("libdl.so.2")]
            private static extern IntPtr dlsym(IntPtr handle, string symbol);
            [DllImport("libdl.so.2")]
            private static extern int dlclose(IntPtr handle);
            [DllImport("libdl.so.2")]
            private static extern IntPtr dlerror();
        }
    }
}
