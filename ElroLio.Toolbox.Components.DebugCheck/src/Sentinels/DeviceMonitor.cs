using ElroLio.Toolbox.Components.DebugCheck.Controls;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Events;
using Microsoft.Win32;
using System;

namespace Sentinels
{
    /// <summary>
    /// Class that monitors the Toolbox folder and the last used device.
    /// </summary>
    internal sealed partial class DeviceMonitor : DebugSettings
    {

        #region Event

        public event MonitoringDeveiceSelection DeviceSelected;

        #endregion

        #region Data

        /// <summary>
        /// These indexes name vendors by position, starting at zero.
        /// </summary>
        private const int ELROLIO_COMPANY = 0;
        private const int BOSCH_COMPANY = 1;
        private const int DORTATRO_COMPANY = 2;
        public static string[] productNames;   //-- Available devices.

        private string E_REG_ENVIRONMENT_DEVICE = string.Empty;
        private string E_REG_ENVIRONMENT_VERSION = string.Empty;

        private RegistryKey DEBUG_CHANGE_DIR = Registry.CurrentUser;
        private string _deviceSelected = string.Empty;

        /// <summary>
        /// Registry subkey path of the J2534 drivers under HKEY_LOCAL_MACHINE; the trailing backslash lets a value
        /// or subkey name be appended straight onto it.
        /// </summary>
        private readonly string PassThruSupportKey = "SOFTWARE\\PassThruSupport.04.04\\";

        #endregion

        #region Ctor

        /// <summary>
        /// Constructor for the device monitor.
        /// </summary>
        public DeviceMonitor()
        {
            //-- A Toolbox Directory is known, so it is monitored for changes.
            if (InstallPathProvider.GetToolboxLocation(SystemInfo.GetCurrent()) != null)
            {
                // The Toolbox location is looked up again here instead of reusing the result of
                // the null check, so both calls must give the same path.
                DeviceEvents.MonitorFolder(InstallPathProvider.GetToolboxLocation(SystemInfo.GetCurrent()), new DeviceChanged(OnToolboxChange));
            }

            //-- A last used device is known, so it is reported as a change.
            if (DeviceLookup.GetLastDevice(DeviceIdSource.GetLastDeviceId()) != null)
            {
                // At construction the last used device is reported through the same handler as a
                // folder change, with a null sender, so handlers should not rely on the sender.
                OnToolboxChange(null, new DeviceChangedEventArgs(DeviceChangedArgsFactory.Parse(DeviceLookup.GetLastDevice(DeviceIdSource.GetLastDeviceId()))));
            }
        }

        static DeviceMonitor()
        {
            // Only these six positions of the shared product name table are offered as available
            // devices; the table must hold at least eleven entries or this static constructor
            // throws.
            productNames = new string[]{ElroLio.Shared.DTSpec.ProductNames[1],
                                        ElroLio.Shared.DTSpec.ProductNames[2],
                                        ElroLio.Shared.DTSpec.ProductNames[7],
                                        ElroLio.Shared.DTSpec.ProductNames[8],
                                        ElroLio.Shared.DTSpec.ProductNames[9],
                                        ElroLio.Shared.DTSpec.ProductNames[10]
                                       };
        }

        #endregion

        #region Properties

        /// <summary>
        /// Property that returns the name of the device.
        /// </summary>
        public String DeviceName
        {
            get
            {
                // Starts out as an empty string, not null, until something sets it.
                return E_REG_ENVIRONMENT_DEVICE;
            }
        }

        /// <summary>
        /// Property that returns the version of the device.
        /// </summary>
        public String DeviceVersion
        {
            get
            {
                return E_REG_ENVIRONMENT_VERSION;
            }
        }

        #endregion

  
    }
}
