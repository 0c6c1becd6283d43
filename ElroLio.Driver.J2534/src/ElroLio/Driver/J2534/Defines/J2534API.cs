using System;
using System.Linq;

namespace ElroLio.Driver.J2534.Defines
{
    /// <summary>
    /// Numeric identifiers passed to the pass-thru driver. The values must match what the native
    /// interface expects, so they must not be renumbered.
    /// </summary>
    public class J2534API
    {
        #region SHORTS
        /// <summary>
        /// In mV
        /// </summary>
        public const long SHORT_TO_GROUND = 0xFFFFFFFE;
        /// <summary>
        /// In mV
        /// </summary>
        public const long VOLTAGE_OFF = 0xFFFFFFFF;
        #endregion

        #region PARITY
        public const int NO_PARITY = 0;
        public const int ODD_PARITY = 1;
        public const int EVEN_PARITY = 2;
        #endregion

        #region SW_CAN
        public const int DISBLE_SPDCHANGE = 0;
        public const int ENABLE_SPDCHANGE = 1;
        public const int DISCONNECT_RESISTOR = 0;
        public const int CONNECT_RESISTOR = 1;
        public const int AUTO_RESISTOR = 2;
        #endregion

        #region CAN_MIXED_FORMAT
        public const int CAN_MIXED_FORMAT_OFF = 0;
        public const int CAN_MIXED_FORMAT_ON = 1;
        public const int CAN_MIXED_FORMAT_ALL_FRAMES = 2;
        #endregion

        #region AVERAGING_METHOD
        public const long SIMPLE_AVERAGE = 0L;
        public const long MAX_LIMIT_AVERAGE = 1L;
        public const long MIN_LIMIT_AVERAGE = 2L;
        public const long MEDIAN_AVERAGE = 3L;
        #endregion

        /// <summary>
        /// Declared unsigned so it can be passed where the native side expects an unsigned count.
        /// </summary>
        public const uint WRITE_DELAY_TIME = 250u;

        /// <summary>
        /// J2534-1
        /// </summary>
        public class J2534_1
        {
            #region IOCTL_IDS
            public enum IOCTL_IDS
            {
                GET_CONFIG = 0x01,
                SET_CONFIG = 0x02,
                READ_VBATT = 0x03,
                FIVE_BAUD_INIT = 0x04,
                FAST_INIT = 0x05,
                /// <summary>
                /// Placeholder that keeps value 0x06 reserved, so that later IOCTL IDs keep their
                /// numbers.
                /// </summary>
                xNOT_USED = 0x06,
                CLEAR_TX_BUFFER = 0x07,
                CLEAR_RX_BUFFER = 0x08,
                CLEAR_PERIODIC_MSGS = 0x09,
                CLEAR_MSG_FILTERS = 0x0A,
                CLEAR_FUNCT_MSG_LOOKUP_TABLE = 0x0B,
                ADD_TO_FUNCT_MSG_LOOKUP_TABLE = 0x0C,
                DELETE_FROM_FUNCT_MSG_LOOKUP_TABLE = 0x0D,
                READ_PROG_VOLTAGE = 0x0E
            };
            #endregion

            /// <summary>The IOCTL_IDS values under the name the OBD2 functions use.</summary>
            public enum IoctlID
            {
                CLEAR_RX_BUFFER = (int)IOCTL_IDS.CLEAR_RX_BUFFER
            };

            #region ProtocolID
            /// <summary>
            /// Backed by uint to match the unsigned protocol field of the native message.
            /// </summary>
            public enum ProtocolID : uint
            {
                /// <summary>
                /// SAE J1850 VPW
                /// </summary>
                J1850VPW = 0x01u,
                /// <summary>
                /// SAE J1850 PWM
                /// </summary>
                J1850PWM = 0x02u,
                /// <summary>
                /// ISO 9141
                /// </summary>
                ISO9141 = 0x03u,
                /// <summary>
                /// ISO 14230
                /// </summary>
                ISO14230 = 0x04u,
                /// <summary>
                /// CAN
                /// </summary>
                CAN = 0x05u,
                /// <summary>
                /// ISO 15765
                /// </summary>
                ISO15765 = 0x06u,
                /// <summary>
                /// SCI_A_ENGINE
                /// </summary>
                SCI_A_ENGINE = 0x07u,
                /// <summary>
                /// SCI_A_TRANS
                /// </summary>
                SCI_A_TRANS = 0x08u,
                /// <summary>
                /// SCI_B_ENGINE
                /// </summary>
                SCI_B_ENGINE = 0x09u,
                /// <summary>
                /// SCI_B_TRANS
                /// </summary>
                SCI_B_TRANS = 0x0Au
            };
            #endregion

