/*
 * Callback signature for showing a DotNetBar task dialog from a title, header, text, icon and
 * buttons, returning the chosen dialog result.
 */
using DevComponents.DotNetBar;
using ElroLio.Toolbox.j2534ToolBox.Forms;

namespace ElroLio.Toolbox.j2534ToolBox { namespace Forms {
    public delegate eTaskDialogResult InvokedMsgBox(string Title, string Header, string Text, eTaskDialogIcon Icon, eTaskDialogButton Buttons);
}}
