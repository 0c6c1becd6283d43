/*
 * Declares a stateless class whose only member is a public parameterless constructor that does
 * nothing.
 */
using System.Windows.Forms;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Components.Diagnostics.Properties;
using ElroLio.Toolbox.Components.Diagnostics.Reports;
using ElroLio.Shared.Extensions;

namespace ElroLio.Toolbox.Components.Diagnostics.Services
{
    public class _14229_SVC_19
    {

        public _14229_SVC_19() { }
    }
}
