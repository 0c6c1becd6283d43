using ElroLio.Toolbox.Components.DebugCheck.Controls.Events;


namespace ElroLio.Toolbox.Components.DebugCheck.Controls
{
    /// <summary>
    /// The event invoked if the control found a monitoring device on the multiplexer.
    /// </summary>
    public delegate void MonitoringDeveiceSelection(object Sender,  MonitoringDeviceSelectedEventArgs Evt);
}
