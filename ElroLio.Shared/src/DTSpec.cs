using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.IO;

using Microsoft.Win32;
using ElroLio.Toolbox.Core.Managers;

//Our assemblies
using ElroLio.Shared;


namespace ElroLio.Shared
{
    public static partial class DTSpec
    {
        #region Nested Types

        /// <summary>
        /// A device entry for the J2534 ping check: a name plus two numeric codes, one meaning the
        /// device is available and one meaning it is in use.
        /// </summary>
        public class PingCode
        {
            #region ctor(s)
            /// <summary>
            /// Creates a new instance of the <see cref="PingCode" /> class.
            /// </summary>              
            public PingCode()
            {

            }
            #endregion

            #region Properties

            /// <summary>
            /// SAE J2534 PassThru device name.
            /// </summary>
            /// <value>The name.</value>
            public string Name { get; set; }

            /// <summary>
            /// Gets or sets the available.
            /// </summary>
            /// <value>The available.</value>
            public uint Available { get; set; }

            /// <summary>
            /// Gets or sets the in use.
            /// </summary>
            /// <value>The in use.</value>
            public uint InUse { get; set; }
            #endregion

            #region Framework Overrides

            /// <summary>
            /// Returns a <see cref="System.String"/> that represents this instance.
            /// </summary>
            /// <returns>
            /// A <see cref="System.String"/> that represents this instance.
            /// </returns>
            public override string ToString()
            {
                // Lets list controls show the device name; a nameless entry falls back to the type
                // name.
                if (!string.IsNullOrEmpty(Name))
                {
                    return Name;
                }
                else
                {
                    return base.ToString();
                }
            }

            /// <summary>
            /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
            /// </summary>
            /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
            /// <returns>
            /// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
            /// </returns>
            public override bool Equals(object obj)
            {
                //check if we have an int
                if (obj.GetType().ToString() == "System.Int32")
                {
                    //what do we have?
                    if (((int)obj == (int)Available) || (((int)obj)  == InUse))
                    {
                        // A boxed int equals this entry when it matches either code; for example,
                        // for the entry with Available 2 and InUse 20, both 2 and 20 compare
                        // equal.
                        return true;
                    }
                }
                else
                {
                    // Any non-int argument falls back to reference equality; a null argument
                    // throws, because GetType is called on it first.
                    return base.Equals(obj);
                }

                return false;
            }
            /// <summary>
            /// Keeps the base hash code, so int lookups through Equals do not agree with hashing
            /// and these entries cannot be found by int key in hash-based collections.
            /// </summary>
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            #endregion
        }

        /// <summary>
        /// One row of the supported-device catalogue: vendor, registry header (the maker), log short
        /// code, log file filter, optional ping code, update code, family, device ID code, device
        /// (its J2534 driver name), device classes and activation type.
        /// </summary>
        public class VendorProduct
        {
            #region Datamembers

            private bool m_HasPingCode;

            private PingCode m_PingCode;

            private string m_Vendor = string.Empty;

            private string m_DeviceName = string.Empty;

            private int m_UpdateCode;

            private ProductType m_ObjectType = ProductType.Unsupported;

            private string m_ShortCode = string.Empty;

            private string m_FilterBy = string.Empty;

            private string m_DeviceIDCode = string.Empty;

            private string m_REGHeader = string.Empty;

            private ActivationType m_ActivationTyp;


            #endregion

            #region ctor(s)

            /// <summary>
            /// Creates a new instance of the <see cref="VendorProduct" /> class.
            /// </summary>
            /// <param name="Vendor">The vendor.</param>
            /// <param name="DeviceName">Name of the device.</param>
            /// <param name="ShortCode">The short code.</param>
            /// <param name="FilterBy">The filter by.</param>
            /// <param name="HasPingCode">if set to <c>true</c> [has ping code].</param>
            /// <param name="PingCde">The ping CDE.</param>
            /// <param name="UpdateCode">The update code.</param>
            /// <param name="SupportedType">Type of the supported.</param>
            /// <param name="DevIDCode">The dev ID code.</param>
            /// <param name="RegistryHeader">The registry header.</param>
            /// <param name="DC">The dc.</param>
            public VendorProduct(string Vendor, string RegistryHeader,
                             string ShortCode, string FilterBy,
                              bool HasPingCode, PingCode PingCde, int UpdateCode,
                             ProductType SupportedType,
                             string DevIDCode,
                             string DeviceName,
                             Globals.DeviceClasses DC,
                             ActivationType Act)
            {
                //Let's first save the vendor
                m_Vendor = Vendor;
                // Every field is set here. LogDirectory is derived from the vendor, so a vendor
                // missing from GetLogDirectory gets an empty directory.
                m_DeviceName = DeviceName;
                m_HasPingCode = HasPingCode;

                if (HasPingCode)
                {
                    // The ping code is kept only when HasPingCode is true; otherwise
                    // DevicePingCode stays null even if one was passed.
                    m_PingCode = PingCde;
                }

                m_UpdateCode = UpdateCode;
                m_ObjectType = SupportedType;
                m_ShortCode = ShortCode;
                m_FilterBy = FilterBy;
                m_DeviceIDCode = DevIDCode;
                m_REGHeader = RegistryHeader;
                // Classes is a flags value, so a row can be both J2534 and HT.
                Classes = DC;
                m_ActivationTyp = Act;
                // This runs while the static catalogue is being built, so Globals.DTFolder must
                // already hold a usable path at that moment.
                LogDirectory = DTSpec.GetLogDirectory(m_Vendor); 
             }
              /// <summary>
            /// Creates a new instance of the <see cref="VendorProduct" /> class.
            /// </summary>
            /// <param name="DeviceName">Name of the device.</param>
            public VendorProduct(string DeviceName)
            {
                // Placeholder for a name that is not in the catalogue. Vendor and DeviceName are
                // both set to the given name, or to "Unselected" when it is null or empty.
                m_DeviceName = m_Vendor = (String.IsNullOrEmpty(DeviceName)) ? "Unselected" : DeviceName;
                m_HasPingCode = false;

                if (String.IsNullOrEmpty(DeviceName))
                {
                    // An empty name means nothing was chosen yet; any other unknown name counts as
                    // unsupported.
                    m_ObjectType = ProductType.Unselected;
                }
                else
                {
                    m_ObjectType = ProductType.Unsupported;
                }

                m_UpdateCode = 0;
                // LogDirectory is empty here, so ImagesLogDirectory for a placeholder is just
                // "Images", a relative path.
                m_ShortCode = LogDirectory = String.Empty;
            }

