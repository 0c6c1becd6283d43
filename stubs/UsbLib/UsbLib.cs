// Stand-in for the outside UsbLib wrapper of libusb 0.1 (libusb0.dll on Windows). The calls are handed on
// to libusb 0.1 on Linux (libusb-0.1.so.4); the layouts below follow its usb.h, and usb_init is called once
// here because the callers never call it.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace UsbLib
{
    /// <summary>struct usb_device_descriptor (packed, 18 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct usb_device_descriptor
    {
        public byte bLength;
        public byte bDescriptorType;
        public ushort bcdUSB;
        public byte bDeviceClass;
        public byte bDeviceSubClass;
        public byte bDeviceProtocol;
        public byte bMaxPacketSize0;
        public ushort idVendor;
        public ushort idProduct;
        public ushort bcdDevice;
        public byte iManufacturer;
        public byte iProduct;
        public byte iSerialNumber;
        public byte bNumConfigurations;
    }

    /// <summary>struct usb_bus, read with Marshal.PtrToStructure from usb_get_busses().</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class usb_bus
    {
        private IntPtr next;
        private IntPtr prev;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4097)]
        private string dirname;
        private IntPtr devices;
        private uint location;
        private IntPtr root_dev;

        public usb_device Devices => devices == IntPtr.Zero ? null : new usb_device(devices);

        public usb_bus Next => next == IntPtr.Zero ? null : (usb_bus)Marshal.PtrToStructure(next, typeof(usb_bus));
    }

    /// <summary>A struct usb_device of libusb's list; keeps its native address for usb_open.</summary>
    public class usb_device
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct Head
        {
            public IntPtr next;
            public IntPtr prev;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4097)]
            public string filename;
            public IntPtr bus;
            public usb_device_descriptor descriptor;
        }

        internal readonly IntPtr Address;
        private readonly Head head;
        public readonly usb_device_descriptor descriptor;

        internal usb_device(IntPtr address)
        {
            Address = address;
            head = (Head)Marshal.PtrToStructure(address, typeof(Head));
            descriptor = head.descriptor;
        }

        public usb_device Next => head.next == IntPtr.Zero ? null : new usb_device(head.next);

        /// <summary>The device's path in libusb, bus directory and file name (e.g. 001/004).</summary>
        public override string ToString()
        {
            string bus = head.bus == IntPtr.Zero ? string.Empty
                : Marshal.PtrToStringAnsi(head.bus + (int)Marshal.OffsetOf(typeof(usb_bus), "dirname"));
            return bus + "/" + head.filename;
        }
    }

    /// <summary>The libusb 0.1 calls; NativeMethods_x86 and NativeMethods_x64 both reach them.</summary>
    public abstract class UsbNativeMethods
    {
        private const string Lib = "libusb-0.1.so.4";

        [DllImport(Lib, EntryPoint = "usb_init")] private static extern void Init();
        [DllImport(Lib, EntryPoint = "usb_find_busses")] private static extern int FindBusses();
        [DllImport(Lib, EntryPoint = "usb_find_devices")] private static extern int FindDevices();
        [DllImport(Lib, EntryPoint = "usb_get_busses")] private static extern IntPtr GetBusses();
        [DllImport(Lib, EntryPoint = "usb_open")] private static extern IntPtr Open(IntPtr dev);
        [DllImport(Lib, EntryPoint = "usb_close")] private static extern int Close(IntPtr dev);
        [DllImport(Lib, EntryPoint = "usb_set_configuration")] private static extern int SetConfiguration(IntPtr dev, int configuration);
        [DllImport(Lib, EntryPoint = "usb_claim_interface")] private static extern int ClaimInterface(IntPtr dev, int iface);
        [DllImport(Lib, EntryPoint = "usb_release_interface")] private static extern int ReleaseInterface(IntPtr dev, int iface);
        [DllImport(Lib, EntryPoint = "usb_set_altinterface")] private static extern int SetAltInterface(IntPtr dev, int alternate);
        [DllImport(Lib, EntryPoint = "usb_get_string_simple", CharSet = CharSet.Ansi)]
        private static extern int GetStringSimple(IntPtr dev, int index, StringBuilder buf, UIntPtr buflen);

        static UsbNativeMethods()
        {
            Init();
        }

        protected UsbNativeMethods()
        {
        }

        public static int usb_find_busses() => FindBusses();
        public static int usb_find_devices() => FindDevices();
        public static IntPtr usb_get_busses() => GetBusses();
        public static IntPtr usb_open(usb_device dev) => Open(dev.Address);
        public static int usb_close(IntPtr dev) => Close(dev);
        public static int usb_set_configuration(IntPtr dev, int configuration) => SetConfiguration(dev, configuration);
        public static int usb_claim_interface(IntPtr dev, int iface) => ClaimInterface(dev, iface);
        public static int usb_release_interface(IntPtr dev, int iface) => ReleaseInterface(dev, iface);
        public static int usb_set_altinterface(IntPtr dev, int alternate) => SetAltInterface(dev, alternate);
        public static int usb_get_string_simple(IntPtr dev, int index, StringBuilder buf, int buflen) =>
            GetStringSimple(dev, index, buf, (UIntPtr)(uint)buflen);
    }

    public sealed class NativeMethods_x86 : UsbNativeMethods
    {
        private NativeMethods_x86()
        {
        }
    }

    public sealed class NativeMethods_x64 : UsbNativeMethods
    {
        private NativeMethods_x64()
        {
        }
    }
}
