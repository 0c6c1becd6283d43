/*
 * Holds the application's general preferences in memory as one lazily created shared instance,
 * copying them in from Properties.Settings.Default with Load and back with Save. Setting
 * StartUpType also converts the text into a DocumentType value, which InitialDocumentStart
 * exposes, so the two stay paired. Save only writes into the settings object; writing to storage
 * is left to the caller, which SettingsMgr.SaveSettings does after calling Save.
 */
using ElroLio.Toolbox.j2534ToolBox.Constants;
using BelteNia.ExtLib.Utilities.Enums;

namespace ElroLio.Toolbox.j2534ToolBox.Managers
{
    public class GeneralMgr
    {
        static GeneralMgr m_Instance = null;
        string? m_StartupType = null;
        InternalConstants.DocumentType m_InitialDocumentStart;

        GeneralMgr()
        {
        }

        /// <summary>
        /// Returns the one shared GeneralMgr, creating it on the first call; the private
        /// constructor keeps other code from making more.
        /// </summary>
        public static GeneralMgr Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new GeneralMgr();
                    return m_Instance;
                }
                else
                {
                    return m_Instance;
                }
            }
        }

        public string? StartUpType
        {
            get
            {
                return m_StartupType;
            }
            set
            {
                m_StartupType = value;
                // Converts by reading back through the getter, so the field must already hold the
                // new value and the assignment above has to come first. The result is cached in a
                // field rather than recomputed on each read of InitialDocumentStart.
                m_InitialDocumentStart = EnumUtils.StringToEnum<InternalConstants.DocumentType>(StartUpType);
            }
        }

        /// <summary>
        /// Read-only; it changes only through the StartUpType setter, which Load also goes through.
        /// </summary>
        public InternalConstants.DocumentType InitialDocumentStart
        {
            get
            {
                return m_InitialDocumentStart;
            }
        }

        /// <summary>
        /// The chosen PassThru device, kept across runs by Load and Save.
        /// </summary>
        public string? PassThruDeviceCmbBoxName { get; set; }

        public string? PassThruDeviceName { get; set; }

        public bool AllowWarnOnExit { get; set; }

        public bool BypassDriverCheck { get; set; }

        public bool BypassDriverFilter { get; set; }

        public bool EnableAdvancedDevCheckView { get; set; }

        public int ToolboxFocusOpactiy {  get; set; }

        public bool AlwaysOnTop { get; set; }

        public bool DebugCheck_DisableSyntaxHighlighting { get; set; }

        public System.Drawing.Font? DebugCheck_Font {  get; set; }

        public void Load()
        {
            // A missing stored value falls back to "General", so the enum conversion in the setter
            // gets that text instead of null.
            StartUpType = Properties.Settings.Default.StartUpType ?? "General";
            AllowWarnOnExit = Properties.Settings.Default.WarnBeforeExit;
            BypassDriverCheck = Properties.Settings.Default.BypassDriverCheck;
            BypassDriverFilter = Properties.Settings.Default.BypassDriverFilter;
            EnableAdvancedDevCheckView = Properties.Settings.Default.EnableAdvDevCheckV;
            ToolboxFocusOpactiy = Properties.Settings.Default.FocusLostOpacity;
            AlwaysOnTop = Properties.Settings.Default.AlwaysOnTop;
            DebugCheck_Font = Properties.Settings.Default.DebugCheckFontString;
            DebugCheck_DisableSyntaxHighlighting = Properties.Settings.Default.DebugCheckDisableSyntaxHighlighting;
            PassThruDeviceCmbBoxName = Properties.Settings.Default.PassThruDeviceCmbBoxName;
            PassThruDeviceName = Properties.Settings.Default.PassThruDeviceName;
        }

        public void Save()
        {
            // Only the string is stored; InitialDocumentStart is rebuilt from it on the next Load.
            Properties.Settings.Default.StartUpType = StartUpType;
            Properties.Settings.Default.WarnBeforeExit = AllowWarnOnExit;
            Properties.Settings.Default.BypassDriverCheck = BypassDriverCheck;
            Properties.Settings.Default.BypassDriverFilter = BypassDriverFilter;
            Properties.Settings.Default.EnableAdvDevCheckV = EnableAdvancedDevCheckView;
            Properties.Settings.Default.FocusLostOpacity = ToolboxFocusOpactiy;
            Properties.Settings.Default.AlwaysOnTop = AlwaysOnTop;
            Properties.Settings.Default.DebugCheckDisableSyntaxHighlighting = DebugCheck_DisableSyntaxHighlighting;
            Properties.Settings.Default.DebugCheckFontString = DebugCheck_Font;
            Properties.Settings.Default.PassThruDeviceCmbBoxName = PassThruDeviceCmbBoxName;
            Properties.Settings.Default.PassThruDeviceName = PassThruDeviceName;
        }


    }
}
