/*
 * Gathers the XML attribute names (AT_ prefix) and element names (NO_ prefix) as string constants,
 * along with the enums that Type attributes are parsed into and one shared static style. The AT_
 * and NO_ strings are internal, so only this assembly sees them, while the enums, VAL_ZERO,
 * DFLT_CUSTOM and MY_MANUFAC are public. Several enum values carry more than one name, so
 * differently spelled Type strings map onto the same member.
 */
using System;
namespace ElroLio.Toolbox.Core.Managers.Objects
{
    public class XMLConstants
    {
        #region Constants
        
        /// <summary>
        /// Aliases share underlying values, so Enum.Parse of "SELF" yields Core. ToString on a
        /// value that has several names may return any one of them, so compare values rather than
        /// names.
        /// </summary>
        public enum APP_OBJECTS
        {
            /// <summary>
            /// Application is 0, Core 1, Module 2 and Content 3; Content is the only value without
            /// an alias.
            /// </summary>
            Application,
            Core,
            Module,
            Content,
            // Names the catalogue's Object/@Type may also carry (parsed by name).
            APPLICATION = Application,
            SELF = Core,
            MODULEPRODUCT = Module
        }
        /// <summary>
        /// XML names are case-sensitive, so each constant must match the document's spelling
        /// exactly.
        /// </summary>
        internal const string AT_VERSION = "Version";
        internal const string AT_MINVERSION="MinSupportedVer";
        internal const string AT_UPDATED="Updated";
        internal const string AT_CATEGORY = "Category";
        internal const string AT_TITLE = "Title";
        internal const string AT_HIDDEN = "Hidden";
        internal const string AT_TYPE = "Type";
        internal const string AT_ICON_INDEX = "IconIndex";
        internal const string AT_NAME = "Name";
        internal const string AT_ON_DISK = "OnDisk";
        internal const string AT_STYLE = "Style";
        internal const string AT_KEY = "Key";
        internal const string AT_MSI = "MSI";
        internal const string AT_MODULES = "Modules";
        internal const string AT_URL = "Url";
        internal const string AT_ID = "ID";
        internal const string AT_OPEN = "Open";
        /// <summary>
        /// AT_FIRMWAREVER has the same text as NO_FIRMWAREVERSION; the prefix shows only whether
        /// the name is used as an attribute or as an element.
        /// </summary>
        internal const string AT_DRIVERVER = "DriverVersion";
        internal const string AT_FIRMWAREVER = "FirmwareVersion";
        internal const string AT_OMITUPDATES="DoNotCheckForUpdate";
        internal const string AT_REDIRECT_UPDATING="RedirectUpdating";
        internal const string AT_TITLESIZE="TitleSize";
        internal const string AT_OFFSET="Offset";
        //Node Names
        internal const string NO_OVERRIDEDEVICES = "OverrideDevices";
        internal const string NO_DEVICE = "Device";
        internal const string NO_DTECHTBX = "LanteNoToolBox";
        internal const string NO_ICONCOL="IconCollection";
        internal const string NO_ITEMGRP="ItemGroup";
        internal const string NO_WINDOWFEATURE="WindowFeature";
        internal const string NO_ITEMSTYLE="ItemStyle";
        internal const string NO_HEADER="Header";
        internal const string NO_BACKGROUND="BackGround";
        internal const string NO_BACKCOLOR1="BackColor1";
        internal const string NO_BACKCOLOR2="BackColor2";
        internal const string NO_BORDERCOLOR="BorderColor";
        internal const string NO_BORDER="Border";
        internal const string NO_GRADIENT_ANGLE="GradientAngle";
        internal const string NO_COLOR="Color";
        internal const string NO_OPACITY="Opacity";
        internal const string NO_ColorSchemePart="ColorSchemePart";
        internal const string NO_GROUPING="Grouping";
        internal const string NO_MANUFACTURER="Manufacturer";
        internal const string NO_LOCAL_IMAGE="LocalImage";
        internal const string NO_REMOTE_PACKAGE="RemotePackage";
        internal const string NO_FEATURES = "Features";
        internal const string NO_FEATURE = "Feature";
        internal const string NO_FONT = "Font";
        internal const string NO_FORUM = "Forum";
        internal const string NO_FIRMWAREVERSION = "FirmwareVersion";
        internal const string NO_FLASHING = "Flashing";
        /// <summary>
        /// "Url" and "Title" also appear as AT_URL and AT_TITLE, so the same word can name both an
        /// element and an attribute.
        /// </summary>
        internal const string NO_URL = "Url";
        internal const string NO_TITLE = "Title";
        internal const string NO_VIDEO = "Video";
        internal const string NO_DIAGNOSTICS = "Diagnostics";
        internal const string NO_SIZE = "Size";
        internal const string NO_SUPPORT = "Support";
        internal const string NO_TRAINING = "Training";
        internal const string NO_FIRMWARE = "Firmware";
        internal const string NO_PROGRAM = "Program";
        internal const string NO_NEWSURL = "NewsURL";
        internal const string NO_OBJECT = "Object";
        internal const string NO_CONTAINER = "Container";
        internal const string NO_CONTROLNAME = "ControlName";
        internal const string NO_ICON = "Icon";
        internal const string NO_EXTERNAL = "External";
        internal const string NO_SETTINGS = "Settings";
        internal const string NO_VDOSETTINGS = "VDOSettings";
        internal const string NO_JUMPSITE="JMP";
        internal const string NO_RTJUMPSITE="GBL";
        internal const string NO_LIBRARYVERSION = "LibraryVersion";
        internal const string NO_ROOT = "Root";
        internal const string NO_AffixProduct = "AffixProduct";

