using ElroLio.Driver.J2534;
using ElroLio.Toolbox.Components.DebugCheck.Controls.Events;
using ElroLio.Toolbox.Core.Managers.Events;
using Microsoft.Win32;
using System;

namespace Sentinels
{
    internal sealed partial class DeviceMonitor
    {
        /// <summary>
        /// A change in the Toolbox folder (or, at construction, the last used device) names the PassThru
        /// device in use. A device other than the current one becomes the monitored device.
        /// </summary>
        private void OnToolboxChange(object Sender, DeviceChangedEventArgs e)
        {
            if (e.Message == _deviceSelected)
                return;
            _deviceSelected = e.Message;
            E_REG_ENVIRONMENT_DEVICE = e.Message;

            // The driver's version as its J2534 registration gives it.
            LanteNoDriver Device = DeviceLookup.GetLastDevice(e.Message);
            using (RegistryKey Key = Device == null ? null : Registry.LocalMachine.OpenSubKey(PassThruSupportKey + Device.SubKey))
                E_REG_ENVIRONMENT_VERSION = Key == null ? string.Empty : Convert.ToString(Key.GetValue("ProductVersion", string.Empty));

            MainWindow_DeviceListChanged(Sender, e);
            if (DeviceSelected != null)
                DeviceSelected(this, new MonitoringDeviceSelectedEventArgs(e.Message));
        }
    }
}
