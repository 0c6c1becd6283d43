/*
 * Callback signature taking a single integer, RcI, and returning nothing.
 */
using ElroLio.Toolbox.j2534ToolBox.Forms;

namespace ElroLio.Toolbox.j2534ToolBox {
    public delegate void InvokedRecallInfoUpdate(int RcI);
}
