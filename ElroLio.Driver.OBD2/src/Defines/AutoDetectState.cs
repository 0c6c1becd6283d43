/*
 * Three outcomes of an auto-detection attempt; zero means failed, so a default value reads as
 * failure.
 */
namespace ElroLio.Driver.OBD2.Defines
{
    public enum AutoDetectState
    {
        FailedAutoDetection = 0,
        PassedAutoDetection,
        Indeterminant,
    }
}
