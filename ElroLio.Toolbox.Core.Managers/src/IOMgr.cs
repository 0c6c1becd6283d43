using System;
using System.IO;
using System.Windows.Forms;

namespace ElroLio.Toolbox.Core.Managers
{
    /// <summary>
    /// Where the program is installed and how it runs: the folder holding Settings.dll, and whether
    /// it runs in a terminal-server (or VDO) session.
    /// </summary>
    public class IOMgr
    {
        private static IOMgr m_Instance;

        public static IOMgr Instance()
        {
            if (m_Instance == null) { m_Instance = new IOMgr(); }
            return m_Instance;
        }

        /// <summary>
        /// The program's own folder, created if it is missing; returned without a trailing separator.
        /// </summary>
        public string CreateInstallBaseDir()
        {
            string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            Directory.CreateDirectory(Dir);
            return Dir;
        }

        public bool IsExecutedOnTerminal()
        {
            return SystemInformation.TerminalServerSession || SystemInformationMgr.Instance.VDOMod;
        }
    }
}