            #endregion

            #region Properties

            /// <summary>
            /// The Vendor
            /// </summary>
            /// <value>The vendor.</value>
            public string Vendor { get { return m_Vendor; } }

            /// <summary>
            /// Device Name
            /// </summary>
            /// <value>The name of the device.</value>
            public string DeviceName { get { return m_DeviceName; } }

            /// <summary>
            /// Gets a value indicating whether the selected device has a ping code.
            /// </summary>
            /// <value><c>true</c> if this instance has ping code; otherwise, <c>false</c>.</value>
            public bool HasPingCode { get { return m_HasPingCode; } }

            /// <summary>
            /// Gets the device ping code.
            /// </summary>
            /// <value>The device ping code.</value>
            public PingCode DevicePingCode { get { return m_PingCode; } }

            /// <summary>
            /// This month's firmware update code (so we can update them in the future)
            /// </summary>
            /// <value>The update code.</value>
            public int UpdateCode { get { return m_UpdateCode; } }

            /// <summary>
            /// Product's Family type
            /// </summary>
            /// <value>The type of the product.</value>
            public ProductType ProductType { get { return m_ObjectType; } }

            /// <summary>
            /// Log Directory the device saves to
            /// </summary>
            /// <value>The log directory.</value>
            public string LogDirectory { get; set; }

            /// <summary>
            /// Images Directory that device saves to.
            /// </summary>
            /// <value>The images log directory.</value>
            public string ImagesLogDirectory { get { return Path.Combine(LogDirectory, LogImages); } }

            /// <summary>
            /// Adding this because it will make it easy to determin which VCI LOG folder does it pull from.
            /// Basically the LOG folder will contain each log type ending with "_XXXX"
            /// </summary>
            /// <value>The device log short code.</value>
            public string DeviceLogShortCode { get { return m_ShortCode; } }

            /// <summary>
            /// Gets the filter by.
            /// </summary>
            /// <value>The filter by.</value>
            public string FilterBy { get { return m_FilterBy; } }

            /// <summary>
            /// Gets the device ID code.
            /// </summary>
            /// <value>The device ID code.</value>
            public string DeviceIDCode { get { return m_DeviceIDCode; } }

            /// <summary>
            /// Gets the registry header.
            /// </summary>
            /// <value>The registry header.</value>
            public string RegistryHeader { get { return m_REGHeader; } }

            /// <summary>
            /// Gets or sets the device classes.
            /// </summary>
            /// <value>The device classes.</value>
            public Globals.DeviceClasses Classes { get; private set;}

            /// <summary>
            /// Gets the type of the device activation.
            /// </summary>
            /// <value>The type of the device activation.</value>
            public ActivationType Activation { get { return m_ActivationTyp; } }
            #endregion

            #region Framework Overrides
            /// <summary>
            /// Returns a <see cref="System.String"/> that represents this instance.
            /// </summary>
            /// <returns>
            /// A <see cref="System.String"/> that represents this instance.
            /// </returns>
            public override string ToString()
            {
                // Shows "Vendor :: Device" only when both parts are present, for example "Delphi
                // :: CarDAQ-Plus4"; otherwise it falls back to the type name.
                if (!String.IsNullOrEmpty(m_Vendor))
                {
                    if (!String.IsNullOrEmpty(DeviceName))
                    {
                        //return VENDOR + DASH + DEVICE
                        return m_Vendor + " :: " + DeviceName;
                    }
                }

                return base.ToString();
            }
            #endregion
        }

        /// <summary>
        /// Product DeviceOwner (Family)
        /// </summary>
        public enum ProductType
        {
            /// <summary>
            /// CarDAQ
            /// </summary>
            CarDAQ,
            /// <summary>
            /// CarDAQ_PLUS
            /// </summary>
            CarDAQ_PLUS,
            /// <summary>
            /// CarDAQ_M
            /// </summary>
            CarDAQ_M,
            /// <summary>
            /// MONGOOSE_FAMILY_MONGOOSE
            /// </summary>
            Mongoose_Family,
            /// <summary>
            /// MONGOOSE_FAMILY_MONGOOSE_PRO
            /// </summary>
            MongoosePro_Family,
            /// <summary>
            /// MONGOOSE_FAMILY_MONGOOSE_PRO_BLUETOOTH
            /// </summary>
            MongooseProBT_Family,
            /// <summary>
            /// MONGOOSE_FAMILY_MONGOOSE_HEAVYTRUCK
            /// </summary>
            HeavyTruckMPro_Family,
            /// <summary>
            /// CarDAQ_PLUS2
            /// </summary>
            CarDAQ_PLUS2_Family,
            /// <summary>
            /// Unselected
            /// </summary>
            Unselected,
            /// <summary>
            /// Unsupported
            /// </summary>
            Unsupported,
            CAN_FD, CAN_FD_2002, CDAQ_PRP, CVD_PP2, CVD_PLUS, MONGOOSE_PP2, CDAQ_PLUS32, CDAQ_M32NS, CDAQ_M32UC,
            BT12SBlueTooth, BT12USBBlueTooth, USB2, USB3,
            CarDAQ_Plus, CarDAQ_PlusCMSE, J2534_Device, Mongoose, MongoosePro_Edition, MongoosePro_GM, MongoosePro_MultiDS2, RP2010_Protocol_Adapter,
            VehicleInterface, ThermalPrinter, CarDAQPlusMinus, CarDAQPlusMinusVxU, CarDAQPlus_GM, Mongoose_Pro, Mongoose_Wifi, Mongoose_Neo
        }
        /// <summary>
        /// Families the updater handles; this list is separate from ProductType and does not share
        /// its numeric values.
        /// </summary>
        public enum UpdaterSupports
        {
            /// <summary>
            /// Adding or reordering members changes the numeric values of the members after them.
            /// </summary>
            CarDAQ_Plus_Family,
            Mongoose_Family,
            CarDAQ_M_Family,
            MongoosePro_Family,
            CarDAQ_Plus2_Family,
        }
        #endregion

        #region Private Datamembers

