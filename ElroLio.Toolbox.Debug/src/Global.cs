/*
 * Static helpers shared by the debug tool forms and the scripting engine. They cover form and
 * dialog setup, closing the J2534 device and channel through the J2534DLL singleton, and building
 * tree columns. Result rows keep their hex and decimal views on their DataID, and tree nodes sort
 * by text. A PassThru DataBase wrapper treats the ScriptingSubSys singleton as the staged message
 * store, so every message check or removal acts on that one shared list.
 */
using System.Collections;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.AdvTree;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Toolbox.Debug.Managers;
using ElroLio.Toolbox.Debug.Objects;

namespace ElroLio.Toolbox.Debug
{
    /// <summary>Form, dialog and result-view helpers of the scripting engine and its tools.</summary>
    internal static class Global
    {
        public static void KillTimerFormHandle(Form Frm) { }
        public static void SecMemZeroAndFree(ref PASSTHRU_MSG Msg) { Msg = new PASSTHRU_MSG(); }
        public static void InitForm(Form Frm) { Frm.StartPosition = FormStartPosition.CenterScreen; }
        /// <summary>
        /// The owner's title becomes the caption, so Owner must be a live form and not null.
        /// </summary>
        public static void ShowErrorDialog(Form Owner, string Text) { MessageBox.Show(Owner, Text, Owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        public static void ShowMessageDialog(Form Owner, string Text) { MessageBox.Show(Owner, Text, Owner.Text); }
        /// <summary>Exactly two hex digits.</summary>
        public static bool EvaluateFormat(string Pair) { return Regex.IsMatch(Pair, "^[0-9A-Fa-f]{2}$"); }

        /// <summary>
        /// Inside Global, the name System means this class and not the namespace.
        /// </summary>
        internal static class System
        {
            /// <summary>
            /// Both return the driver's J2534 status code, where 0 is success. Closing uses a
            /// device ID and disconnecting uses a channel ID.
            /// </summary>
            public static int CloseAllDevices(uint DeviceID) { return J2534DLL.Instance.PTCLOSE(DeviceID); }
            public static int DeInit(uint ChannelID) { return J2534DLL.Instance.PTDISCONNECT(ChannelID); }
        }

        internal static class Ui
        {
            /// <summary>
            /// ScriptingSubSys is read again on every access, so no form reference is cached here.
            /// </summary>
            public static ScriptingEngine mainForm { get { return ScriptingSubSys.Instance.ScriptingFrm; } }
        }

        internal static class GuiHelper
        {
            public static DevComponents.AdvTree.ColumnHeader makeColumn(string Text, int Percent)
            {
                DevComponents.AdvTree.ColumnHeader c = new DevComponents.AdvTree.ColumnHeader(Text);
                // The width is a percentage of the tree's width, not a pixel count.
                c.Width.Relative = Percent;
                return c;
            }
        }

        /// <summary>A result row's hex (data) and decimal (format) views, kept on its DataID.</summary>
        internal static class DataKeeper
        {
            public static void saveData(DataID Id, string Text) { Id.HexViewStr = Text; }
            public static void saveFormat(DataID Id, string Text) { Id.DecViewStr = Text; }
            public static string getData(DataID Id) { return Id.HexViewStr; }
            public static string getFormat(DataID Id) { return Id.DecViewStr; }
            /// <summary>
            /// When the name is null or empty, the message's UniqueID labels it.
            /// </summary>
            public static string getName(MPTM Msg) { return string.IsNullOrEmpty(Msg.Name) ? Msg.UniqueID : Msg.Name; }
        }

        internal static class EventHandler
        {
            public static void setUnknown(DataID Id, bool Empty) { Id.IsEmpty = Empty; }
            public static NodeTag checkIdentifier(INodeTag Tag) { return Tag.TypeOfNode; }
        }
    }

    internal static class Util
    {
        /// <summary>
        /// The non-greedy match strips each "&lt;...&gt;" span, even one that runs across line
        /// breaks: "a&lt;b&gt;c&lt;/b&gt;" gives "ac". A "&lt;" with no closing "&gt;" stays.
        /// </summary>
        public static string f_RemoveAllTag(string Text) { return Regex.Replace(Text, "<(.|\\n)*?>", string.Empty); }
    }

    internal static class CommonLib
    {
        internal static class OBD2_Helper
        {
            public static string byteArrayToString(byte[] Data, bool Spaced)
            {
                // {0x0A, 0xFF} gives "0A FF" when spaced and "0AFF" otherwise. Null data gives an
                // empty string.
                return string.Join(Spaced ? " " : string.Empty, (Data ?? new byte[0]).Select(b => b.ToString("X2")));
            }
        }
    }

    /// <summary>Orders tree nodes by their text.</summary>
    internal sealed class NodeNameComparer : IComparer
    {
        /// <summary>
        /// Both arguments must be Node, or the casts throw. The order follows the current culture,
        /// so it can differ between machines.
        /// </summary>
        public int Compare(object x, object y) { return string.Compare(((Node)x).Text, ((Node)y).Text, global::System.StringComparison.CurrentCulture); }
    }

    public partial class CreateMessage
    {
        /// <summary>
        /// Both names return the same Message object.
        /// </summary>
        public MPTM Msg { get { return Message; } }
        public MPTM NewItem { get { return Message; } }
    }
}

namespace ElroLio.Toolbox.Debug.PassThru
{
    /// <summary>The staged PassThru message library: the scripting subsystem's message list.</summary>
    internal static class DataBase
    {
        /// <summary>
        /// Always the one ScriptingSubSys instance.
        /// </summary>
        public static ScriptingSubSys GetStagedMessages() { return ScriptingSubSys.Instance; }
        public static bool CheckIfMessageExists(ScriptingSubSys Store, string Name) { return Store.DoesMessageExist(Name); }
        /// <summary>Makes room under Name: an existing message of that name is replaced by the one added next.</summary>
        public static void CommitMessage(ScriptingSubSys Store, string Name) { Store.RemoveMessage(Name); }
    }
}
