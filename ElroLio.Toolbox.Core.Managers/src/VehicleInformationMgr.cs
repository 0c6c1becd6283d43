namespace ElroLio.Toolbox.Core.Managers
{
    /// <summary>
    /// The program's vehicle selection; Initialize starts it with no vehicle selected.
    /// </summary>
    public class VehicleInformationMgr
    {
        private static VehicleInformationMgr m_Instance;

        public static VehicleInformationMgr Instance
        {
            get
            {
                if (m_Instance == null) { m_Instance = new VehicleInformationMgr(); }
                return m_Instance;
            }
        }

        public void Initialize()
        {
            SystemInformationMgr.Instance.CurrentSelectedVehicle = null;
        }
    }
}
