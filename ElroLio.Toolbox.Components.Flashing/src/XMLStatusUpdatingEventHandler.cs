/*
 * Defines the handler signature for XML status-updating notifications.
 */
namespace ElroLio.Toolbox.Components.Flashing
{
	using ElroLio.Toolbox.Components.BuiltIn.Events;

	/// <summary>
	/// Handlers receive the raising object and its event arguments, returning nothing.
	/// </summary>
	public delegate void XMLStatusUpdating(object Sender, XmlStatusUpdatingEventArgs Evt);
}
