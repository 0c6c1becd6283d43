using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Driver.J2534;
using ElroLio.Driver.OBD2.Managers;
using ElroLio.Shared.Forms;
using ElroLio.Toolbox.Components.Interfaces;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Objects;
using Xunit;

namespace ElroLio.Tests
{
    // Folders 012, 003, 005, 009: the plug-in panels, loaded as the tabs load them (the catalogue's Plugin feature
    // names the assembly and the type; the host casts the object to IPlugin, sets its name and Tag, docks it and
    // calls Execute), against the simulated PassThru device and the vehicle behind it (stubs/PassThruSim: VIN
    // 1E4SM58NXAB100001, part number 05150000AA, strategy SIMSTRAT-A1, service reminder 0x0400 = 8389 miles).
    [Collection("PassThruSim")]
    public class PluginTests : IDisposable
    {
        private const uint ResetVehicle = 0x7F530001;   // vendor ioctl of the simulated device
        private const string Vin = "1E4SM58NXAB100001";
        private readonly SynchronizationContext m_OldContext = SynchronizationContext.Current;

        // The panels' BackgroundWorkers report back through the UI thread's context, as under Application.Run.
        public PluginTests()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Environment.SetEnvironmentVariable("PASSTHRUSIM_BUSES", null);
            J2534DLL.Instance.LoadDriver(J2534Tests.Sim());
            Assert.Equal(0u, OBD2_C.Instance.CONNECT.OpenJ2534());
            J2534DLL.Instance.PTIOCTL(OBD2_C.Instance.CONNECT.DeviceID, ResetVehicle, IntPtr.Zero, IntPtr.Zero);
            OBD2_C.Instance.OBD2Disconnect();
            Assert.True(XMLMgr.Instance.Load("Settings.dll", XMLSource.Toolbox_Settings_File));
        }

        public void Dispose()
        {
            OBD2_C.Instance.OBD2Disconnect();
            Environment.SetEnvironmentVariable("PASSTHRUSIM_BUSES", null);
            J2534DLL.Instance.UnLoadDriver();
            SynchronizationContext.SetSynchronizationContext(m_OldContext);
        }

        private static XMLFeature Feature(XMLFunctionAdd section, string manufacturer, string title)
        {
            return section.Manufacturers.Cast<XMLManufacturer>().Single(m => m.Title == manufacturer)
                .FeatureList.Cast<XMLFeature>().Single(f => f.Title == title);
        }

