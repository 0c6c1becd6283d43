/*
 * Defines the members a host uses to execute a plug-in, read its kind and its preferred Windows
 * Forms dock and anchor styles, and track its busy state.
 */
using System.Windows.Forms;

namespace ElroLio.Toolbox.Components.Interfaces
{
    public interface IPlugin
    {
        IntConstants.PlugInType  GetPlugInType { get; }
        void Execute(object arg);
        void SetControlName(string name);
        DockStyle PreferredDockStyle { get; }
        AnchorStyles PreferredAnchorStyle { get; }
        bool TryOverrideIsBusyWindow();
        bool IsBusy { get; set; }
        string ControlName { get; }
        object Tag { get; set; }
        void Dispose();


    }

}
