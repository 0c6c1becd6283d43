/*
 * The same sender plus XmlStatusUpdatingEventArgs signature, declared in the Controls namespace.
 */
using ElroLio.Toolbox.Components.BuiltIn.Events;

namespace ElroLio.Toolbox.j2534ToolBox { namespace Controls
{
    public delegate void XMLStatusUpdating(object Sender, XmlStatusUpdatingEventArgs Evt);
}}
