using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Driver.J2534;
using ElroLio.Shared;
using ElroLio.Toolbox.Core.Managers;

namespace ElroLio.Toolbox.Components.DebugCheck
{
    /// <summary>
    /// The Toolbox state the Debug Check page asks for.
    /// </summary>
    internal static class ToolboxCM
    {
        /// <summary>
        /// The Toolbox runs as a trial while the selected device is not registered to the user (it holds no rights).
        /// </summary>
        public static bool IsTrial
        {
            get { return !DeviceInformationMgr.Instance.IsRegistered; }
        }

        /// <summary>
        /// Name of the PassThru driver chosen in the program.
        /// </summary>
        public static string SelectedDevice
        {
            get { return J2534DLL.Instance.DriverSelected; }
        }
    }

    /// <summary>
    /// Keys of the configuration values ConfMgr gives.
    /// </summary>
    internal static class Constants
    {
        public const string MonitoringDevice = "MonitoringDevice";
        public const string PassThruDevice = "PassThruDevice";
    }

    internal static class ConfMgr
    {
        /// <summary>
        /// The PassThru device (monitored by the page as well) is the one chosen in the main window's driver
        /// list, else the one the program last chose; null for an unknown key or when none is chosen.
        /// </summary>
        public static string GetString(string Key)
        {
            switch (Key)
            {
                case Constants.PassThruDevice:
                case Constants.MonitoringDevice:
                    Ij2534ToolBoxFrm Main = SystemInformationMgr.Instance.MainWindow;
                    string Name = Main == null ? null : Main.SelectedDriverString;
                    return string.IsNullOrEmpty(Name) ? J2534DLL.Instance.DriverSelected : Name;
            }
            return null;
        }
    }

    internal static class DeviceMgr
    {
        /// <summary>
        /// The loaded PassThru driver (a LanteNoDriver), null when none is loaded.
        /// </summary>
        public static object PassThruDevice()
        {
            return J2534DLL.Instance.CurrentlyLoadedDriver;
        }
    }

    internal static class DevMgr
    {
        /// <summary>
        /// Device changes are announced by the main window's device list.
        /// </summary>
        public static void subDeviceChanged(object Device, ElroLio.Toolbox.Core.Managers.DeviceChanged Handler)
        {
            if (SystemInformationMgr.Instance.MainWindow != null)
                SystemInformationMgr.Instance.MainWindow.DeviceListChanged += Handler;
        }

        /// <summary>
        /// The driver's name for a registry key name or driver name; the text itself when no driver has it.
        /// </summary>
        public static string GetDeviceName(string Device)
        {
            LanteNoDriver Driver = (J2534DLL.Instance.DriverList ?? new LanteNoDriver[0]).FirstOrDefault(d => d.SubKey == Device || d.Name == Device);
            return Driver == null ? Device : Driver.Name;
        }

        /// <summary>
        /// A device of the maker's own product line (its driver name holds one of the product names).
        /// </summary>
        public static bool IsInternalDevice(object Device)
        {
            LanteNoDriver Driver = Device as LanteNoDriver;
            return Driver != null && DTSpec.ProductNames.Any(p => Driver.Name.IndexOf(p, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }

    internal static class ErrMgr
    {
        /// <summary>
        /// Notes in the debug log that a component is going away.
        /// </summary>
        public static void ComponentExeHandler(Control Component, bool Disposing)
        {
            MsgMgr.Instance.Message(Component.Name + (Disposing ? " disposed" : " finalized"));
        }
    }

    internal enum ExceptionMessageLevels
    {
        WarningInformation
    }

    internal static class UserMessageManager
    {
        /// <summary>
        /// A warning for the user on the status line.
        /// </summary>
        public static void ShowException(ExceptionMessageLevels Level, string Text)
        {
            MsgMgr.Instance.WriteSystemMsg(Text, MsgMgr.WarningIcon.Warning);
        }

        /// <summary>
        /// A warning the user has to confirm.
        /// </summary>
        public static void ShowConfirmException(string Text)
        {
            MsgMgr.Instance.WriteBlockingMsgBox(MsgMgr.WarningTitle, MsgMgr.WarningTitle, Text, eTaskDialogIcon.Warning, eTaskDialogButton.Ok);
        }
    }

    /// <summary>
    /// Orders log files by name.
    /// </summary>
    internal class FilenameSort : IComparer<FileInfo>
    {
        public int Compare(FileInfo x, FileInfo y)
        {
            return StringComparer.OrdinalIgnoreCase.Compare(x.Name, y.Name);
        }
    }
}
