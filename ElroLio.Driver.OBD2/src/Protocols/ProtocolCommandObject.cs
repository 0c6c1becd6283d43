/*
 * Holds the fields of one request and parses hex text into bytes. ProtocolCommandObject keeps its
 * address both as a byte array and as an int, and each setter rewrites the other form so the two
 * stay in step. ProtocolBase.WriteCommand sends IntegerAddress, Command, Data and Flags.
 * ProtocolUtilities turns spaced or dashed hex strings, or packed hex digits, into byte arrays.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;

using ElroLio.Driver.J2534;

namespace ElroLio.Driver.OBD2.Protocols
{
    public class ProtocolCommandObject
    {
        private byte[] _ayAddress;
        private int _intAddress;
        private bool _isServiceRequest;
        private byte _Command;
        private byte[] _Data;
        private uint _TxFlags;
        private uint _NumAddressBytes;
        public ProtocolCommandObject() {
            this.IsServiceRequest = false;
            // Data and the address briefly share one empty array, but setting IntegerAddress to 0
            // then replaces the address with four zero bytes, so a new object has ayAddress 00 00
            // 00 00 and an empty Data.
            this._ayAddress = this.Data = new byte[0];
            this.IntegerAddress = 0;
            this.Command = 0;
            this.Flags = 0;
            this.NumAddressBytes = 0;
        }
        public byte[] ayAddress
        {
            get { return _ayAddress; }
            set { _ayAddress = value; _intAddress = AddressBytes.ToInt(value); }
        }
        public int IntegerAddress
        {
            get { return _intAddress; }
            set
            {
                _intAddress = value;
                // GetBytes uses host byte order, and reversing it gives big-endian on a
                // little-endian host, so 0x7DF becomes 00 00 07 DF.
                byte[] b = BitConverter.GetBytes(_intAddress);
                _ayAddress = new byte[] { b[3], b[2], b[1], b[0] };
            }
        }
        public bool IsServiceRequest { get { return _isServiceRequest; } set { _isServiceRequest = value; } }
        public byte Command { get { return _Command; } set { _Command = value; } }
        public byte[] Data { get { return _Data; } set { _Data = value; } }
        public uint Flags { get { return _TxFlags; } set { _TxFlags = value; } }
        public uint NumAddressBytes { get { return _NumAddressBytes; } set { _NumAddressBytes = value; } }

        public void SetAyAddressViaString(string value) {
            byte[] ahex = ProtocolUtilities.StrToByteArray(value);
            this.ayAddress = ahex;
        }
    }
    public static class ProtocolUtilities
    {
        #region UTILITY FUNCTIONS
        public static byte[] StrToByteArray(string Str) {
            // Dashes count as separators like spaces, empty tokens are skipped, and only the first
            // byte each token yields is kept.
            string str = Str.Replace("-", " ");
            string[] parts = str.Split(' ');
            ArrayList ay = new ArrayList();
            for (int i = 0; i < parts.Length; i++) {
                if (!string.IsNullOrEmpty(parts[i])) {
                    byte[] z = J2534.Utilities.StringToByteArray(parts[i].Trim(), false);
                    int ix = ay.Add(z[0]);
                }
            }
            return (byte[])ay.ToArray(typeof(byte));
        }
        public static byte[] StringToByteArray(String ahex, bool RemoveHeader) {
            string hex;
            if (RemoveHeader) {
                hex = ahex.Replace("0x", "");
            } else {
                hex = ahex;
            }
            // Reads two hex digits per byte, so "0x1A2B" with RemoveHeader gives 1A 2B. An odd
            // length throws ArgumentOutOfRangeException on the last pair, and non-hex text throws
            // FormatException.
            int NumberChars = hex.Length;
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2) {
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            }
            return bytes;
        }
        #endregion
    }
}
