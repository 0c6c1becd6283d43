using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Base;
using ElroLio.Toolbox.Components.BuiltIn.Objects;
using ElroLio.Toolbox.Components.Interfaces;
using ElroLio.Toolbox.Core.Managers;
using BelteNia.ExtLib.Web;
using ElroLio.Toolbox.Core.Managers.Objects;

namespace ElroLio.Toolbox.Components.BuiltIn.Controls.Features
{
    public partial class ExternalWebsite : PluginBase, IWebsite
    {
        /// <summary>
        /// True only when ExecuteWebsite ran without a Tag; it stops the hover handlers from
        /// replacing the error text with an empty address.
        /// </summary>
        private bool _faultlink = false;
        private string _url = string.Empty;
        /// <summary>
        /// Default name until SetControlName replaces it.
        /// </summary>
        private string _contorlName = "ExternalWebsite";

        /// <summary>
        /// Initializes a new instance of the <see cref="ExternalWebsite"/> class.
        /// </summary>
        public ExternalWebsite()
        {
            InitializeComponent();
            IsBusy = false;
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
            get { return OEMConstants.WebSiteTypeConstants.External; }
        }

        /// <summary>
        /// Executes the website.
        /// </summary>
        public void ExecuteWebsite()
        {
            // Tag is expected to hold an XMLFeature; any other non-null type throws
            // InvalidCastException here, before the try block.
            if (Tag != null)
            {
                XMLFeature xk = (XMLFeature)Tag;
                UrlLabel.Text = string.Format(@"<b><font color=""#5C83B4"" size=""+5"">{0}</font></b>", xk.URL);
                _url = xk.URL;
                // The label and _url are updated before the browser is launched, so they show the
                // address even when opening fails.
                _faultlink = false;
            }
            else
            {
                UrlLabel.Text = @"<b><font color=""#5C83B4"" size=""+5"">Error Unspecified Location</font></b>";
                _url = string.Empty;
                _faultlink = true;
                // Nothing is opened without a Tag; _url is cleared so the copy button does
                // nothing.
                return;
            }

            try
            {
                // Browser failures are reported as a warning rather than thrown; only debug mode
                // includes the exception text.
                BrowserTools.OpenIEWebsite(((XMLFeature)Tag).URL);
            }
            catch (Exception exb)
            {
                if (SystemInformationMgr.Instance.MainWindow.AppDebug)
                {
                    MsgMgr.Instance.WriteSystemMsg(
                        "Browser could not be opened; Error Returned: " + exb.Message,
                        MsgMgr.WarningIcon.Warning);
                }
                else
                {
                    MsgMgr.Instance.WriteSystemMsg(
                        "Browser could not be opened. Please try again.",
                        MsgMgr.WarningIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Sets the website.
        /// </summary>
        /// <param name="Url">The URL.</param>
        public void SetWebsite(string Url)
        {
            // Url is shown and stored as given; null or empty is not checked before the browser
            // call.
            UrlLabel.Text = string.Format(@"<b><font color=""#5C83B4"" size=""+5"">{0}</font></b>", Url);
            _url = Url;
            _faultlink = false;
            try
            {
                BrowserTools.OpenIEWebsite(Url);
            }
            catch (Exception exb)
            {
                if (SystemInformationMgr.Instance.MainWindow.AppDebug)
                {
                    MsgMgr.Instance.WriteSystemMsg(
                        "Browser could not be opened; Error Returned: " + exb.Message,
                        MsgMgr.WarningIcon.Warning);
                }
                else
                {
                    MsgMgr.Instance.WriteSystemMsg(
                        "Browser could not be opened. Please try again.",
                        MsgMgr.WarningIcon.Warning);
                }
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
        /// Handles the MouseEnter event of the UrlLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void UrlLabel_MouseEnter(object sender, EventArgs e)
        {
            // Hover recolours the address to signal it is clickable; the colour returns on
            // MouseLeave.
            if (!_faultlink)
            {
                UrlLabel.Text = string.Format(@"<b><font color=""#AA84A5"" size=""+5"">{0}</font></b>", _url);
            }
        }

        /// <summary>
        /// Handles the MouseLeave event of the UrlLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void UrlLabel_MouseLeave(object sender, EventArgs e)
        {
            if (!_faultlink)
            {
                UrlLabel.Text = string.Format(@"<b><font color=""#5C83B4"" size=""+5"">{0}</font></b>", _url);
            }
        }

        /// <summary>
        /// Handles the Click event of the UrlLabel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void UrlLabel_Click(object sender, EventArgs e)
        {
            // Clicking the address reopens it from Tag; without a Tag, the stored _url is
            // opened instead.
            if (Tag == null && !string.IsNullOrEmpty(_url))
            {
                SetWebsite(_url);
            }
            else
            {
                ExecuteWebsite();
            }
        }

        /// <summary>
        /// Executes the specified class using the given arg.
        /// </summary>
        /// <param name="arg">The arg.</param>
        public override void Execute(object arg)
        {
            // A null arg uses the XMLFeature in Tag; any other arg must be a string address or the
            // cast throws.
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
        /// Handles the Click event of the btn_Copy_WebAddress control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btn_Copy_WebAddress_Click(object sender, EventArgs e)
        {
            // Copying is skipped when no address is known, since Clipboard.SetText throws on null
            // or empty text.
            if (!string.IsNullOrEmpty(_url))
            {
                Clipboard.SetText(_url);
            }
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
