namespace ElroLio.Toolbox.Core.Managers.Objects
{
    /// <summary>
    /// The device step of the registration wizard: the chosen driver, its product and the serial
    /// number typed (SerialEnteredInt is -1 when the entry is not a number).
    /// </summary>
    public class RegistrationScreen3Data
    {
        public string LanteNoDriverName { get; set; }
        public string DeviceName { get; set; }
        public string ManufacturerName { get; set; }
        public int DeviceID { get; set; }
        public string SerialEntered { get; set; }
        public int SerialEnteredInt { get; set; }
    }
}
