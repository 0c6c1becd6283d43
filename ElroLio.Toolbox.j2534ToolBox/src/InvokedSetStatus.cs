/*
 * Callback signature passing a status message plus an error flag and a wait flag.
 */
using ElroLio.Toolbox.j2534ToolBox.Forms;

namespace ElroLio.Toolbox.j2534ToolBox { namespace Forms {
    public delegate void InvokedSetStatus(string Status, bool isError, bool UseWait);
}}
