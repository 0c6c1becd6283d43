/*
 * Keeps the client port, server port and EnableRAC flag as one lazily created shared instance,
 * filled from Properties.Settings.Default by Load and copied back by Save; Save does not persist,
 * leaving that to SettingsMgr.SaveSettings.
 */
namespace ElroLio.Toolbox.j2534ToolBox.Managers
{
    public class RemoteMgr
    {
        static RemoteMgr m_Instance = null;

        RemoteMgr()
        {
        }

        public static RemoteMgr Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new RemoteMgr();
                    return m_Instance;
                }
                else
                {
                    return m_Instance;
                }
            }
        }


        public int ClientPort {  get; set; }

        public int ServerPort { get; set; }

        public bool EnableRAC {  get; set; }



        /// <summary>
        /// Overwrites any values set since the last Load with the stored ones.
        /// </summary>
        public void Load()
        {
            ClientPort = Properties.Settings.Default.ClientPort;
            ServerPort = Properties.Settings.Default.ServerPort;
            EnableRAC = Properties.Settings.Default.EnableRAC;
        }

        public void Save()
        {
            Properties.Settings.Default.ClientPort = ClientPort;
            Properties.Settings.Default.ServerPort = ServerPort;
            Properties.Settings.Default.EnableRAC = EnableRAC;
        }


    }
}