            #region CONFIG_PARAM_ID
            /// <summary>
            /// There is no entry for 0x02, so the IDs are not contiguous. Each value must still
            /// match the native ID.
            /// </summary>
            public enum CONFIG_PARAM_ID
            {
                /// <summary>
                /// Data Rate, bps
                /// </summary>
                DATA_RATE = 0x01,
                /// <summary>
                /// Loopback, 0:OFF, 1:ON
                /// </summary>
                LOOPBACK = 0x03,
                /// <summary>
                /// Node Address (ISO9141, ISO14230 only)
                /// </summary>
                NODE_ADDRESS = 0x04,
                /// <summary>
                /// Network Line (ISO9141, ISO14230)
                /// </summary>
                NETWORK_LINE = 0x05,
                /// <summary>
                /// P1 MIN, ms x 0.5 (Min. Inter-Byte separation time for ECU response)
                /// </summary>
                P1_MIN = 0x06,
                /// <summary>
                /// P1 MAX, ms x 0.5 (Max. Inter-Byte separation time for ECU response)
                /// </summary>
                P1_MAX = 0x07,
                /// <summary>
                /// P2 MIN, ms x 0.5 (Min. time between tester request and ECU response)
                /// </summary>
                P2_MIN = 0x08,
                /// <summary>
                /// P2 MAX, ms x 0.5 (Max. time between tester request and ECU response)
                /// </summary>
                P2_MAX = 0x09,
                /// <summary>
                /// P3 MIN, ms x 0.5 (Min. Inter-Byte separation time for Tester Request)
                /// </summary>
                P3_MIN = 0x0A,
                /// <summary>
                /// P3 MAX, ms x 0.5 (Max. Inter-Byte separation time for Tester Request)
                /// </summary>
                P3_MAX = 0x0B,
                /// <summary>
                /// P4 MIN, ms x 0.5 (Min. Inter-Byte separation time for Tester Request)
                /// </summary>
                P4_MIN = 0x0C,
                /// <summary>
                /// P4 MAX, ms x 0.5 (Max. Inter-Byte separation time for Tester Request)
                /// </summary>
                P4_MAX = 0x0D,
                /// <summary>
                /// Sync Break TX. Transmision time of the sync break symbol in ISO9141 
                /// and ISO14230 initialization in milliseconds, this is the time for state 
                /// SB – Short Break (SB1 or SB2).
                /// </summary>
                W1 = 0x0E,
                /// <summary>
                /// W2
                /// </summary>
                W2 = 0x0F,
                /// <summary>
                /// Time between Wakeup byte and next byte.
                /// </summary>
                W3 = 0x10,
                /// <summary>
                /// W4
                /// </summary>
                W4 = 0x11,
                /// <summary>
                /// W5
                /// </summary>
                W5 = 0x12,
                /// <summary>
                /// Tidle
                /// </summary>
                TIDLE = 0x13,
                /// <summary>
                /// Tinil
                /// </summary>
                TINIL = 0x14,
                /// <summary>
                /// Twup
                /// </summary>
                TWUP = 0x15,
                /// <summary>
                /// Advanced. PARITY 0:NONE, 1:ODD, 2:EVEN
                /// </summary>
                PARITY = 0x16,
                /// <summary>
                /// Bit Samp Point, percent.
                /// Allows correct adjustment of bit timing. The value entered represents
                /// the percentage of the bit-time at which to sample a bit. Equation is as
                /// follows:
                ///     (([CAN bit time – (Sync_Segment + TSEG2)] / CAN bit time) x 100
                /// </summary>
                BIT_SAMPLE_POINT = 0x17,
                /// <summary>
                /// Resync Jump Width, percent.
                /// Allows a node's bit sampling point to be changed temporarily if a
                /// transition in the received data stream does not occur at the expected
                /// time. This parameter sets the maximum change allowed. Equation is as
                /// follows:
                ///     ([SJW] / [CAN Bit-Time]) x 100
                /// </summary>
                SYNC_JUMP_WIDTH = 0x18,
                /// <summary>
                /// Bus idle period before making any initial bus communications. 
                /// This is needed to ensure an active bus is not interrupted.
                /// </summary>
                W0 = 0x19,
                /// <summary>
                /// T1 MAX. Response Timeout. Maximum time (in milliseconds) between the ending of an OBD 
                /// Request message and the beginning of the tool-detected response.
                /// If any response is received before timeout value expires, this will be
                /// considered the end of the Response message.
                /// </summary>
                T1_MAX = 0x1A,
                /// <summary>
                /// T2 MAX. Inter-message Timeout. Time in milliseconds after last request message and when
                /// the Communications abort is considered to have occurred.
                /// </summary>
                T2_MAX = 0x1B,
                /// <summary>
                /// T4 MAX. Response Timeout. Maximum time in milliseconds between the ending of OBD
                /// Request message and the beginning of the tool-detected response.
                /// </summary>
                T4_MAX = 0x1C,
                /// <summary>
                /// T5 MAX. Maximum time in milliseconds between the ending of corrupted response and
                /// the beginning of the next request.
                /// </summary>
                T5_MAX = 0x1D,
                /// <summary>
                /// ISO15765 Block Size. Determines the maximum size of an ISO15765 Continuation frame.
                /// Setting this value to “0” means that there is no maximum.
                /// </summary>
                ISO15765_BS = 0x1E,
                /// <summary>
                /// ISO15765 STMIN. STMIN, Minimum Time Between Consecutive Frames, ms 
                /// (same as ISO 15765-2)
                /// </summary>
                ISO15765_STMIN = 0x1F,
                /// <summary>
                /// Data Bits. The number of data bits in a send and receive byte.
                /// </summary>
                DATA_BITS = 0x20,
                /// <summary>
                /// The timeout value is in units of milliseconds. This value is used when the protocol flag 
                /// “FIVE_BAUD_MOD” is set. It is intended to support non-compliant designs of ISO 9141-2 interfaces. 
                /// After a five-baud init, these devices keep the bus LOW for a duration 
                /// of time before returning the bus HI to begin the ISO 9141-2 protocol configuration.
                /// Custom configuration is supported up to 255 ms.
                /// </summary>
                FIVE_BAUD_MOD = 0x21,
                /// <summary>
                /// The standard values continue without a gap after FIVE_BAUD_MOD (0x21).
                /// </summary>
                BS_TX = 0x22,
                STMIN_TX = 0x23,
                T3_MAX = 0x24,
                ISO15765_WFT_MAX = 0x25
            };
            #endregion
        };
        /// <summary>
        /// J2534-2
        /// </summary>
        public class J2534_2
        {
            #region DEVICE_CONFIG_PARAMS
            public enum DEVICE_CONFIG_PARAMS
            {
                /// <summary>
                /// The decimal equivalents are noted beside each value. Device-config IDs here
                /// start at 0xC001 and run to 0xC00A.
                /// </summary>
                NON_VOLATILE_STORE_1 = 0xC001, //49153
                NON_VOLATILE_STORE_2 = 0xC002, //49154
                NON_VOLATILE_STORE_3 = 0xC003, //49155
                NON_VOLATILE_STORE_4 = 0xC004, //49156
                NON_VOLATILE_STORE_5 = 0xC005, //49157
                NON_VOLATILE_STORE_6 = 0xC006, //49158
                NON_VOLATILE_STORE_7 = 0xC007, //49159
                NON_VOLATILE_STORE_8 = 0xC008, //49160
                NON_VOLATILE_STORE_9 = 0xC009, //49161
                NON_VOLATILE_STORE_10 = 0xC00A //49162
            };
            #endregion

