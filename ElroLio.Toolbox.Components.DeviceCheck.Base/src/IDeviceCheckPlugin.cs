namespace ElroLio.Toolbox.Components.DeviceCheck.Base
{
    // <summary>
    //IDeviceCheckPlugin provides support for both locked device notificiations and removal
    // </summary>
    public interface IDeviceCheckPlugin
    {
        /// <summary>
        /// True when the plugin holds a locked device connection.
        /// </summary>
        bool IsOpen { get; }
        string LockedWarning { get; }
        bool Unlock();
    }
}
