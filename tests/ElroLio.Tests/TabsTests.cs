using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using ElroLio.Driver.J2534;
using ElroLio.Driver.OBD2.Managers;
using BelteNia.ExtLib.Utilities;
using DevComponents.DotNetBar;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Features;
using ElroLio.Toolbox.Components.BuiltIn.Events;
using ElroLio.Toolbox.Components.CarDAQCheck;
using ElroLio.Toolbox.Components.DTC;
using ElroLio.Toolbox.Components.Diagnostics;
using ElroLio.Toolbox.Components.Flashing;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Objects;
using ElroLio.Toolbox.Components.Updater;
using ElroLio.Toolbox.Components.Updater.Generic;
using Xunit;

namespace ElroLio.Tests
{
    // Folders 004, 006, 007, 008, 014: the Flashing and Diagnostics tabs, the DTC reader, the device check pane and
    // the updater, each driven as the main window drives it. Windows are made on one thread at a time (the
    // PassThruSim collection runs its classes one after another).
    [Collection("PassThruSim")]
    public class TabsTests : IDisposable
    {
        private readonly string m_WorkingDirectory = Directory.GetCurrentDirectory();

        public void Dispose()
        {
            Directory.SetCurrentDirectory(m_WorkingDirectory);
        }

        // A web server on 127.0.0.1 answering every request for a path with the same body (and optional headers); the
        // last request's path and query is kept.
        internal sealed class LocalServer : IDisposable
        {
            private readonly HttpListener m_Listener = new HttpListener();
            private readonly Thread m_Serving;
            public readonly string Root;
            public string Asked;
            public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
            public readonly Dictionary<string, string> Disposition = new Dictionary<string, string>();

            public LocalServer()
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Root = "http://127.0.0.1:" + port + "/";
                m_Listener.Prefixes.Add(Root);
                m_Listener.Start();
                m_Serving = new Thread(Serve) { IsBackground = true };
                m_Serving.Start();
            }

            private void Serve()
            {
                while (m_Listener.IsListening)
                {
                    HttpListenerContext c;
                    try { c = m_Listener.GetContext(); } catch { return; }
                    Asked = c.Request.Url.PathAndQuery;
                    string name = c.Request.Url.AbsolutePath.TrimStart('/');
                    byte[] body;
                    if (!Files.TryGetValue(name, out body))
                        c.Response.StatusCode = 404;
                    else
                    {
                        string disp;
                        if (Disposition.TryGetValue(name, out disp))
                            c.Response.AddHeader("Content-Disposition", "attachment; filename=\"" + disp + "\"");
                        c.Response.ContentLength64 = body.Length;
                        c.Response.OutputStream.Write(body, 0, body.Length);
                    }
                    c.Response.Close();
                }
            }

            // Ends what the downloads leave running, so that nothing of theirs is still at work when the process ends:
            // the listener with its connections and its thread, and the client's pooled connections to it.
            public void Dispose()
            {
                m_Listener.Close();
                m_Serving.Join();
                ServicePointManager.FindServicePoint(new Uri(Root)).CloseConnectionGroup(null);
            }
        }

        private static byte[] Payload(int size)
        {
            byte[] b = new byte[size];
            new Random(size).NextBytes(b);
            return b;
        }