            #region J2534-2
            /// <summary>
            /// J2534-2 configuration IDs start at 0x8000. This number space is separate from the
            /// J2534-1 CONFIG_PARAM_ID values.
            /// </summary>
            public enum CONFIG_PARAM_ID
            {
                /// <summary>
                /// 0 = OFF All packets are sent as defined, 1 = ON New greater packet sizes are sent for rx, 2 = ALL_FRAMES New greater packet sizes sent for rx and tx
                /// </summary>
                CAN_MIXED_FORMAT = 0x8000,
                /// <summary>
                /// Switch in J1962_PINS Hardware required resource
                /// </summary>
                J1962_PINS = 0x8001,
                /// <summary>
                /// Contains GMLAN “High Speed” baud rate Software configuration item
                /// </summary>
                SW_CAN_HS_DATA_RATE = 0x8010,
                /// <summary>
                /// 0 = OFF. 1 = ON Software configuration item
                /// </summary>
                SW_CAN_SPEEDCHANGE_ENABLE = 0x8011,
                /// <summary>
                /// 0 = 33k Ohm 1 = 625 Ohm 2 = AUTO 0 Hardware required resource
                /// </summary>
                SW_CAN_RES_SWITCH = 0x8012,
                /// <summary>
                /// Allows for easy channel selection.
                /// </summary>
                ACTIVE_CHANNELS = 0x8020,
                /// <summary>
                /// sampls/second 1000 Hardware dependent
                /// </summary>
                SAMPLE_RATE = 0x8021,
                /// <summary>
                /// Number of samples take per reading. 5
                /// </summary>
                SAMPLES_PER_READING = 0x8022,
                /// <summary>
                /// n/a 1 Number of reading per channel in a single message
                /// </summary>
                READINGS_PER_MSG = 0x8023,
                /// <summary>
                /// 0 Method used to average multiple samples per reading 
                /// 0 = Simple Average, 1 = Max limit, 2 = Min Limit, 3 = Median
                /// </summary>
                AVERAGING_METHOD = 0x8024,
                /// <summary>
                /// Hardware required resource in bits per second
                /// </summary>
                SAMPLE_RESOLUTION = 0x8025,
                /// <summary>
                /// 0 Fixed lowest signal value the device is to decode Meaning it is to be ignored
                /// </summary>
                INPUT_RANGE_LOW = 0x8026,
                /// <summary>
                /// 0Xffffffffff Hardware required resource in mV Fixed highest signal value the device is to decode, anything greater than this value is considered an error.
                /// </summary>
                INPUT_RANGE_HIGH = 0x08027
            }
            #endregion
            #region J1939-2 and J1849-3
            public class J1939
            {
                public enum CONFIG_PARAM
                {
                    /// <summary>
                    /// Time out value to be conveyed to a destination's RTS messages for connection mode transfers
                    /// Method of measuring this time is outlined in detail 
                    /// J1939-21 However it is outlined in section 5.11.3.1 of
                    /// J2534-2.
                    /// </summary>
                    J1939_T1 = 0x803F,
                    /// <summary>
                    /// Time out value to be conveyed to a destination's CTS requests for connection mode transfers
                    /// Method of measuring this time is outlined
                    /// in detail in J1939-21. However it is outlined in section 5.11.2.2 of
                    /// J2534-2.
                    /// </summary>
                    J1939_T2 = 0x8040,
                    /// <summary>
                    /// Time out value to be conveyed to a destination’s CTS messages for connection mode transfers
                    /// </summary>
                    J1939_T3 = 0x8041,
                    /// <summary>
                    /// Time out value to be conveyed to a destination's CTS requests for connection mode transfers Method of
                    /// measuring this time is outlined in detail in J1939-21. However it is outlined in section
                    /// 5.11.2.2 of J2534-2.
                    /// </summary>
                    J1939_T4 = 0x8042,
                    /// <summary>
                    /// Setting J1939 initial data collision avoidance timer. In other words, this parameter setting is the
                    /// number of milliseconds the tool will wait when watching for activity on the bus before transmitting a
                    /// message. This ensures a 2534-2 tool does not begin transmitting during critical periods of
                    /// communications even after it has confirmed a quiet bus.
                    /// How this is measured is outlined in section 5.11.2.7 of J2534-2.
                    /// </summary>
                    J1939_BRDCST_MIN_DELAY = 0x8043
                }
            }
            #endregion

