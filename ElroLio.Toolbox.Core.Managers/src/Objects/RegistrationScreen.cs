/*
 * Groups the data objects of four registration screens. The constructor creates each one, so none
 * of the four properties starts null and callers can set fields on them at once.
 */
namespace ElroLio.Toolbox.Core.Managers.Objects
{
    public class RegistrationScreen
    {
        public RegistrationScreen1Data Data1 { get; set; }
        public RegistrationScreen2Data Data2 { get; set; }
        public RegistrationScreen3Data Data3 { get; set; }
        public RegistrationScreen4Data Data4 { get; set; }
        public RegistrationScreen()
        {
            Data1 = new RegistrationScreen1Data();
            Data2 = new RegistrationScreen2Data();
            Data3 = new RegistrationScreen3Data();
            Data4 = new RegistrationScreen4Data();
        }
    }
}