        /// <summary>
        /// Returned by the URL properties when no URL setting exists; nothing shown here assigns
        /// it, so it can be null.
        /// </summary>
        private static string DefaultLaunchUrl;
        /// <summary>
        /// Read-only static that is returned unchanged by GetSgnVal.
        /// </summary>
        private static readonly string SgnVal;

        #endregion

        #region Public Datamembers


        //Log - files
        public const string LogImages = "Images";
        /// <summary>
        /// Wildcard pattern for debug log files, with underscore-separated parts and a .txt
        /// extension.
        /// </summary>
        private const string GenElroLioFilterBy = "Debug*_*_*_*.txt";

        //Text 
        public static string[] ProductNames =
                              {
                                "CarDAQ",
                                "CarDAQ-Plus",
                                "CarDAQ-M",
                                "CarDAQ-Plus IV",
                                "CarDAQ-Plus 4X4",
                                "M-Pro BT",
                                "M-Pro",
                                "M-Pro HD",
                                "M-Pro J",
                                "M-Pro J HD",
                                "CarDAQ-Plus 2",
                              };

        //HT:MTX
        public static string[] ElroLioManufacturers =
                               {
                                    "Drew Technologies, Inc.",
                                    "Allison",
                                    "Delphi",
                                    "JAE-Top",
                                    "DG Technologies",
                                    "Denso",
                                    "Bosch",
                                    "ATI",
                               };
        /// <summary>
        /// Several catalogue rows and GetElroLioVendorIDByProductName index into this array by
        /// position, so entries must only be appended, never reordered. Repeated names such as
        /// "Dortatro Inc." and "Ford" are intentional position slots.
        /// </summary>
        public static readonly string[] ElroLioVendors =
                               {
                                "ElroLio",
                                "Allison",
                                "Delphi",
                                "Dortatro Inc.",
                                "Denso",
                                "Yanmar",
                                "Mercedes-Benz",
                                "Cummins",
                                "Norgren",
                                "Pace",
                                "Nissan",
                                "Toyota",
                                "Mahle",
                                "Volvo",
                                "Alkon",
                                "Mack",
                                "ZF",
                                "Topinco",
                                "Volvo Aftermarket Support",
                                "iASIN Main Tool",
                                "iASIN Immo Download Tool",
                                 "Romtec",
                                 "Horizon",
                                 "US-Diagnostics",
                                 "Dortatro Inc.",
                                 "Dortatro Inc.",
                                 "Dortatro Inc.",
                                 "Dortatro Inc.",
                                 "Dortatro Inc.",
                                 "ElroLio",
                                 "Bendix",
                               "Ford",
                               //Additional 2.3.0.1 
                               "AE Tools",
                               "LAUNCH Tech",
                               "AutoPhix",
                               "Ease Diagnostics",
                               "Matco",
                               "OpusIVS",
                               "Auto Enginuity",
                               "Bosch",
                               "Toyota TIS",
                                 "Paccar",
                                 "Navistar",
                                 "Ford",
                                 "Ford",
                                 "Spectra",
                                 "TVS",
                                  "iASIN Main Tool",
                                 "Ford",
                                 "Ford",
                                 "Denso",
                                 "Allison",
                                 "Volkswagen",
                                 "Volkswagen",
                                 "Volkswagen",

                                 "Vendor"
};
        /// <summary>
        /// Indices 0 through 6 are referenced by position in VendorProductTable; reordering this
        /// array changes which ping codes catalogue rows carry.
        /// </summary>
        public static PingCode[] ElroLioCarDAQPingCode = 
                                                        {
                                                             new PingCode { Name = "CarDAQ-Classic", Available = 1, InUse=10 },
                                                             new PingCode { Name = "CarDAQ-Plus", Available = 2, InUse = 20 },
                                                             new PingCode { Name = "CarDAQ-Plus2", Available = 3, InUse = 30 },
                                                             new PingCode { Name = "CarDAQ-Plus4", Available = 4, InUse = 40 },
                                                             new PingCode { Name = "CarDAQ-Plus4X4", Available = 5, InUse = 50 },
                                                             new PingCode { Name = "CarDAQ-M/M-Pro/M-Pro-BT", Available = 6, InUse = 60 },
																new PingCode { Name = "CarDAQ-M-Pro-HD/M-Pro-J / M-Pro-J-HD", Available = 7, InUse = 70}
															};

        /// <summary>
        /// Update codes that catalogue rows read by index, so each position must stay aligned with
        /// the rows that use it; the trailing 9000 closes the list.
        /// </summary>
        public static int[] DeviceList = {
                                             8,
                                             10, //allison
                                             10,// delphi
                                             3, //dortatro
                                             5, //denso
                                             6, // yanmar
                                             7, // mercedes
                                             8, // cummins
                                             7,//Norgren
                                             5,//Pace
                                             10,//Nissan
                                             10,//Toyota
                                             10, //mahle
                                             11, //volvo
                                             10, //alkon
                                             10, //mack
                                             10, //zf
                                             10, //topinco
                                             10, //Volvo Aftermarket Support Packages
                                             10, //iASIN Main Tool
                                             11, //iASIN Immo Download Tool
                                             10, //Romtec
                                             10, // Horizon
                                            10, //US-Diagnostics
                                            10, //Dortatro
                                            11, //Dortatro PowerTrain
                                            10, //Dortatro Imaging
                                            10, //Dortatro ignition
                                            4, //LAN Module
                                            11, //Bendix
                                            10, //Ford
                                            //2.3.0.1
                                            10, //AE Tools
                                            8, //Lunch Tech
                                            8, //AutoPhx
                                            5, //Ease Diagnostics
                                            3, //Matco
                                            8, //OpusIVS
                                            8, //Contitech
                                            11, //Bosch
                                            10, // Toyota TIS
                                            5, // PACCAR
                                            10, // Navistar
                                            3, // Ford
                                            10, // Ford
                                            10, //SPECTRA AUTO
                                            10, //marine
                                            10, //Marine
                                            10, // MTX Marine
                                            10, // Lexus
                                            10, // Volkswagen ODIS
                                            10, // Volkswagen ODIS
                                            10, // Volkswagen ODIS

                                            9000
                                      }; //these device are to be updated

