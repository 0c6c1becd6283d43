using System.Windows.Forms;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Components.Diagnostics.Properties;
using ElroLio.Toolbox.Components.Diagnostics.Reports;
using ElroLio.Toolbox.Resources.Toolbox;
using ElroLio.Driver.J2534.OBD2;
using ElroLio.Shared.Extensions;
using ElroLio.Driver.J2534.General.Exceptions;

namespace ElroLio.Toolbox.Components.Diagnostics.Services
{
    /// <summary>
    /// Empty placeholder class for the fault-code reading service; it has no members beyond the
    /// constructor.
    /// </summary>
    public class _14229_SVC_19
    {

        public _14229_SVC_19() { }
    }
}
