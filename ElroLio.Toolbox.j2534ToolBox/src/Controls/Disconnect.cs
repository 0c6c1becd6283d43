/*
 * A _IDebugSubControl that holds no state and only reports its kind as DebugObject.Disconnect.
 */
#pragma warning disable 1591
namespace ElroLio.Toolbox.j2534ToolBox.Controls
{
    using System;

    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;


    public class Disconnect : _IDebugSubControl
    {
        public Disconnect()
        {
        }

        /// <summary>
        /// Constant for every instance; there is no setter and no stored field.
        /// </summary>
        public DebugObject Type
        {
            get { return DebugObject.Disconnect; }
        }
    }
}
