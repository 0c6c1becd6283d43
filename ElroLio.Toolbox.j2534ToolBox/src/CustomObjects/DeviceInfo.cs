/*
 * Pairs an integer serial number with an integer device type. The parameterless constructor sets
 * the serial number to -1 and the type to 0.
 */
namespace ElroLio.Toolbox.j2534ToolBox.CustomObjects
{
    internal sealed class DeviceInfo
    {
        public DeviceInfo(int iSerialNumber, int iDeviceType)
        {
            this.SerialNumber = iSerialNumber;
            this.DeviceType = iDeviceType;
        }

        public DeviceInfo()
        {
            this.SerialNumber = -1;
            this.DeviceType = 0;
        }

        public int SerialNumber { get; set; }

        public int DeviceType { get; set; }
    }
}
