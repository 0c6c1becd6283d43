using System;
using System.Text;
using ElroLio.Driver.J2534;
using ElroLio.Driver.OBD2.VehUtils;
using ElroLio.Toolbox.Core.Managers;

namespace ElroLio.Driver.OBD2
{
    /************************************************************
     * 													*
     *  Class: OBD2_PID_PARAMETERS						*
     *  Description: Used to store details about a supported *
     *	PID.												*
     * 														*
     ***********************************************************/
    public class OBD2_PID_PARAMETERS
    {
        string strCommonName;
        short scPID;
        VehicleUtils.ECU_TYPES[] supportedByECU;
        byte[] bDataBytes;
        /// <summary>
        /// Create an instance of <see cref="OBD2_PID_PARAMETERS"/>
        /// </summary>
        public OBD2_PID_PARAMETERS() : base()
        {
            // DataBytes is not initialised here and stays null until it is assigned, so readers of
            // DataBytes must allow for null.
            this.scPID = 0;
            this.strCommonName = string.Empty;
            // Assigned through the property so an instance never starts with a null ECU list, and
            // callers can enumerate it without a null check. Setting the property to null later is
            // not prevented.
            this.SupportedByECU = new VehicleUtils.ECU_TYPES[0];
        }

        /// <summary>
        /// Set/Get. The ECU name string
        /// </summary>
        public string CommonName
        {
            get
            {
                return strCommonName;
            }
            set
            {
                strCommonName = value;
            }
        }
        /// <summary>
        /// Set/Get. The ECU PID code
        /// </summary>
        public short PID
        {
            get
            {
                return scPID;
            }
            set
            {
                scPID = value;
            }
        }
        /// <summary>
        /// Set/Get. The ECUs supported.
        /// </summary>
        public VehicleUtils.ECU_TYPES[] SupportedByECU
        {
            get
            {
                return supportedByECU;
            }
            set
            {
                // The array is stored by reference, not copied. Later changes the caller makes to
                // the same array are visible through this instance.
                supportedByECU = value;
            }
        }
        /// <summary>
        /// Set/Get. The ECU data bytes
        /// </summary>
        public byte[] DataBytes
        {
            get
            {
                return bDataBytes;
            }
            set
            {
                // The array is stored by reference. Bytes produced by GetBytes can be assigned
                // directly because each call returns a new array.
                bDataBytes = value;
            }
        }

        /// <summary>
        /// Create an array of bytes from an int32.
        /// </summary>
        /// <param name="InternalVal">The Value to encode into bytes.</param>
        /// <returns>The byte-array for <paramref name="InternalVal"/></returns>
        public static byte[] GetBytes(int InternalVal)
        {
            // BitConverter returns the bytes in the host's own byte order, which is little-endian
            // on the x86 and x64 Windows machines this Framework build runs on. An int always
            // yields 4 bytes.
            byte[] b = BitConverter.GetBytes(InternalVal);
            byte[] output = new byte[b.Length];
            // The loop always reverses the array and never checks BitConverter.IsLittleEndian. On
            // a little-endian host the result is big-endian, most significant byte first. For
            // example, 0x12345678 arrives from BitConverter as 78 56 34 12 and leaves as 12 34 56
            // 78. On a big-endian host the reversal would give little-endian output instead.
            for (int i = b.Length; i > 0; i--)
            {
                // When i runs from b.Length down to 1, the write index b.Length - i runs from 0 up
                // to b.Length - 1, so every slot is filled exactly once. Negative input keeps its
                // two's-complement bytes, so -1 gives FF FF FF FF.
                output[b.Length - i] = b[i - 1];
            }
            return output;
        }
    }

    //PID information
    public struct OBD2_PIDUNITSSTRING
    {
        /// <summary>
        /// The Unit code (name)
        /// </summary>
        public string szEnglishUnits;
        /// <summary>
        /// The unit code alternative name (synonym)
        /// </summary>
        public string szMetricUnits;
        /// <summary>
        /// Create an instance of <see cref="OBD2_PIDUNITSSTRING"/>
        /// </summary>
        /// <param name="szEnglishUnits">The English units ostensibly representing the PID units</param>
        /// <param name="szMetricUnits">The Metric units ostensibly representing the PID units</param>
        public OBD2_PIDUNITSSTRING(string szEnglishUnits, string szMetricUnits)
        {
            // Both unit strings are stored as given. A default instance of this struct holds null
            // in both, not empty strings.
            this.szEnglishUnits = szEnglishUnits;
            this.szMetricUnits = szMetricUnits;
        }
    };