            #region J2534-2
            /// <summary>
            /// Hex literals written with a leading zero, such as 0x011, are still plain hex. For
            /// example, 0x011 = 17.
            /// </summary>
            public enum SPARAM_PARAMETERS
            {
                SERIAL_NUMBER = 0x01,
                J1850PWM_SUPPORTED = 0x02,
                J1850VPW_SUPPORTED = 0x03,
                ISO9141_SUPPORTED = 0x04,
                ISO14230_SUPPORTED = 0x05,
                CAN_SUPPORTED = 0x06,
                ISO15765_SUPPORTED = 0x07,
                SCI_A_ENGINE_SUPPORTED = 0x08,
                SCI_A_TRANS_SUPPORTED = 0x09,
                SCI_B_ENGINE_SUPPORTED = 0x0A,
                SCI_B_TRANS_SUPPORTED = 0x0B,
                SW_ISO15765_SUPPORTED = 0x0C,
                SW_CAN_SUPPORTED = 0x0D,
                GM_UART_SUPPORTED = 0x0E,
                UART_ECHO_BYTE_SUPPORTED = 0x0F,
                HONDA_DIAGH_SUPPORTED = 0x10,
                J1939_SUPPORTED = 0x011,
                J1708_SUPPORTED = 0x012,
                TP2_0_SUPPORTED = 0x013,
                J2610_SUPPORTED = 0x014,
                ANALOG_IN_SUPPORTED = 0x015,
                MAX_NON_VOLATILE_STORAGE = 0x016,
                SHORT_TO_GND_J1962 = 0x017,
                PGM_VOLTAGE_J1962 = 0x018,
                J1850PWM_PS_J1962 = 0x019,
                J1850VPW_PS_J1962 = 0x01A,
                ISO9141_PS_K_LINE_J1962 = 0x01B,
                ISO9141_PS_L_LINE_J1962 = 0x01C,
                ISO14230_PS_K_LINE_J1962 = 0x01D,
                ISO14230_PS_L_LINE_J1962 = 0x01E,
                CAN_PS_J1962 = 0x01F,
                ISO15765_PS_J1962 = 0x020,
                SW_CAN_PS_J1962 = 0x021,
                SW_ISO15765_PS_J1962 = 0x022,
                GM_UART_PS_J1962 = 0x023,
                UART_ECHO_BYTE_PS_J1962 = 0x024,
                HONDA_DIAGH_PS_J1962 = 0x025,
                J1939_PS_J1962 = 0x026,
                J1708_PS_J1962 = 0x027,
                TP2_0_PS_J1962 = 0x028,
                J2610_PS_J1962 = 0x029,
                J1939_PS_J1939 = 0x02A,
                J1708_PS_J1939 = 0x02B,
                ISO9141_PS_K_LINE_J1939 = 0x02C,
                ISO9141_PS_L_LINE_J1939 = 0x02D,
                ISO14230_PS_K_LINE_J1939 = 0x02E,
                ISO14230_PS_L_LINE_J1939 = 0x02F,
                J1708_PS_J1708 = 0x030,
                FT_CAN_SUPPORTED = 0x031,
                FT_ISO15765_SUPPORTED = 0x032,
                FT_CAN_PS_J1962 = 0x033,
                FT_ISO15765_PS_J1962 = 0x034,
                J1850PWM_SIMULTANEOUS = 0x035,
                J1850VPW_SIMULTANEOUS = 0x036,
                ISO9141_SIMULTANEOUS = 0x037,
                ISO14230_SIMULTANEOUS = 0x038,
                CAN_SIMULTANEOUS = 0x039,
                ISO15765_SIMULTANEOUS = 0x03A,
                SCI_A_ENGINE_SIMULTANEOUS = 0x03B,
                SCI_A_TRANS_SIMULTANEOUS = 0x03C,
                SCI_B_ENGINE_SIMULTANEOUS = 0x03D,
                SCI_B_TRANS_SIMULTANEOUS = 0x03E,
                SW_ISO15765_SIMULTANEOUS = 0x03F,
                SW_CAN_SIMULTANEOUS = 0x040,
                GM_UART_SIMULTANEOUS = 0x041,
                UART_ECHO_BYTE_SIMULTANEOUS = 0x042,
                HONDA_DIAGH_SIMULTANEOUS = 0x043,
                J1939_SIMULTANEOUS = 0x044,
                J1708_SIMULTANEOUS = 0x045,
                TP2_0_SIMULTANEOUS = 0x046,
                J2610_SIMULTANEOUS = 0x047,
                ANALOG_IN_SIMULTANEOUS = 0x048,
                PART_NUMBER = 0x049
            }
            #endregion

