/*
 * Holds the first registration screen's account and contact fields as plain strings. The
 * constructor sets nothing, so every field starts null rather than empty, unlike the defaults in
 * RegistrationScreen2Data and RegistrationScreen4Data.
 */
namespace ElroLio.Toolbox.Core.Managers.Objects
{
    public class RegistrationScreen1Data
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }

        public string City { get; set; }
        public string Address { get; set; }
        public string Name { get; set; }
        public string Company { get; set; }
        public string Country { get; set; }
        public string PhoneNumber { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }

        public RegistrationScreen1Data()
        { 
            
        }
    }
}
