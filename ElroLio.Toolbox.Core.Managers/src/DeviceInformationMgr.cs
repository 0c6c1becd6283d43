namespace ElroLio.Toolbox.Core.Managers
{
    /// <summary>
    /// What is known of the selected device. It counts as registered to a user while the permissions
    /// last refreshed for it grant any right.
    /// </summary>
    public class DeviceInformationMgr
    {
        private static DeviceInformationMgr m_Instance;

        public static DeviceInformationMgr Instance
        {
            get
            {
                if (m_Instance == null) { m_Instance = new DeviceInformationMgr(); }
                return m_Instance;
            }
        }

        public bool IsRegistered
        {
            get { return UserInformationMgr.Instance.DevicePermissions != 0; }
        }
    }
}
