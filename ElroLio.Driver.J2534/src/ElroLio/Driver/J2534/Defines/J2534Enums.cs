using System;
using System.Linq;

using ElroLio.Driver.J2534.Defines;
using J2534_1 = ElroLio.Driver.J2534.Defines.J2534API.J2534_1;

namespace ElroLio.Driver.J2534
{
    // Other names the callers use for the J2534 values defined in J2534API.

    /// <summary>J2534 status codes returned by every PassThru call.</summary>
    public enum J2534Err
    {
        STATUS_NOERROR = 0x00,
        ERR_FAILED = 0x07,
        ERR_TIMEOUT = 0x09
    }

    public enum DeviceSyntax_J2534_0202_ERROR_TYPE : uint
    {
        STATUS_NOERROR = (uint)J2534Err.STATUS_NOERROR
    }

    public enum J2534ProtocolId : uint
    {
        CAN = (uint)J2534_1.ProtocolID.CAN,
        ISO15765 = (uint)J2534_1.ProtocolID.ISO15765
    }

    public enum ConnectFlag : uint
    {
        CAN_29BIT_ID = (uint)J2534API.PASSTHROUGHCONNECT.CAN_29BIT_ID,
        ISO15765_FRAME_PAD = (uint)J2534API.TX_FLAGS.ISO15765_FRAME_PAD
    }

    public enum TxMessageFlag : uint
    {
        CAN_29BIT_ID = (uint)J2534API.PASSTHROUGHCONNECT.CAN_29BIT_ID
    }

    public enum J2534PassThruFilterType
    {
        PASS_FILTER = (int)J2534API.FILTER_DEF.PASS_FILTER,
        FLOW_CONTROL_FILTER = (int)J2534API.FILTER_DEF.FLOW_CONTROL_FILTER
    }

    public enum J2534Ioctl
    {
        ClearRxBuffer = (int)J2534_1.IOCTL_IDS.CLEAR_RX_BUFFER
    }

    public enum RXStatus
    {
        ISO15765_FIRST_FRAME = (int)J2534API.RX_STATUS.ISO15765_FIRST_FRAME,
        TX_DONE = (int)J2534API.RX_STATUS.TX_DONE
    }

    public static class DataConversion
    {
        /// <summary>Bytes as two-digit hex separated by spaces, e.g. "01 AB FF".</summary>
        public static string ByteArrayToHexString(byte[] Data)
        {
            return string.Join(" ", Data.Select(b => b.ToString("X2")).ToArray());
        }
    }
}

namespace ElroLio.Driver.OBD2
{
    /// <summary>
    /// The connect protocol IDs under the names the protocol classes switch on. A separate enum,
    /// so that J2534_1.ProtocolID keeps one name per value (its names are listed by index).
    /// </summary>
    public enum ProtocolID : uint
    {
        J1850VPW_PS = (uint)J2534_1.ProtocolID.J1850VPW,
        J1850PWM_PS = (uint)J2534_1.ProtocolID.J1850PWM,
        ISO9141_PS = (uint)J2534_1.ProtocolID.ISO9141,
        ISO14230_PS = (uint)J2534_1.ProtocolID.ISO14230,
        CAN_PS = (uint)J2534_1.ProtocolID.CAN,
        ISO15765_PS = (uint)J2534_1.ProtocolID.ISO15765,
        SCI_A_ENGINE_PS = (uint)J2534_1.ProtocolID.SCI_A_ENGINE,
        SCI_B_ENGINE_PS = (uint)J2534_1.ProtocolID.SCI_B_ENGINE
    }
}

namespace J2534DllWrapper
{
    public enum FILTER
    {
        PASS_FILTER = (int)J2534API.FILTER_DEF.PASS_FILTER,
        BLOCK_FILTER = (int)J2534API.FILTER_DEF.BLOCK_FILTER,
        FLOW_CONTROL_FILTER = (int)J2534API.FILTER_DEF.FLOW_CONTROL_FILTER
    }
}
