/*
 * Two helpers for the managers assembly. One tells a debug build from a release build by reading
 * its DebuggableAttribute. The other shows a task dialog on an owner form through MsgMgr with a
 * red background.
 */
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace ElroLio.Toolbox.Core.Managers
{
    internal static class Utilities
    {
        /// <summary>
        /// True when the assembly was built for debugging (JIT tracking on).
        /// </summary>
        internal static bool IsDebugBuild(Assembly Asm)
        {
            // Inherited attributes are not searched. If any matching attribute has JIT tracking
            // on, the result is true; with no attribute it is false.
            foreach (object Attr in Asm.GetCustomAttributes(typeof(DebuggableAttribute), false))
            {
                if (((DebuggableAttribute)Attr).IsJITTrackingEnabled)
                    return true;
            }
            return false;
        }

        internal static void ShowError2(Form Owner, string Title, string Header, string Text, eTaskDialogIcon Icon, eTaskDialogButton Buttons)
        {
            MsgMgr.Instance.ShowOn(Owner, Title, Header, Text, Icon, Buttons, eTaskDialogBackgroundColor.Red);
        }
    }
}
