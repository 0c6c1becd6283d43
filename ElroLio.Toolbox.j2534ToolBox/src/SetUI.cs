/*
 * Callback signature that passes one result string and returns nothing.
 */
using ElroLio.Toolbox.j2534ToolBox.Forms;

namespace ElroLio.Toolbox.j2534ToolBox {
    public delegate void SetUI(string result);
}
