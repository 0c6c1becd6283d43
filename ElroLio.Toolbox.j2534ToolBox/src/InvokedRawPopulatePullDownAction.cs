/*
 * Callback signature that acts on a single DotNetBar combo box and returns nothing.
 */
using DevComponents.DotNetBar.Controls;

namespace ElroLio.Toolbox.j2534ToolBox
{
    public delegate void InvokedRawPopulatePullDownAction(ComboBoxEx CbEx);
}
