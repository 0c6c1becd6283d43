/*
 * Keeps one shared static array of DTC result entries and reports its length.
 */
namespace ElroLio.Driver.OBD2
{
    public static partial class OBD2_DTCDATA
    {
        public static OBD2_DTCRESULTINFO[] DTCInfo;

        public static int MAX_Num_DTC_Info()
        {
            return (int) DTCInfo.LongLength;
        }
    }
}
