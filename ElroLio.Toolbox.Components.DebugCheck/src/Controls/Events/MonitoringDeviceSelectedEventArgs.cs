using System;

namespace ElroLio.Toolbox.Components.DebugCheck.Controls.Events
{
    /// <summary>
    /// Carries the name of the device the user selected to the handlers of a monitoring selection
    /// event.
    /// </summary>
    public class MonitoringDeviceSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// Stores the name of the device.
        /// </summary>
        public String Name;

        /// <summary>
        /// Event arguments for a device being selected by the user.
        /// </summary>
        /// <param name="SelectedObject">Device Name.</param>
        public MonitoringDeviceSelectedEventArgs(String SelectedObject)
        {
            Name = SelectedObject;
        }
    }
}
