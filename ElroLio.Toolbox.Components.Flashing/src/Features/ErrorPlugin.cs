/*
 * Shows one error message in a label docked at the top, wrapped in bold, colored, enlarged markup.
 * It reports itself to the plugin host as an Error plugin, and executing it does nothing.
 */
using System.Windows.Forms;
using ElroLio.Toolbox.Components.Interfaces;

namespace ElroLio.Toolbox.Components.Flashing.Features
{
    public partial class ErrorPlugin : UserControl , IPlugin
    {
        /// <summary>
        /// Composite format whose {0} receives the message text; both constructors pass their
        /// message through it.
        /// </summary>
        const string E_0x00_ErrorStr = "<b><font color=\"#B02B2C\" size=\"+8\">{0}</font></b>";
        public const string E_0x01_ErrorDownloading = "Failure in Downloading Plugin";
        public const string E_0x02_PluginAssemblyFailed = "Failure in Opening Plugin";

        /// <summary>
        /// Without an argument the download-failure message is shown, and ControlName is left null
        /// and IsBusy false.
        /// </summary>
        public ErrorPlugin()
        {
            InitializeComponent();

            ErrMsg.Text = string.Format(E_0x00_ErrorStr, E_0x01_ErrorDownloading );
        }
        public ErrorPlugin(string Error)
        {
            InitializeComponent();
            ErrMsg.Text = string.Format(E_0x00_ErrorStr, Error );
            IsBusy = false;
            ControlName = "Error Plugin";
        }
        public DockStyle PreferredDockStyle
        {
            get { return DockStyle.Fill ; }
        }

        public AnchorStyles PreferredAnchorStyle
        {
            get { return AnchorStyles.Top  | AnchorStyles.Right ; } 
        }

        #region INTERFACE IPLUGIN 
        public IntConstants.PlugInType GetPlugInType
        {
            get { return IntConstants.PlugInType.Error; }
        }
        public void Execute(object arg)
        {
            //no function;
        }
        public bool IsBusy { get; set; }

        public string ControlName { get; set; }
        
        /// <summary>
        /// Explicit implementation that maps the interface's Tag onto the control's own Tag.
        /// </summary>
        object IPlugin.Tag
        {
            get { return Tag; }
            set { Tag = value; }
        }
        #endregion
    }
}