            #region J2534-2
            /// <summary>
            /// Values continue from INPUT_RANGE_HIGH (0x8027), starting at 0x8028. The decimal
            /// value is noted on each line.
            /// </summary>
            public enum UART_ECHO_BYTE
            {
                /// <summary>
                /// Hardcoded J2534-2 value.
                /// </summary>
                UEB_T0_MIN = 0x8028, //32808
                /// <summary>
                /// Hardcoded J2534-2 value.
                /// </summary>
                UEB_T1_MAX = 0x8029,  //32809
                /// <summary>
                /// Hardcoded J2534-2 value.
                /// </summary>
                UEB_T2_MAX = 0x802A, //32810
                /// <summary>
                /// Hardcoded J2534-2 value.
                /// </summary>
                UEB_T3_MAX = 0x802B, //32811
                /// <summary>
                /// Hardcoded J2534-2 value.
                /// </summary>
                UEB_T4_MIN = 0x802C, //32812
                /// <summary>
                /// Hardcoded J2534-2 value.
                /// </summary>
                UEB_T5_MAX = 0x802D, //32813
                /// <summary>
                /// Hardcoded J2534-2 value.
                /// </summary>
                UEB_T6_MAX = 0x802E, //32814
                /// <summary>
                /// Hardcoded J2534-2 value.
                /// </summary>
                UEB_T7_MIN = 0x802F, //32815
                /// <summary>
                /// Hardcoded J2534-2 value.
                /// </summary>
                UEB_T7_MAX = 0x8030, //32816
                /// <summary>
                /// Hardcoded J2534-2 value.
                /// </summary>
                UEB_T9_MIN = 0x8031 //32817
            };
            #endregion

