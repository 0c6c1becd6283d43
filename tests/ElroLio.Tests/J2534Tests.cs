/*
 * Exercises the J2534DLL singleton against the simulated device: scanning the registered drivers,
 * loading one, opening it, reading versions, and an ISO 15765 request with its answer. Each device
 * test opens through LoadAndOpen, then closes and unloads in finally, because the device opens
 * once at a time and one left open would fail the next open. A registry entry pointing at a
 * missing library checks that a failed load leaves no driver behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Defines;
using ElroLio.Driver.J2534.Objects;
using Microsoft.Win32;
using Xunit;

namespace ElroLio.Tests
{
    // Folder 015: the J2534 driver layer (J2534DLL) against the simulated PassThru device
    // (stubs/PassThruSim, registered by scripts/register-passthru-sim.sh). The device opens once at a time.
    [Collection("PassThruSim")]
    public class J2534Tests
    {
        // The simulated device among the installed drivers (the other test classes load it through this too).
        internal static LanteNoDriver Sim()
        {
            // Rescans on every call, so a driver added to the registry since the last scan is
            // seen; Single throws unless exactly one entry uses the simulator's library.
            J2534DLL.Instance.ScanForDrivers();
            return J2534DLL.Instance.DriverList.Single(d => Path.GetFileName(d.FunctionLibrary) == "passthrusim.dll");
        }

        private static uint LoadAndOpen()
        {
            J2534DLL.Instance.LoadDriver(Sim());
            uint dev = 0;
            // A zero name pointer asks the driver for any device; the ID comes back through dev,
            // and 0 means success.
            Assert.Equal(0, J2534DLL.Instance.PTOPEN(IntPtr.Zero, ref dev));
            return dev;
        }

        /// <summary>
        /// Version buffers are NUL-padded, so the padding is trimmed before comparing.
        /// </summary>
        private static string Text(byte[] b) { return Encoding.ASCII.GetString(b).TrimEnd('\0'); }

        [Fact]
        public void ScanListsTheInstalledDrivers()
        {
            LanteNoDriver sim = Sim();
            Assert.Equal("ElroLio Simulated PassThru", sim.ToString());
            Assert.True(File.Exists(sim.FunctionLibrary));
        }

        [Fact]
        public void LoadOpenReadVersionClose()
        {
            uint dev = LoadAndOpen();
            try
            {
                Assert.True(J2534DLL.Instance.IsLoaded && J2534DLL.Instance.InUse);
                byte[] fw = new byte[80], dll = new byte[80], api = new byte[80];
                // Each buffer is passed by its first element; 80 bytes is the J2534 size for these
                // strings.
                Assert.Equal(0, J2534DLL.Instance.PTREADVERSION(dev, ref fw[0], ref dll[0], ref api[0]));
                Assert.Equal("04.04", Text(api));
                Assert.Contains("Serial#:", Text(fw));
            }
            finally
            {
                // In finally so the device is closed and the driver unloaded even when an assert
                // fails; InUse must drop once the device is closed.
                Assert.Equal(0, J2534DLL.Instance.PTCLOSE(dev));
                Assert.False(J2534DLL.Instance.InUse);
                J2534DLL.Instance.UnLoadDriver();
            }
        }

        [Fact]
        public void ConnectFilterWriteObdRequestReadAnswer()
        {
            uint dev = LoadAndOpen();
            try
            {
                J2534DLL api = J2534DLL.Instance;
                // n starts at 1, the number of messages to write; the calls write back the count
                // they actually handled.
                uint ch = 0, filter = 0, n = 1;
                Assert.Equal(0, api.PTCONNECT(dev, (uint)J2534ProtocolId.ISO15765, 0, 500000, ref ch));
                PASSTHRU_MSG mask = Frame(0xFF, 0xFF, 0xFF, 0xFF), pattern = Frame(0, 0, 0x07, 0xE8), flow = Frame(0, 0, 0x07, 0xE0);
                Assert.Equal(0, api.PTSTARTMSGFILTER(ch, (uint)J2534PassThruFilterType.FLOW_CONTROL_FILTER, ref mask, ref pattern, ref flow, ref filter));
                PASSTHRU_MSG request = Frame(0, 0, 0x07, 0xE0, 0x01, 0x00);   // mode 01 PID 00 to the engine ECU
                // Pads the single frame to full CAN length.
                request.TxFlags = (uint)ConnectFlag.ISO15765_FRAME_PAD;
                Assert.Equal(0, api.PTWRITEMSGS(ch, new[] { request }, ref n, 100));

                // n goes in as the room in rx (3) and comes back as 2: first the TX_DONE echo of
                // the request, then the answer from 07E8. Its 10 bytes are the 4 ID bytes, the
                // positive response 41 00, and four more the test does not check.
                PASSTHRU_MSG[] rx = new PASSTHRU_MSG[3];
                n = 3;
                api.PTREADMSGS(ch, rx, ref n, 100);
                Assert.Equal(2u, n);
                Assert.NotEqual(0u, rx[0].RxStatus & (uint)RXStatus.TX_DONE);
                Assert.Equal(new byte[] { 0, 0, 0x07, 0xE8, 0x41, 0x00 }, rx[1].Data.Take(6).ToArray());
                Assert.Equal(10u, rx[1].DataSize);
            }
            finally
            {
                J2534DLL.Instance.PTCLOSE(dev);
                J2534DLL.Instance.UnLoadDriver();
            }
        }

        [Fact]
        public void ReadOnAnEmptyQueueReturnsAnErrorAndNoMessage()
        {
            uint dev = LoadAndOpen();
            try
            {
                uint ch = 0, n = 1;
                // A plain CAN channel with no filter receives nothing, so the 50 ms read ends with
                // an error and writes 0 back to n.
                Assert.Equal(0, J2534DLL.Instance.PTCONNECT(dev, (uint)J2534ProtocolId.CAN, 0, 500000, ref ch));
                Assert.NotEqual(0, J2534DLL.Instance.PTREADMSGS(ch, new PASSTHRU_MSG[1], ref n, 50));
                Assert.Equal(0u, n);
            }
            finally
            {
                J2534DLL.Instance.PTCLOSE(dev);
                J2534DLL.Instance.UnLoadDriver();
            }
        }

        [Fact]
        public void DriverWhoseLibraryIsMissingFailsToLoad()
        {
            // A driver entry under the PassThru support key in HKLM whose library file does not
            // exist; it is deleted in finally so later scans do not list it.
            string key = J2534DLL.PassThruSupportKey + @"\ElroLio Test Missing Library";
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key))
            {
                k.SetValue("Name", "ElroLio Test Missing Library");
                k.SetValue("FunctionLibrary", Path.Combine(Path.GetTempPath(), "no-such-passthru-driver.so"));
            }
            try
            {
                J2534DLL.Instance.ScanForDrivers();
                LanteNoDriver missing = J2534DLL.Instance.DriverList.Single(d => d.Name == "ElroLio Test Missing Library");
                // Loading throws DllNotFoundException and leaves the singleton unloaded, with its
                // PTOPEN delegate unset.
                Assert.Throws<DllNotFoundException>(() => J2534DLL.Instance.LoadDriver(missing));
                Assert.False(J2534DLL.Instance.IsLoaded);
                Assert.Null(J2534DLL.Instance.PTOPEN);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(key);
            }
        }

        private static PASSTHRU_MSG Frame(params byte[] data)
        {
            // Every frame has a 4128-byte data buffer, and DataSize marks how much of it the given
            // bytes fill: 4 for a filter frame, 6 for the request.
            PASSTHRU_MSG m = new PASSTHRU_MSG(4128) { ProtocolID = (uint)J2534API.J2534_1.ProtocolID.ISO15765, DataSize = (uint)data.Length };
            Array.Copy(data, m.Data, data.Length);
            return m;
        }
    }
}