        /// <summary>
        /// Order matters. ElroLioUpgrades picks rows by index, and the lookups below return the
        /// first row whose DeviceName matches, so a duplicate device name later in the table is
        /// never found by name.
        /// </summary>
        public static VendorProduct[] VendorProductTable =
        {
     /*1*/  new VendorProduct(ElroLioVendors[0], ElroLioManufacturers[0], "MPRO", "PROMongooseFirmware", false, null, DeviceList[0], ProductType.Mongoose_Family, "A25B", "Mongoose-Pro", Globals.DeviceClasses.HT, ActivationType.Hardware),//mongoose-pro
     /*2*/  new VendorProduct(ElroLioVendors[2], ElroLioManufacturers[1], "DELP", "DelphiCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[1], DeviceList[2], ProductType.CarDAQ_PLUS, "A017", "CarDAQ-Plus", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Hardware),//CarDAQ-Plus
     /*3*/  new VendorProduct(ElroLioVendors[2], ElroLioManufacturers[2], "DELP", "DelphiCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[3], DeviceList[2], ProductType.CarDAQ_PLUS,"A014", "CarDAQ-Plus4", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Hardware),//CarDAQ-Plus 4
     /*4*/  new VendorProduct(ElroLioVendors[2], ElroLioManufacturers[2], "DELP", "DelphiCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[4], DeviceList[2], ProductType.CarDAQ_PLUS,"A015", "CarDAQ-Plus4X4", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Hardware),//CarDAQ-Plus 4X4
     /*5*/  new VendorProduct(ElroLioVendors[2], ElroLioManufacturers[2], "DELP", "DelphiCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[2], DeviceList[2], ProductType.CarDAQ_PLUS, "A013","CarDAQ-Plus2", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Hardware),//CarDAQ-Plus 2
     /*6*/  new VendorProduct(ElroLioVendors[1], ElroLioManufacturers[3], "SNAP", "AutoLinkFirmware", true, ElroLioCarDAQPingCode[4], DeviceList[3], ProductType.CarDAQ_PLUS,"A015", "CarDAQ-Plus4X4", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Hardware),//CarDAQ-Plus 4X4
     /*7*/  new VendorProduct(ElroLioVendors[3], ElroLioManufacturers[6], "DENS", "DensoCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[5], DeviceList[4], ProductType.CarDAQ_M,"A016", "CarDAQ-M/M-Pro", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Hardware),//CarDAQ-M/M-Pro
     /*8*/  new VendorProduct(ElroLioVendors[4], ElroLioManufacturers[0], "YAN", "TruckTech2Firmware", false, null, DeviceList[5], ProductType.HeavyTruckMPro_Family, "A14F", "Heavy Truck M-Pro", Globals.DeviceClasses.J2534, ActivationType.Hardware),//M-Pro - HEAVY
     /*9*/ new VendorProduct(ElroLioVendors[5], ElroLioManufacturers[0], "MB", "MBCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[1], DeviceList[6], ProductType.CarDAQ_PLUS, "A017","CarDAQ-Plus (MB)", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Software),//CarDAQ-Plus (MB)
     /*10*/ new VendorProduct(ElroLioVendors[5], ElroLioManufacturers[0], "MB", "MBCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[3], DeviceList[6], ProductType.CarDAQ_PLUS, "A014","CarDAQ-Plus4 (MB)", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Software),//CarDAQ-Plus 4 (MB) 
     /*11*/ new VendorProduct(ElroLioVendors[5], ElroLioManufacturers[0], "MB", "MBCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[4], DeviceList[6], ProductType.CarDAQ_PLUS, "A015","CarDAQ-Plus4X4 (MB)", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Software),//CarDAQ-Plus 4X4 (MB)
     /*12*/ new VendorProduct(ElroLioVendors[5], ElroLioManufacturers[0], "MB", "MBCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[5], DeviceList[6], ProductType.CarDAQ_M, "A016","CarDAQ-M/M-Pro (MB)", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Software),//CarDAQ-M/M-Pro (MB)
     /*13*/ new VendorProduct(ElroLioVendors[5], ElroLioManufacturers[0], "MB", "MBCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[2], DeviceList[6], ProductType.CarDAQ_PLUS, "A013","CarDAQ-Plus2 (MB)", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Software),//CarDAQ-Plus 2 (MB)
     /*14*/ new VendorProduct(ElroLioVendors[6], ElroLioManufacturers[7], "CUM", "CumminsCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[1], DeviceList[7], ProductType.CarDAQ_PLUS,"A017", "CarDAQ-Plus", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Hardware),//CarDAQ-Plus
     /*15*/ new VendorProduct(ElroLioVendors[6], ElroLioManufacturers[7], "CUM", "CumminsCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[3], DeviceList[7], ProductType.CarDAQ_PLUS, "A014","CarDAQ-Plus 4", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Hardware),//CarDAQ-Plus 4
     /*16*/ new VendorProduct(ElroLioVendors[6], ElroLioManufacturers[7], "CUM", "CumminsCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[4], DeviceList[7], ProductType.CarDAQ_PLUS, "A015","CarDAQ-Plus 4X4", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Hardware),//CarDAQ-Plus 4X4
     /*17*/ new VendorProduct(ElroLioVendors[6], ElroLioManufacturers[7], "CUM", "CumminsCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[5], DeviceList[7], ProductType.CarDAQ_M,"A016", "CarDAQ-M/M-Pro", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Hardware),//CarDAQ-M/M-Pro
     /*18*/ new VendorProduct(ElroLioVendors[7], ElroLioManufacturers[1], "NOR", string.Empty/*No device file to retrieve for logging*/, true, ElroLioCarDAQPingCode[0], DeviceList[8], ProductType.CarDAQ,"A0B2", "Norgren W2002+", Globals.DeviceClasses.J2534, ActivationType.Software),//Norgren
     /*19*/ new VendorProduct(ElroLioVendors[8], ElroLioManufacturers[0], "PACE", string.Empty /*No device file to retrieve for logging*/, false, null, DeviceList[9], ProductType.Mongoose_Family, "A1C4", "Pace", Globals.DeviceClasses.J2534, ActivationType.Software),//Pace
     /*20*/ new VendorProduct(ElroLioVendors[9], ElroLioManufacturers[0], "NIS", "NissanLog=", true, ElroLioCarDAQPingCode[0], DeviceList[10], ProductType.CarDAQ, "A1A3", "Nissan", Globals.DeviceClasses.J2534, ActivationType.Hardware),//Nissan V
     /*21*/ new VendorProduct(ElroLioVendors[10], ElroLioManufacturers[0], "TOY", "ToyotaLog=", true, ElroLioCarDAQPingCode[0], DeviceList[11], ProductType.CarDAQ, "A1A5", "Toyota TechStream", Globals.DeviceClasses.J2534, ActivationType.Hardware),//Toyota
     /*22*/ new VendorProduct(ElroLioVendors[11], ElroLioManufacturers[0], "MAH", "MahleCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[0], DeviceList[12], ProductType.CarDAQ, "A1D1", "Mahle", Globals.DeviceClasses.J2534, ActivationType.Hardware), //Mahle
     /*23*/ new VendorProduct(ElroLioVendors[12], ElroLioManufacturers[0], "VOV", "VolvoCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[0], DeviceList[13], ProductType.CarDAQ, "A1E3", "Volvo", Globals.DeviceClasses.J2534, ActivationType.Hardware), //Volvo Trucks
     /*24*/ new VendorProduct(ElroLioVendors[13], ElroLioManufacturers[0], "ALK", "AlkonCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[0], DeviceList[14], ProductType.CarDAQ, "A1E2", "Alkon", Globals.DeviceClasses.J2534, ActivationType.Hardware), //Alkon
     /*25*/ new VendorProduct(ElroLioVendors[14], ElroLioManufacturers[0], "MAC", "MACKCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[0], DeviceList[15], ProductType.CarDAQ, "A1F3", "Mack", Globals.DeviceClasses.J2534, ActivationType.Hardware), //Mack
     /*26*/ new VendorProduct(ElroLioVendors[15], ElroLioManufacturers[0], "ZF", "ZFCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[0], DeviceList[16], ProductType.CarDAQ, "A1G2", "ZF", Globals.DeviceClasses.J2534, ActivationType.Hardware), //ZF
     /*27*/ new VendorProduct(ElroLioVendors[16], ElroLioManufacturers[0], "TOP", "TopincoFirmware", true, ElroLioCarDAQPingCode[0], DeviceList[17], ProductType.CarDAQ, "A1H2", "JAE-Top", Globals.DeviceClasses.J2534, ActivationType.Hardware), //Topinco
     /*28*/ new VendorProduct(ElroLioVendors[17], ElroLioManufacturers[0], "VOV", "VOLVOASPCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[0], DeviceList[18], ProductType.CarDAQ, "A1I3", "Volvo Aftermarket", Globals.DeviceClasses.J2534, ActivationType.Hardware),//Volvo Aftermarket Support Packages
     /*29*/ new VendorProduct(ElroLioVendors[18], ElroLioManufacturers[0], "ISM", "iASINCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[0], DeviceList[19], ProductType.CarDAQ, "A1J2","iASIN Main Tool", Globals.DeviceClasses.J2534, ActivationType.Software),//iASIN Main Tool
     /*30*/ new VendorProduct(ElroLioVendors[19], ElroLioManufacturers[0], "ISA", "iASINImmoDownloadCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[0], DeviceList[20], ProductType.CarDAQ,"A1J3", "iASIN Immo Download Tool", Globals.DeviceClasses.J2534, ActivationType.Hardware),//iASIN Immo Download Tool
     /*31*/ new VendorProduct(ElroLioVendors[20], ElroLioManufacturers[0], "ROM", "RomtecCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[0], DeviceList[21], ProductType.CarDAQ, "A1K1", "Romtec", Globals.DeviceClasses.J2534, ActivationType.Hardware),//Romtec
     /*32*/ new VendorProduct(ElroLioVendors[21], ElroLioManufacturers[0], "HOR", "HorizonCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[0], DeviceList[22], ProductType.CarDAQ, "A1K2", "Horizon", Globals.DeviceClasses.J2534, ActivationType.Hardware),//Horizon
     /*33*/ new VendorProduct(ElroLioVendors[22], ElroLioManufacturers[0], "USD", "USDiagnosticsCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[0], DeviceList[23], ProductType.CarDAQ, "A1K3", "US-Diag/Power-Network", Globals.DeviceClasses.J2534, ActivationType.Hardware),//US-Diagnostics
     /*34*/ new VendorProduct(ElroLioVendors[23], ElroLioManufacturers[0], "SON", "DortaTroCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[0], DeviceList[24], ProductType.CarDAQ, "A1L2", "SP - Bear 1.5", Globals.DeviceClasses.J2534, ActivationType.Hardware),//Dortatro
     /*35*/ new VendorProduct(ElroLioVendors[24], ElroLioManufacturers[0], "SON", "DortaTroCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[0], DeviceList[25], ProductType.CarDAQ, "A1L3", "SP - PowerTrain", Globals.DeviceClasses.J2534, ActivationType.Hardware),//Dortatro Powertrain
     /*36*/ new VendorProduct(ElroLioVendors[25], ElroLioManufacturers[0], "SON", "DortaTroCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[0], DeviceList[26], ProductType.CarDAQ, "A1L3", "SP - Imaging", Globals.DeviceClasses.J2534, ActivationType.Hardware),//Dortatro Imaging
     /*37*/ new VendorProduct(ElroLioVendors[26], ElroLioManufacturers[0], "SON", "DortaTroCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[0], DeviceList[27], ProductType.CarDAQ, "A3BC2", "SP - Bear 2.0",  Globals.DeviceClasses.J2534, ActivationType.Hardware),//Dortatro PowerTRain
     /*38*/ new VendorProduct(ElroLioVendors[27], ElroLioManufacturers[0], "DRE", "ElroLioLanModuleFirmware", false, null, DeviceList[28], ProductType.Mongoose_Family,"2B72", "LAN-Module", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Hardware),//LAN Module
     /*39*/ new VendorProduct(ElroLioVendors[28], ElroLioManufacturers[0], "BEN", "BendixCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[2], DeviceList[29], ProductType.CarDAQ_PLUS2_Family, "A3E4","CarDAQ-Plus 2 for Bendix", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Hardware),//Bendix
     /*40*/ new VendorProduct(ElroLioVendors[29], ElroLioManufacturers[0], "FOD", "FordCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[3], DeviceList[30], ProductType.CarDAQ_PLUS, "A014","CarDAQ-Plus 4 for Ford", Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Hardware),//Ford
     /*41*/ new VendorProduct(ElroLioVendors[30], ElroLioManufacturers[0], "AET", "AETCarDAQTech2Firmware", false, null, DeviceList[31], ProductType.Mongoose_Family, "A6D3", "AETOOLS", Globals.DeviceClasses.J2534, ActivationType.Hardware), //AE-Tools
     /*42*/ new VendorProduct(ElroLioVendors[31], ElroLioManufacturers[0], "LTC", "LAUNCHTechCarDAQTech2Firmware", false, null, DeviceList[32], ProductType.Mongoose_Family, "A805", "[I]LAUNCH X431 V PRO (WIFI INTERNET)[/I]", Globals.DeviceClasses.J2534, ActivationType.Hardware), //LAUNCH TECH
     /*43*/ new VendorProduct(ElroLioVendors[32], ElroLioManufacturers[0], "APH", "AUTOPHIXCarDAQTech2Firmware", false, null, DeviceList[33], ProductType.Mongoose_Family, "AA18", "[I]Foxdiag (WIRELESS)[/I]", Globals.DeviceClasses.J2534, ActivationType.Hardware), //AUTOPHIX
     /*44*/ new VendorProduct(ElroLioVendors[33], ElroLioManufacturers[0], "EAS", "EASECarDAQTech2Firmware", false, null, DeviceList[34], ProductType.Mongoose_Family, "AAB5", "[I]EasyDiag (CABLE)[/I]", Globals.DeviceClasses.J2534, ActivationType.Hardware), //EASE Diagnostics
     /*45*/ new VendorProduct(ElroLioVendors[34], ElroLioManufacturers[0], "MTC", "MATCOCarDAQTech2Firmware", false, null, DeviceList[35], ProductType.Mongoose_Family, "AB95","[I]MATCO IDL (WIFI)[/I]" , Globals.DeviceClasses.J2534, ActivationType.Hardware), //MATCO
     /*46*/ new VendorProduct(ElroLioVendors[35], ElroLioManufacturers[0], "IVS", "OPUSIVSCarDAQTech2Firmware", false, null, DeviceList[36], ProductType.Mongoose_Family, "AC04","[I]idTEC300 (WIFI/ETHERNET)[/I]" , Globals.DeviceClasses.J2534, ActivationType.Hardware), //OPUS IVS
     /*47*/ new VendorProduct(ElroLioVendors[36], ElroLioManufacturers[0], "ENO", "AUTOENGINUITYCarDAQTech2Firmware", false, null, DeviceList[37], ProductType.Mongoose_Family, "AC73","[I]AEN (CABLE)[/I]" , Globals.DeviceClasses.J2534, ActivationType.Hardware), //Auto Enginuity
     /*48*/ new VendorProduct(ElroLioVendors[37], ElroLioManufacturers[0], "BOS", "BoschCarDAQTech2Firmware", false, null, DeviceList[38], ProductType.Mongoose_Family, "ACC2","[I]Vehicle Communication Module Pro-S (Wifi & ETHERNET)[/I]" , Globals.DeviceClasses.J2534|Globals.DeviceClasses.HT, ActivationType.Hardware), //Bosch
     /*50*/ new VendorProduct(ElroLioVendors[39], ElroLioManufacturers[0], "PAC", "PACCARCarDAQTech2Firmware", false, null, DeviceList[40], ProductType.Mongoose_Family,"AD43","[I]PACCAR PTT (USB)[/I]" , Globals.DeviceClasses.J2534, ActivationType.Hardware), //Paccar
     /*51*/ new VendorProduct(ElroLioVendors[40], ElroLioManufacturers[0], "NAV", "NAVISTARCarDAQTech2Firmware", false, null, DeviceList[41], ProductType.Mongoose_Family,"AE33","[I]NEXIQ iDEAS (CABLE)[/I]", Globals.DeviceClasses.J2534, ActivationType.Hardware), //Paccar
     /*52*/ new VendorProduct(ElroLioVendors[41], ElroLioManufacturers[0], "FOD", "FordLarsCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[3], DeviceList[42], ProductType.CarDAQ_PLUS,"AE42","[LARS]CarDAQ-Plus 4 for Ford" , Globals.DeviceClasses.J2534, ActivationType.Hardware), //Ford Lars
     /*53*/ new VendorProduct(ElroLioVendors[42], ElroLioManufacturers[0], "FOD", "FordJLRCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[3], DeviceList[43], ProductType.CarDAQ_PLUS,"AF52","[JLR] CarDAQ-Plus 4 for Ford" , Globals.DeviceClasses.J2534, ActivationType.Hardware), //Ford JLR
     /*54*/ new VendorProduct(ElroLioVendors[43], ElroLioManufacturers[0], "SPE", "SPECTRAAUTOCarDAQTech2Firmware", false, null, DeviceList[44], ProductType.Mongoose_Family, "aff1","[I]SPECTRA AUTO (WIFI) [LS-0819D][/I]", Globals.DeviceClasses.J2534, ActivationType.Hardware), //SPECTRA AUTO
				new VendorProduct(ElroLioVendors[44], ElroLioManufacturers[0], "MMC", "MMCCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[3], DeviceList[44], ProductType.CarDAQ_PLUS, "A014", "[MMC]CarDAQ-Plus 4 for MMC(Gear Co., Ltd.)", Globals.DeviceClasses.J2534, ActivationType.Hardware), //Mitsubishi
				new VendorProduct(ElroLioVendors[45], ElroLioManufacturers[0], "FOD", "FordJLRMarineCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[3], DeviceList[46], ProductType.CarDAQ_PLUS, "A014", "[MARINE][JLR] CarDAQ-Plus 4 for Ford", Globals.DeviceClasses.J2534, ActivationType.Hardware), //Ford JLR
				new VendorProduct(ElroLioVendors[46], ElroLioManufacturers[0], "MTX", "MTXMarineCarDAQTech2Firmware", true, ElroLioCarDAQPingCode[3], DeviceList[47], ProductType.CarDAQ_PLUS, "A014", "[Marine]MTX Mulibrand (Unitech MTX)", Globals.DeviceClasses.J2534, ActivationType.Hardware), //MTX
				new VendorProduct(ElroLioVendors[47], ElroLioManufacturers[0], "LEXUS", "LexusCarDAQTech2Firmware", false, null, DeviceList[48], ProductType.Mongoose_Family, "A0B2", "[LEXUS]", Globals.DeviceClasses.J2534, ActivationType.Hardware),
				new VendorProduct(ElroLioVendors[48], ElroLioManufacturers[0], "VOL", "VolkswagenODISCarDAQTech2Firmware", false, null, DeviceList[49], ProductType.Mongoose_Family, "A0B2", "[WGN]", Globals.DeviceClasses.J2534, ActivationType.Hardware),
				new VendorProduct("VOLKSWAGEN ODIS", "", "VOL", "VolkswagenODISCarDAQTech2Firmware", false, null, DeviceList[50], ProductType.Mongoose_Family, "AF53", "[VOLKSWAGEN]", Globals.DeviceClasses.J2534, ActivationType.Hardware),
};
     

        /// <summary>
        /// Every link upgrades an older device to the row at index 20. Both sides are object
        /// references into VendorProductTable, so this initializer must run after that table, which
        /// it does because it appears later in the file.
        /// </summary>
        public static UpgradeLink[] ElroLioUpgrades =
        {
            #region Upgrades

            //Mongoose Family Updates
           //MONGOOSE //CarDAQ-Classic
/*1*/        new UpgradeLink {
                                // Device names come from ProductNames by index, so changes to that
                                // array's order change these links.
                                PreviousDeviceName = ProductNames[0], //CarDAQ-Classic
                                PreviousDeviceVenderProduct = VendorProductTable[0],
                                UpgradeDeviceName = ProductNames[5], //Mpro-BT
                                UpgradeDeviceVenderProduct = VendorProductTable[20]
                            },

            //MONGOOSE // CarDAQ-Plus
/*2*/         new UpgradeLink{
                                PreviousDeviceName = ProductNames[1], //CarDAQ-Plus
                                PreviousDeviceVenderProduct = VendorProductTable[1],
                                UpgradeDeviceName = ProductNames[5], //Mpro-BT
                                UpgradeDeviceVenderProduct = VendorProductTable[20]
                            },

           //MONGOOSE //CarDAQ-Plus2
/*3*/        new UpgradeLink{
                                PreviousDeviceName = ProductNames[10], //CarDAQ-Plus2
                                PreviousDeviceVenderProduct = VendorProductTable[4],
                                UpgradeDeviceName = ProductNames[5], //Mpro-BT
                                UpgradeDeviceVenderProduct = VendorProductTable[20]
                            },

            //MONGOOSE // CarDAQ-Plus4
/*4*/         new UpgradeLink{
                                PreviousDeviceName = ProductNames[3], //CarDAQ-Plus4
                                PreviousDeviceVenderProduct = VendorProductTable[2],
                                UpgradeDeviceName = ProductNames[5], //Mpro-BT
                                UpgradeDeviceVenderProduct = VendorProductTable[20]
                            },

           //MONGOOSE //CarDAQ-Plus4X4
/*5*/        new UpgradeLink{
                                PreviousDeviceName = ProductNames[4], //CarDAQ-Plus4X4
                                PreviousDeviceVenderProduct = VendorProductTable[3],
                                UpgradeDeviceName = ProductNames[5], //Mpro-BT
                                UpgradeDeviceVenderProduct = VendorProductTable[20]
                            },

           //MONGOOSE //CarDAQ-M/M-pro
/*6*/        new UpgradeLink{
                                PreviousDeviceName = ProductNames[2], //CarDAQ-M/M-pro
                                PreviousDeviceVenderProduct = VendorProductTable[6],
                                UpgradeDeviceName = ProductNames[5], //Mpro-BT
                                UpgradeDeviceVenderProduct = VendorProductTable[20]
                            },            
            #endregion
        };
       
        #endregion




        #region Public Methods

        /// <summary>
        /// Gets your trust key used for the device.
        /// </summary>
        /// <returns></returns>
        public static DTSecObject GenerateVCode()
        {
            // This hash provider is created but not used; the key below is built by HashAnEncode.
            SHA1CryptoServiceProvider SHA = new SHA1CryptoServiceProvider();

            DTSecObject Seeding = new DTSecObject();
            // Only the low 32 bits of the current tick count are kept, so the seed wraps roughly
            // every 7 minutes (2^32 ticks of 100 ns is about 429 s).
            Seeding.Seed = (uint)DateTime.Now.Ticks; //Time

            // The truncated seed is read as a tick count; for example, a seed of 864,000,000,000
            // ticks gives TotalDays = 1. That day value, rendered as text in the current culture,
            // is what gets hashed.
            TimeSpan ts = new TimeSpan(Seeding.Seed);
            double t = ts.TotalDays;
            // The key string depends on culture formatting of the double, so the same seed can
            // hash differently on machines with different decimal separators.
            Seeding.CKey = HashAnEncode((t).ToString(), "SHA384", TextFormat.UTF8);

            return Seeding;
        }

        /// <summary>
        /// Gets the EncryptionObj String
        /// </summary>
        /// <returns></returns>
        public static string GetSgnVal()
        {
            // Returns the static value as it is; nothing shown here assigns it, so it can be null.
            return SgnVal;
        }
             
        /// <summary>
        /// Returns the site URL used to link to from the HELP->SUPPORT
        /// </summary>
        /// <returns></returns>
        public static string SupportLaunchPadUrl
        {
            // Support page link. It appends the page and an "id=" query start, and adds a "/" only
            // when the configured base lacks one; for example, a base with or without a trailing
            // slash both end in "/SupportWindowEx.php?id=".
            get
            {
                // A missing URL setting yields the default URL, which has no page or "id=" suffix.
                if (SettingsManager.GetSetting(Globals.UrlName) == null)
                {
                    return DefaultLaunchUrl;
                }

                if (!SettingsManager.GetSetting(Globals.UrlName).ToString().EndsWith("/"))                                        
                    return SettingsManager.GetSetting(Globals.UrlName).ToString() + "/SupportWindowEx.php?id="; //add slash else
                else                
                {                    
                    return SettingsManager.GetSetting(Globals.UrlName).ToString() + "SupportWindowEx.php?id=";
                }
            }
        }

        /// <summary>
        /// Returns the site URL used to link to from the ABOUT->SALES
        /// </summary>
        /// <returns></returns>
        public static string SalesLaunchPadUrl
        {
            // Same rule as SupportLaunchPadUrl, but for the sales page.
            get
            {
                if (SettingsManager.GetSetting(Globals.UrlName) == null)
                {
                    return DefaultLaunchUrl;
                }

                if (!SettingsManager.GetSetting(Globals.UrlName).ToString().EndsWith("/"))
                    return SettingsManager.GetSetting(Globals.UrlName).ToString() + "/SalesWindowEx.php?id="; //add slash else
                else
                {
                    return SettingsManager.GetSetting(Globals.UrlName).ToString() + "SalesWindowEx.php?id=";
                }
            }
        }

        /// <summary>
        /// Gets the types the file news, and disclaimers page URL (depending on current protocol/device)
        /// </summary>
        /// <returns></returns>
        public static string GeneralPageUrl
        {
            // Same rule as SupportLaunchPadUrl, but for the general news and disclaimers page.
            get
            {
                if (SettingsManager.GetSetting(Globals.UrlName) == null)
                {
                    return DefaultLaunchUrl;
                }

                if (!SettingsManager.GetSetting(Globals.UrlName).ToString().EndsWith("/"))
                    return SettingsManager.GetSetting(Globals.UrlName).ToString() + "/GeneralPageEx.php?id="; //add slash else
                else
                {
                    return SettingsManager.GetSetting(Globals.UrlName).ToString() + "GeneralPageEx.php?id=";
                }
            }

        }
        
        /// <summary>
        /// Get Product VID based on PName
        /// </summary>
        /// <param name="PName"></param>
        /// <returns></returns>
        public static int GetElroLioVendorIDByProductName(string PName)
        {
            // -1 means no name was given, and -99 means no match; both are outside the valid index
            // range.
            if (String.IsNullOrEmpty(PName))
                return -1;

            // The first catalogue row with that device name, compared case-insensitively, decides
            // the result.
            foreach (VendorProduct Prod in VendorProductTable)
            {
                // check for matching product name
                if (PName.Equals(Prod.DeviceName, StringComparison.InvariantCultureIgnoreCase))
                {
                    //Possible matching for VID/PID
                    for (int i = 0; i < ElroLioVendors.Length; i++)
                    {
                        // Returns the first position of the vendor in ElroLioVendors, so for
                        // repeated names such as "Ford" it is always the earliest index. The
                        // comparison here is case-sensitive.
                        if (Prod.Vendor.Equals(ElroLioVendors[i]))
                        {
                            return i;
                        }
                    }
                }
            }

            //Is the data corrupt?
            return -99;
        }

        /// <summary>
        /// Maps a vendor name to its log folder under DTFolder. The match is exact and
        /// case-sensitive, and any other vendor gets an empty string.
        /// </summary>
        public static string GetLogDirectory(string Vendor)
        {
            switch (Vendor)
            {
                case "Auto Enginuity":
                    // Path.Combine keeps the double slash inside the literal as it is; Windows
                    // file APIs generally accept the repeated separator.
                    return Path.Combine(Globals.DTFolder, @"LOG//ENO");
                case "AE Tools":
                    return Path.Combine(Globals.DTFolder, @"LOG//AET");
                case "Bosch":
                    return Path.Combine(Globals.DTFolder, @"LOG//BOS");
                case "Delphi":
                    return Path.Combine(Globals.DTFolder, @"LOG//DELP");
                case "ElroLio":
                // Three spellings map to the same folder, so logs from any of them land together.
                case "Drew Technologies, Inc.":
                case "Drew Technologies Inc.":
                    return Path.Combine(Globals.DTFolder, @"LOG//DTI");
                case "Ease Diagnostics":
                    return Path.Combine(Globals.DTFolder, @"LOG//EAS");
                case "LAUNCH Tech":
                    return Path.Combine(Globals.DTFolder, @"LOG//LTC");
                case "Mahle":
                    return Path.Combine(Globals.DTFolder, @"LOG//MAH");
                case "Nissan":
                    return Path.Combine(Globals.DTFolder, @"LOG//NIS");
                case "Matco":
                    return Path.Combine(Globals.DTFolder, @"LOG//MTC");
                case "OpusIVS":
                    return Path.Combine(Globals.DTFolder, @"LOG//IVS");
                case "Dortatro Inc.":
                    return Path.Combine(Globals.DTFolder, @"LOG//SON");
                default:
                    return string.Empty;

            }
        }

        /// <summary>
        /// Finds a ping code by its name, ignoring case, and returns null when none matches. A null
        /// key throws.
        /// </summary>
        public static PingCode GetPingCodeByDriverRegKey(string RegKeyName)
        {
            foreach (PingCode Pin in ElroLioCarDAQPingCode)
            {               
                if (RegKeyName.Equals(Pin.Name, StringComparison.InvariantCultureIgnoreCase))
                {
                    return Pin;
                }
            }

            return null;
        }
       
        /// <summary>
        /// Will match product table and return the product type based on given product name from table
        /// </summary>
        /// <param name="PName"></param>
        /// <returns>returns 0 for not found</returns>
        public static ProductType DetermineFamilyByProductName(string PName)
        {
            //is string null?
            if (String.IsNullOrEmpty(PName))
                return ProductType.Unselected;

            // The first row with a matching device name, compared case-insensitively, decides the
            // family. Empty input gives Unselected and an unknown name gives Unsupported.
            foreach (VendorProduct Prod in VendorProductTable)
            {
                // check for matching product name
                if (PName.Equals(Prod.DeviceName, StringComparison.InvariantCultureIgnoreCase))
                {                    
                    return Prod.ProductType;
                }
            }


            return ProductType.Unsupported;
        }

        //PName will contain either the DeviceName or Vendor name, depending on how it was called.
        public static VendorProduct DetermineVendorProductByProductName(string PName)
        {
            // A null name throws here. An unknown name never yields null; it yields a placeholder
            // VendorProduct built from that name.
            foreach (VendorProduct Prod in VendorProductTable)
            {
                // check for matching product name
                if (PName.Equals(Prod.DeviceName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return Prod;
                }
            }

            //PName will contain ONLY the Vendor Name
            return new VendorProduct(PName);
        }
        #endregion
    }
}
