/*
 * Size constants 110 and 450, with timing constants 1000 (0x3e8) and 1100 (0x44c).
 */
namespace ElroLio.Toolbox.j2534ToolBox.CustomObjects
{

    internal sealed class DiagnosticsConst
    {
        internal const int SZ_COLLAPSED = 110;
        internal const int SZ_EXPANDED = 450;
        internal const int TM_TRANSITIONLN = 0x3e8;
        internal const int TM_TRANSITIONWAITLN = 0x44c;
    }
}
