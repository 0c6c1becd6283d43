using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ElroLio.Toolbox.Core.Managers.Objects;

namespace ElroLio.Toolbox.Core.Managers
{
    /// <summary>
    /// What the whole program shares about itself: the main window, its folder and version, the
    /// selected vehicle, the warnings to confirm on exit, and the hide/shutdown notices.
    /// </summary>
    public class SystemInformationMgr
    {
        public enum MainFormTabIDs
        {
            Support,
            DiagnosticsTab,
            ObjectsTab,
            General,
            SalesCenter
        }

        private static SystemInformationMgr m_Instance;
        private readonly Stack<string> m_ExitMessages = new Stack<string>();
        private bool m_ButtonStyleSet;

        public static SystemInformationMgr Instance
        {
            get
            {
                if (m_Instance == null) { m_Instance = new SystemInformationMgr(); }
                return m_Instance;
            }
        }

        /// <summary>Raised when the main window is hidden.</summary>
        public event FormWindowHide MainFormHiddenNotifier;
        /// <summary>Raised when the program shuts down.</summary>
        public event SystemExit ApplicationShutdownNotifier;

        /// <summary>Null until the main window registers itself.</summary>
        public Ij2534ToolBoxFrm MainWindow { get; private set; }

        public VehicleSelClass CurrentSelectedVehicle { get; set; }

        /// <summary>Set at start when the VDO registry value is above 0; treated as a terminal session.</summary>
        public bool VDOMod { get; set; }

        public string GetApplicationLocation
        {
            get { return IOMgr.Instance().CreateInstallBaseDir(); }
        }

        public DVersion AssemblyVersion
        {
            get { return new DVersion((Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version.ToString()); }
        }

        /// <summary>
        /// Registers the main window; returns whether exit warnings are already waiting.
        /// </summary>
        public bool setSystemInformation(Ij2534ToolBoxFrm Frm)
        {
            MainWindow = Frm;
            return m_ExitMessages.Count > 0;
        }

        /// <summary>
        /// Turns on the system's visual styles for buttons (once).
        /// </summary>
        public void SetupButtonStyle()
        {
            if (m_ButtonStyleSet)
                return;
            Application.EnableVisualStyles();
            m_ButtonStyleSet = true;
        }

        /// <summary>
        /// Adds a warning to confirm on exit; an empty or already waiting one is not added.
        /// </summary>
        public bool AddMessage(string Msg)
        {
            if (string.IsNullOrEmpty(Msg) || m_ExitMessages.Contains(Msg))
                return false;
            m_ExitMessages.Push(Msg);
            return true;
        }

        /// <summary>
        /// The last warning added, removed from the list; null when none waits.
        /// </summary>
        public string PopAndRemoveMessage()
        {
            return m_ExitMessages.Count > 0 ? m_ExitMessages.Pop() : null;
        }

        public bool RefreshCurrentPermissions()
        {
            return MainWindow != null && MainWindow.RefreshPermissions();
        }

        public Image GetResourceImage(string Name)
        {
            return ElroLio.Toolbox.Resources.Properties.Resources.ResourceManager.GetObject(Name) as Image;
        }

        public void SendApplicationHidden(EventArgs e)
        {
            if (MainFormHiddenNotifier != null)
                MainFormHiddenNotifier(this, e);
        }

        public void SendApplicationShutdownMessage(EventArgs e)
        {
            if (ApplicationShutdownNotifier != null)
                ApplicationShutdownNotifier(this, e);
        }

        /// <summary>
        /// Forgets the main window and the exit warnings once the program closes.
        /// </summary>
        public void Unload()
        {
            MainWindow = null;
            m_ExitMessages.Clear();
        }
    }
}
