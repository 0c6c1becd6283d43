/*
 * Declares Win32 and native entry points for inspecting processes and windows. LoadLibrary returns
 * a module handle. Each GetProcAddress import, aliased under a different method name, marshals the
 * returned function pointer into one of the delegate types declared here, so callers resolve a
 * named export at run time and invoke it through that delegate. The remaining imports open and
 * close process handles, read the current process ID, set the last error and read a window's class
 * name.
 */
namespace ElroLio.Toolbox.DebugSpy
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Text;

    internal sealed class NativeMethods
    {
        /// <summary>
        /// OpenProcess access masks: 0x400 is PROCESS_QUERY_INFORMATION and 0x40 is
        /// PROCESS_DUP_HANDLE. StatusSuccess is NTSTATUS 0.
        /// </summary>
        internal const uint ProcessQueryInformation = 1024u;
        internal const uint ProcessDupHandle = 64u;
        internal const int StatusSuccess = 0;

        private static bool checkedOnce;

        /// <summary>
        /// Six sequential pointer-sized fields, so the marshalled size is six times IntPtr.Size,
        /// matching PROCESS_BASIC_INFORMATION. Because it is a class, the delegate passes a pointer
        /// to it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal sealed class ProcessBasicInformation
        {
            internal IntPtr ExitStatus;
            internal IntPtr PebBaseAddress;
            internal IntPtr AffinityMask;
            internal IntPtr BasePriority;
            internal IntPtr UniqueProcessId;
            internal IntPtr InheritedFromUniqueProcessId;
        }

        /// <summary>
        /// ProcessInformationLength is the buffer size in bytes. The int return is an NTSTATUS, to
        /// be compared with StatusSuccess.
        /// </summary>
        internal delegate int NtQueryInformationProcessBasic(IntPtr ProcessHandle, int ProcessInformationClass, NativeMethods.ProcessBasicInformation ProcessInformation, uint ProcessInformationLength, out uint ReturnLength);

        /// <summary>
        /// Differs from the previous delegate only by receiving a single uint through an out
        /// parameter instead of a structure.
        /// </summary>
        internal delegate int NtQueryInformationProcessDebugPort(IntPtr ProcessHandle, int ProcessInformationClass, out uint debugPort, uint ProcessInformationLength, out uint ReturnLength);

        internal delegate int IsDebuggerPresentProc();

        /// <summary>
        /// The string is marshalled as a null-terminated ANSI character pointer.
        /// </summary>
        internal delegate void OutputDebugStringProc([MarshalAs(UnmanagedType.LPStr)] string lpOutputString);

        /// <summary>
        /// The native function writes its result into pbDebuggerPresent through the ref parameter.
        /// </summary>
        internal delegate int CheckRemoteDebuggerPresentProc(IntPtr hProcess, ref int pbDebuggerPresent);

        internal delegate int EnumWindowsProc(IntPtr wnd, IntPtr lParam);

        /// <summary>
        /// Takes an EnumWindowsProc, which native code calls back with each window handle and the
        /// lParam given here.
        /// </summary>
        internal delegate int EnumWindowsFunc(NativeMethods.EnumWindowsProc lpEnumFunc, IntPtr lParam);

        /// <summary>
        /// CharSet.Auto selects the wide-character export. It returns IntPtr.Zero on failure, and
        /// Marshal.GetLastWin32Error gives the reason.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="LoadLibrary", CharSet=CharSet.Auto, SetLastError=true)]
        internal static extern IntPtr LoadLibrary(string fileName);

        /// <summary>
        /// GetProcAddress has only an ANSI form, so ExactSpelling and CharSet.Ansi pass procName as
        /// a narrow string.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="GetProcAddress", ExactSpelling=true, CharSet=CharSet.Ansi)]
        internal static extern NativeMethods.NtQueryInformationProcessBasic GetNtQueryInformationProcessBasic(IntPtr module, string procName);

        [DllImport("kernel32.dll", EntryPoint="GetProcAddress", ExactSpelling=true, CharSet=CharSet.Ansi)]
        internal static extern NativeMethods.NtQueryInformationProcessDebugPort GetNtQueryInformationProcessDebugPort(IntPtr module, string procName);

        [DllImport("kernel32.dll", EntryPoint="GetProcAddress", ExactSpelling=true, CharSet=CharSet.Ansi)]
        internal static extern NativeMethods.CheckRemoteDebuggerPresentProc GetCheckRemoteDebuggerPresent(IntPtr module, string procName);

        [DllImport("kernel32.dll", EntryPoint="GetProcAddress", ExactSpelling=true, CharSet=CharSet.Ansi)]
        internal static extern NativeMethods.IsDebuggerPresentProc GetIsDebuggerPresent(IntPtr module, string procName);

        [DllImport("kernel32.dll", EntryPoint="GetProcAddress", ExactSpelling=true, CharSet=CharSet.Ansi)]
        internal static extern NativeMethods.OutputDebugStringProc GetOutputDebugString(IntPtr module, string procName);

        [DllImport("kernel32.dll", EntryPoint="GetProcAddress", ExactSpelling=true, CharSet=CharSet.Ansi)]
        internal static extern NativeMethods.EnumWindowsFunc GetEnumWindows(IntPtr module, string procName);

        /// <summary>
        /// maxCount is the buffer capacity in characters. The return value is the number of characters
        /// copied, or 0 on failure.
        /// </summary>
        [DllImport("user32.dll", EntryPoint="GetClassName", CharSet=CharSet.Auto)]
        internal static extern int GetClassName(IntPtr hWnd, StringBuilder className, int maxCount);

        [DllImport("kernel32.dll", EntryPoint="SetLastError", ExactSpelling=true)]
        internal static extern void SetLastError(uint errorCode);

        /// <summary>
        /// A nonzero return means the handle was closed.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="CloseHandle", ExactSpelling=true)]
        internal static extern int CloseHandle(IntPtr handle);

        /// <summary>
        /// Returns IntPtr.Zero on failure. A returned handle is released with CloseHandle.
        /// inheritHandle is a Win32 BOOL, where 0 means not inheritable.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="OpenProcess", ExactSpelling=true)]
        internal static extern IntPtr OpenProcess(uint desiredAccess, int inheritHandle, uint processId);

        [DllImport("kernel32.dll", EntryPoint="GetCurrentProcessId", ExactSpelling=true)]
        internal static extern uint GetCurrentProcessId();
    }
}
