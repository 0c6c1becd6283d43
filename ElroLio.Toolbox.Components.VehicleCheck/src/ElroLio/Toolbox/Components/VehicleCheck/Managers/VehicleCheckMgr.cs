/*
 * Holds one shared set of descriptive strings about a J2534 device and the vehicle voltage,
 * reached only through the lazily created Instance property. The component-model attributes group
 * and label these properties for a property grid; they do not stop code from setting the values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElroLio.Toolbox.Components.VehicleCheck.Managers {
    sealed class VehicleCheckMgr {

        /// <summary>
        /// Stays null until Instance is first read; the private constructor makes Instance the only
        /// way to create it.
        /// </summary>
        static VehicleCheckMgr m_Instance;
        private VehicleCheckMgr(){}
        public static VehicleCheckMgr Instance {
            get {
                // The first read creates the object, and every later read returns that same
                // object, so values set by one caller are seen by all.
                if (m_Instance == null) {
                    m_Instance = new VehicleCheckMgr();
                    return m_Instance;
                }
                else {
                    return m_Instance;
                }
            }
        }

        [ReadOnly(true),
       DisplayName("API"),
       Description("Version of J2534 supported"),
       Category("J2534"),
       Browsable(true)]
        public string API { get; set; }

        [Category("J2534"),
        DisplayName("IP Address"),
        Description("IP Address of the Device"),
        Browsable(true), ReadOnly(true)]
        public string IPAddress { get; set; }

        [Description("Firmware Version"),
        Category("J2534"),
        Browsable(true), ReadOnly(true),
        DisplayName("Firmware Version")]
        public string FirmwareVersion { get; set; }

        [DisplayName("Serial Number"),
        Description("Serial number of the device"),
        Category("J2534"),
        Browsable(true), ReadOnly(true)]
        public string Serial { get; set; }

        [Category("J2534"),
        Browsable(true), ReadOnly(true),
        Description("J2534 get version return value"),
        DisplayName("DLL Version")]
        public string DLLVersion { get; set; }
        
        /// <summary>
        /// Browsable(false) keeps this property out of a property grid, so its ReadOnly(false)
        /// setting does not make it editable there.
        /// </summary>
        [ReadOnly(false),
        Category("Voltage"),
        DisplayName("Vehicle Voltage"),
        Browsable(false),
        Description("Voltage")]
        public string VehicleVoltage { get; set; }

        [ReadOnly(true),
        Description("Device Name As Reported from the DLL"),
        Category("J2534"),
        Browsable(true),
        DisplayName("Device Name")]
        public string DeviceName { get; set; }
    }
}
