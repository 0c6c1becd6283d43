using ElroLio.Driver.J2534;
using ElroLio.Driver.OBD2.Managers;
using ElroLio.Driver.OBD2.VehUtils;

namespace ElroLio.Toolbox.Components.BuiltIn.Nissan
{
    public partial class NissanReadPartNumber
    {
        const uint ISO14230 = 4, ISO15765 = 6;

        /// <summary>
        /// Reads the engine module's part number on the bus found by the protocol detection (whose
        /// channel is closed by now; the device is still open): on CAN with service 21 through a
        /// flow control filter, on K-line with the fast init and the 1A identification scan. Sets
        /// deviceID to the bus name and mProtocolID to the connect error (0 = ok); closes the
        /// device. Returns the part number line(s).
        /// </summary>
        string ReadModulePartNumber()
        {
            bool isCAN = OBD2_C.Instance.CONNECT.ProtocolID == ISO15765;
            uint protocol = isCAN ? ISO15765 : ISO14230;
            uint channelID = 0;
            string partNumber = string.Empty;

            deviceID = VehicleUtils.GetProtocolString((int)protocol);
            mProtocolID = (uint)J2534DLL.Instance.PTCONNECT(mDeviceID, protocol, 0, isCAN ? 500000u : 10400u, ref channelID);
            if (mProtocolID == 0)
            {
                partNumber = isCAN ? GetPartNumber(protocol, channelID, 0xE0, true) : ReadEcuIdentification(protocol, channelID);
                J2534DLL.Instance.PTDISCONNECT(channelID);
            }
            OBD2_C.Instance.OBD2Disconnect();
            return partNumber;
        }
    }
}
