using System;
using System.Windows.Forms;
using ElroLio.Driver.J2534;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Base;
using ElroLio.Toolbox.Components.BuiltIn.Objects;
using ElroLio.Toolbox.Components.Interfaces;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Events;
using ElroLio.Toolbox.Core.Managers.Objects;

namespace ElroLio.Toolbox.Components.BuiltIn.Controls.Features
{
    public partial class InternalWebsite : PluginBase, IWebsite
    {
        private string _contorlName = "InternalWebsite";

        /// <summary>
        /// Initializes a new instance of the <see cref="InternalWebsite"/> class.
        /// </summary>
        public InternalWebsite()
        {
            InitializeComponent();
        }

        /// <summary>
        /// when the devices list changes as part of the main window, this event occurs.
        /// </summary>
        /// <param name="Sender">The sender.</param>
        /// <param name="DCEvent">The <see cref="T:DeviceChangedEventArgs"/> instance containing the event data.</param>
        protected override void MainWindow_DeviceListChanged(object Sender, DeviceChangedEventArgs DCEvent)
        {
            // The base handler runs first; the page is then reloaded only for features whose
            // address includes the device, so the selected device ID stays current.
            base.MainWindow_DeviceListChanged(Sender, DCEvent);

            if (Tag != null && ((XMLFeature)Tag).AffixProduct != null)
            {
                ExecuteWebsite();
            }
        }

        public override DockStyle PreferredDockStyle
        {
            get
            {
                // The embedded browser fills the host area.
                return DockStyle.Fill;
            }
        }

        /// <summary>
        /// Gets the get plug in type.
        /// </summary>
        /// <value>The get plug in type.</value>
        public override IntConstants.PlugInType GetPlugInType
        {
            get { return IntConstants.PlugInType.OEM_XMLWrapper; }
        }

        /// <summary>
        /// Gets the name of the control.
        /// </summary>
        /// <value>The name of the control.</value>
        public override string ControlName
        {
            get
            {
                return _contorlName;
            }
        }

        /// <summary>
        /// Gets the type of the website control.
        /// </summary>
        /// <value>The type of the website control.</value>
        public OEMConstants.WebSiteTypeConstants GetTypeOfWebsiteControl
        {
            get { return OEMConstants.WebSiteTypeConstants.Internal; }
        }

        /// <summary>
        /// Executes the website.
        /// </summary>
        public void ExecuteWebsite()
        {
            if (Tag != null)
            {
                XMLFeature xk = (XMLFeature)Tag;
                // Without AffixProduct the plain URL is loaded; new Uri throws UriFormatException
                // if it is not absolute.
                if (string.IsNullOrEmpty(xk.AffixProduct))
                {
                    WebBrowserControl.Url = new Uri(xk.URL);
                }
                else
                {
                    WebBrowserControl.Url = new Uri(string.Format(xk.AffixProduct, xk.URL, J2534DLL.Instance.DriverIDSelected));
                }
            }
            else
            {
                // With no Tag a fixed about: page is shown so the browser does not keep the
                // previous page.
                WebBrowserControl.Url = new Uri("about: Selected Url is Invalid.");
                return;
            }
        }

        /// <summary>
        /// Sets the website.
        /// </summary>
        /// <param name="Url">The URL.</param>
        public void SetWebsite(string Url)
        {
            WebBrowserControl.Url = new Uri(Url);
            // IsBusy is cleared only on this path; ExecuteWebsite leaves it unchanged.
            this.IsBusy = false;
        }

        /// <summary>
        /// Executes the specified class using the given arg.
        /// </summary>
        /// <param name="arg">The arg.</param>
        public override void Execute(object arg)
        {
            // A null arg loads from the Tag's XMLFeature; otherwise arg must be a string address.
            if (arg == null)
            {
                ExecuteWebsite();
            }
            else
            {
                SetWebsite((string)arg);
            }
        }

        /// <summary>
        /// Sets the name of the control.
        /// </summary>
        /// <param name="name">The name.</param>
        public override void SetControlName(string name)
        {
            _contorlName = name;
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the WebBrowserControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void WebBrowserControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Every key press that reaches the browser replaces the clipboard with this fixed
            // notice.
            Clipboard.SetText("© Copyright Sample Diagnostics Inc. 2010");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