    /// <summary>
    /// A structure of parameters to identify the PID, verbose details
    /// </summary>
    public struct OBD2_PIDINFO
    {
        /// <summary>
        /// The Request code
        /// </summary>
        public int PRN;
        /// <summary>
        /// Description of the PID
        /// </summary>
        public String szDescription;
        /// <summary>
        /// Whether the PID should be accessible
        /// </summary>
        public PID_STATUS Mode1Status;
        /// <summary>
        /// Whether the PID should be accessible
        /// </summary>
        public PID_STATUS Mode2Status;
        /// <summary>
        /// The Mode associated with this PID (not mode 1 PID)
        /// </summary>
        public int ModeOrAddr;
        /// <summary>
        /// The PID 
        /// </summary>
        public int PID;
        /// <summary>
        /// What kind of PID is this?
        /// </summary>
        public PID_TYPE Type;
        /// <summary>
        /// How many bytes does the PID take?
        /// </summary>
        public int Size;
        /// <summary>
        /// How do we process this PID
        /// </summary>
        public int ProcessingTag;
        /// <summary>
        /// Which processing unit does this PID use?
        /// </summary>
        public int UnitsTag;

        /// <summary>
        /// Create an instance of <see cref="OBD2_PIDINFO"/>
        /// </summary>
        /// <param name="PRN">See <see cref="OBD2_PIDINFO.PRN"/></param>
        /// <param name="szDescription">See <see cref="OBD2_PIDINFO.szDescription"/></param>
        /// <param name="Mode1Status">See <see cref="OBD2_PIDINFO.Mode1Status"/></param>
        /// <param name="Mode2Status">See <see cref="OBD2_PIDINFO.Mode2Status"/></param>
        /// <param name="ModeOrAddr">See <see cref="OBD2_PIDINFO.ModeOrAddr"/></param>
        /// <param name="PID">See <see cref="OBD2_PIDINFO.PID"/></param>
        /// <param name="Type">See <see cref="OBD2_PIDINFO.Type"/></param>
        /// <param name="Size">See <see cref="OBD2_PIDINFO.Size"/></param>
        /// <param name="ProcessingTag">See <see cref="OBD2_PIDINFO.ProcessingTag"/></param>
        /// <param name="UnitsTag">See <see cref="OBD2_PIDINFO.UnitsTag"/></param>
        public OBD2_PIDINFO(int PRN, String szDescription, PID_STATUS Mode1Status, PID_STATUS Mode2Status, int ModeOrAddr, int PID, PID_TYPE Type, int Size, int ProcessingTag, int UnitsTag)
        {
            // This is a struct, so assigning it copies every field. The description string is
            // shared between copies, while changes to the numeric fields of one copy do not affect
            // the others.
            this.PRN = PRN;
            this.szDescription = szDescription;
            // Mode 1 and Mode 2 accessibility are kept separately, so a PID may be available in
            // one mode and not the other.
            this.Mode1Status = Mode1Status;
            this.Mode2Status = Mode2Status;
            this.ModeOrAddr = ModeOrAddr;
            this.PID = PID;
            this.Type = Type;
            this.Size = Size;
            this.ProcessingTag = ProcessingTag;
            this.UnitsTag = UnitsTag;
        }
    };

