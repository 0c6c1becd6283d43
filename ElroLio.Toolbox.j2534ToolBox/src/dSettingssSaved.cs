/*
 * Event-handler-shaped signature taking a sender and plain EventArgs, with no result.
 */
using System;

namespace ElroLio.Toolbox.j2534ToolBox { namespace Managers
{
    public delegate void dSettingssSaved(object sender, EventArgs _void);
}}
