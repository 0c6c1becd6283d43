/*
 * Holds composite format strings for pass and fail test result lines. Each takes the component ID,
 * test value and test limit as {0}, {1} and {2}.
 */
namespace ElroLio.Driver.OBD2.Defines
{
    public class LUNCTEST
    {
        public const string sb_FAILED_COMPONENT_LESS = "FAILED: Component ID = {0}, Test Value = {1} < Test Limit = {2}";
        public const string sb_PASSED_COMPONENT_GTE 
            = "PASSED: Component ID = {0}, Test Value = {1} >= Test Limit = {2}";
        public const string sb_FAILED_COMPONENT_GT = "FAILED: Component ID = {0}, Test Value = {1} > Test Limit = {2}";
        public const string sb_PASSED_COMPONENT_LTE = "PASSED: Component ID = {0}, Test Value = {1} <= Test Limit = {2}";

         /// <summary>
         /// The constructor does nothing, and the constants are read through the class name without
         /// an instance.
         /// </summary>
         public LUNCTEST()
        {


      }
    }
}