            #region J2534-2
            public enum PIN_SELECTION
            {
                J1939_PINS = 0x803D,
                J1708_PINS = 0x803E
            }
            #endregion
            #region IOCTL_IDS
            /// <summary>
            /// These IOCTL IDs share the numeric range 0x8000 to 0x800D with CONFIG_PARAM_ID and
            /// PIN_SWICTHED_PROTOCOL_IDS. Which table a value belongs to depends on the call it is
            /// passed to.
            /// </summary>
            public enum IOCTL_IDS
            {
                /// <summary>
                /// Switch For High Speed Mode Software
                /// </summary>
                SW_CAN_HS = 0x8000,
                /// <summary>
                /// Switch For Non Speed Mode Software
                /// </summary>
                SW_CAN_NS = 0x8001,
                /// <summary>
                /// Not Formally Defined What The IOCTL Sequence Is
                /// </summary>
                SET_POLL_RESPONSE = 0x8002,
                /// <summary>
                /// Not Formally Defined What The IOCTL Sequence Is
                /// </summary>
                BECOME_MASTER = 0x8003,
                /// <summary>
                /// Start Periodic Message
                /// </summary>
                START_REPEAT_MESSAGE = 0x8004,
                /// <summary>
                /// Query on Periodic Message Status
                /// </summary>
                QUERY_REPEAT_MESSAGE = 0x8005,
                /// <summary>
                /// Remove Specific Utilized Periodic Msgs By Msg ID
                /// </summary>
                STOP_REPEAT_MESSAGE = 0x8006,
                /// <summary>
                /// This IOCTL Enables The User To Examine The Setup Of The Device
                /// </summary>
                GET_DEVICE_CONFIG = 0x8007,
                /// <summary>
                /// Enumerated Structure
                /// </summary>
                SET_DEVICE_CONFIG = 0x8008,
                PROTECT_J1939_ADDR = 0x8009,
                REQUEST_CONNECTION = 0x800A,
                TEARDOWN_CONNECTION = 0x800B,
                GET_DEVICE_INFO = 0x800C,
                /// <summary>
                /// This IOCTL Enables The User To Examine Certain Pieces Of Data, 
                /// Thresholds / Limitations / Etc. 
                /// </summary>
                GET_PROTOCOL_INFO = 0x800D
            }
            #endregion
            #region PIN_SWICTHED_PROTOCOL_IDS
            /// <summary>
            /// Pin-switched protocol IDs start at 0x8000. Analog inputs form a separate block
            /// starting at 0xC000.
            /// </summary>
            public enum PIN_SWICTHED_PROTOCOL_IDS
            {
                J1850VPW_PS = 0x8000,
                J1850PWM_PS = 0x8001,
                ISO9141_PS = 0x8002,
                ISO14230_PS = 0x8003,
                CAN_PS = 0x8004,
                ISO15765_PS = 0x8005,
                J2610_PS = 0x8006,
                SW_ISO15765_PS = 0x8007,
                SW_CAN_PS = 0x8008,
                GM_UART_PS = 0x8009,
                UART_ECHO_BYTE_PS = 0x800A,
                HONDA_DIAGH_PS = 0x800B,
                J1939_PS = 0x800C,
                J1708_PS = 0x800D,
                TP2_0_PS = 0x800E,
                //New items For 2534-2
                ANALOG_IN_1 = 0xC000,
                ANALOG_IN_2 = 0xC001,
                ANALOG_IN_32 = 0xC01F
            }
            #endregion
        }
        /// <summary>
        /// Vendor Specific Protocols and Configuration Items
        /// </summary>
        public class LANTENO
        {
            #region CONFIG_PARAM_ID
            /// <summary>
            /// ISO15765_SIMULTANEOUS has the same name as a J2534-2 device parameter, but the value
            /// and enum are different. Take the value from this enum when passing it as a
            /// configuration ID.
            /// </summary>
            public enum CONFIG_PARAM_ID
            {
                /// <summary>
                /// Affects the way multiple ISO15765 channels communicate. Currently this is only used
                /// in the read ecu functions and have no affect on any other application.
                /// 0 = Only Allows Clients To Control All Channels And Interact With Ecu
                /// 1 = Allows Multiple Clients To Control Individual Channels And Interact With Ecu
                /// </summary>
                ISO15765_SIMULTANEOUS = 0x10000000,
                /// <summary>
                /// Allows the user to program the padding byte (or make them nothing at all) for ISO15765 messages.
                /// If the value is 0, we shouldn't write any byte at all for ISO15765 (Not 0x00). If its ISO15765
                /// The msg data bytes must all be padded byte out to 8 bytes and if it is anything but 8 then it
                /// should be padded out to 12, 16, 20 or 24 bytes as the specified size dictates.
                /// </summary>
                DT_ISO15765_PAD_BYTE = 0x10000001,
                /// <summary>
                /// Allows the user to program the analaog filter on the cardaq-plus
                /// compatible devices. 
                /// </summary>
                DT_FILTER_FREQ = 0x10000002,
                DT_PARAM_RX_BUFFER_SIZE = 0x10000003,
                DT_PARAM_TX_BUFFER_SIZE = 0x10000004,
                /// <summary>
                /// Lower than the 0x10000000 block above. Enum members do not need to be in numeric
                /// order.
                /// </summary>
                ADC_READINGS_PER_SECOND = 0x10000,
                ADC_READINGS_PER_SAMPLE = 0x20000
            }
            #endregion

            #region DEVICE_CONFIG_PARAMS
            public enum DEVICE_CONFIG_PARAMS
            {
                /// <summary>
                /// The network settings start at 0x30000. The byte-array items (the DCBA_ entries)
                /// start at 0x30100.
                /// </summary>
                DC_NETWORK_TYPE = 0x30000,
                DC_FIXED_IP_ADDR = 0x30001,
                DC_NW_NET_MASK = 0x30002,
                DC_NW_GATEWAY = 0x30003,
                DC_NW_SERVER_IP_ADDR = 0x30004,
                DC_WIRELESS_NETWORK_TYPE = 0x30005,
                DC_WIRELESS_FIXED_IP_ADDR = 0x30006,
                DC_WIRELESS_NET_MASK = 0x30007,
                DC_WIRELESS_GATEWAY = 0x30008,
                DC_WIRELESS_MODE = 0x30009,
                DC_WIRELESS_CHANNEL = 0x3000a,
                DC_WIRELESS_RATE = 0x3000b,
                DC_FILE_SERVER_ENABLE = 0x3000c,
                DC_TELNET_SERVER_ENABLE = 0x3000d,
                DC_AUTO_RUN_ENABLE = 0x3000e,
                DC_WEB_SERVER_ENABLE = 0x3000f,
                DCBA_WIRELESS_ESSID = 0x30100,
                DCBA_NETWORK_NAME = 0x30101
            }
            #endregion

