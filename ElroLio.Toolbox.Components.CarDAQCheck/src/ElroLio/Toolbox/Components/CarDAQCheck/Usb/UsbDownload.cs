/*
 * Holds settings for a USB download: a file name, raw address bytes with a text view of them, and
 * a ping callback.
 */
using System;

using System.Windows.Forms;

using BelteNia.ExtLib.Utilities;
using BelteNia.ExtLib.Web;
using BelteNia.ExtLib.Converters;
using BelteNia.ExtLib.Hydra;
using UsbLib;

namespace ElroLio.Toolbox.Components.CarDAQCheck.Usb
{
    public class UsbDownload
    {
        public String FileName
        { get; set; }

        /// <summary>
        /// A null raw address is converted as an empty byte array.
        /// </summary>
        public String UsbIPAddr
        { get { return Utility.AsciiByteToString(UsbIPAddrRaw ?? new byte[0]); } }
        public Byte[] UsbIPAddrRaw
        { get; set; }

        public Ping_Callback PingCallBack
        { get; set; }


    }
}
