using ElroLio.Driver.OBD2.Defines;

namespace ElroLio.Driver.OBD2.Manufacturers.GM
{
    /// <summary>
    /// Event delegates
    /// </summary>
    public delegate void OnGMControlValuesChanged(object sender, GMCARBEventArgs Evt);
}
