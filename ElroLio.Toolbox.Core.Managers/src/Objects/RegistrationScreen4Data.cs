/*
 * Holds the fourth registration screen's email and its confirmation, both starting as empty
 * strings.
 */
namespace ElroLio.Toolbox.Core.Managers.Objects
{
    public class RegistrationScreen4Data
    {
        public RegistrationScreen4Data()
        {
            Email = ConfirmEmail = string.Empty;
        }
        public string Email { get; set; }
        public string ConfirmEmail { get; set; }
    }
}
