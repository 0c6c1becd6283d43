/*
 * Pairs a debug object kind with an untyped parameter list, starting with an empty list and kind
 * Invalid.
 */
using System.Collections;
using ElroLio.Toolbox.j2534ToolBox.Controls;

namespace ElroLio.Toolbox.j2534ToolBox.Debug
{
    public class HistoryNodeInformation
    {
        public HistoryNodeInformation()
        {
            // Starts non-null, so parameters can be added to a new node straight away.
            ParameterList = new ArrayList();
            ObjectType = DebugObject.Invalid;
        }
        public DebugObject ObjectType { get; set; }

        public ArrayList ParameterList { get; set; }
    }
}
