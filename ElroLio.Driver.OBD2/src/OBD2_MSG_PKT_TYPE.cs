/*
 * Lists the kinds of received OBD2 message packet; NOT_SUPPORTED is zero, the default.
 */
using ElroLio.Driver.J2534;

namespace ElroLio.Driver.OBD2
{
    #region Enumerations

    public enum OBD2_MSG_PKT_TYPE
    {
        NOT_SUPPORTED = 0,
        NO_MESSAGES,
        NORMAL,
        EMPTY,
        ECHO,
        START_OF_MESSAGE,
    }

    #endregion
}
