/*
 * Holds one named argument of a scripting command as text, with flags for whether it is required
 * and whether it is currently filled in.
 */
using System;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    sealed class Parameter
    {
        internal string Name;
        internal string Value;
        internal Boolean IsRequired {get; set;}
        internal Boolean IsPopulated {get; set;}
        /// <summary>
        /// True only for a non-null, non-empty Value, so a single space still counts.
        /// </summary>
        internal Boolean HasValue { get { return !string.IsNullOrEmpty(Value); } }
        // Width and by-reference hints of dialect A; no command reads them back.
        internal void ConvertToHalfWord(bool HalfWord) { }
        internal void SetParameterToByReference(bool ByReference) { }
        public Parameter()
        {
            Name = Value = string.Empty;
            IsRequired = false;
        }
    }
}
