/*
 * Looks for two uninstallers, each at one of two install folders, and runs each one it finds with
 * a silent switch, waiting for it to exit before going on.
 */
using System.Diagnostics;
using System.IO;

namespace UninstallDpduAndSSM3
{
    internal class Program
    {
        private static string filePathSsm3x64 = @"C:\Program Files (x86)\Drew Technologies, Inc\J2534\SSM3 Driver\Uninstall.exe";
        private static string filePathSsm3x86 = @"C:\Program Files\Drew Technologies, Inc\J2534\SSM3 Driver\Uninstall.exe";

        private static string filePathDpdux64 = @"C:\Program Files (x86)\OpusIVS\Opus D-PDU Driver\Uninstall.exe";
        private static string filePathDpdux86 = @"C:\Program Files\OpusIVS\Opus D-PDU Driver\Uninstall.exe";

        private static void Main(string[] args)
        {
            // The second path is tried only when the first is absent, so at most one uninstaller
            // of this pair runs.
            if (File.Exists(filePathSsm3x64))
            {
                RunNsisExeSilently(filePathSsm3x64);
            }
            else if (File.Exists(filePathSsm3x86))
            {
                RunNsisExeSilently(filePathSsm3x86);
            }

            if (File.Exists(filePathDpdux64))
            {
                RunNsisExeSilently(filePathDpdux64);
            }
            else if (File.Exists(filePathDpdux86))
            {
                RunNsisExeSilently(filePathDpdux86);
            }
        }

        private static void RunNsisExeSilently(string filepath)
        {
            // "/S" asks an NSIS uninstaller to run without prompts.
            var nsisProcess = new Process
            {
                StartInfo =
                {
                    UseShellExecute = true,
                    FileName = filepath,
                    Arguments = "/S",
                    CreateNoWindow = false
                }
            };

            nsisProcess.Start();
            // Blocking here keeps the two uninstalls from overlapping.
            nsisProcess.WaitForExit();
        }
    }
}
