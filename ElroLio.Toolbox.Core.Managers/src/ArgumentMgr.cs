namespace ElroLio.Toolbox.Core.Managers
{
    /// <summary>
    /// What the program was started with; AppPath is the program's folder.
    /// </summary>
    public class ArgumentMgr
    {
        private static ArgumentMgr m_Instance;

        public static ArgumentMgr Instance
        {
            get
            {
                if (m_Instance == null) { m_Instance = new ArgumentMgr(); }
                return m_Instance;
            }
        }

        public string AppPath
        {
            get { return IOMgr.Instance().CreateInstallBaseDir(); }
        }
    }
}
