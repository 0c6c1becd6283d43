/*
 * Callback signature that receives the main-form panel value to switch to.
 */
using ElroLio.Toolbox.j2534ToolBox.Pages;
using ElroLio.Toolbox.j2534ToolBox.Forms;

namespace ElroLio.Toolbox.j2534ToolBox
{
    public delegate void InvokedMainFormSwitch(j2534ToolBoxFrm.MainFormPanels MfP);
}
