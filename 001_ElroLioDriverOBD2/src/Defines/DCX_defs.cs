namespace ElroLio.Driver.OBD2.Defines
{
    public class DCX_defs
    {
        #region Defines

        /// <summary>
        /// Upper limits on how many times a write is attempted.
        /// </summary>
        public const int MAX_WRITE_VIN_RETRY = 3;
        public const int MAX_WRITE_EEPROM_RETRY = 3;
        #endregion

        #region Enumerations

        /// <summary>
        /// INVALID_OBD is 0, so a freshly created, unset value of this type reads as invalid.
        /// </summary>
        public enum DCX_OBD_PROTOCOL
        {
            INVALID_OBD = 0,
            KWP2000_OBD = 1,
            J2190_OBD = 2,
            J2610_OBD = 3
        } // end enum DCX_OBD_PROTOCOL
        #endregion

    }
}
