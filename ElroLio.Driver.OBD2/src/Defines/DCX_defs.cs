/*
 * Holds retry limits for VIN and EEPROM writes and an enum of three OBD protocol families plus an
 * invalid value. Several alias names share each underlying value, so a switch can't list two
 * aliases of one value as separate cases.
 */
namespace ElroLio.Driver.OBD2.Defines
{
    public class DCX_defs
    {
        #region Defines

        public const int MAX_WRITE_VIN_RETRY = 3;
        public const int MAX_WRITE_EEPROM_RETRY = 3;
        #endregion

        #region Enumerations

        public enum DCX_OBD_PROTOCOL
        {
            INVALID_OBD = 0,
            KWP2000_OBD = 1,
            J2190_OBD = 2,
            J2610_OBD = 3,
            // The names the panels use: one value per DCX_Utils family (KW2000, 2190, 2610).
            PROTO_NGC = KWP2000_OBD, DCX_KW2000 = KWP2000_OBD,
            PROTO_NGC5 = J2190_OBD, DCX_ISO9141 = J2190_OBD, DCX_CAN_SFF = J2190_OBD,
            PROTO_SBEC_JTEC = J2610_OBD, DCX_UDS = J2610_OBD, DCX_CAN_EFF = J2610_OBD,
            /// <summary>
            /// Because this value is 0, an uninitialized field of this enum type reads as
            /// INVALID_OBD.
            /// </summary>
            DCX_CAN_INVALID = INVALID_OBD
        } // end enum DCX_OBD_PROTOCOL
        #endregion

    }
}
