/*
 * Holds the update-code constants and the text-format choice, and hashes text: HashAnEncode
 * encodes the string as UTF-8 bytes, hashes them with the named algorithm and returns the digest
 * as Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ElroLio.Shared
{
    public static partial class DTSpec
    {
        /// <summary>
        /// Text encodings HashAnEncode can hash.
        /// </summary>
        public enum TextFormat
        {
            /// <summary>
            /// As the only member, UTF8 is also the enum's default value, 0.
            /// </summary>
            UTF8
        }

        /// <summary>
        /// Update codes (VendorProduct.UpdateCode) of the devices whose serial-number label the
        /// registration form can show.
        /// </summary>
        public static class UpdateCode
        {
            /// <summary>
            /// The values rise from 4097 in declaration order, and no constant here holds 4112.
            /// </summary>
            public const int UC_CVD_Plus = 4097;
            public const int UC_FlashProPad = 4099;
            public const int UC_PTPro_001 = 4100;
            public const int UC_AEZFLASHER = 4101;
            public const int UC_EaseURI = 4102;
            public const int UC_MB_005 = 4103;
            public const int UC_MB_006 = 4104;
            public const int UC_MB_007 = 4105;
            public const int UC_MB_008 = 4106;
            public const int UC_MB_009 = 4107;
            public const int UC_MB_010 = 4108;
            public const int UC_MB_011 = 4109;
            public const int UC_MB_012 = 4110;
            public const int UC_MB_013 = 4111;
            public const int UC_PPIII_001 = 4113;
            public const int UC_PPIII_002 = 4114;
            public const int UC_PPIII_005 = 4115;
            public const int UC_PPIII_006 = 4116;
            public const int UC_CVD_MSN = 4117;
            public const int UC_PM_001 = 4118;
            public const int UC_PM_002 = 4119;
            public const int UC_PM_002_T36 = 4120;
            public const int UC_PM_002_T37 = 4121;
            public const int UC_PM_002_T25 = 4122;
            public const int UC_PM_002_T28 = 4123;
        }

        /// <summary>
        /// The hash (named as HashAlgorithm.Create knows it, e.g. "SHA384") of the text's bytes,
        /// as Base64.
        /// </summary>
        public static string HashAnEncode(string Text, string Algorithm, TextFormat Format)
        {
            // The using block disposes the hash object. A name that HashAlgorithm.Create does not
            // know gives null, so the ComputeHash call then throws.
            using (HashAlgorithm hash = HashAlgorithm.Create(Algorithm))
            {
                // The text is always UTF-8 encoded. For example, SHA384 gives 48 digest bytes,
                // which become 64 Base64 characters, and SHA256 gives 32 bytes, which become 44.
                return Convert.ToBase64String(hash.ComputeHash(Encoding.UTF8.GetBytes(Text)));
            }
        }
    }
}
