using System;

using DevComponents.AdvTree;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using DevComponents.DotNetBar;

using System.Drawing;
using ElroLio.Driver.OBD2;
using ElroLio.Toolbox.Debug.Objects;

namespace ElroLio.Toolbox.Debug
{
    /// <summary>
    /// Raised when an action finishes. It takes no arguments, so a handler cannot tell which action
    /// ended or whether it succeeded.
    /// </summary>
    public delegate void ActionCompleted( );
    
    #region DELEGATE defs
    // Delgates for UpdateCell
    internal delegate void InvokedUpdateCell ( Int32 Position, String Value, Node nde );
    // Delegates for UpdateNodeString
    internal delegate void InvokedUpdateNodeStr ( Int32 Position, String Value );
    // Delegate for UpdateNodeNode
    internal delegate void InvokedUpdateNodeNde ( Node nde, String Value );
    // Delegate for UpdateNodeByNde
    internal delegate void InvokedUpdateNode ( Node[] nde2add, Node RcvNode );
    // Delegate for UpdateNodeColor
    internal delegate void InvokedUpdateNodeColor ( Node nde, Color col );
    // Delegate for single node message
    internal delegate void InvokedSingleNodeAction ( Node nde );
    // Delegate for changes to the script messages
    internal delegate void MessagesChanged ( ScriptingEngine.MsgAction Action, String Name );
    #endregion
}
