using System;
using System.Collections;

namespace BelteNia.ExtLib.Collections
{
    public static class BitArrayUtils
    {
        /// <summary>
        /// The first 64 bits as a number. Bit i is worth 2^i unless ReverseBitOrder (then the
        /// first bit of each byte is its highest); LittleEndian false reads the first byte as the
        /// highest. Read back with new BitArray(BitConverter.GetBytes(value)) for (false, true).
        /// </summary>
        public static long GetValueFromBitArrayInt64(BitArray Bits, bool ReverseBitOrder, bool LittleEndian)
        {
            byte[] bytes = new byte[8];
            for (int i = 0; i < Math.Min(64, Bits.Length); i++)
            {
                if (Bits[i])
                    bytes[i / 8] |= (byte)(ReverseBitOrder ? 0x80 >> (i % 8) : 1 << (i % 8));
            }
            if (LittleEndian != BitConverter.IsLittleEndian)
                Array.Reverse(bytes);
            return BitConverter.ToInt64(bytes, 0);
        }
    }
}
