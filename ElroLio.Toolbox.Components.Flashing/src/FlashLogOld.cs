/*
 * Declares a delegate type whose handlers take a sender object and an XmlStatusUpdatingEventArgs.
 */
using ElroLio.Toolbox.Components.BuiltIn.Events;

namespace ElroLio.Toolbox.Components.Flashing
{
    public delegate void XMLStatusUpdating(object Sender, XmlStatusUpdatingEventArgs Evt);
}
