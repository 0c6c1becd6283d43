/*
 * Holds the second registration screen's vehicle count, business description and skill level;
 * SkillLevel starts at -1, the description empty and the count 0.
 */
namespace ElroLio.Toolbox.Core.Managers.Objects
{
    public class RegistrationScreen2Data
    {
        public long SupportedVehicles { get; set; }
        public string DescribeYourBuisness { get; set; }
        public int SkillLevel { get; set; }

        public RegistrationScreen2Data()
        {
            SkillLevel = -1;
            DescribeYourBuisness = string.Empty;
            SupportedVehicles = 0;
        }
    }
}
