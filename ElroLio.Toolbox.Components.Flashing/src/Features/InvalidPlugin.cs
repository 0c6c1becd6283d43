using System.Windows.Forms;
using ElroLio.Toolbox.Components.Interfaces;

namespace ElroLio.Toolbox.Components.Flashing.Features {
    /// <summary>
    /// Stands in for a feature module that could not be loaded. It fills its host and reports the
    /// invalid plugin type.
    /// </summary>
    public class InvalidPlugin : UserControl, IPlugin {
        #region IPlugin Members

        public DockStyle PreferredDockStyle { get { return DockStyle.Fill; } }
        public AnchorStyles PreferredAnchorStyle { get { return AnchorStyles.Top | AnchorStyles.Right; } }

        public IntConstants.PlugInType GetPlugInType {
            get { return IntConstants.PlugInType.InvalidPlugin; }
        }

        /// <summary>
        /// Running it has no effect, and arg is ignored.
        /// </summary>
        public void Execute(object arg) {
            return;
        }

        public bool IsBusy { get; set; }

        public string ControlName { get; set; }

        #endregion

        #region Constr / Destr

        public InvalidPlugin() {
            IsBusy = false;
            ControlName = "Invalid";
        }

        #endregion
    }
}
