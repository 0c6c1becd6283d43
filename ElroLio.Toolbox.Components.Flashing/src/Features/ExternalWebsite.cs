/*
 * Opens a web address outside the application through BrowserTools.OpenIEWebsite and shows that
 * address in a clickable label under an "Opening Web Site" heading. The address comes from an
 * XMLFeature held in Tag (ExecuteWebsite) or from a string passed in (SetWebsite), and Execute
 * picks between them by whether its argument is null. LocalUrl and m_Error keep the last shown
 * address and whether error text is showing, so the hover and click handlers can redraw or reopen
 * it.
 */
using System;
using System.Windows.Forms;
using ElroLio.Toolbox.Components.Interfaces;

namespace ElroLio.Toolbox.Components.Flashing.Features
{
    public partial class ExternalWebsite : UserControl , IWebsite, IPlugin
    {
        /// <summary>
        /// Last address shown; the hover handlers rebuild the label from it, and a click without
        /// Tag reopens it.
        /// </summary>
        private string LocalUrl = string.Empty;
        /// <summary>
        /// True while the label holds the error text, which stops the hover handlers from
        /// overwriting it with LocalUrl.
        /// </summary>
        private bool m_Error;

        public ExternalWebsite()
        {
            InitializeComponent();
            IsBusy = false;
            ControlName = "ExternalWebsite";
        }

        #region INTERFACE IWEBSITE 
        
        public OEMConstants.WebSiteTypeConstants GetTypeOfWebsiteControl
        {
            get { return OEMConstants.WebSiteTypeConstants.External; }
        }

        #endregion

        public DockStyle PreferredDockStyle
        {
            get { return DockStyle.Fill; }
        }

        public AnchorStyles PreferredAnchorStyle
        {
            get { return AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right; } 
        }
        public bool IsBusy { get; set; }

        public string ControlName { get; set; }

        public IntConstants.PlugInType GetPlugInType
        {
            get { return IntConstants.PlugInType.Process; }
        }

        #region MGMT FUNCTIONS

        public void ExecuteWebsite()
        {
            Toolbox.Core.Managers.Objects.XMLFeature mXMLFeature;
            if (Tag != null)
            {
                // Tag must hold an XMLFeature; any other type throws InvalidCastException here.
                mXMLFeature = (Toolbox.Core.Managers.Objects.XMLFeature)Tag;
                UrlLabel.Text = string.Format("<b><font color=\"#5C83B4\" size=\"+5\">{0}</font></b>", mXMLFeature.URL);
                LocalUrl = mXMLFeature.URL;
                m_Error = false ;
            }
            else
            {
                UrlLabel.Text = "<b><font color=\"#5C83B4\" size=\"+5\">Error Unspecified Location</font></b>";
                LocalUrl = string.Empty;
                m_Error = true ;
                // Returning skips the browser call, so nothing is opened when no feature is set.
                return;
            }
            BelteNia.ExtLib.Web.BrowserTools.OpenIEWebsite(mXMLFeature.URL);
        }

        public void SetWebsite(string Url)
        {
            UrlLabel.Text = string.Format("<b><font color=\"#5C83B4\" size=\"+5\">{0}</font></b>", Url);
            LocalUrl = Url;
            m_Error = false;
            BelteNia.ExtLib.Web.BrowserTools.OpenIEWebsite(Url);
        }

        private void UrlLabel_MouseEnter(object sender, EventArgs e)
        {
            if (!m_Error)
            {
                // Hover shows the same address in a second color; MouseLeave puts back the first.
                UrlLabel.Text = string.Format("<b><font color=\"#AA84A5\" size=\"+5\">{0}</font></b>", LocalUrl);
            }
        }

        private void UrlLabel_MouseLeave(object sender, EventArgs e)
        {
            if (!m_Error)
            {
                UrlLabel.Text = string.Format("<b><font color=\"#5C83B4\" size=\"+5\">{0}</font></b>", LocalUrl);
            }
        }

        /// <summary>
        /// A click reopens the address from Tag; without a Tag, the stored LocalUrl is opened instead.
        /// </summary>
        private void UrlLabel_Click(object sender, EventArgs e)
        {
            // With neither a Tag nor a stored address, ExecuteWebsite runs and shows the error
            // text.
            if (Tag == null && !string.IsNullOrEmpty(LocalUrl))
                this.SetWebsite(LocalUrl);
            else
                this.ExecuteWebsite();
        }

        #endregion 

        #region INTERFACE IPLUGIN
       public void Execute(object arg)
        {
            if (arg == null)
            {
                ExecuteWebsite(); 
            }
            else
            {
                // A non-null argument must be a string address; any other type throws
                // InvalidCastException.
                SetWebsite((string ) arg); 
            }

        }
        object IPlugin.Tag
        {
            get { return this.Tag; }
            set { this.Tag = value; }
        }
        #endregion


    }
}