            #region IOCTL_IDS
            /// <summary>
            /// The channel voltage IDs run from 0x10000 to 0x10005. The single-sample analog reads
            /// start at 0x10010.
            /// </summary>
            public enum IOCTL_IDS
            {
                /// <summary>
                /// [CarDAQ+2 only]
                /// </summary>
                READ_CH1_VOLTAGE = 0x10000,
                /// <summary>
                /// [CarDAQ+2 only]
                /// </summary>
                READ_CH2_VOLTAGE = 0x10001,
                /// <summary>
                /// [CarDAQ+2 only]
                /// </summary>
                READ_CH3_VOLTAGE = 0x10002,
                /// <summary>
                /// [CarDAQ+2 only]
                /// </summary>
                READ_CH4_VOLTAGE = 0x10003,
                /// <summary>
                /// [CarDAQ+2 only]
                /// </summary>
                READ_CH5_VOLTAGE = 0x10004,
                /// <summary>
                /// [CarDAQ+2 only]
                /// </summary>
                READ_CH6_VOLTAGE = 0x10005,
                /// <summary>
                /// This IOCTL retrieves a single sample from CarDAQ-Plus channel 1 in the voltage range of 0 – 5V. Length is a ulong type.
                /// </summary>
                READ_ANALOG_CH1 = 0x10010,
                /// <summary>
                /// This IOCTL retrieves a single sample from CarDAQ-Plus channel 2 in the voltage range of 0 – 5V
                /// </summary>
                READ_ANALOG_CH2 = 0x10011,
                /// <summary>
                /// This IOCTL retrieves a single sample from CarDAQ-Plus channel 3 in the voltage range of 0 – 5V
                /// </summary>
                READ_ANALOG_CH3 = 0x10012,
                /// <summary>
                /// This IOCTL retrieves a single sample from CarDAQ-Plus channel 4 in the voltage range of 0 – 5V
                /// </summary>
                READ_ANALOG_CH4 = 0x10013,
                /// <summary>
                /// This IOCTL retrieves a single sample from CarDAQ-Plus channel 5 in the voltage range of 0 – 5V
                /// </summary>
                READ_ANALOG_CH5 = 0x10014,
                /// <summary>
                /// This IOCTL retrieves a single sample from CarDAQ-Plus channel 6 in the voltage range of 0 – 5V
                /// </summary>
                READ_ANALOG_CH6 = 0x10015,
                /// <summary>
                /// This IOCTL Reads The Timestamp Counters For 1 Or More Channels
                /// Once One Calls PassThruIoctl() With This IOCTL an array of ulongs will be returned. Using this ioctl,
                /// they will see a timestamp for each channel they are using. The first value will be a timestamp for channel 0, the second value will be
                /// a timestamp for channel 1, and so on. If 4 total channels are being used, only the timestamps for those 4 channels will
                /// be counted.
                /// </summary>
                READ_TIMESTAMP = 0x10100,
                /// <summary>
                /// This IOCTL gives the error counters for each channel. Should only the
                /// channels being given, and zeros should occur for channels not opened.
                /// </summary>
                READ_CHANNEL_ERRORS = 0x10101,
                /// <summary>
                /// This IOCTL is used to commit changes made to the eeprom and or the device
                /// this IOCTL is sent on open and writes the IP Address, Subnet Mask and Gateway to an eeprom config item. 
                /// </summary>
                DT_COMMIT_CHANGES = 0x30000,
                /// <summary>
                /// Retrieve Byte Array From Device Based On Config Param IOCTL
                /// </summary>
                GET_DEVICE_BYTE_ARRAY = 0x30001,
                /// <summary>
                /// Set Byte Array From Device Based On Config Param IOCTL
                /// </summary>
                SET_DEVICE_BYTE_ARRAY = 0x30002,
                /// <summary>
                /// These IDs are in the 0x20000000 range, apart from the other vendor IOCTLs.
                /// </summary>
                DT_IOCTL_VVSTATS = 0x20000000,
                DT_READ_DIO = 0x20000001,
                DT_WRITE_DIO = 0x20000002,
                DT_ANALOG_IGNORE_CAL = 0x20000003
            }
            #endregion
        }

        #region FILTER_DEF
        /// <summary>
        /// Backed by int. The trigger variants use vendor values far above the three standard
        /// filter types.
        /// </summary>
        public enum FILTER_DEF : int
        {
            /// <summary>
            /// Pass Filter
            /// </summary>
            PASS_FILTER = 0x01,
            /// <summary>
            /// Block Filter
            /// </summary>
            BLOCK_FILTER = 0x02,
            /// <summary>
            /// Flow Control Filter [ISO15765 Only]
            /// </summary>
            FLOW_CONTROL_FILTER = 0x03,
            PASS_FILTER_WITH_TRIGGER = 0x10000005,
            BLOCK_FILTER_WITH_TRIGGER = 0x10000006
        }
        #endregion

        /// <summary>
        /// Enumerations Defined For Individual Bit Flags And Specific Operational Flags Within J2534
        /// </summary>
        #region PASSTHROUGHCONNECT

        public enum PASSTHROUGHCONNECT : uint
        {
            /// <summary>
            /// 0x00000100 / 29-bit CAN ID (11-bit when not set)
            /// </summary>
            CAN_29BIT_ID        = 0x00000100,
            /// <summary>
            /// 0x00000200 / ISO9141 - No Checksum (ISO9141 only)
            /// </summary>
            ISO9141_NO_CHECKSUM = 0x00000200,
            /// <summary>
            /// This is an alias for ISO9141_NO_CHECKSUM (0x200). When two names share a value,
            /// Enum.ToString may return either name.
            /// </summary>
            NO_CHECKSUM         = 0x00000200,
            /// <summary>
            /// CAN_ID_BOTH / Allow 11-bit and 29-bit CAN ID (CAN ONLY)
            /// </summary>
            CAN_ID_BOTH         = 0x00000800,
            /// <summary>
            /// ISO9141_K_LINE_ONLY / Used for ISO9141. By default L line is already included for initialization. 
            /// By setting this bit this will exclude the L line for all 9141 communications 
            /// (ie for vehicles that do not have an L line). 
            /// Has to be cleared on channel disconnect to be effective.
            /// </summary>
            ISO9141_K_LINE_ONLY = 0x00001000,

