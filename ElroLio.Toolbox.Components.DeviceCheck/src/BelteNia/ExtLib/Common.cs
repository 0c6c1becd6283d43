using System;
using System.IO;

namespace BelteNia.ExtLib
{
    public static class Common
    {
        /// <summary>
        /// The J2534 protocol number held in a stored protocol value.
        /// </summary>
        public static uint ToProtocol(uint ProtocolID)
        {
            return ProtocolID;
        }

        /// <summary>
        /// The J2534-1 protocol a protocol rests on: a pin-switched id (J2534-2, 0x8000 J1850VPW_PS
        /// to 0x8005 ISO15765_PS) gives its base (1 J1850VPW to 6 ISO15765); any other id is its
        /// own base (3 ISO9141, 4 ISO14230).
        /// </summary>
        public static int GetProtocolBase(uint ProtocolID)
        {
            if (ProtocolID >= 0x8000 && ProtocolID <= 0x8005)
                return (int)(ProtocolID - 0x8000 + 1);
            return (int)ProtocolID;
        }
    }

    public static class DirectoryUtils
    {
        /// <summary>
        /// The folder of the assembly that holds the type.
        /// </summary>
        public static string ExecutablePath(Type TypeInAssembly)
        {
            return Path.GetDirectoryName(TypeInAssembly.Assembly.Location);
        }
    }
}

namespace BelteNia.ExtLib.Hydra
{
    // Imported by 004's CUploadFile.cs and UsbDownload.cs; none of its members is used.
}

namespace BelteNia.ExtLib.Shared
{
    /// <summary>
    /// Imported by 010's TrainingWindow.cs, which uses none of its members; a namespace reaches
    /// another assembly only through a type.
    /// </summary>
    internal static class NamespaceHolder
    {
    }
}
