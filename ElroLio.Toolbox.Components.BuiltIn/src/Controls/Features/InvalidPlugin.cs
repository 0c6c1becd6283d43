using System.Windows.Forms;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Base;
using ElroLio.Toolbox.Components.Interfaces;

namespace ElroLio.Toolbox.Components.BuiltIn.Controls.Features
{
    /// <summary>
    /// When the need to release an invalid XML plugin to the users application, this class is designed
    /// to substitute for it until the plugin is corrected..             
    /// </summary>
    public class InvalidPlugin : PluginBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidPlugin"/> class.
        /// </summary>
        public InvalidPlugin()
        {
            IsBusy = false;
        }

        /// <summary>
        /// Not an override, so this is used only through a reference of type InvalidPlugin; a
        /// PluginBase reference sees the base value.
        /// </summary>
        public DockStyle PreferredDockStyle
        {
            get
            {
                return DockStyle.Fill;
            }
        }

        public AnchorStyles PreferredAnchorStyle
        {
            get
            {
                return AnchorStyles.Top | AnchorStyles.Right;
            }
        }

        /// <summary>
        /// Gets the get plug in type.
        /// </summary>
        /// <value>The get plug in type.</value>
        public override IntConstants.PlugInType GetPlugInType
        {
            // Reports the Error type, so the host treats it like ErrorPlugin.
            get { return IntConstants.PlugInType.Error; }
        }

        /// <summary>
        /// Executes the specified class using a generic object.
        /// </summary>
        /// <param name="arg">The arg.</param>
        public override void Execute(object arg)
        {
        }
    }
}
