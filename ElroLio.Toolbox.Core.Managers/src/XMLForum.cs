/*
 * Reads the forum address from an XDocument. The constructor parses it at once: the Root text of
 * the first Forum element goes through Encryption.Decrypt into m_Forum. The properties then derive
 * a host and a cookie name from that one string.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevComponents.DotNetBar;

namespace ElroLio.Toolbox.Core.Managers
{
public class XMLForum
{
    #region Private Variables
    XDocument m_FirmwareRootNode;
    string m_Forum = string.Empty;
    #endregion

    #region Constructor
    public XMLForum(XDocument Partition)
    {
        m_FirmwareRootNode = Partition;
        Parse();
    }
    #endregion

    #region Public Properties

    public string ForumSite
    {
        get { return m_Forum; }
    }

    public string ForumSiteRoot
    {
        get
        {
            string F = m_Forum.Replace("http://", "");
            int Slash = F.IndexOf('/');
            return Slash < 0 ? F : F.Substring(0, Slash);
        }
    }

    /// <summary>
    /// Drops the last dot-separated part of the host, e.g. "a.b.com" gives "a.b".
    /// </summary>
    public string ForumSiteCookieName { get { string R = ForumSiteRoot; int Dot = R.LastIndexOf('.'); return Dot < 0 ? R : R.Substring(0, Dot); } }

    #endregion

    #region Private Methods
    private void Parse()
    {
        var LanteNoToolBox = m_FirmwareRootNode.Descendants("Forum").Select(
            XElem => XElem.Element("Root").Value ?? string.Empty).FirstOrDefault();
        if (LanteNoToolBox != null)
        {
            try
            {
                // A missing Forum element leaves m_Forum empty. A decrypt failure is shown only in
                // debug builds.
                m_Forum = Encryption.Decrypt(LanteNoToolBox);
            }
            catch (Exception ex)
            {
                // The assignment above never completes when Decrypt throws, so m_Forum stays empty
                // whether or not the error is shown.
                if (Utilities.IsDebugBuild(Assembly.GetExecutingAssembly()))
                {
                    Utilities.ShowError2(Form.ActiveForm, "XML Error", "Error In Encoded String", ex.Message, eTaskDialogIcon.Stop, eTaskDialogButton.Ok);
                    m_Forum = string.Empty;
                }
            }
        }
    }

    #endregion
}
}
