/*
 * Parses dotted version text into four integers and orders versions part by part, left to right.
 * The constructor fills a fixed four-slot array, and CompareTo walks it from the first slot. Every
 * operator and Equals go through the static Compare, which gives them one shared null rule.
 * Hashing and text both come from the same joined parts, so versions that compare equal also hash
 * alike.
 */
using System;

namespace ElroLio.Toolbox.Core.Managers.Objects
{
    /// <summary>
    /// A four-part version number ("a.b.c.d") as the catalogue, the assemblies and the drivers give
    /// it. Missing parts count as 0; each part reads its leading digits only, so "1.2.3-beta" is 1.2.3.0.
    /// </summary>
    public class DVersion : IComparable<DVersion>
    {
        /// <summary>
        /// Always four slots, so parts past the fourth are dropped: "1.2.3.4.5" compares as
        /// 1.2.3.4.
        /// </summary>
        private readonly int[] m_Parts = new int[4];

        public DVersion(string Version)
        {
            string[] Parts = (Version ?? string.Empty).Trim().Split('.');
            for (int i = 0; i < m_Parts.Length && i < Parts.Length; i++)
            {
                int Len = 0;
                while (Len < Parts[i].Length && char.IsDigit(Parts[i][Len])) Len++;
                // An empty part or one that starts with a non-digit ("x1") reads as 0. A digit run
                // too long for int makes int.Parse throw OverflowException.
                m_Parts[i] = Len == 0 ? 0 : int.Parse(Parts[i].Substring(0, Len));
            }
        }

        public int CompareTo(DVersion Other)
        {
            // Any version ranks above null.
            if (ReferenceEquals(Other, null)) return 1;
            for (int i = 0; i < m_Parts.Length; i++)
            {
                int c = m_Parts[i].CompareTo(Other.m_Parts[i]);
                if (c != 0) return c;
            }
            return 0;
        }

        private static int Compare(DVersion A, DVersion B)
        {
            // Two nulls are equal, and a null left side ranks below any version, so "A < B" with a
            // null A never throws.
            if (ReferenceEquals(A, null)) return ReferenceEquals(B, null) ? 0 : -1;
            return A.CompareTo(B);
        }

        public static bool operator <(DVersion A, DVersion B) { return Compare(A, B) < 0; }
        public static bool operator >(DVersion A, DVersion B) { return Compare(A, B) > 0; }
        public static bool operator <=(DVersion A, DVersion B) { return Compare(A, B) <= 0; }
        public static bool operator >=(DVersion A, DVersion B) { return Compare(A, B) >= 0; }
        public static bool operator ==(DVersion A, DVersion B) { return Compare(A, B) == 0; }
        public static bool operator !=(DVersion A, DVersion B) { return Compare(A, B) != 0; }

        public override bool Equals(object obj) { return obj is DVersion && Compare(this, (DVersion)obj) == 0; }
        public override int GetHashCode() { return string.Join(".", m_Parts).GetHashCode(); }
        public override string ToString() { return string.Join(".", m_Parts); }
    }
}
