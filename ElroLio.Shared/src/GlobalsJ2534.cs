using ElroLio.Driver.J2534.Objects;

namespace ElroLio.Shared
{
    public static partial class Globals
    {
        /// <summary>
        /// The message buffer shared by the OBD2 functions (001 OBD2_FUNCTIONS).
        /// </summary>
        public static PASSTHRU_MSG[] PTMMsgs;
    }
}
