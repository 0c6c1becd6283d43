using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Driver.J2534;
using ElroLio.Toolbox.Core.Managers;

namespace ElroLio.Toolbox.Core.ExternalData
{
    public static class AsciiConverter
    {
        /// <summary>The text of a driver's ASCII buffer, up to its terminating NUL.</summary>
        public static string AsciiBytesToAsciiString(byte[] Bytes)
        {
            string Text = Encoding.ASCII.GetString(Bytes);
            int End = Text.IndexOf('\0');
            return End < 0 ? Text : Text.Substring(0, End);
        }
    }

    /// <summary>The view's state that ExternalFunctions works on.</summary>
    public class ExternalVariables
    {
        private static ExternalVariables m_Instance;

        public static ExternalVariables Instance
        {
            get
            {
                if (m_Instance == null) { m_Instance = new ExternalVariables(); }
                return m_Instance;
            }
        }

        /// <summary>Index of the driver selected in the view (J2534DLL's list); -1 when none is.</summary>
        public int VBS_Active
        {
            get { return J2534DLL.Instance.DriverIDSelected; }
        }
    }

    public class UpgradeAccessManager
    {
        private static UpgradeAccessManager m_Instance;

        public static UpgradeAccessManager Instance
        {
            get
            {
                if (m_Instance == null) { m_Instance = new UpgradeAccessManager(); }
                return m_Instance;
            }
        }

        /// <summary>
        /// Whether an upgrade code was used for the driver. No part of the program enters or stores an
        /// upgrade code, so none is.
        /// </summary>
        public bool IsUpgradeCodeUsed(int DriverIndex)
        {
            return false;
        }
    }

    public static class UiHelpers
    {
        /// <summary>The window that owns ExternalFunctions' dialogs: the main window (null before it exists).</summary>
        public static Form GetDialogOwner(int DriverIndex)
        {
            return SystemInformationMgr.Instance.MainWindow as Form;
        }

        public static void ClearTaskDialogInfo(ref TaskDialogInfo Info)
        {
            Info = new TaskDialogInfo();
        }
    }

    /// <summary>Permission sets recorded for activated products, by product (update) code.</summary>
    public class DeviceActivationInfoManager
    {
        private static DeviceActivationInfoManager m_Instance;
        private readonly Dictionary<int, long> m_Information = new Dictionary<int, long>();

        public static DeviceActivationInfoManager Instance
        {
            get
            {
                if (m_Instance == null) { m_Instance = new DeviceActivationInfoManager(); }
                return m_Instance;
            }
        }

        public void AddNewInformation(int ProductCode, long Permissions)
        {
            m_Information[ProductCode] = Permissions;
        }

        internal void Clear()
        {
            m_Information.Clear();
        }
    }

    public static class ActivatedInfoManager
    {
        /// <summary>Forgets the activation information recorded so far.</summary>
        public static void ResetActivationInfo()
        {
            DeviceActivationInfoManager.Instance.Clear();
        }
    }
}
