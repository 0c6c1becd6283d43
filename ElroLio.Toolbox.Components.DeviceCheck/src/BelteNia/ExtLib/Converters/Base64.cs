using System;
using System.Text;

namespace BelteNia.ExtLib.Converters
{
    /// <summary>
    /// Base64 of the UTF-8 bytes of a text, and back. Text that is not Base64 decodes to itself.
    /// </summary>
    public static class Base64
    {
        public static string Encode(string Text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Text ?? string.Empty));
        }

        public static string Decode(string Encoded)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(Encoded ?? string.Empty));
            }
            catch (FormatException)
            {
                return Encoded;
            }
        }
    }
}
