/*
 * Lists the debug actions a sub-control can stand for, ending with Invalid, and the interface
 * through which each sub-control reports its action.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using OBD = ElroLio.Driver.OBD2;

namespace ElroLio.Toolbox.j2534ToolBox.Controls
{
    public enum DebugObject
    {
        SendRawCommand,
        SetFilter,
        Disconnect,
        GetDataByAddress,
        Invalid
    }

    public interface _IDebugSubControl
    {
        DebugObject Type { get; }
    }
}
