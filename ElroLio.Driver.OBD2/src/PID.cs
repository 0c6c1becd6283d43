using System.Xml.Serialization;
using System.Drawing.Design;
using ElroLio.Driver.J2534;

namespace ElroLio.Driver.OBD2
{
    #region PID_TYPE enumeration
    public enum PID_TYPE
    {
        /// <summary>
        /// Only PKT has an explicit zero; the rest count up from it, so order here fixes each
        /// numeric value.
        /// </summary>
        PKT = 0,
        BMM,
        BMP,
        UNM,
        SNM, 
        SED,
        ASC,
        /// <summary>
        /// Each BCD byte holds two such 4-bit digits.
        /// </summary>
        BCD, // BCD numbers will be interpreted as series of 4 bit values with the following interpretation: 0 to 9 = 0 to 9, A = 0x20, B = 0x21, C = 0x22, D = reserved, E = reserved, F = null
        SFP,
    }
    #endregion

    #region PID_STATUS enumeration
    /// <summary>
    /// SUPPORTED is zero, so an unset status field reads as supported.
    /// </summary>
    public enum PID_STATUS
    {
        SUPPORTED = 0,
        NOTSUPPORTED,
        NOTUSED,
    }
    #endregion

    public enum PidDecoderErrorCode
    {
        None = 0,
        /// <summary>
        /// Error values are explicit and not contiguous, so they can be persisted or compared by
        /// number regardless of order.
        /// </summary>
        InvalidBytesCount = 102,
        NotSupported = 103,
        UnableToQuery = 104,
        UnableToDecode = 105,
        OtherError = 999
    }
}
