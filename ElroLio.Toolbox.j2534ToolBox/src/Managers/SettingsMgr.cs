/*
 * Gives one entry point to the general, remote and report setting managers, loading all three
 * together and saving them in one step that also persists the settings and notifies listeners. The
 * General, Remote and Report properties hand back each manager's shared instance, so every caller
 * sees the same values.
 */
using System;
using ElroLio.Toolbox.j2534ToolBox;

namespace ElroLio.Toolbox.j2534ToolBox.Managers
{
    public class SettingsMgr
    {
        static SettingsMgr? m_Instance = null;

        public SettingsMgr()
        {
        }

        public static SettingsMgr Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new SettingsMgr();
                    return m_Instance;
                }
                else
                {
                    return m_Instance;
                }
            }
        }

        public GeneralMgr General
        {
            get
            {
                return GeneralMgr.Instance;
            }
        }

        public RemoteMgr Remote
        {
            get
            {
                return RemoteMgr.Instance;
            }
        }

        public ReportMgr Report
        {
            get
            {
                return ReportMgr.Instance;
            }
        }


        /// <summary>
        /// Raised by OnSettingsSaved after each save.
        /// </summary>
        public event dSettingssSaved? SettingsSaved;

        public delegate void dSettingssSaved(object sender, EventArgs e);


        /// <summary>
        /// Copies the delegate to a local before the null check so a handler removed between check
        /// and call cannot leave a null to invoke; handlers receive this manager and
        /// EventArgs.Empty.
        /// </summary>
        public virtual void OnSettingsSaved(EventArgs e)
        {
            dSettingssSaved? handler = SettingsSaved;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Loads The Settings.
        /// </summary>
        public void Load()
        {
            General.Load();
            Remote.Load();
            Report.Load();
        }

        /// <summary>
        /// Saves The Settings.
        /// </summary>
        public void SaveSettings()
        {
            General.Save();
            Remote.Save();
            Report.Save();
            // Runs after all three managers have copied their values in, so one write stores them
            // together; the event follows so handlers see what was persisted.
            Properties.Settings.Default.Save();
            OnSettingsSaved(EventArgs.Empty);
        }

    }
}
