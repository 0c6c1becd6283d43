using System;
using System.Windows.Forms;
using ElroLio.Toolbox.Core.Managers;

namespace ElroLio.Toolbox.j2534ToolBox
{
    /// <summary>
    /// The program's start: the splash runs the message loop and builds the main window and the
    /// login screen. Switches: -XMLFileNameOverride FILE (another settings catalogue than
    /// Settings.dll), -DisableLoginBlock.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            SwitchSettings sw = new SwitchSettings();
            for (int i = 0; i < args.Length; i++)
            {
                string name = args[i].TrimStart('-', '/');
                if (name.Equals("DisableLoginBlock", StringComparison.OrdinalIgnoreCase))
                    sw.DisableLoginBlock = true;
                else if (name.Equals("XMLFileNameOverride", StringComparison.OrdinalIgnoreCase) && i + 1 < args.Length)
                    sw.XMLFileNameOverride = args[++i];
            }
            Application.EnableVisualStyles();
            Application.Run(new Splash(sw));
        }
    }
}
