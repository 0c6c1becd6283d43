/*
 * Loads an XML settings file from the install base directory into one of two in-memory XMLSettings
 * slots, local or remote, held by a lazily created singleton. Load reads the header attributes of
 * the LanteNoToolBox element and picks the settings file text, preferring VDOSettings when running
 * on a terminal. It sets a debug flag if a Debug element exists, then hands each named section to
 * its own parser class as a separate document. XMLComponents is one such parser: it reads the
 * Program element's attributes and turns its Object children into ProgramObject entries. If the
 * file is missing, a stop dialog is shown and the process exits with code 2.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml.Linq;
using System.Xml;
using System.Globalization;
using System.IO;
using ElroLio.Toolbox.Core.Managers.Objects;
using System.Windows.Forms;

namespace ElroLio.Toolbox.Core.Managers
{
    /// <summary>
    /// This manager is solely for the purpose of managing and loading all XML settings.
    /// </summary>
    public class XMLMgr
    {
        #region Private Variables
        private static XMLMgr m_Instance;

        /// <summary>
        /// Holds the parsed document only while Load runs; it is set back to null once every
        /// section has been copied into its own document.
        /// </summary>
        private XDocument XMLDoc;
        /// <summary>
        /// Local and remote slots; Load fills whichever one the XMLSource argument selects.
        /// </summary>
        private XMLSettings m_LclXMLSettings;
        private XMLSettings m_RmTXMLSettings;
        private string XMLDocLocation = string.Empty;

        #endregion

        #region Constructor -- XMLMgr()

        /// <summary>
        /// Both slots start as empty settings with only a blank header, so the properties are
        /// non-null before any Load, but every section property stays null until a Load fills it.
        /// </summary>
        public XMLMgr()
        {
            /* Initialize XML Settings File */
            m_LclXMLSettings = new XMLSettings();
            m_RmTXMLSettings = new XMLSettings();
        }

        #endregion

        #region Public Methods

        public static XMLMgr Instance
        {
            get
            {
                if (m_Instance == null) { m_Instance = new XMLMgr(); }
                return m_Instance;
            }
        }

        public XMLSettings LocalSettingsFile
        {
            get
            {
                return m_LclXMLSettings;
            }
            set
            {
                // Replacing the slot redirects later Load calls, which write into whatever object
                // the field holds at call time.
                m_LclXMLSettings = value;
            }
        }

        public XMLSettings RemoteSettingsFile
        {
            get
            {
                return m_RmTXMLSettings;
            }
            set
            {
                m_RmTXMLSettings = value;
            }
        }

        /// <summary>
        /// Wipe all values stored in memory pertaining to the XML manager.
        /// </summary>
        /// <returns>
        /// TRUE -- Cleanse Success
        /// FALSE -- Cleanse Failure
        /// </returns>
        public bool Clean()
        {
            // Only the local slot is replaced; remote settings survive. The result is always true.
            m_LclXMLSettings = new XMLSettings();

            return true;
        }

        public bool Load(string file, XMLSource Source)
        {
            // The name passed in is resolved against the directory returned by IOMgr, so callers
            // pass a path relative to the install base.
            string XMLFile = System.IO.Path.Combine( IOMgr.Instance().CreateInstallBaseDir(), file);
            if (File.Exists(XMLFile)){
                using (XmlTextReader reader = new XmlTextReader(XMLFile))
                {
                    // With no resolver, the reader does not fetch external resources such as DTDs
                    // or entities referenced by the file.
                    reader.XmlResolver = null;
                    XMLDoc = XDocument.Load(reader);

                    // Any XMLSource value other than the two named cases falls back to the local
                    // slot.
                    XMLSettings TargetSettings = m_LclXMLSettings;

                    switch (Source)
                    {
                        case XMLSource.Toolbox_Settings_File:
                            TargetSettings = m_LclXMLSettings;
                            break;
                        case XMLSource.Remote_Settings_File:
                            TargetSettings = m_RmTXMLSettings;
                            break;
                        default:
                            TargetSettings = m_LclXMLSettings;
                            break;
                    }

                    // FileName keeps the relative name as passed, not the combined path.
                    TargetSettings.FileName = file;

                    /* Read all file header components */
                    DTRootNode Root = (from LanteNoToolBox in XMLDoc.Descendants("LanteNoToolBox")
                                       select new DTRootNode() { 
                                            // Descendants plus First picks the first
                                            // LanteNoToolBox element in document order. A missing
                                            // element makes First throw InvalidOperationException,
                                            // and a missing Version, Updated or MinSupportedVer
                                            // attribute throws on Value; Updated is parsed in
                                            // en-US order, month before day.
                                            SetVersion = LanteNoToolBox.Attribute("Version").Value,
                                            Time = DateTime.Parse( LanteNoToolBox.Attribute("Updated").Value, 
                                                                      CultureInfo.CreateSpecificCulture("en-US").DateTimeFormat 
                                                                    ), 
                                            SetMinVersion = LanteNoToolBox.Attribute("MinSupportedVer").Value 
                                       }).First();
                    TargetSettings.Header = Root;

                    /* Read all XML Settings */
                    var DTSettings = (from LanteNoToolBox in XMLDoc.Elements("LanteNoToolBox").Elements("Settings")
                                      select new { Value = LanteNoToolBox.Value }).First();

                    // Settings is required (First throws when absent), while VDOSettings is
                    // optional and yields null through FirstOrDefault.
                    var VDOSettings = (from LanteNoToolBox in XMLDoc.Elements("LanteNoToolBox").Elements("VDOSettings")
                                       select new { Value = LanteNoToolBox.Value }).FirstOrDefault();

                    // On a terminal, VDOSettings text wins when present; otherwise, and on every
                    // other machine, the Settings text is used.
                    if (IOMgr.Instance().IsExecutedOnTerminal()) {
                        if (VDOSettings == null){
                            TargetSettings.SettingsFile = DTSettings.Value;
                        }
                        else{
                            TargetSettings.SettingsFile = VDOSettings.Value;
                        }
                    }
                    else{
                        TargetSettings.SettingsFile = DTSettings.Value;
                    }

                    var Debug = (from LanteNoToolBox in XMLDoc.Elements("LanteNoToolBox").Elements("Debug")
                                 select new { Debug = LanteNoToolBox.Value }).FirstOrDefault();
                    // Only the presence of Debug matters; its content is ignored, and when it is
                    // absent IsDebug keeps whatever value the slot already had.
                    if (Debug != null)
                    {
                        TargetSettings.IsDebug = true;
                    }

                    // Each section gets its own document built from the first matching descendant,
                    // so it parses only its own subtree. A document holds a single root, so
                    // further elements with the same name are not copied.
                    TargetSettings.CoreComponents = new XMLComponents(new XDocument(XMLDoc.Descendants("Program").Take(1)));
                    // When a section is missing, Take(1) is empty and the new document has no
                    // root, so that parser sees no elements at all; for XMLComponents this makes
                    // First throw.
                    TargetSettings.Forum = new XMLForum(new XDocument(XMLDoc.Descendants("Forum").Take(1)));
                    TargetSettings.FirmwareUpdating = new XMLFirmwareUpdating(new XDocument(XMLDoc.Descendants("Firmware").Take(1)));
                    TargetSettings.Flashing = new XMLFlashing(new XDocument(XMLDoc.Descendants("Flashing").Take(1)));
                    TargetSettings.Diagnostics = new XMLDiagnostics(new XDocument(XMLDoc.Descendants("Diagnostics").Take(1)));
                    TargetSettings.Support = new XMLSupport(new XDocument(XMLDoc.Descendants("Support").Take(1)));
                    TargetSettings.Training = new XMLTraining(new XDocument(XMLDoc.Descendants("Training").Take(1)));
                    
                    XMLDoc = null;

                    reader.Close();
                }
            }
            else
            {
                // The dialog blocks until dismissed, and the exit that follows means this branch
                // never reaches the return below.
                DialogResult result = MessageBox.Show("Error: Installation Corrupt. Settings Missing.\r\nReinstallation is necessary to resolve this problem.",
                "Error 0x0100",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Stop
                );
                System.Environment.Exit(2);
            }
            
            // Reached only after a successful load; parse failures surface as exceptions, not as
            // false.
            return true;
        }

        #endregion
    }

    #region XMLSettings Class

    /// <summary>
    /// Object to store the current memory copy of the setting's file
    /// </summary>
    public class XMLSettings
    {
        #region Import Getters and Setters

        public XMLSettings()
        {
            // Only the header is preset; sections and strings stay null until Load assigns them.
            Header = new DTRootNode();
        }

        public DTRootNode Header { get; set; }
        public XMLForum Forum { get; set; }
        public XMLFlashing Flashing { get; set; }
        public XMLDiagnostics Diagnostics { get; set; }
        public XMLSupport Support { get; set; }
        public XMLTraining Training { get; set; }
        public XMLFirmwareUpdating FirmwareUpdating { get; set; }
        public XMLComponents CoreComponents { get; set; }
        public string SettingsFile { get; set; }
        /// <summary>
        /// Load never assigns this; VDOSettings text goes into SettingsFile instead.
        /// </summary>
        public string VDOSettingsFile { get; set; }
        public bool IsDebug { get; set; }
        public string FileName { get; set; }

        #endregion
    }

    #endregion

    #region XMLComponents Class
    /// <summary>
    /// Object to hold information on the core components
    /// </summary>
    public class XMLComponents
    {
        #region Private Variables

        /// <summary>
        /// Single-section document whose root is expected to be a Program element.
        /// </summary>
        private XDocument m_ComponentsNode;
        private ArrayList m_ayComponent;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor -- Programs
        /// </summary>
        public XMLComponents(XDocument Partition)
        {
            /* Save Partition as Main node */
            m_ComponentsNode = Partition;
            m_ayComponent = new ArrayList();

            MSI_URL = string.Empty;
            UPDATE_APP_REDIRECT = string.Empty;
            MODULES_URL = string.Empty;

            // Parsing runs inside the constructor, so a malformed section makes the constructor
            // throw and no object is returned.
            Parse();
        }

        #endregion

        #region Public Setters and Getters

        /// <summary>
        /// Mobile Software Update
        /// </summary>
        public string MSI_URL { get; set; }
        public string UPDATE_APP_REDIRECT { get; set; }
        public string MODULES_URL { get; set; }
        public bool REDIRECT_UPDATING_FLAG { get; set; }

        /// <summary>
        /// Returns the live list, so changes made by callers affect this object's contents.
        /// </summary>
        public ArrayList Components
        {
            get
            {
                return m_ayComponent;
            }
        }

        #endregion

        #region Internal Parsing

        /// <summary>
        /// Elements("Program") on the document yields its root when that root is Program. The query
        /// is deferred and is re-run by each First call below. MSI and Modules are required and
        /// throw on Value if absent. A missing Url gives an empty string, and a missing
        /// RedirectUpdating defaults to "False".
        /// </summary>
        private void Parse()
        {
            /* Get related core components */
            var MSI_INFO = from LanteNoToolBox in m_ComponentsNode.Elements("Program")
                           let MSI = LanteNoToolBox.Attribute("MSI").Value
                           let modules = LanteNoToolBox.Attribute("Modules").Value
                           let url = LanteNoToolBox.Attribute("Url")
                           let redirect = ( (string)LanteNoToolBox.Attribute("RedirectUpdating") ) ?? bool.FalseString
                           select new { MSI, modules , url, redirect };

            /* Mobile Software Update */
            MSI_URL = MSI_INFO.First().MSI;
            MODULES_URL = MSI_INFO.First().modules;
            UPDATE_APP_REDIRECT = ( MSI_INFO.First().url == null ) ? string.Empty : MSI_INFO.First().url.Value;
            // bool.Parse accepts "True" or "false" in any letter case but throws FormatException
            // on other text, such as "yes" or "1".
            REDIRECT_UPDATING_FLAG = bool.Parse( MSI_INFO.First().redirect );

            /* Read all nodes related to Programs */
            var nodes = from LanteNoToolBox in m_ComponentsNode.Elements("Program").Elements("Object")
                        let type = LanteNoToolBox.Attribute("Type").Value
                        let title = LanteNoToolBox.Attribute("Title").Value
                        let version = LanteNoToolBox.Attribute("Version").Value

                        select new { type, title, version };

            /* Fill ArrayList with components */
            foreach (var node in nodes){
                ProgramObject Store = new ProgramObject();
                Store.Title = node.title;
                Store.SetVersion = node.version;
                // Enum.Parse matches member names case-sensitively and throws ArgumentException on
                // an unknown name; a numeric string such as "5" is accepted and cast even if no
                // member has that value.
                Store.Type = ( XMLConstants.APP_OBJECTS )Enum.Parse(typeof(XMLConstants.APP_OBJECTS), node.type);

                // Entries are appended in document order of the Object elements.
                int AddResult = m_ayComponent.Add(Store);
            }
        }

        #endregion
    }
    #endregion
}