        private static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "tabs_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        // Pumps the UI queue until the condition holds (the downloads report through the UI thread).
        private static void PumpUntil(Func<bool> done, Action each = null, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                if (each != null) each();
                Thread.Sleep(5);
            }
            Assert.True(done(), "timed out");
        }

        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        private static string Status(Form f) { return All(f).OfType<ReflectionLabel>().Single().Text; }

        // Loads the shipped catalogue into a tab shown in a window, as the main window's ApplyXMLSettings does. The
        // program runs from its folder, where the catalogue's plug-in containers are found.
        private static ManufactFlash ShowTab(Form host, ManufactFlash tab, List<string> status)
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Assert.True(XMLMgr.Instance.Load("Settings.dll", XMLSource.Toolbox_Settings_File));
            host.Size = new System.Drawing.Size(900, 600);
            tab.Dock = DockStyle.Fill;
            host.Controls.Add(tab);
            host.Show();
            tab.XMLStatusUpdated += (s, e) => { if (e.Focus == UpdateFocus.Main) status.Add(e.Status); };
            tab.LoadXML();
            return tab;
        }

        // The tab's grouping panel (one per catalogue Grouping) holds a side bar with one panel per manufacturer and
        // one button per feature; clicks the named feature and returns what the tab shows for it.
        private static Control OpenFeature(ManufactFlash tab, XMLFunctionAdd section, string group, string manufacturer, string[] features, string click)
        {
            Grouping g = section.Groups.Cast<Grouping>().Single();
            Assert.Equal(group, g.Title);
            Assert.Contains(g.ExPanel, All(tab));
            List<SideBarPanelItem> mans = g.ExPanelSideBar.Panels.Cast<SideBarPanelItem>().ToList();
            Assert.Equal(section.Manufacturers.Cast<XMLManufacturer>().Select(m => m.Title), mans.Select(m => m.Text));
            List<ButtonItem> buttons = mans.Single(m => m.Text == manufacturer).SubItems.Cast<ButtonItem>().ToList();
            Assert.Equal(features, buttons.Select(b => b.Text).ToArray());
            Assert.All(buttons, b => Assert.NotNull(b.Image));

            buttons.Single(b => b.Text == click).PerformClick();
            Control home = tab.Controls.Find("pnlObjectHome", true).Single();
            return home.Controls.Cast<Control>().Single();
        }

        // The Flashing tab builds the catalogue's Flashing section and opens a Plugin feature, loaded from the
        // container the catalogue names, in its home panel.
        [Fact]
        public void FlashingTabBuildsTheCatalogueAndOpensAPlugin()
        {
            List<string> status = new List<string>();
            using (Form host = new Form())
            using (ManufactFlash tab = ShowTab(host, new ManufactFlash(), status))
            {
                Control shown = OpenFeature(tab, XMLMgr.Instance.LocalSettingsFile.Flashing, "Manufacturers", "GM",
                    new[] { "GDS2 VIM Selector" }, "GDS2 VIM Selector");
                Assert.Equal("ElroLio.Toolbox.Components.BuiltIn.GM.GDS2VimSelector", shown.GetType().FullName);
                Assert.Equal(DockStyle.Fill, shown.Dock);
                Assert.Equal("Loading Groups", status.First());
                Assert.Equal("Starting Up. . .", status.Last());
            }
        }

        // The Diagnostics tab builds the catalogue's Diagnostics section and opens its DTC reader plug-in.
        [Fact]
        public void DiagnosticsTabOpensTheDtcReaderPlugin()
        {
            List<string> status = new List<string>();
            using (Form host = new Form())
            using (ManufactFlash tab = ShowTab(host, new DTC(), status))
            {
                Control shown = OpenFeature(tab, XMLMgr.Instance.LocalSettingsFile.Diagnostics, "Diagnostics", "Generic OBD2",
                    new[] { "OBD2 Reference", "Read / Clear DTCs" }, "Read / Clear DTCs");
                Assert.IsType<Mode3n7>(shown);
                Assert.Equal("Read / Clear DTCs", ((XMLFeature)shown.Tag).Title);
            }
        }

        // Update fetches the catalogue's MSI URL into <program folder>/j2534toolbox.msi with progress, then starts it
        // (nothing here opens an .msi, which the dialog says); a failed download says so and shows Close.
        [Fact]
        public void UpdateDownloadsTheInstallerWithProgress()
        {
            using (LocalServer srv = new LocalServer())
            {
                byte[] msi = Payload(400000);
                srv.Files["toolbox.msi"] = msi;
                string dir = TempDir();
                string installer = Path.Combine(dir, Update.ExtDownloadPath);
                using (Update u = new Update { URL = srv.Root + "toolbox.msi" })
                {
                    u.CurExecDir = dir;
                    ProgressBarX bar = All(u).OfType<ProgressBarX>().Single();
                    List<int> seen = new List<int>();
                    u.Show();
                    PumpUntil(() => File.Exists(installer) && Status(u).Contains("Install"), () => { if (!seen.Contains(bar.Value)) seen.Add(bar.Value); });
                    Assert.Equal(msi, File.ReadAllBytes(installer));
                    Assert.Contains(seen, v => v > 0 && v < 100);
                }

                using (Update u = new Update { URL = srv.Root + "missing.msi" })
                {
                    u.CurExecDir = dir;
                    u.Show();
                    PumpUntil(() => Status(u).Contains("Download Failed."));
                    Assert.Equal(new System.Drawing.Size(584, 174), u.Size);
                }
            }
        }

        // DownloadScreen saves under the server's file name, then closes itself; a file under 1 KB is a failed
        // download and counts as cancelled.
        [Fact]
        public void DownloadScreenSavesUnderTheServersNameAndRejectsShortFiles()
        {
            using (LocalServer srv = new LocalServer())
            {
                byte[] driver = Payload(200000);
                srv.Files["GetDriverExt.php"] = driver;
                srv.Disposition["GetDriverExt.php"] = "driver_setup.exe";
                srv.Files["short.bin"] = Payload(500);
                string dir = TempDir();

                using (DownloadScreen d = new DownloadScreen { URL = srv.Root + "GetDriverExt.php", SaveFileDirectory = dir, TitleScreen = "Downloading Windows Driver" })
                {
                    ProgressBarX bar = All(d).OfType<ProgressBarX>().Single();
                    int most = 0;
                    d.Show();
                    PumpUntil(() => d.IsDisposed || !d.Visible, () => most = Math.Max(most, bar.Value));
                    Assert.False(d.IsCanceled);
                    Assert.Equal(Path.Combine(dir, "driver_setup.exe"), d.DownloadedFile);
                    Assert.Equal(driver, File.ReadAllBytes(d.DownloadedFile));
                    Assert.True(most > 0);
                }

                using (DownloadScreen s = new DownloadScreen { URL = srv.Root + "short.bin", SaveFileDirectory = dir, FileName = "short.bin" })
                {
                    s.Show();
                    PumpUntil(() => Status(s).Contains("Download Failed."));
                    Assert.True(s.IsCanceled);
                    Assert.False(File.Exists(Path.Combine(dir, "short.bin")));
                    Assert.Equal("Close Window", All(s).OfType<Button>().Single().Text);
                }
            }
        }
    }

    // The panes that talk to the simulated PassThru device (stubs/PassThruSim) and the vehicle behind it, which
    // holds stored P0300 P0171 and pending P0420.
    [Collection("PassThruSim")]
    public class TabsDeviceTests : IDisposable
    {
        private const uint ResetVehicle = 0x7F530001;   // vendor ioctl of the simulated device

        public TabsDeviceTests()
        {
            J2534DLL.Instance.LoadDriver(J2534Tests.Sim());
            Assert.Equal(0u, OBD2_C.Instance.CONNECT.OpenJ2534());
            J2534DLL.Instance.PTIOCTL(OBD2_C.Instance.CONNECT.DeviceID, ResetVehicle, IntPtr.Zero, IntPtr.Zero);
            OBD2_C.Instance.OBD2Disconnect();
        }

        public void Dispose()
        {
            OBD2_C.Instance.OBD2Disconnect();
            J2534DLL.Instance.UnLoadDriver();
        }

        private static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true).Single(); }

        // Presses a pane's button as the user does; a prompt it shows ("turn the ignition on", message boxes) is answered
        // with OK.
        private static int Press(Control pane, string button)
        {
            int prompts = 0;
            using (System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 50 })
            {
                ok.Tick += (s, e) =>
                {
                    foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        prompts++;
                        m.DialogResult = DialogResult.OK;
                    }
                };
                ok.Start();
                Find<Button>(pane, button).PerformClick();
            }
            return prompts;
        }

        // Mode3n7 opened with a driver loaded reads stored and pending DTCs, clears them (a second read finds none),
        // and refuses to read once no driver is loaded.
        [Fact]
        public void Mode3n7ReadsAndClearsTheVehiclesDtcs()
        {
            using (Form host = new Form())
            using (Mode3n7 pane = new Mode3n7 { Dock = DockStyle.Fill })
            {
                host.Controls.Add(pane);
                host.Show();
                TextBox log = Find<TextBox>(pane, "tb_DTCLog");

                Assert.Equal(1, Press(pane, "bn_ReadMsgs"));
                Assert.Contains("FOUND [3] TOTAL DTCs", log.Text);
                Assert.Contains("FOUND [2] Active DTCs", log.Text);
                Assert.Contains("DTC Code = P0300", log.Text);
                Assert.Contains("DTC Code = P0171", log.Text);
                Assert.Contains("FOUND [1] Pending DTCs", log.Text);
                Assert.True(log.Text.IndexOf("P0420") > log.Text.IndexOf("Pending"));

                Press(pane, "btn_ClearMsgs");
                Assert.Contains("OBD2 DTCs Cleared", log.Text);
                Press(pane, "bn_ReadMsgs");
                Assert.Contains("FOUND [0] TOTAL DTCs", log.Text);

                J2534DLL.Instance.UnLoadDriver();
                Assert.Equal(0, Press(pane, "bn_ReadMsgs"));
                Assert.StartsWith("Device Driver is not Loaded", log.Text);
                Assert.False(Find<Button>(pane, "bn_ReadMsgs").Enabled);
            }
        }

        // CDAQCheck: the scan finds no device on this machine's network or USB; the simulated device, picked as a
        // USB device, shows its firmware and library versions and its network configuration (saved, then read back
        // from the device). The host releases the open device through Unlock.
        [Fact]
        public void CDAQCheckReadsTheDevicesVersionAndConfiguration()
        {
            using (Form host = new Form())
            using (CDAQCheck pane = new CDAQCheck { Dock = DockStyle.Fill })
            {
                host.Size = new System.Drawing.Size(900, 700);
                host.Controls.Add(pane);
                host.Show();
                ComboBox devices = Find<ComboBox>(pane, "cmb_SelectedDriver");
                Press(pane, "btn_Scan");
                Assert.Empty(devices.Items);

                devices.Items.Add(new Ping_Callback { DeviceName = "PassThru Sim", Kind = DeviceType.USB, UsbName = Utility.AsciiStringToByte("*USB1"), FW_Version = Utility.AsciiStringToByte("1.10.2") });
                devices.SelectedIndex = 0;
                Assert.StartsWith("1.00 Serial#: 100001", Find<Control>(pane, "lbl_FirmwareVersionText").Text);
                Assert.Equal("1.00.0", Find<Control>(pane, "lbl_LibraryVersionText").Text);
                Assert.True(pane.IsOpen);

                ComboBox mode = Find<ComboBox>(pane, "cmb_NetworkMode");
                TextBox ip = Find<TextBox>(pane, "tb_FixedIP");
                mode.SelectedIndex = 3;
                ip.Text = "192.168.1.100";
                Assert.Equal(1, Press(pane, "btn_SaveSettings"));   // "cycle the power" notice
                mode.SelectedIndex = 0;
                ip.Text = string.Empty;
                Press(pane, "btn_Query");
                Assert.Equal(3, mode.SelectedIndex);
                Assert.Equal("192.168.001.100", ip.Text);

                Assert.True(pane.Unlock());
                Assert.False(pane.IsOpen);
                uint dev = 0;
                Assert.Equal(0, J2534DLL.Instance.PTOPEN("*USB1", ref dev));   // the pane closed the device
                J2534DLL.Instance.PTCLOSE(dev);
            }
        }
    }
}
