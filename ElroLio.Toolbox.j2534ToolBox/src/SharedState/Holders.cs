/*
 * Holds process-wide values in static slots so separate parts of the assembly can hand objects to
 * each other without passing references. Each sealed holder class wraps one internal static field,
 * so every reader and writer in the assembly shares a single value and any assignment replaces it
 * for all of them. Fields start as null and nothing here resets them or locks around them, so a
 * slot must be written before it is read, and callers on different threads need their own
 * ordering.
 */
using System;

namespace SharedState
{
    internal sealed class MethodHolder
    {
        internal static System.Reflection.MethodBase Method;
    }

    internal sealed class TextHolder
    {
        internal static string Text;
    }

    internal sealed class FileHolder
    {
        internal static System.IO.FileStream File;
    }

    internal sealed class TypeHolder
    {
        internal static System.Type ObjectType;
    }

    internal sealed class TimerHolder
    {
        internal static System.Windows.Forms.Timer Timer;
    }

    internal sealed class ReadByAddressHolder
    {
        internal static ElroLio.Toolbox.j2534ToolBox.Controls.ReadByAddress ReadByAddressControl;
    }

    internal sealed class AssemblyHolder
    {
        internal static System.Reflection.Assembly Assembly;
    }

    internal sealed class ObjectHolder
    {
        internal static object StoredObject;
    }

    internal sealed class ImageHolder
    {
        internal static System.Drawing.Image Image;
    }

    internal sealed class MessageArrayHolder
    {
        internal static ElroLio.Driver.OBD2.OBD2_MSG_ARRAY MessageArray;
    }

    internal sealed class SplashHolder
    {
        internal static BelteNia.ExtLib.FormExtenders.SplashAdv Splash;
    }

    internal sealed class EventArgsHolder
    {
        internal static System.EventArgs StoredEventArgs;
    }

    internal sealed class WritePtFilterHolder
    {
        internal static ElroLio.Toolbox.j2534ToolBox.Controls.WritePTFilter WritePtFilterControl;
    }

    internal sealed class XmlItemStyleHolder
    {
        internal static ElroLio.Toolbox.Core.Managers.Objects.XMLItemStyle XmlItemStyle;
    }

    internal sealed class LoginScreenHolder
    {
        internal static ElroLio.Toolbox.j2534ToolBox.Forms.LoginScreen LoginScreen;
    }

    internal sealed class RegistrationInfoHolder
    {
        internal static J2534TBAuth_CLIENT.J2534Auth.RegistrationInfo RegistrationInfo;
    }

    internal sealed class CommandHolder
    {
        internal static DevComponents.DotNetBar.Command Command;
    }

    internal sealed class WriteMsgHolder
    {
        internal static ElroLio.Toolbox.j2534ToolBox.Controls.WriteMsg WriteMsg;
    }

    internal sealed class CommandArrayHolder
    {
        /// <summary>
        /// The array reference itself is shared, so changing an element is visible to every reader
        /// without reassigning the field.
        /// </summary>
        internal static DevComponents.DotNetBar.Command[] Commands;
    }
}
