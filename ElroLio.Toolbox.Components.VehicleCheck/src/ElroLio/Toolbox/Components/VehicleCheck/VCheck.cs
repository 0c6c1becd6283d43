namespace ElroLio.Toolbox.Components.VehicleCheck
{
    /// <summary>
    /// The Vehicle Check plug-in, which has no UI in this version: only the stages its events report.
    /// </summary>
    public class VCheck
    {
        /// <summary>
        /// Stage of the check that a VehicleMgrEventArgs reports.
        /// </summary>
        public enum VehicleCheckStages
        {
            Unknown,
            Invalid
        }
    }
}
