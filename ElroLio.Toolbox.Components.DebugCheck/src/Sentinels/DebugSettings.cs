using ElroLio.Toolbox.Components.DebugCheck.Controls;

namespace Sentinels
{
    /// <summary>
    /// The debug switch of the selected device as the Debug Check page uses it: GlobalSupport's rules
    /// (environment variable or marker file, family log folder), plus the file filter of the debug logs.
    /// </summary>
    internal class DebugSettings : GlobalSupport
    {
        /// <summary>
        /// The debug logs the drivers write are text files.
        /// </summary>
        public string debugFilter
        {
            get { return "*.txt"; }
        }
    }
}
