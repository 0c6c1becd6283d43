using System;

namespace ElroLio.Driver.OBD2.Defines
{
    public class User
    {
        // System command should be sent with this address
        //
        public const int TESTER_NODE_ADDRESS = 0xF1;

        // Bank1 O2 sensor frame data indicators
        //
        public const int BANK1SENSOR1 = 0x1;
        public const int BANK1SENSOR2 = 0x2;
        public const int BANK1SENSOR3 = 0x4;
        public const int BANK1SENSOR4 = 0x8;

        // Bank2 O2 sensor frame data indicators
        //
        public const int BANK2SENSOR1 = 0x10;
        public const int BANK2SENSOR2 = 0x20;
        public const int BANK2SENSOR3 = 0x40;
        public const int BANK2SENSOR4 = 0x80;

        //Alternate O2 sensor frame data indicators
        //
        public const int ALTBANK1SENSOR1 = 0x1;  // actual 0
        public const int ALTBANK1SENSOR2 = 0x2;  //		1
        public const int ALTBANK2SENSOR1 = 0x4;  //		2
        public const int ALTBANK2SENSOR2 = 0x8;  //		3
        public const int ALTBANK3SENSOR1 = 0x10; //		4
        public const int ALTBANK3SENSOR2 = 0x20; //		5
        public const int ALTBANK4SENSOR1 = 0x40; //		6
        public const int ALTBANK4SENSOR2 = 0x80; //		7


        #region Service 0x07 & 0x0A data buffer struct
        /// <summary>
        /// Two 16-bit fields, so one entry takes four bytes.
        /// </summary>
        public struct OBD2_DTC
        {
            public Int16 DTC;			// DTC (2 byte)
            public Int16 EcuAddr;		// DTC's Ecu Address (2 byte)
        }
        #endregion


        #region Service 0xA8 data buffer struct
        /// <summary>
        /// Struct for (0xA8) OBD2 service message
        /// </summary>
        public struct OBD2_NONCONTTEST
        {
            /// <summary>
            /// Component ID fits in one byte, so the range is 0 to 255.
            /// </summary>
            public byte CompID;				// Test id (00h to 0FFh)
            public UInt16 TestValue;		// Value of Test
            public UInt16 TestLimit;		// Test Limits
        }
        #endregion


        #region Error description enumerations

        /// <summary>
        /// Error codes count up from zero with no gaps, so adding a value in the middle renumbers
        /// every value after it.
        /// </summary>
        public enum enumOBDC
        {
            OBD2_NOERROR = 0,
            OBD2_DLLLOAD_ERROR,
            OBD2_DEVICEOPEN_ERROR,
            OBD2_CONNECTION_ERROR,
            OBD2_FAILED,
            OBD2_PARM_ERROR,
            OBD2_RESOURCETOOSMALL,
            OBD2_PROTOCOL_INVALID,
            OBD2_PROTOCOL_INIT,
            OBD2_CHANNELID_INVALID,
            OBD2_DEVICEID_INVALID,
            OBD2_CHANNEL_DISCONNECT,
            OBD2_IOCTL_FAILED,
            OBD2_NOT_SUPPORTED,
            OBD2_DEVICE_ALREADY_LOADED
        }
        #endregion
        
    }
}
