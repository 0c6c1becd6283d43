using System;

namespace ElroLio.Toolbox.Debug.ScriptingFunctions
{
    /// <summary>
    /// A named script argument; IsPopulated records whether Value holds an argument that counts.
    /// </summary>
    sealed class Parameter
    {
        internal string Name;
        internal string Value;
        internal Boolean IsRequired {get; set;}
        internal Boolean IsPopulated {get; set;}
        public Parameter()
        {
            // Both fields start empty; IsPopulated is left at its default, false.
            Name = Value = string.Empty;
            IsRequired = false;
        }
    }
}