    /// <summary>
    /// The English and Metric sets are independent. Changing one unit system's offset, scaling or
    /// limits leaves the other unchanged, and a default instance holds zero in all eight values.
    /// </summary>
    public struct OBD2_PIDNUMSCALING	//Holds the Request Numeric-Scaling arrays
    {
        /// <summary>
        /// English Units Offset
        /// </summary>
        public float EnglishOffset;
        /// <summary>
        /// English Units Scaling
        /// </summary>
        public float EnglishScaling;
        /// <summary>
        /// English Units Minimum Unit Value.
        /// </summary>
        public float EnglishMinLimit;
        /// <summary>
        /// English Units Maximum Unit Value.
        /// </summary>
        public float EnglishMaxLimit;
        /// <summary>
        /// Metric Units Offset
        /// </summary>
        public float MetricOffset;
        /// <summary>
        /// Metric Units Scaling
        /// </summary>
        public float MetricScaling;
        /// <summary>
        /// Metric Units Minimum Unit Value.
        /// </summary>
        public float MetricMinLimit;
        /// <summary>
        /// Metric units maximum unit value.
        /// </summary>
        public float MetricMaxLimit;
        /// <summary>
        /// Create an instance of <see cref="OBD2_PIDNUMSCALING"/>
        /// </summary>
        /// <param name="EnglishOffset">See <see cref="OBD2_PIDNUMSCALING.EnglishOffset"/></param>
        /// <param name="EnglishScaling">See <see cref="OBD2_PIDNUMSCALING.EnglishScaling"/></param>
        /// <param name="EnglishMinLimit">See <see cref="OBD2_PIDNUMSCALING.EnglishMinLimit"/></param>
        /// <param name="EnglishMaxLimit">See <see cref="OBD2_PIDNUMSCALING.EnglishMaxLimit"/></param>
        /// <param name="MetricOffset">See <see cref="OBD2_PIDNUMSCALING.MetricOffset"/></param>
        /// <param name="MetricScaling">See <see cref="OBD2_PIDNUMSCALING.MetricScaling"/></param>
        /// <param name="MetricMinLimit">See <see cref="OBD2_PIDNUMSCALING.MetricMinLimit"/></param>
        /// <param name="MetricMaxLimit">See <see cref="OBD2_PIDNUMSCALING.MetricMaxLimit"/></param>
        public OBD2_PIDNUMSCALING(float EnglishOffset, float EnglishScaling, float EnglishMinLimit, float EnglishMaxLimit,
                                    float MetricOffset, float MetricScaling, float MetricMinLimit, float MetricMaxLimit)
        {
            // The constructor copies the values unchanged. It does not check that the minimum is
            // below the maximum or that the scaling is non-zero.
            this.EnglishOffset = EnglishOffset;
            this.EnglishScaling = EnglishScaling;
            this.EnglishMinLimit = EnglishMinLimit;
            this.EnglishMaxLimit = EnglishMaxLimit;
            this.MetricOffset = MetricOffset;
            this.MetricScaling = MetricScaling;
            this.MetricMinLimit = MetricMinLimit;
            this.MetricMaxLimit = MetricMaxLimit;
        }
    };

    /// <summary>
    /// The position, bit count and mask are stored exactly as given. The constructor does not check
    /// that the mask agrees with NumBits or BitPosition, so callers must supply values that agree.
    /// </summary>
    public struct OBD2_PIDBININFO	//Holds the Request Binary information
    {
        /// <summary>
        /// Position of binary data
        /// </summary>
        public int BitPosition;
        /// <summary>
        /// The number of bits in the binary data
        /// </summary>
        public int NumBits;
        /// <summary>
        /// The bitmask of the binary data
        /// </summary>
        public uint Mask;

        /// <summary>
        /// Create an instance of <see cref="OBD2_PIDBININFO"/>
        /// </summary>
        /// <param name="BitPosition">See <see cref="BitPosition"/></param>
        /// <param name="NumBits">See <see cref="NumBits"/></param>
        /// <param name="Mask">See <see cref="Mask"/></param>
        public OBD2_PIDBININFO(int BitPosition, int NumBits, uint Mask)
        {
            // No range check is done. Negative or oversized positions are accepted here.
            this.BitPosition = BitPosition;
            this.NumBits = NumBits;
            this.Mask = Mask;
        }
    };

    //Now Define information used for the other modes
    public struct OBD2_O2TESTINFO	//Holds O2 Test information
    {
        /// <summary>
        /// Code of the OBDII O2 PID
        /// </summary>
        public int TestID;
        /// <summary>
        /// Description of the PID
        /// </summary>
        public string szDescription;
        /// <summary>
        /// Whether the PID is accessible
        /// </summary>
        public PID_STATUS Status;
        /// <summary>
        /// PID Processing mode
        /// </summary>
        public int ProcessingTag;
        /// <summary>
        /// PID Unit mode
        /// </summary>
        public int UnitsTag;

