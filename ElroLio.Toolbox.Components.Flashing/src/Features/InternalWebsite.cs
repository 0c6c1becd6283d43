/*
 * Shows a web address inside the application in a docked WebBrowser control. The address comes
 * from an XMLFeature in Tag when Execute gets null, or from a string argument otherwise.
 */
using System;
using System.Windows.Forms;
using ElroLio.Toolbox.Components.Interfaces;


namespace ElroLio.Toolbox.Components.Flashing.Features
{
    public partial class InternalWebsite : UserControl , IWebsite, IPlugin
    {

        public InternalWebsite()
        {
            InitializeComponent();
            ControlName = "Internal Website"; 
        }
        #region INTERFACE IWEBSITE 
        
        public OEMConstants.WebSiteTypeConstants GetTypeOfWebsiteControl
        {
            get { return OEMConstants.WebSiteTypeConstants.Internal; }
        }

        #endregion

        public DockStyle PreferredDockStyle
        {
            get { return DockStyle.Fill ; }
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
            ElroLio.Toolbox.Core.Managers.Objects.XMLFeature mXMLFeature;
            if (Tag != null)
            {
                mXMLFeature = (Toolbox.Core.Managers.Objects.XMLFeature)Tag;
                // new Uri(string) throws UriFormatException when the URL is not an absolute URI,
                // so a relative or malformed feature URL fails here.
                WebBrowserControl.Url = new System.Uri(mXMLFeature.URL);
            }
            else
            {
                // With no feature, the browser is sent to an about: address whose text names the
                // problem, instead of throwing.
                WebBrowserControl.Url = new System.Uri("about: Selected Url is Invalid.");
            }

           
        }
        public void SetWebsite(string Url)
        {
            WebBrowserControl.Url = new System.Uri(Url);
            // Only this path clears IsBusy; ExecuteWebsite leaves it unchanged.
            IsBusy = false; 
        }

        #endregion 

        #region INTERFACE IPLUGIN
        public void Execute(object arg )
        {
            
            if (arg == null)
            {
                ExecuteWebsite(); 
            }
            else
            {
                // A non-null argument is cast to string, so any other type throws
                // InvalidCastException.
                SetWebsite((string)arg); 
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
