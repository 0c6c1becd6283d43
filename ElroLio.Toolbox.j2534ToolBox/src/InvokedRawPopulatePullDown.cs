/*
 * Callback signature taking a DotNetBar combo box and one object meant for it.
 */
using DevComponents.DotNetBar.Controls;


namespace ElroLio.Toolbox.j2534ToolBox
{
    public delegate void InvokedRawPopulatePullDown(ComboBoxEx CbEx, object obj2BAdded);
}
