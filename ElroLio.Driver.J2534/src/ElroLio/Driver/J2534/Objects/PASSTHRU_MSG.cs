using System;
using System.Runtime.InteropServices;

namespace ElroLio.Driver.J2534.Objects
{
    /// <summary>
    /// One pass-thru message as the native driver lays it out: six 4-byte header fields, then a
    /// 4128-byte data area (4152 bytes, the layout ComUtils.Get_PTM_Bytes writes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PASSTHRU_MSG
    {
        public uint ProtocolID;
        public uint RxStatus;
        public uint TxFlags;
        public uint Timestamp;
        public uint DataSize;
        public uint ExtraDataIndex;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4128)]
        public byte[] Data;

        public PASSTHRU_MSG(int DataLength) : this()
        {
            Data = new byte[DataLength];
        }
    }

    /// <summary>Header fields of a message, without its data.</summary>
    public struct PASSTHRU_RO_MSG
    {
        public uint ProtocolID;
        public uint RxStatus;
        public uint TxFlags;
        public uint Timestamp;
        public uint DataSize;
        public uint ExtraDataIndex;
    }

    /// <summary>Header fields of a message plus its data, held in unmanaged memory.</summary>
    public struct MPASSTHRU_RO_MSG
    {
        public uint ProtocolID;
        public uint RxStatus;
        public uint TxFlags;
        public uint Timestamp;
        public uint DataSize;
        public uint ExtraDataIndex;
        public IntPtr Data;
    }

    /// <summary>One configuration parameter of GET_CONFIG / SET_CONFIG.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SCONFIG
    {
        public uint Parameter;
        public uint Value;
    }

    /// <summary>The list GET_CONFIG / SET_CONFIG take: a count and a pointer to that many SCONFIG.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SCONFIG_LIST
    {
        public uint NumOfParams;
        public IntPtr ConfigPtr;
    }

    /// <summary>A plugged-in USB device as the system lists it.</summary>
    public class USBDeviceInfo
    {
        public USBDeviceInfo(string PnpDeviceID, string Manufacturer)
        {
            this.PnpDeviceID = PnpDeviceID;
            this.Manufacturer = Manufacturer;
        }

        public string PnpDeviceID { get; private set; }
        public string Manufacturer { get; private set; }
    }
}
