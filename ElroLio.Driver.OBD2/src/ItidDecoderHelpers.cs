/*
 * Small static wrappers let ITID and PID decoders reach the same few operations under several
 * class and method names: hex formatting, byte counts, scaling and sign extension. Every hex
 * helper in ElroLio.Driver.OBD2 forwards to OBDonUDS_DecodeITIDBase.ByteArrayToReadableString, so
 * they all give identical output and all need a non-null array. Every length helper returns 0 for
 * null. The ExtData extensions work on their own and differ only in that their hex form takes a
 * separator.
 */
using System;
using System.Linq;

namespace ElroLio.Driver.OBD2
{
    // Small pure helpers the ITID/PID decoders call.

    /// <summary>ITID numbers used by the binning decoders.</summary>
    public static class ITID
    {
        /// <summary>
        /// Each constant's value is the hexadecimal number spelled by its name.
        /// </summary>
        public const ushort F864 = 0xF864, F865 = 0xF865, F866 = 0xF866, F867 = 0xF867, F868 = 0xF868, F869 = 0xF869, F86A = 0xF86A,
            F86B = 0xF86B, F86C = 0xF86C, F86D = 0xF86D, F86E = 0xF86E, F86F = 0xF86F, F870 = 0xF870, F871 = 0xF871, F872 = 0xF872,
            F873 = 0xF873, F874 = 0xF874, F875 = 0xF875, F876 = 0xF876, F877 = 0xF877;
    }

    public static class fields
    {
        /// <summary>
        /// Builds the same Subfield that General.newSubfield builds.
        /// </summary>
        public static OBDonUDS_DecodeITIDBase.Subfield returnSubfield(string name, string value) => new OBDonUDS_DecodeITIDBase.Subfield(name, value);
    }

    public static class General
    {
        public static OBDonUDS_DecodeITIDBase.Subfield newSubfield(string name, string value) => new OBDonUDS_DecodeITIDBase.Subfield(name, value);

        /// <summary>Two's complement of the low 'bits' bits of raw, e.g. (16, 0xFFFF) gives -1.</summary>
        public static decimal decodeSignedToDecimal(int bits, ulong raw)
        {
            // For bits of 64 or more the full ulong is kept, and no sign is applied, so the value
            // is returned as unsigned.
            ulong mask = bits >= 64 ? ulong.MaxValue : (1UL << bits) - 1;
            raw &= mask;
            // Example: (8, 0x1FF) masks to 0xFF, bit 7 is set, so the result is 255 - 256 = -1.
            // The subtraction is done in decimal so the ulong never underflows.
            if (bits < 64 && (raw & (1UL << (bits - 1))) != 0) return (decimal)raw - (decimal)(1UL << bits);
            return raw;
        }
    }

    public static class conversions
    {
        public static string ConvertBytesToHex(byte[] b) => OBDonUDS_DecodeITIDBase.ByteArrayToReadableString(b);
    }

    public static class Helper
    {
        public static string bytes2ReadableString(byte[] b) => OBDonUDS_DecodeITIDBase.ByteArrayToReadableString(b);
    }

    public static class UtilObd
    {
        public static string bytesToHex(byte[] b) => OBDonUDS_DecodeITIDBase.ByteArrayToReadableString(b);
    }

    public static class byteMath
    {
        /// <summary>
        /// Multiplies in decimal, so for instance 0.25 times raw 1000 gives exactly 250 without
        /// floating-point rounding.
        /// </summary>
        public static decimal convScalarToDecimalValue(decimal scale, ushort raw) => scale * raw;
        public static decimal convScalarToDecimalValue(decimal scale, uint raw) => scale * raw;
        /// <summary>
        /// Identity conversions: the argument is already the integer, so it is returned unchanged.
        /// </summary>
        public static ushort convBytesToUInt16(ushort v) => v;
        public static uint convBytesToUInt32(uint v) => v;
        public static string convBytesToHexString(byte[] b) => OBDonUDS_DecodeITIDBase.ByteArrayToReadableString(b);
    }

    public static class PidDecoderUtilities
    {
        public static int GetUdsITIDLen(byte[] b) => b == null ? 0 : b.Length;
        public static string HexAsString(byte[] b) => OBDonUDS_DecodeITIDBase.ByteArrayToReadableString(b);
    }

    public static class DecoderByteExtensions
    {
        /// <summary>Byte count; 0 for a missing reply.</summary>
        public static int EmpSafeByteCount(this byte[] b) => b == null ? 0 : b.Length;
        public static int getReceivedBytesCount(this byte[] b) => b == null ? 0 : b.Length;
        public static string BytesToHex(this byte[] b) => OBDonUDS_DecodeITIDBase.ByteArrayToReadableString(b);
    }
}

namespace ElroLio.Core.ExtData
{
    public static class ExtDataExtensions
    {
        public static int GetByteLength(this byte[] b) => b == null ? 0 : b.Length;
        /// <summary>
        /// Example: {0x01, 0xAB} with separator " " gives "01 AB". Unlike the helpers above, this
        /// one can insert a separator.
        /// </summary>
        public static string HexArrayToString(this byte[] b, string sep) => string.Join(sep, b.Select(x => x.ToString("X2")));
        /// <summary>The raw value in the units of this scale (scale times raw).</summary>
        public static decimal ConvertUnits(this decimal scale, ushort raw) => scale * raw;
        public static decimal ConvertUnits(this decimal scale, uint raw) => scale * raw;
    }
}
