namespace ElroLio.Toolbox.Components.DeviceCheck.Base
{
    using System;
    using System.IO;
    using System.Security.Principal;
    using System.Windows.Forms;
    using ElroLio.Toolbox.Core.Managers;
    using DevComponents.DotNetBar;

    /// <summary>
    /// Resolves an installer given as a full path, or as a file name inside a folder beside the program.
    /// </summary>
    internal static class InstallerPath
    {
        internal static string Resolve(string File, string SubDirectory)
        {
            if (Path.IsPathRooted(File))
                return File;
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SubDirectory, File);
        }
    }

    /// <summary>
    /// Task dialog over the given owner.
    /// </summary>
    internal static class MessageDialog
    {
        internal static eTaskDialogResult Show(IWin32Window Owner, string Title, string Header, string Text, eTaskDialogIcon Icon, eTaskDialogButton Buttons)
        {
            return TaskDialog.Show(Owner, new TaskDialogInfo(Title, Icon, Header, Text, Buttons));
        }
    }

    /// <summary>
    /// Warning with an OK button over the given owner.
    /// </summary>
    internal static class WarningDialog
    {
        internal static void Show(Form Owner, string Title, string Text)
        {
            MessageDialog.Show(Owner, Title, Title, Text, eTaskDialogIcon.Warning, eTaskDialogButton.Ok);
        }
    }

    /// <summary>
    /// The program's main window, the owner of the installer messages.
    /// </summary>
    internal class MainWindowOwner
    {
        internal Form Form
        {
            get { return SystemInformationMgr.Instance.MainWindow == null ? null : SystemInformationMgr.Instance.MainWindow.FrmRefPtr; }
        }
    }

    internal static class ToolboxHelper
    {
        /// <summary>
        /// Login name of the user running the program.
        /// </summary>
        internal static string GetLoginID()
        {
            return WindowsIdentity.GetCurrent().Name;
        }
    }

    internal static class UserRights
    {
        /// <summary>
        /// True when the given login is the current user and runs with administrator rights.
        /// </summary>
        internal static bool IsAdministrator(string LoginID)
        {
            WindowsIdentity Id = WindowsIdentity.GetCurrent();
            return Id.Name == LoginID && new WindowsPrincipal(Id).IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
