/*
 * Callback signature taking one flag that says whether to unlock.
 */
using ElroLio.Toolbox.j2534ToolBox.Forms;

namespace ElroLio.Toolbox.j2534ToolBox {
    public delegate void InvokedUIUnlock(bool Unlock);
}
