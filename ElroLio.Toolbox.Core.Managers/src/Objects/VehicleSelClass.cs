namespace ElroLio.Toolbox.Core.Managers.Objects
{
    /// <summary>
    /// The vehicle selected in the program; the main window compares selections with Equals.
    /// </summary>
    public class VehicleSelClass
    {
    }
}