        /// <summary>
        /// Create an instance of <see cref="OBD2_O2TESTINFO"/>
        /// </summary>
        /// <param name="TestID">See <see cref="OBD2_O2TESTINFO.TestID"/></param>
        /// <param name="szDescription">See <see cref="OBD2_O2TESTINFO.szDescription"/></param>
        /// <param name="Status">See <see cref="OBD2_O2TESTINFO.Status"/></param>
        /// <param name="ProcessingTag">See <see cref="OBD2_O2TESTINFO.ProcessingTag"/></param>
        /// <param name="UnitsTag">See <see cref="OBD2_O2TESTINFO.UnitsTag"/></param>
        public OBD2_O2TESTINFO(int TestID, string szDescription, PID_STATUS Status, int ProcessingTag, int UnitsTag)
        {
            this.TestID = TestID;
            this.szDescription = szDescription;
            this.Status = Status;
            this.ProcessingTag = ProcessingTag;
            this.UnitsTag = UnitsTag;
        }
    };


    /// <summary>
    /// A default instance has a null description and units, zero scaling, and the default
    /// PID_STATUS value.
    /// </summary>
    public struct OBD2_NCTESTINFO	//Holds Non Continuous Test information
    {
        /// <summary>
        /// ID for the non-continous test
        /// </summary>
        public int TestID;
        /// <summary>
        /// Description of the non-continuous test
        /// </summary>
        public string szDescription;
        /// <summary>
        /// Unit for test result
        /// </summary>
        public string szUnits;
        /// <summary>
        /// Is the test supported?
        /// </summary>
        public PID_STATUS Status;
        /// <summary>
        /// Scaling factor result
        /// </summary>
        public float Scaling;

        /// <summary>
        /// Create an instance of <see cref="OBD2_NCTESTINFO"/>
        /// </summary>
        /// <param name="TestID">See <see cref="OBD2_NCTESTINFO.TestID"/></param>
        /// <param name="szDescription">See <see cref="OBD2_NCTESTINFO.szDescription"/></param>
        /// <param name="szUnits">See <see cref="OBD2_NCTESTINFO.szUnits"/></param>
        /// <param name="Status">See <see cref="OBD2_NCTESTINFO.Status"/></param>
        /// <param name="Scaling">See <see cref="OBD2_NCTESTINFO.Scaling"/></param>
        public OBD2_NCTESTINFO(int TestID, string szDescription, string szUnits, PID_STATUS Status, double Scaling)
        {
            this.TestID = TestID;
            this.szDescription = szDescription;
            this.szUnits = szUnits;
            this.Status = Status;
            // The incoming double is narrowed to float and can lose precision. For example, 0.1
            // becomes roughly 0.100000001, so comparisons against the original double may not
            // match exactly.
            this.Scaling = (float)Scaling;
        }
    };


    /// <summary>
    /// Each returned code is paired with the text resolved for it at construction time. A default
    /// instance has DTCCode 0 and a null description.
    /// </summary>
    public struct OBD2_DTCRESULTINFO	//Holds Returned DTC Results
    {
        /// <summary>
        /// The Error code.
        /// </summary>
        public int DTCCode;
        /// <summary>
        /// Local language (English by default) description for the DTC Code
        /// </summary>
        public string szDescription;

        /// <summary>
        /// Create an instance of <see cref="OBD2_DTCRESULTINFO"/>
        /// </summary>
        /// <param name="DTCCode">See <see cref="OBD2_DTCRESULTINFO.DTCCode"/></param>
        /// <param name="szDescription">See <see cref="OBD2_DTCRESULTINFO.szDescription"/></param>
        public OBD2_DTCRESULTINFO(int DTCCode, String szDescription)
        {
            // The description is stored as given and may be null if the caller passes null.
            this.DTCCode = DTCCode;
            this.szDescription = szDescription;
        }
    };

}
