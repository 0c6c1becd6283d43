using ElroLio.Toolbox.Components.BuiltIn.Controls.Base;

namespace ElroLio.Toolbox.Components.VehicleCheck
{
    /// <summary>
    /// The Vehicle Check plug-in of the Support tab.
    /// </summary>
    public class VCheck : PluginBase
    {
        /// <summary>
        /// Stage of the check that a VehicleMgrEventArgs reports.
        /// </summary>
        public enum VehicleCheckStages
        {
            Unknown,
            Invalid
        }

        public override string ControlName
        {
            get { return "VehicleCheck"; }
        }
    }
}
