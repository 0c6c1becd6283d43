/*
 * Keeps the company name, address and image value used for reports as one lazily created shared
 * instance, read from Properties.Settings.Default by Load and copied back by Save.
 */
namespace ElroLio.Toolbox.j2534ToolBox.Managers
{
    public class ReportMgr
    {
        static ReportMgr m_Instance = null;

        ReportMgr()
        {
        }

        public static ReportMgr Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new ReportMgr();
                    return m_Instance;
                }
                else
                {
                    return m_Instance;
                }
            }
        }
        public string CompanyAddress { get; set; }
        public string CompanyName { get; set; }
        public string? CompanyImage { get; set; }


        public void Load()
        {
            CompanyAddress = Properties.Settings.Default.CompanyAddress;
            CompanyName = Properties.Settings.Default.CompanyName;
            CompanyImage = Properties.Settings.Default.CompanyImage;
        }

        /// <summary>
        /// Copies all three values into the settings object; they reach storage only when
        /// SettingsMgr.SaveSettings calls Properties.Settings.Default.Save.
        /// </summary>
        public void Save()
        {
            Properties.Settings.Default.CompanyAddress = CompanyAddress;
            Properties.Settings.Default.CompanyName = CompanyName;
            Properties.Settings.Default.CompanyImage = CompanyImage;
        }

    }
}
