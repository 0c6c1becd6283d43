/*
 * Event-handler-shaped signature for XML status updates, taking a sender and
 * XmlStatusUpdatingEventArgs.
 */
using ElroLio.Toolbox.Components.BuiltIn.Events;

namespace ElroLio.Toolbox.j2534ToolBox
{
    public delegate void StatusUpdatedInvoked(object sender, XmlStatusUpdatingEventArgs Evt);
}