        // As SupportWindow.ModifyIPluginObject does for a Plugin feature.
        private static IPlugin Load(XMLFeature f)
        {
            Assert.Equal(XMLConstants.FT_Types.Plugin, f.FeatureType);
            Assembly a = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f.ObjectContainer));
            IPlugin p = (IPlugin)Activator.CreateInstance(a.GetType(f.ObjectType, true));
            p.SetControlName(f.ObjectName);
            p.Tag = f;
            return p;
        }

        // The host pane: docks the plug-in as ObjectHandler does and calls Execute(null).
        private static Form Host(IPlugin p)
        {
            Form host = new Form { Size = new System.Drawing.Size(800, 700) };
            Control c = (Control)p;
            c.Dock = p.PreferredDockStyle;
            host.Controls.Add(c);
            host.Show();
            p.Execute(null);
            return host;
        }

        private static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true).Single(); }

        // Presses a pane's button as the user does, answers every ignition prompt (and message box) with OK and
        // pumps the UI queue until done holds. Returns the prompts' texts.
        private static List<string> Press(Control pane, string button, Func<List<string>, bool> done)
        {
            m_BusyAtPrompt = false;
            List<string> prompts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            using (System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 50 })
            {
                ok.Tick += (s, e) =>
                {
                    foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is MessageWindow) && f.Visible).ToList())
                        m.DialogResult = DialogResult.OK;
                    foreach (MessageWindow m in Application.OpenForms.OfType<MessageWindow>().ToList())
                    {
                        if (seen.Add(m))
                        {
                            prompts.Add(m.Controls.OfType<Label>().First().Text);
                            m_BusyAtPrompt |= ((IPlugin)pane).IsBusy;
                        }
                        m.DialogResult = DialogResult.OK;
                    }
                };
                ok.Start();
                (button == string.Empty ? pane.Controls.OfType<Button>().Single() : Find<Button>(pane, button)).PerformClick();
                DateTime end = DateTime.Now.AddSeconds(60);
                while (!done(prompts) && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
                Assert.True(done(prompts), "timed out; prompts: " + string.Join(" | ", prompts) + "; forms: " + string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + "/" + f.Text + "/" + f.Visible)));
            }
            return prompts;
        }

        // Whether the host saw the plug-in busy (through IPlugin) while a prompt was open.
        private static bool m_BusyAtPrompt;

        private static bool KeyOff(List<string> prompts) { return prompts.Any(t => t.Contains("off position")); }

        [Fact]
        public void ChryslerReadPartNumberReadsPartNumberAndVin()
        {
            IPlugin p = Load(Feature(XMLMgr.Instance.LocalSettingsFile.Diagnostics, "Chrysler", "Read Part Number"));
            using (Form host = Host(p))
            {
                Control pane = (Control)p;
                List<string> prompts = Press(pane, "btn_DoAction", KeyOff);
                Assert.StartsWith("Please turn the Ignition Key to the ON", prompts[0]);
                Assert.True(m_BusyAtPrompt);
                Assert.False(p.IsBusy);
                Assert.Equal("05150000AA", Find<TextBox>(pane, "tb_PartNumber").Text);
                Assert.Equal(Vin, Find<TextBox>(pane, "tb_VehicleIdentification").Text);
                Assert.Equal("ISO15765", Find<TextBox>(pane, "tb_Protocol").Text);
                Assert.True(Find<Button>(pane, "btn_DoAction").Enabled);
            }
        }

        // A second read returns the VIN written; an invalid VIN (wrong check digit) is refused before any
        // vehicle traffic and the vehicle keeps the written one.
        [Fact]
        public void ChryslerVinReadWriteAndRefusal()
        {
            IPlugin p = Load(Feature(XMLMgr.Instance.LocalSettingsFile.Diagnostics, "Chrysler", "VIN Read / Write"));
            using (Form host = Host(p))
            {
                Control pane = (Control)p;
                Control box = Find<MaskedTextBox>(pane, "msked_TB");
                Button read = Find<Button>(pane, "btn_READ");
                Press(pane, "btn_READ", KeyOff);
                Assert.Equal(Vin, box.Text);

                box.Text = "1C3CCBAB4CN100002";
                Press(pane, "btn_WriteVIN", x => read.Enabled && Find<Control>(pane, "gp_Results").Visible);
                Assert.Equal("1C3CCBAB4CN100002", box.Text);
                box.Text = string.Empty;
                Press(pane, "btn_READ", KeyOff);
                Assert.Equal("1C3CCBAB4CN100002", box.Text);

                box.Text = "1C3CCBAB5CN100002";
                List<string> prompts = Press(pane, "btn_WriteVIN", x => read.Enabled);
                Assert.Empty(prompts);
                box.Text = string.Empty;
                Press(pane, "btn_READ", KeyOff);
                Assert.Equal("1C3CCBAB4CN100002", box.Text);
            }
        }

        // The service reminder reads 0x0400 x 8.192 = 8389 miles. On the 29-bit CAN module (J2610) the write goes
        // through the seed/key exchange: 16384 miles (2000 x 8.192) is written and read back.
        [Fact]
        public void ChryslerSriReadAndWrite()
        {
            Environment.SetEnvironmentVariable("PASSTHRUSIM_BUSES", "CAN29");
            IPlugin p = Load(Feature(XMLMgr.Instance.LocalSettingsFile.Diagnostics, "Chrysler", "Service Reminder (SRI) Reset"));
            using (Form host = Host(p))
            {
                Control pane = (Control)p;
                Control box = Find<MaskedTextBox>(pane, "msked_TB");
                Press(pane, "btn_READ", KeyOff);
                Assert.Equal("008389", box.Text);

                box.Text = "016384";
                Press(pane, "btn_Write", KeyOff);
                Assert.Equal("016384", box.Text);
                Assert.Equal("Writing the SRI has succeded.\r\nReading the SRI has succeeded.", Find<Control>(pane, "lbl_Status").Text);
            }
        }

        // On 11-bit CAN (J2190) and on K-line (KWP2000) the panel writes local identifier A0 without the seed/key
        // exchange, as the module takes it: 8192 miles (1000 x 8.192) is written and read back.
        [Theory]
        [InlineData(null)]
        [InlineData("ISO14230")]
        public void ChryslerSriWritesTheLocalIdentifier(string bus)
        {
            Environment.SetEnvironmentVariable("PASSTHRUSIM_BUSES", bus);
            IPlugin p = Load(Feature(XMLMgr.Instance.LocalSettingsFile.Diagnostics, "Chrysler", "Service Reminder (SRI) Reset"));
            using (Form host = Host(p))
            {
                Control pane = (Control)p;
                Control box = Find<MaskedTextBox>(pane, "msked_TB");
                box.Text = "008192";
                Press(pane, "btn_Write", x => KeyOff(x) && Find<Button>(pane, "btn_READ").Enabled);
                Assert.Equal("Writing the SRI has succeded.\r\nReading the SRI has succeeded.", Find<Control>(pane, "lbl_Status").Text);
                box.Text = string.Empty;
                Press(pane, "btn_READ", KeyOff);
                Assert.Equal("008192", box.Text);
            }
        }

        [Fact]
        public void FordReadsPartNumberStrategyAndVin()
        {
            IPlugin p = Load(Feature(XMLMgr.Instance.LocalSettingsFile.Diagnostics, "Ford", "Read Part Number"));
            using (Form host = Host(p))
            {
                Control pane = (Control)p;
                Press(pane, "btn_DoAction", KeyOff);
                Assert.Equal("05150000AA", Find<TextBox>(pane, "tb_PartNumber").Text);
                Assert.Equal("SIMSTRAT-A1", Find<TextBox>(pane, "tb_Strategy").Text);
                Assert.Equal(Vin, Find<TextBox>(pane, "tb_VehicleIdentification").Text);
                Assert.Equal("ISO15765", Find<TextBox>(pane, "tb_Protocol").Text);
            }
        }

        // The results box the worker shows is a window of the UI thread (it paints), and a second run works alike.
        [Fact]
        public void GmCrankAngleRelearnSucceeds()
        {
            IPlugin p = Load(Feature(XMLMgr.Instance.LocalSettingsFile.Diagnostics, "GM", "Crank Angle Relearn"));
            using (Form host = Host(p))
            {
                Control pane = (Control)p;
                Control results = Find<Control>(pane, "gp_Results");
                for (int run = 0; run < 2; run++)
                {
                    Press(pane, "btn_DoAction", KeyOff);
                    Assert.True(results.Visible);
                    Assert.False(results.InvokeRequired);
                    Assert.Contains("Success", Find<Control>(pane, "lbl_Status").Text, StringComparison.OrdinalIgnoreCase);
                }
            }
        }

        // On CAN the engine module (7E0) answers service 21 83 with its part number; the protocol box names the bus.
        [Fact]
        public void NissanReadsVinAndPartNumber()
        {
            IPlugin p = Load(Feature(XMLMgr.Instance.LocalSettingsFile.Diagnostics, "Nissan", "Read Part Number"));
            using (Form host = Host(p))
            {
                Control pane = (Control)p;
                Press(pane, "btn_DoAction", KeyOff);
                Assert.Equal(Vin, Find<TextBox>(pane, "tb_VehicleIdentification").Text);
                Assert.Equal("23710", Find<TextBox>(pane, "tb_PartNumber").Text);
                Assert.True(m_BusyAtPrompt);
                Assert.Equal("ISO15765", Find<TextBox>(pane, "tb_Protocol").Text);

                // On K-line (KWP2000 with fast init) the identification scan 1A 80..8F lists each value with its id.
                Environment.SetEnvironmentVariable("PASSTHRUSIM_BUSES", "ISO14230");
                Press(pane, "btn_DoAction", KeyOff);
                Assert.Equal(Vin, Find<TextBox>(pane, "tb_VehicleIdentification").Text);
                Assert.Contains("23710 (0x83)", Find<TextBox>(pane, "tb_PartNumber").Text);
                Assert.Equal("ISO14230", Find<TextBox>(pane, "tb_Protocol").Text);
            }
        }

        // Each vehicle panel refuses without a loaded driver: no ignition-on prompt, no vehicle traffic, empty
        // results; the run still ends with the key-off prompt and the button enabled again.
        [Theory]
        [InlineData("Chrysler", "Read Part Number", "btn_DoAction", "tb_PartNumber")]
        [InlineData("Chrysler", "VIN Read / Write", "btn_READ", "msked_TB")]
        [InlineData("Chrysler", "Service Reminder (SRI) Reset", "btn_READ", "msked_TB")]
        [InlineData("Ford", "Read Part Number", "btn_DoAction", "tb_PartNumber")]
        [InlineData("GM", "Crank Angle Relearn", "btn_DoAction", null)]
        [InlineData("Nissan", "Read Part Number", "btn_DoAction", "tb_PartNumber")]
        public void PanelsRefuseWithoutADriver(string manufacturer, string title, string button, string result)
        {
            IPlugin p = Load(Feature(XMLMgr.Instance.LocalSettingsFile.Diagnostics, manufacturer, title));
            J2534DLL.Instance.UnLoadDriver();
            using (Form host = Host(p))
            {
                Control pane = (Control)p;
                List<string> prompts = Press(pane, button, x => KeyOff(x) && Find<Button>(pane, button).Enabled);
                Assert.Equal(1, prompts.Count);
                if (result != null)
                    Assert.Equal(string.Empty, Find<Control>(pane, result).Text);
                Assert.False(p.IsBusy);
            }
        }

        // The GDS2 selector lists the installed J2534 drivers its table knows (registry key names compare without
        // case), then the ETAS VCI; Save writes the chosen one into GDS2's JRTK.properties.
        [Fact]
        public void Gds2VimSelectorListsTheInstalledDriversAndSaves()
        {
            string data = Path.Combine(Path.GetTempPath(), "gds2_" + Guid.NewGuid().ToString("N"));
            string config = Path.Combine(data, "AppData", "Configuration", "JRTK.properties");
            Directory.CreateDirectory(Path.GetDirectoryName(config));
            File.WriteAllText(config, "# GDS2\nsJ2534Vendor=ETAS - ETAS VCI\nother=1\n");
            const string gds2 = @"SOFTWARE\MAHLE Test Systems\SERVICELOGIQ";
            const string driver = J2534DLL.PassThruSupportKey + @"\Drew Technologies Inc. - CarDAQ-M";
            try
            {
                using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(gds2))
                {
                    k.SetValue("INSTALL_DATA", data);
                    k.SetValue("INSTALL_DIRECTORY", data + "/");
                    k.SetValue("LAUNCHER_FILENAME", "launcher");
                }
                using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(driver))
                    k.SetValue("Name", "CarDAQ-M");
                J2534DLL.Instance.ScanForDrivers();

                IPlugin p = Load(Feature(XMLMgr.Instance.LocalSettingsFile.Flashing, "GM", "GDS2 VIM Selector"));
                using (Form host = Host(p))
                {
                    Control pane = (Control)p;
                    ComboBox vims = Find<ComboBox>(pane, "cmB_VIM");
                    Assert.Equal(new[] { "Drew Technologies Inc. - CarDAQ-M", "ETAS - ETAS VCI" }, vims.Items.Cast<object>().Select(i => i.ToString()));
                    Assert.Equal("GM - MDI", Find<Control>(pane, "lbl_CurrentVIM").Text);

                    vims.SelectedIndex = 0;
                    Find<Button>(pane, "btn_Save").PerformClick();
                    Assert.Equal(new[] { "# GDS2", "sJ2534Vendor=Drew Technologies Inc. - CarDAQ-M", "other=1" }, File.ReadAllLines(config));
                    Assert.Equal("Drew Technologies Inc. - CarDAQ-M", Find<Control>(pane, "lbl_CurrentVIM").Text);
                }

                // GDS2's key without its install-data value: GDS2 counts as not installed. (The key is opened by the
                // name the selector uses, which Mono's registry keeps apart from the name without the last '\'.)
                using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(gds2 + @"\", true))
                    k.DeleteValue("INSTALL_DATA");
                IPlugin missing = Load(Feature(XMLMgr.Instance.LocalSettingsFile.Flashing, "GM", "GDS2 VIM Selector"));
                using (Form host = Host(missing))
                    Assert.True(Find<Control>((Control)missing, "gp_GDS2Error").Visible);
            }
            finally
            {
                Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(driver, false);
                Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\MAHLE Test Systems", false);
                J2534DLL.Instance.ScanForDrivers();
                Directory.Delete(data, true);
            }
        }

        // Website features as SupportWindow makes them: External=False opens inside the tab (Mono's WebBrowser has no
        // page engine here, so only the pane is checked); External=True shows the address and hands it to the
        // system's browser; this machine has none, so the main window's status line tells so (debug wording).
        [Fact]
        public void WebsiteFeaturesOpenTheirAddress()
        {
            XMLFunctionAdd support = XMLMgr.Instance.LocalSettingsFile.Support;
            XMLFeature inside = Feature(support, "Toolbox Support", "Support Center");
            XMLFeature outside = Feature(support, "Toolbox Support", "Downloads");
            Assert.False(inside.OpenExternally);
            Assert.True(outside.OpenExternally);

            var internalSite = new ElroLio.Toolbox.Components.BuiltIn.Controls.Features.InternalWebsite { Tag = inside };
            using (Form host = Host(internalSite))
                Assert.Equal(ElroLio.Toolbox.Components.BuiltIn.Objects.OEMConstants.WebSiteTypeConstants.Internal, internalSite.GetTypeOfWebsiteControl);

            Ij2534ToolBoxFrm previous = SystemInformationMgr.Instance.MainWindow;
            using (FakeMainWindow main = new FakeMainWindow { AppDebug = true })
            {
                SystemInformationMgr.Instance.setSystemInformation(main);
                try
                {
                    var externalSite = new ElroLio.Toolbox.Components.BuiltIn.Controls.Features.ExternalWebsite { Tag = outside };
                    using (Form host = Host(externalSite))
                    {
                        Assert.Equal(ElroLio.Toolbox.Components.BuiltIn.Objects.OEMConstants.WebSiteTypeConstants.External, externalSite.GetTypeOfWebsiteControl);
                        Assert.Contains(outside.URL, Find<Control>(externalSite, "UrlLabel").Text);
                        Assert.StartsWith("Browser could not be opened; Error Returned:", main.UIWarningBox.Text);
                    }
                }
                finally
                {
                    SystemInformationMgr.Instance.setSystemInformation(previous);
                }
            }
        }


        // The video list shows one entry per video of the feature (collapsed, not downloading), or its error line
        // when it has no feature. The Flashing, Support and Training videos are each kept in a file of their own.
        [Fact]
        public void VideoListShowsTheFeaturesVideos()
        {
            XMLSettings settings = XMLMgr.Instance.LocalSettingsFile;
            XMLFeature videos = Feature(settings.Support, "Toolbox Support", "Support Videos");
            var list = new ElroLio.Toolbox.Components.BuiltIn.Controls.Features.VideoList { Tag = videos };
            using (Form host = Host(list))
            {
                var entries = Entries(list);
                Assert.Single(entries);
                Assert.Equal("Getting Started", entries[0].XMLVideoInfo.Name);
                Assert.False(entries[0].Expanded);
                Assert.True(list.IsOkToRemove);
                Assert.False(Find<Control>(list, "lbl_ErrorNoVideo").Visible);

                list.Tag = null;
                list.Execute(null);
                Assert.True(Find<Control>(list, "lbl_ErrorNoVideo").Visible);
            }

            var files = new[] { Feature(settings.Flashing, "Ford", "Flashing Videos"), videos, Feature(settings.Training, "Toolbox Training", "Training Videos") }
                .Select(f =>
                {
                    var each = new ElroLio.Toolbox.Components.BuiltIn.Controls.Features.VideoList { Tag = f };
                    using (Form host = Host(each))
                        return Entries(each).Single().VideoFile;
                }).ToList();
            Assert.Equal(3, files.Distinct().Count());
        }

        private static List<ElroLio.Toolbox.Components.BuiltIn.Controls.Forms.Video> Entries(Control list)
        {
            return list.Controls.Find("mItmPanel", true).Single().Controls.OfType<ElroLio.Toolbox.Components.BuiltIn.Controls.Forms.Video>().ToList();
        }

        // Play downloads the video into the Videos folder beside the program (from a server on this machine), expands
        // the entry and hands the file to the video player; this machine has none, which the entry says.
        [Fact]
        public void VideoPlayDownloadsTheVideo()
        {
            byte[] movie = new byte[30000];
            new Random(7).NextBytes(movie);
            int port;
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (System.Net.HttpListener server = new System.Net.HttpListener())
            {
                server.Prefixes.Add("http://127.0.0.1:" + port + "/");
                server.Start();
                new Thread(() =>
                {
                    try
                    {
                        while (server.IsListening)
                        {
                            System.Net.HttpListenerContext c = server.GetContext();
                            c.Response.ContentLength64 = movie.Length;
                            c.Response.OutputStream.Write(movie, 0, movie.Length);
                            c.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();

                XMLFeature feature = new XMLFeature();
                feature.VideoList.Add(new XMLVideo { Name = "Getting Started", Version = "1.0", Key = "h9-test", Value = "http://127.0.0.1:" + port + "/videos/getting-started.mp4" });
                var list = new ElroLio.Toolbox.Components.BuiltIn.Controls.Features.VideoList { Tag = feature };
                using (Form host = Host(list))
                {
                    var video = Entries(list).Single();
                    try
                    {
                        Press(video, "", x => video.Controls.OfType<Label>().Any(l => l.Text == "The video player could not be opened."));
                        Assert.Equal(movie, File.ReadAllBytes(video.VideoFile));
                        Assert.True(video.Expanded);
                        Assert.False(video.IsDownloading);
                    }
                    finally
                    {
                        File.Delete(video.VideoFile);
                    }
                }
            }
        }

        // The placeholders the hosts show: the error text of a plug-in that failed to open; an empty invalid pane.
        // Both report the Error kind and are never busy, so the host replaces them on the next click.
        [Fact]
        public void ErrorAndInvalidPlaceholders()
        {
            IPlugin error = new ElroLio.Toolbox.Components.BuiltIn.Controls.Features.ErrorPlugin("Failure in Opening Plugin");
            IPlugin invalid = new ElroLio.Toolbox.Components.BuiltIn.Controls.Features.InvalidPlugin();
            using (Form host = Host(error))
            {
                Assert.Contains("Failure in Opening Plugin", Find<Control>((Control)error, "ErrMsg").Text);
                Assert.Equal(IntConstants.PlugInType.Error, error.GetPlugInType);
                Assert.False(error.IsBusy);
            }
            using (Form host = Host(invalid))
            {
                Assert.Empty(((Control)invalid).Controls);
                Assert.Equal(IntConstants.PlugInType.Error, invalid.GetPlugInType);
                Assert.False(invalid.IsBusy);
            }
        }

        // Device Check hosts the pane of the selected device's family: none for the simulated device ("Unsupported
        // Device Selected"), the CarDAQ pane for a driver named as a CarDAQ product.
        [Fact]
        public void DeviceCheckChoosesThePaneOfTheSelectedDevice()
        {
            XMLFunctionAdd support = XMLMgr.Instance.LocalSettingsFile.Support;
            IPlugin p = Load(Feature(support, "Toolbox Support", "Device Check"));
            using (Form host = Host(p))
            {
                Control pane = (Control)p;
                Assert.Equal("DeviceCheck", p.ControlName);
                Assert.True(Find<Control>(pane, "PnlHomeHelp").Visible);
                Assert.Contains("Unsupported Device Selected", Find<Control>(pane, "lblErr").Text);
                Assert.True(p.TryOverrideIsBusyWindow());
            }

            // The simulated device's library installed under a CarDAQ product name.
            J2534DLL.Instance.LoadDriver(new LanteNoDriver("CarDAQ-Plus", "CarDAQ-Plus", J2534DLL.Instance.CurrentlyLoadedDriver.FunctionLibrary));
            p = Load(Feature(support, "Toolbox Support", "Device Check"));
            using (Form host = Host(p))
            {
                Control pane = (Control)p;
                Assert.False(Find<Control>(pane, "PnlHomeHelp").Visible);
                var cardaq = pane.Controls.OfType<ElroLio.Toolbox.Components.CarDAQCheck.CDAQCheck>().Single();

                // While the pane holds the device the plug-in is busy; leaving asks, and Yes releases the lock.
                Assert.False(p.IsBusy);
                cardaq.ShowBusy();
                Assert.True(p.IsBusy);
                string asked = null;
                using (System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    yes.Tick += (s, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Text == "Device Locked");
                        if (dialog == null) return;
                        asked = dialog.Text;
                        TaskDialog.Close(eTaskDialogResult.Yes);
                    };
                    yes.Start();
                    Assert.True(p.TryOverrideIsBusyWindow());
                }
                Assert.Equal("Device Locked", asked);
                Assert.False(p.IsBusy);
            }
        }
    }
}
