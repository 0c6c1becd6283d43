using System;
using System.Collections.Generic;
using System.Linq;
using ElroLio.Driver.J2534.Objects;

namespace ElroLio.Driver.OBD2.Protocols
{
    /// <summary>Message-list helpers of the protocol classes (arrays, key/value grouping by reply).</summary>
    public static class ARL_API
    {
        /// <summary>n messages, each with a full data buffer.</summary>
        public static PASSTHRU_MSG[] arl_array_create(int n) {
            PASSTHRU_MSG[] a = new PASSTHRU_MSG[n];
            for (int i = 0; i < n; i++) a[i] = new PASSTHRU_MSG(4128);
            return a;
        }
        public static void ZeroOutMsg(ref PASSTHRU_MSG m) {
            byte[] d = m.Data ?? new byte[4128];
            Array.Clear(d, 0, d.Length);
            m = new PASSTHRU_MSG() { Data = d };
        }
        public static void arl_add_kvpair(OBD2_MSG_ARRAY a, PASSTHRU_MSG[] m) {
            a.AddMsg(m);
        }
        /// <summary>The positive replies to service func (func + 0x40), or null.</summary>
        public static OBD2_MSG[] arl_get_bykey(OBD2_MSG_ARRAY a, byte func) {
            return a.GetAllValidResponses(func);
        }
    }

    /// <summary>Text helpers.</summary>
    public static class TextUtils
    {
        /// <summary>Joins add to acc with sep between them when both hold text.</summary>
        public static string JoinNonEmpty(string acc, string add, string sep) {
            if (string.IsNullOrEmpty(acc)) return add;
            if (string.IsNullOrEmpty(add)) return acc;
            return acc + sep + add;
        }
    }

    /// <summary>The shared transmit buffer of the protocol objects.</summary>
    public static class TxBuffer
    {
        public static PASSTHRU_MSG[] Get() {
            if (J2534.TxMsg == null || J2534.TxMsg.Length == 0 || J2534.TxMsg[0].Data == null) J2534.TxMsg = ARL_API.arl_array_create(1);
            return J2534.TxMsg;
        }
    }

    public static class AddressBytes
    {
        /// <summary>
        /// Big-endian, left-aligned: 00 00 07 E0 gives 0x7E0; a 2-byte header 68 6A gives
        /// 0x686A0000 (the form FormatModeMessage reads from the top bytes).
        /// </summary>
        public static int ToInt(byte[] b) {
            int v = 0;
            for (int i = 0; i < 4; i++) v = (v << 8) | (i < b.Length ? b[i] : 0);
            return v;
        }
    }

    public static class ChecksumChar
    {
        /// <summary>Drops bytes outside printable 7-bit ASCII (padding and checksum bytes).</summary>
        public static byte[] RemoveChecksumChar7F(byte[] b) {
            return b.Where(x => x >= 0x20 && x < 0x7F).ToArray();
        }
    }
}
