using System;

namespace BelteNia.ExtLib.Utilities.Enums
{
    public static class EnumUtils
    {
        /// <summary>
        /// The member of T with this name (case ignored); a null, empty or unknown name gives the
        /// first value, default(T).
        /// </summary>
        public static T StringToEnum<T>(string Name) where T : struct
        {
            T value;
            return Enum.TryParse(Name, true, out value) ? value : default(T);
        }
    }
}
