/*
 * Reads firmware update settings from an XML document once, in the constructor, and exposes them
 * as properties. Parse takes the first Firmware element and copies its location text and version
 * strings into the properties. It also turns each OverrideDevices/Device entry into a
 * DeviceParameters object in DeviceOverrides, which GetOverrideFromID then searches by ID.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml.Linq;
using ElroLio.Toolbox.Core.Managers.Objects;

namespace ElroLio.Toolbox.Core.Managers
{
public class XMLFirmwareUpdating
{
    #region Private Variables

    private XDocument m_FirmwareRootNode;

    #endregion

    #region Constructor

    public XMLFirmwareUpdating(XDocument Partition)
    {
        // The list must exist before Parse runs, because Parse clears it and adds to it.
        DeviceOverrides = new ArrayList();
        m_FirmwareRootNode = Partition;
        Parse();
    }

    #endregion

    #region Public Properties

    public string RootLocation { get; set; }
    public string GlobalLocation { get; set; }
    public DVersion FirmwareVersion { get; set; }
    public DVersion LibraryVersion { get; set; }
    public ArrayList DeviceOverrides { get; set; }

    #endregion

    #region Private Methods

    /// <summary>
    /// Parses the Firmware XDocument
    /// </summary>
    private void Parse()
    {
        // First() uses only the first Firmware element anywhere in the document and throws
        // InvalidOperationException when there is none.
        var LanteNoToolBox = m_FirmwareRootNode.Descendants("Firmware").Select(
            XElem =>
            {
                // Root and Global are both read from the JMP element, and a missing JMP element
                // makes the Value access throw.
                string Root = XElem.Element("JMP").Value;
                string Global = XElem.Element("JMP").Value ?? string.Empty;
                string VL = (string)XElem.Element("LibraryVersion") ?? "0.0.0.0";
                string VF = (string)XElem.Element("FirmwareVersion") ?? "0.0.0.0";
                // The query is lazy and runs only when the loop below enumerates it. Missing
                // attributes default to 0, and a DoNotCheckForUpdate value that is not a valid XML
                // boolean throws FormatException.
                var DTOverrSelect = from subf in XElem.Elements("OverrideDevices").Elements("Device")
                                    select new
                                    {
                                        ID = (string)subf.Attribute("ID") ?? "0",
                                        FV = (string)subf.Attribute("FirmwareVersion") ?? "0",
                                        DV = (string)subf.Attribute("DriverVersion") ?? "0",
                                        NoUpdate = (bool?)subf.Attribute("DoNotCheckForUpdate") ?? false,
                                    };
                return new { Root, Global, VL, VF, Selection = DTOverrSelect };
            }
            ).First();
        RootLocation = LanteNoToolBox.Root;
        GlobalLocation = LanteNoToolBox.Global;
        FirmwareVersion = new DVersion(LanteNoToolBox.VF);
        LibraryVersion = new DVersion(LanteNoToolBox.VL);
        DeviceOverrides.Clear();
        foreach (var OT in LanteNoToolBox.Selection)
        {
            DeviceParameters DParams = new DeviceParameters { DriverVersion = new DVersion(OT.DV) };
            DParams.SetID(OT.ID);
            DParams.SetFirmwareVersion(OT.FV);
            DParams.DoNotCheckForUpdates = OT.NoUpdate;
            DeviceOverrides.Add(DParams);
        }
        // Only RootLocation is given a trailing slash, so fw becomes fw/ while fw/ stays
        // unchanged.
        if (!RootLocation.EndsWith("/"))
            RootLocation = RootLocation + "/";
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Returns The DeviceParameter by specifying the ID
    /// </summary>
    /// <param name="ID"></param>
    /// <returns></returns>
    public DeviceParameters GetOverrideFromID(int ID)
    {
        // The search is linear, so with duplicate IDs the earliest entry wins, and null means the
        // device has no override.
        foreach (DeviceParameters DParam in DeviceOverrides)
        {
            if (DParam.ID() == ID)
                return DParam;
        }
        return null;
    }

    #endregion
}
}
