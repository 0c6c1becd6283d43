// Stands in for the outside DotNetBar UI library (DevComponents.DotNetBar2.dll): the enumerations the project's files use.
using System;

namespace DevComponents.DotNetBar
{
    public enum eBarType { Toolbar, MenuBar, StatusBar, DockWindow }
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eBorderType { None, SingleLine, DoubleLine, Raised, RaisedInner, Sunken, Etched, Bump }
    public enum eButtonColor { Office2007WithBackground, Orange, OrangeWithBackground, Blue, BlueWithBackground, BlueOrb, Magenta, Flat, FlatOrange, Brown, BlackAndWhite, DarkMoneyTwins, DarkGray }
    public enum eButtonStyle { Default, ImageAndText, TextOnlyAlways }
    public enum eCollapseDirection { BottomToTop, TopToBottom, LeftToRight, RightToLeft }
    public enum eColorSchemePart { None, Custom, BarBackground, BarDockedBorder, ButtonText, ItemPressedBackground, ItemPressedBackground2, ItemText, PanelBackColor, PanelBackColor2, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eCornerType { Inherit, Square, Rounded, Diagonal }
    public enum eDockSide { None, Left, Right, Top, Bottom, Document }
    public enum eDotNetBarStyle { OfficeXP, Office2000, Office2003, VS2005, Office2007, Office2010, Windows7, Metro, StyleManagerControlled }
    public enum eEventSource { Code, Mouse, Keyboard, ExpandIndicator }
    public enum eGrabHandleStyle { None, Caption }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eItemAlignment { Near, Center, Far }
    public enum eLayoutType { Toolbar, DockContainer, TaskList }
    public enum eMenuVisibility { VisibleAlways, VisibleIfRecentlyUsed }
    public enum eOrientation { Horizontal, Vertical }
    public enum ePredefinedColorScheme { Blue2003, Black }
    public enum eProgressBarItemColor { Normal, Paused, Error }
    public enum eShortcut { None, F1, F2, Ins, Del, CtrlA, CtrlC, CtrlE, CtrlT, CtrlV, CtrlX, CtrlY, CtrlZ, CtrlShiftT }
    public enum eSideBarAppearance { Traditional, Flat }
    public enum eSliderLabelPosition { Left, Right, Top, Bottom }
    public enum eSplitterStyle { Default, Office2007 }
    public enum eStyle { Office2007Blue, Metro }
    public enum eStyleBorderType { None, Solid, Dash, Dot, Double }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eSuperTabStyle { Office2007, VisualStudio2008Document }
    public enum eTabItemColor { Default, Yellow, Blue }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox }
    public enum eTabStripStyle { Flat, Metro }
    public enum eTaskDialogBackgroundColor { Default, Blue, Red, Office2007, VistaBlue }
    [Flags] public enum eTaskDialogButton { None = 0, Ok = 1, OK = Ok, Yes = 2, No = 4, Cancel = 8, Retry = 16, Close = 32, YesNo = Yes | No, YesNoClose = Yes | No | Close }
    public enum eTaskDialogIcon { None, Information, Info, Warning, Question, Stop, Delete, Erase, Flag, Bug, Globe, Quote, Shield, ShieldWarning, ShieldError, ShieldStop, StatusBeta, CommunicationsChannelError, ProgressError, ErrorXP, SecurityErrorBlueBar, SecurityOk, InformationSecurity }
    public enum eTaskDialogResult { None, Ok, Yes, No, Cancel, Retry, Close }
    public enum eTooltipColor { System, Office2003, Gray }
    public enum eWatermarkBehavior { HideOnFocus, HideNonEmpty }
}

namespace DevComponents.DotNetBar.Controls
{
    public enum eSlideSide { Left, Right, Top, Bottom }
}

namespace DevComponents.DotNetBar.Validator
{
    public enum eHighlightColor { None, Red, Blue, Orange }
}

namespace DevComponents.DotNetBar.Design
{
    // Namespace named by a `using` only.
    internal static class DesignNamespace { }
}
