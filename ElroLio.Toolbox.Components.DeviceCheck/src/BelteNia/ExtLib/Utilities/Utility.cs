using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace BelteNia.ExtLib.Utilities
{
    /// <summary>
    /// Text helpers for the fixed byte buffers the devices fill, and for file names.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Reads ASCII text up to the first NUL byte (device buffers are NUL padded); null gives an
        /// empty string.
        /// </summary>
        public static string AsciiByteToString(byte[] Bytes)
        {
            if (Bytes == null)
                return string.Empty;

            int len = Array.IndexOf(Bytes, (byte)0);
            return Encoding.ASCII.GetString(Bytes, 0, len < 0 ? Bytes.Length : len);
        }

        /// <summary>
        /// One byte per character, no terminator, so a 17-character VIN gives 17 bytes.
        /// </summary>
        public static byte[] AsciiStringToByte(string Text)
        {
            return Encoding.ASCII.GetBytes(Text ?? string.Empty);
        }

        /// <summary>
        /// The file name of a path written with either separator, with or without its extension.
        /// </summary>
        public static string ReturnFileNameOnly(this string FilePath, bool WithExtension)
        {
            string name = FilePath.Substring(FilePath.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            int dot = name.LastIndexOf('.');
            return (WithExtension || dot < 0) ? name : name.Substring(0, dot);
        }
    }

    public static class UtilFunctions
    {
        /// <summary>
        /// The value in network byte order (big-endian), as device packets carry it.
        /// </summary>
        public static int LBYTEORDER(int Value)
        {
            return System.Net.IPAddress.HostToNetworkOrder(Value);
        }
    }

    public static class FileUtils
    {
        /// <summary>
        /// True when the file exists as given or in one of the folders of the PATH variable.
        /// </summary>
        public static bool ExistsOnPath(this string FileName)
        {
            if (string.IsNullOrEmpty(FileName))
                return false;
            if (File.Exists(FileName))
                return true;

            foreach (string dir in (Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(Path.PathSeparator))
            {
                try
                {
                    if (dir.Length > 0 && File.Exists(Path.Combine(dir.Trim(), FileName)))
                        return true;
                }
                catch (ArgumentException)
                {
                    // A PATH entry with characters a path cannot hold is skipped.
                }
            }
            return false;
        }
    }

    public static class FileEx
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetShortPathName(string LongPath, StringBuilder ShortPath, int Size);

        /// <summary>
        /// The 8.3 form of an existing path on Windows; elsewhere (or when Windows has none) the
        /// path comes back as it is.
        /// </summary>
        public static string ToShortPathName(string LongPath)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return LongPath;

            StringBuilder sb = new StringBuilder(260);
            int len = GetShortPathName(LongPath, sb, sb.Capacity);
            return len > 0 && len < sb.Capacity ? sb.ToString() : LongPath;
        }
    }

    public static class ProcessEx
    {
        /// <summary>
        /// Starts the program with the rights of the user running the Toolbox (it never asks to
        /// elevate).
        /// </summary>
        public static Process CreateProcessAsStandardUser(string FileName, string Arguments, string WorkingDirectory)
        {
            ProcessStartInfo info = new ProcessStartInfo(FileName, Arguments);
            info.WorkingDirectory = WorkingDirectory;
            info.UseShellExecute = false;
            return Process.Start(info);
        }
    }

    public static class OperatingSystemFunctions
    {
        public enum Platform { x86Machine, x64Machine }

        public static Platform GetPlatform()
        {
            return Environment.Is64BitOperatingSystem ? Platform.x64Machine : Platform.x86Machine;
        }
    }

    public static class Shutdown
    {
        /// <summary>
        /// Restarts the computer at once.
        /// </summary>
        public static void QuickReboot()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                Process.Start(new ProcessStartInfo("shutdown", "/r /t 0") { UseShellExecute = false, CreateNoWindow = true });
            else
                Process.Start(new ProcessStartInfo("shutdown", "-r now") { UseShellExecute = false });
        }
    }
}
