using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Base;
using ElroLio.Toolbox.Components.Interfaces;
using ElroLio.Toolbox.Core.Managers.Objects;

namespace ElroLio.Toolbox.Components.BuiltIn.Controls.Features
{
    public partial class ErrorPlugin : PluginBase
    {
        /// <summary>
        /// DotNetBar markup template for the error text; the single {0} slot takes the message, so
        /// a message with braces or markup is rendered as part of the template.
        /// </summary>
        private const string pt = @"<b><font color=""#B02B2C"" size=""+8"">{0}</font></b>";
        public const string E_0x01_ErrorDownloading = "Failure in Downloading Plugin";
        public const string E_0x02_PluginAssemblyFailed = "Failure in Opening Plugin";

        /// <summary>
        /// With no message given, the panel reports a download failure by default.
        /// </summary>
        public ErrorPlugin()
        {
            this.InitializeComponent();
            ErrMsg.Text = string.Format(pt, E_0x01_ErrorDownloading);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorPlugin"/> class.
        /// </summary>
        /// <param name="Error">The error.</param>
        public ErrorPlugin(string Error)
        {
            this.InitializeComponent();
            // Any caller text is accepted, including the two constants below; IsBusy is cleared
            // here only, not in the parameterless constructor.
            ErrMsg.Text = string.Format(pt, Error);
            this.IsBusy = false;
        }

        /// <summary>
        /// Gets the get plug in type.
        /// </summary>
        /// <value>The get plug in type.</value>
        public override IntConstants.PlugInType GetPlugInType
        {
            get { return IntConstants.PlugInType.Error; }
        }

        /// <summary>
        /// Gets the name of the control.
        /// </summary>
        /// <value>The name of the control.</value>
        public override string ControlName
        {
            get
            {
                return "InvalidPlugin";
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
