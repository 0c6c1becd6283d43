namespace ElroLio.Toolbox.Core.Managers.Objects
{
    /// <summary>
    /// One device override of the catalogue's Firmware section (OverrideDevices/Device).
    /// </summary>
    public class DeviceParameters
    {
        private int m_ID;
        private DVersion m_FirmwareVersion = new DVersion("0");

        public DVersion DriverVersion { get; set; }
        /// <summary>Set from the DoNotCheckForUpdate attribute: the driver of this device is never offered an update.</summary>
        public bool DoNotCheckForUpdates { get; set; }
        public DVersion FirmwareVersion { get { return m_FirmwareVersion; } }

        /// <summary>An ID that is not a number counts as 0.</summary>
        public void SetID(string ID)
        {
            int.TryParse(ID, out m_ID);
        }
        public int ID()
        {
            return m_ID;
        }
        public void SetFirmwareVersion(string Version)
        {
            m_FirmwareVersion = new DVersion(Version);
        }
    }
}