        internal const string NO_EXPANDBUTTON = "ExpandButton";

        internal const string NO_X = "X";
        internal const string NO_Y = "Y";
        internal const string NO_WIDTH = "Width";
        internal const string NO_HEIGHT = "Height";

        internal const string NO_VISIBLE = "Visible";

        internal const string NO_DEBUG = "Debug";
        /// <summary>
        /// VAL_ZERO is public while VAL_FALSE is internal, so only the zero text is visible outside
        /// the assembly.
        /// </summary>
        public const string VAL_ZERO = "0";
        /// <summary>
        /// Equals the text that bool.ToString produces for false, so an ordinal comparison matches
        /// values written that way.
        /// </summary>
        internal const string VAL_FALSE = "False";

        /// <summary>
        /// None is 0, so it is the default of an unset BorderTypes field; the others follow from
        /// SingleLine at 1 to RaisedInner at 7.
        /// </summary>
        public enum BorderTypes
        {
            None,SingleLine,DoubleLine,Sunken,Raised,Etched,Bump,RaisedInner
        }
        public enum FT_Types
        {
            /// <summary>
            /// WebSite is 0, Videos 1, Object 2, Invalid 3, Error 4 and Header 5, so an unset
            /// FT_Types value is WebSite, not Invalid.
            /// </summary>
            WebSite,Videos,Object,Invalid,Error,
            /// <summary>
            /// A heading entry with no action. The names below are the other names the tabs and
            /// the catalogue's Feature/@Type use for the same kinds (parsed by name).
            /// </summary>
            Header,
            /// <summary>
            /// Website and WebSite differ only in case but both equal 0, so a case-insensitive
            /// parse gives the same member either way.
            /// </summary>
            HTTP = WebSite, Website = WebSite,
            VID = Videos, Video = Videos, VideoList = Videos,
            Plugin = Object,
            /// <summary>
            /// IGNORE and None both parse to Invalid (3), while Error (4) has no other name.
            /// </summary>
            IGNORE = Invalid, None = Invalid,
            /// <summary>
            /// BLANK_OBJECT and Manuals both parse to Header, value 5.
            /// </summary>
            BLANK_OBJECT = Header, Manuals = Header
        }
        /// <summary>
        /// Style the Support tab sizes a grouping panel by when the panel carries none; unset (null)
        /// unless a caller assigns one.
        /// </summary>
        public static XMLItemStyle MY_MANUFAC;
        /// <summary>
        /// Public like VAL_ZERO, so code outside this assembly can compare against it.
        /// </summary>
        public const string DFLT_CUSTOM= "Custom";
        #endregion
    }
}