            /// <summary>
            /// SNIFF_MODE and LISTEN_ONLY_DT are the same bit (0x10000000). Setting either one sets
            /// both.
            /// </summary>
            SNIFF_MODE          = 0x10000000,
            LISTEN_ONLY_DT      = 0x10000000,
            ISO9141_FORD_HEADER = 0x20000000,
            /// <summary>
            /// This is a different bit from ISO9141_NO_CHECKSUM (0x40000000 versus 0x200), so the
            /// two can be set independently.
            /// </summary>
            ISO9141_NO_CHECKSUM_DT = 0x40000000
        };
        #endregion

        #region RX_STATUS
                /// <summary>
                /// Bit flags reported on received messages. Test them with a bitwise AND, not
                /// equality, because several can be set at once.
                /// </summary>
                public enum RX_STATUS : int
        {
            /// <summary>
            /// 0x00000001 / Tx Msg Type
            /// Indicates that this PASSTHRU_MSG is a tx confirmation. Its data
            /// content shall be identical to the immediately preceding transmit
            /// message (i.e. the one just read off of the PC).
            /// </summary>
            TX_MSG_TYPE = 0x00000001,
            /// <summary>
            /// 0x00000002 / ISO15765-2 First Frame / Start of Message
            /// Indicates that the message shall be interpreted per ISO15765-2 First
            /// Frame specifications.
            /// </summary>
            ISO15765_FIRST_FRAME = 0x00000002, START_OF_MESSAGE = 0x00000002,
            /// <summary>
            /// 0x00000004 / Rx Break
            /// SCI Receive Break Received
            /// Indicates that the "SCI Break" character was received. This character
            /// can be viewed as any other character in the RxMsg.Data[] string.
            /// Some additional notes on this protocol. When using SCI one can set
            /// the wakeup period, baud rate and other parameters using the existing
            /// functions.
            /// </summary>
            RX_BREAK = 0x00000004,
            /// <summary>
            /// 0x00000008 / Tx Done
            /// Force Transmit; user assure that ecu is awake and in session
            /// This one character message is sent by the Device to indicate that the
            /// dongle connection speed is about to change. While in the SCI protocol
            /// one can switch from 7812 to 62500 (10x speed) by sending a single
            /// TxMsg with the data byte (0x55). Once data is ready to flow, a
            /// SCI_TITLE_SPEED RxMsg will be sent to the PC.
            /// </summary>
            TX_DONE = 0x00000008,
            /// <summary>
            /// 0x00000010 / ISO15765 Padding Errror
            /// Indicates that a pad bit error occurred.
            /// </summary>
            ISO15765_PADDING_ERROR = 0x00000010,
            /// <summary>
            /// 0x00000080 / ISO15765 Address type
            /// If set the frame was received with an extended address, if not set
            /// the frame was received with a normal address.
            /// </summary>
            ISO15765_ADDR_TYPE = 0x00000080, ISO15765_EXT_ADDR = 0x00000080,
            /// <summary>
            /// The SW_CAN receive bits take 0x10000, 0x20000 and 0x40000, one bit each, so they can
            /// be combined.
            /// </summary>
            SW_CAN_NS_RX = 0x00040000,
            SW_CAN_HS_RX = 0x00020000,
            SW_CAN_HV_RX = 0x00010000
        };
        #endregion

        #region TX_FLAGS
        /// <summary>
        /// Bit flags set on transmitted messages, combined with bitwise OR.
        /// </summary>
        public enum TX_FLAGS : int
        {
            /// <summary>
            /// 0x00000040 / ISO15765 Frame Pad: override automatic pad frame
            /// Used only in ISO15765 when transmiting a message. By setting or
            /// clearing this bit one can override the automatic framing outlined in
            /// the ISO15765 specs. If set, this causes all CAN frames to be zero
            /// padded to 8 bytes (also known as overriding the bit in the CAN_USE_AD).
            /// </summary>
            ISO15765_FRAME_PAD   = 0x00000040,
            /// <summary>
            /// 0x00000200 / This flag, when present, causes a call to PassThruWriteMsgs() to send only one
            /// message when a single Tx message is passed. If more than one message
            /// is passed to PassThruWriteMsgs() this flag will be ignored.
            /// </summary>
            WAIT_P3_MIN_ONLY     = 0x00000200,
            SW_CAN_HV_TX         = 0x00000400, 
            SCI_MODE             = 0x00400000,
            SCI_TX_VOLTAGE       = 0x00800000,
            DT_PERIODIC_UPDATE   = 0x10000000,
            /// <summary>
            /// This is a mask, not a single flag. 0x43000000 covers bits 24, 25 and 30.
            /// </summary>
            DT_DO_NOT_USE_BITS   = 0x43000000
        };
        #endregion
    };
}
