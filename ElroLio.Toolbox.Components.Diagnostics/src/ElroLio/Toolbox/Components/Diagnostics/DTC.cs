using ElroLio.Toolbox.Components.Flashing;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Objects;

namespace ElroLio.Toolbox.Components.Diagnostics
{
    /// <summary>
    /// The Diagnostics tab: the settings catalogue's Diagnostics section (groupings, manufacturers, features and
    /// their plug-ins), shown by the same host as the Flashing tab.
    /// </summary>
    public class DTC : ManufactFlash
    {
        protected override XMLFunctionAdd Section
        {
            get { return XMLMgr.Instance.LocalSettingsFile.Diagnostics; }
        }
    }
}
