using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using Microsoft.Win32;
using ElroLio.Shared;
using DevComponents.DotNetBar.Controls;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Driver.J2534;
using ElroLio.Driver.OBD2.Managers;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Objects;
using ElroLio.Toolbox.j2534ToolBox;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Features;
using ElroLio.Toolbox.j2534ToolBox.Managers;
using Xunit;
using static ElroLio.Tests.Polling;

namespace ElroLio.Tests
{
    // Folder 010: the main window's menus, tabs and dialogs, used as a user does from the program's start: the
    // program runs through its own Main on its own STA thread (under Xvfb), logs in Offline and picks the simulated
    // PassThru device; every click runs on the program's UI thread, and the dialogs it opens are read and closed.
    [Collection("PassThruSim")]
    public class MainWindowTests : IClassFixture<MainWindowTests.Program>
    {
        const string Sim = "ElroLio Simulated PassThru";

        // The running program, shared by the class; closed (File > Exit) at the end, so the next class starts afresh.
        public class Program : IDisposable
        {
            public Thread Ui;
            public string Catalogue;

            readonly string m_Cwd = Directory.GetCurrentDirectory();

            public Program()
            {
                // The program runs from its folder (plug-ins, Modules/ and the images folder are found there).
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                // A program an earlier class closed: this process starts it again, as a new process would.
                if (Main != null && Main.IsDisposed) Forget();
                string noUsb = Path.Combine(Path.GetTempPath(), "elrolio-no-usb");
                Directory.CreateDirectory(noUsb);
                Environment.SetEnvironmentVariable("WMI_USB_DEVICES", noUsb);
                // The shipped catalogue with <Debug/> (the Debug menu), a newer driver version for this device and a
                // Support plug-in missing from the build, whose download is refused.
                string catalogue = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.dll"));
                catalogue = catalogue.Replace("<Firmware>", "<Debug/>\n  <Firmware>").Replace("<LibraryVersion>0.0.0.0<", "<LibraryVersion>9.9.9.9<")
                    .Replace("<ControlName>DeviceCheck</ControlName></Feature>", "<ControlName>DeviceCheck</ControlName></Feature><Feature Type=\"Plugin\"><Title>Missing</Title>"
                        + "<Object>ElroLio.Missing.Plugin</Object><Container>ElroLio.Missing.dll</Container><Url>http://127.0.0.1:1/ElroLio.Missing.dll</Url></Feature>")
                    .Replace("<JMP>http://127.0.0.1/toolbox/firmware/</JMP>", "<JMP>" + Driver.Root + "</JMP>");
                Catalogue = Path.Combine(Path.GetTempPath(), "elrolio-debug-settings.xml");
                File.WriteAllText(Catalogue, catalogue);
                if (Main == null || !Main.IsHandleCreated)
                {
                    Ui = new Thread(() => typeof(Splash).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "-XMLFileNameOverride", Catalogue } })) { IsBackground = true };
                    Ui.SetApartmentState(ApartmentState.STA);
                    Ui.Start();
                }
                Form login = Wait(() => { var l = WindowMgr.Instance.LoginScreenRef; return l != null && l.IsHandleCreated && Call(() => l.Visible) ? l : null; });
                Button offline = (Button)Call(() => login.Controls.Find("btn_OfflineLogin", true).First());
                Click(() => offline.PerformClick());
                Assert.True(Call(() => Main.Visible));
                ComboBoxItem devices = Main.cmbb_DriverSelection;
                Click(() => devices.SelectedItem = devices.Items.Cast<LanteNoDriver>().Single(d => d.Name == Sim));
                Assert.Equal(Sim, J2534DLL.Instance.CurrentlyLoadedDriver.Name);
            }

            // The driver server on 127.0.0.1: its driver download is an installer (200000 bytes).
            internal static readonly TabsTests.LocalServer Driver = new TabsTests.LocalServer();
            static Program()
            {
                Driver.Files["GetDriverExt.php"] = new byte[200000];
                Driver.Disposition["GetDriverExt.php"] = "driver_setup.exe";
            }

            static void Forget()
            {
                foreach (string f in new[] { "m_MainWindow", "m_LoginScr" })
                    typeof(WindowMgr).GetField(f, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            }

            // The program's singletons live as long as the process, so one process starts it once: the program is left
            // running at the login screen (File > Log Off) for StartTests, which then uses this start.
            public void Dispose()
            {
                Directory.SetCurrentDirectory(m_Cwd);
                Driver.Dispose();
                if (Ui == null || Main == null || Main.IsDisposed) return;
                typeof(StartTests).GetField("ui", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, Ui);
                Click(() => ((ButtonItem)Field(Main, "btn_File_LogOff")).PerformClick());
            }
        }

        static j2534ToolBoxFrm Main => WindowMgr.Instance.MainApplicationRef;

        static Control Window()
        {
            // Between the login screen and the main window, neither may have a handle for a moment.
            return Wait(() => new Control[] { Main, WindowMgr.Instance.LoginScreenRef }.FirstOrDefault(w => w != null && w.IsHandleCreated && !w.IsDisposed), 10);
        }

        static T Call<T>(Func<T> f) { return (T)Window().Invoke(f); }
        static void Call(Action a) { Window().Invoke(a); }

        // The dialogs open now (visible forms other than the program's two windows).
        static List<Form> Dialogs()
        {
            return Call(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is j2534ToolBoxFrm) && !(f is Splash)
                && f != WindowMgr.Instance.LoginScreenRef).ToList());
        }

        static string AllText(Control c)
        {
            return c.Text + "\n" + string.Join("\n", c.Controls.Cast<Control>().Select(AllText));
        }

        // Runs a click on the UI thread; each modal dialog it opens is read and closed (a task dialog with Ok, any
        // other form by Close) until the click returns. Returns the dialogs' texts; an exception the click throws
        // is rethrown.
        static List<string> Click(Action click, Func<Form, bool> keep = null, eTaskDialogResult answer = eTaskDialogResult.Ok)
        {
            List<Form> before = Dialogs();
            Exception thrown = null;
            IAsyncResult done = Window().BeginInvoke((Action)(() => { try { click(); } catch (Exception e) { thrown = e; } }));
            List<string> texts = new List<string>();
            Func<bool> next = () =>
            {
                Form f = Dialogs().Except(before).FirstOrDefault();
                if (f == null) return false;
                before.Add(f);
                if (keep != null && keep(f)) return true;
                texts.Add(Call(() => AllText(f)));
                // A task dialog answers with `answer`; any other dialog is closed.
                Call(() => { if (f.Modal && f.Controls.OfType<TableLayoutPanel>().Any()) TaskDialog.Close(answer); else f.Close(); });
                return true;
            };
            while (!done.IsCompleted)
            {
                Thread.Sleep(150);
                while (next()) { }
            }
            Window().EndInvoke(done);
            // Dialogs posted to run after the click (message boxes that do not block).
            Thread.Sleep(400);
            while (next()) { }
            if (thrown != null) throw new TargetInvocationException(thrown);
            return texts;
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static void Press(string item, Func<Form, bool> keep = null) { Press(item, out _, keep); }
        static void Press(string item, out List<string> dialogs, Func<Form, bool> keep = null)
        {
            BaseItem b = (BaseItem)Field(Main, item);
            dialogs = Click(() => ((ButtonItem)b).PerformClick(), keep);
        }

        [Fact]
        public void DeviceList_RefreshSelectWatermarkAndRefusalWhileInUse()
        {
            OBD2_C.Instance.OBD2Disconnect();
            ComboBoxItem devices = Main.cmbb_DriverSelection;
            var pulse = (System.Windows.Forms.Timer)Field(Main, "PulseTimer");
            Press("btn_RefreshDriverList");
            Assert.False(J2534DLL.Instance.IsLoaded);
            Assert.Equal(-1, Call(() => devices.SelectedIndex));
            Assert.Contains(Sim, Call(() => devices.Items.Cast<LanteNoDriver>().Select(d => d.Name).ToList()));
            Assert.True(Call(() => pulse.Enabled));

            Click(() => devices.SelectedItem = devices.Items.Cast<LanteNoDriver>().Single(d => d.Name == Sim));
            Assert.Equal(Sim, J2534DLL.Instance.CurrentlyLoadedDriver.Name);
            Assert.False(Call(() => pulse.Enabled));

            // While the device is open (in use), neither a refresh nor another choice is taken.
            Assert.Equal(0u, OBD2_C.Instance.CONNECT.OpenJ2534());
            try
            {
                Press("btn_RefreshDriverList", out List<string> said);
                Assert.Contains("Device In Use", said.Single());
                Click(() => devices.SelectedItem = null).Single(t => t.Contains("Device is Busy"));
                Assert.True(J2534DLL.Instance.IsLoaded);
                Assert.Equal(Sim, Call(() => ((LanteNoDriver)devices.SelectedItem).Name));
            }
            finally { OBD2_C.Instance.OBD2Disconnect(); }
        }

        [Fact]
        public void Tools_ScreenShotSavesAPngOnTheClipboard_TheImageWindowOpensCopiesAndDeletes()
        {
            // One program in the PNG open-with list, its path under App Paths.
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.png\OpenWithList"))
            {
                k.SetValue("MRUList", "a");
                k.SetValue("a", "true");
            }
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\true"))
                k.SetValue("", "/bin/true");
            string dir = Path.GetFullPath(DTSpec.DetermineVendorProductByProductName(Sim).ImagesLogDirectory);
            DateTime start = DateTime.Now.AddSeconds(-1);
            Press("btn_Screenshot_JustTheToolbox");
            string png = new DirectoryInfo(dir).GetFiles("ToolBox2-*.png").Where(f => f.LastWriteTime >= start).Single().FullName;
            using (Image shot = Image.FromFile(png))
                Assert.Equal(Call(() => Main.Size), shot.Size);
            Assert.True(Call(() => Clipboard.ContainsImage()));

            // The status line tells of the file; a click on it opens the image window.
            Control box = (Control)Field(Main, "wb_WarningBox");
            Assert.Contains(Path.GetFileName(png), Call(() => box.Text));
            Assert.Empty(Click(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty }), f => f is ImageEditingFrm));
            ImageEditingFrm edit = Dialogs().OfType<ImageEditingFrm>().Single();
            Assert.Equal(png, Path.GetFullPath(Call(() => ((Control)Field(edit, "textBoxX1")).Text)));
            ButtonItem openWith = Call(() => ((ItemPanel)Field(edit, "itemPanel1")).Items.OfType<ButtonItem>().Single(b => "/bin/true".Equals(b.Tag)));
            Assert.Empty(Click(() => openWith.PerformClick()));

            Call(() => Clipboard.Clear());
            Click(() => ((ButtonX)Field(edit, "btn_CopyToClipboard")).PerformClick());
            Assert.True(Call(() => Clipboard.ContainsImage()));

            // Save As asks where (a file dialog; closed here without a choice, the file stays as it is).
            Assert.Single(Click(() => ((ButtonX)Field(edit, "btn_SaveAs")).PerformClick()));
            Assert.Equal(png, Path.GetFullPath(Call(() => ((Control)Field(edit, "textBoxX1")).Text)));

            Assert.Contains("delete this file", Click(() => ((ButtonX)Field(edit, "btn_Delete")).PerformClick(), answer: eTaskDialogResult.Yes).Single());
            Assert.False(File.Exists(png));
            Assert.True(edit.IsDisposed || !Call(() => edit.Visible));

            // Without the program: the whole screen, taken while the main window is hidden; the window comes back.
            start = DateTime.Now.AddSeconds(-1);
            Press("btn_SC_WithoutToolbox");
            png = new DirectoryInfo(dir).GetFiles("ToolBox2-*.png").Where(f => f.LastWriteTime >= start).Single().FullName;
            using (Image shot = Image.FromFile(png))
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, shot.Size);
            Assert.True(Call(() => Main.Visible));
        }

        [Fact]
        public void Tools_ErrorDecoderOpacityAndSettings()
        {
            Press("btn_OBD2_Error_Decoder_Menu", f => true);
            Form errors = Dialogs().OfType<ElroLio.Toolbox.Core.ExternalData.Forms.ErrorQuery>().Single();
            Press("btn_OBD2_Error_Decoder_Menu", f => true);
            Assert.Same(errors, Dialogs().OfType<ElroLio.Toolbox.Core.ExternalData.Forms.ErrorQuery>().Single());
            Call(() => errors.Close());

            // The opacity the slider sets is the window's while it is not active.
            Call(() => ((SliderItem)Field(Main, "m_FormOpacitySlider")).Value = 40);
            Call(() => typeof(Form).GetMethod("OnDeactivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Main, new object[] { EventArgs.Empty }));
            Assert.Equal(0.4, Call(() => Main.Opacity), 2);
            Call(() => typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Main, new object[] { EventArgs.Empty }));
            Assert.Equal(1.0, Call(() => Main.Opacity), 2);

            // Settings: OK saves; the stored value is what the next start reads.
            bool saved = false;
            SettingsMgr.dSettingssSaved onSaved = (o, e) => saved = true;
            SettingsMgr.Instance.SettingsSaved += onSaved;
            bool warn = SettingsMgr.Instance.General.AllowWarnOnExit;
            try
            {
                Press("btn_MENU_Settings", f =>
                {
                    if (!(f is ElroLio.Toolbox.j2534ToolBox.Pages.Settings)) return false;
                    Call(() => { SettingsMgr.Instance.General.AllowWarnOnExit = !warn; ((IButtonControl)f.AcceptButton).PerformClick(); });
                    return true;
                });
                Assert.True(saved);
                Type settings = typeof(Splash).Assembly.GetType("ElroLio.Toolbox.j2534ToolBox.Properties.Settings");
                object stored = Activator.CreateInstance(settings, true);
                Assert.Equal(!warn, settings.GetProperty("WarnBeforeExit").GetValue(stored));
                Assert.Equal(Sim, Call(() => ((LanteNoDriver)Main.cmbb_DriverSelection.SelectedItem).Name));
            }
            finally
            {
                SettingsMgr.Instance.SettingsSaved -= onSaved;
                SettingsMgr.Instance.General.AllowWarnOnExit = warn;
                Call(() => SettingsMgr.Instance.SaveSettings());
            }
        }

        [Fact]
        public void Help_RefreshRegistrationOffline_HelpContents_AboutDriver_About()
        {
            Press("btn_RefreshRegistration", out List<string> said);
            Assert.Contains("only available if you are currently logged in", said.Single());

            // No .chm viewer here: the start of the help file fails and the code has no handling of it.
            Assert.ThrowsAny<Exception>(() => Press("btn_HelpContents"));

            // Get Toolbox Setup opens the installer's address in the browser; there is none here, as above.
            Assert.ThrowsAny<Exception>(() => Press("btn_MENU_Help_GetToolbox"));

            // About Driver: the loaded driver's name and maker, and the versions its library carries.
            Press("btn_SelectedDriver", out said);
            Assert.Contains("Manufacturer: ElroLio\nLibrary Product Version: 1.0.0.0\nLibrary File Version: 1.0.0.0", said.Single());

            Press("btn_About", out said);
            Assert.NotEmpty(said.Single());
        }

        [Fact]
        public void Debug_MenuShownByTheCatalogue_SystemControlAndThrowException()
        {
            Assert.True(Call(() => ((BaseItem)Field(Main, "m_DEBUG_Menu")).Visible));

            Press("Btn_SwitchToOops");
            Assert.True(Call(() => ((Control)Field(Main, "pnl_LogIn")).Visible));
            Call(() => Main.SetMainForm(0));

            // Set Permissions: the number typed is the new permission set; the tabs follow it.
            BitArray old = new BitArray(UserInformationMgr.Instance.Permissions);
            try
            {
                Press("btn_SetPermissions", f =>
                {
                    if (f.Text != "Permissions") return false;
                    Call(() =>
                    {
                        TextBox t = f.Controls.OfType<TextBox>().Single();
                        t.Text = "0";
                        typeof(TextBox).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(t, new object[] { new KeyPressEventArgs('\r') });
                    });
                    return true;
                });
                Assert.False(Call(() => ((TabItem)Field(Main, "tb_Support")).Visible));
                Assert.False(Call(() => ((TabItem)Field(Main, "tb_Flashing")).Visible));
                Assert.True(Call(() => ((TabItem)Field(Main, "tb_General")).Visible));
            }
            finally { UserInformationMgr.Instance.SetPermissions(old.Cast<bool>().Select((b, i) => b ? 1UL << i : 0).Aggregate(0UL, (a, b) => a | b)); }

            Assert.IsType<ApplicationException>(Assert.ThrowsAny<Exception>(() => Press("btn_ThrowException")).InnerException);
            Assert.Empty(Click(() => ((ButtonItem)Field(Main, "btn_Exists")).PerformClick()));
        }

        // Debug > Manual Command with the simulated device's log folder chosen (as its Log Directory button stores it)
        // and no channel open, so that Execute finds the device and protocol first; `use` gets the window and the
        // parameters' panel of the command chosen. No Execute may open a dialog; the window is closed at the end.
        static void ManualCommand(int command, Action<Form, Control> use)
        {
            Type settings = typeof(Splash).Assembly.GetType("ElroLio.Toolbox.j2534ToolBox.Properties.Settings");
            string logs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PassThruSim", "Logs");
            settings.GetProperty("T_EXE_F").SetValue(settings.GetProperty("Default").GetValue(null), logs);
            OBD2_C.Instance.OBD2Disconnect();
            executed = new List<string>();
            Press("btn_ExecuteCmd", f =>
            {
                if (!(f is ElroLio.Toolbox.j2534ToolBox.Debug.ExecuteDrctCmd)) return false;
                try
                {
                    Call(() => ((ComboBox)Field(f, "cmb_InternalCmd")).SelectedIndex = command);
                    use(f, Panel(f));
                }
                finally { Call(() => f.Close()); OBD2_C.Instance.OBD2Disconnect(); }
                return true;
            });
            Assert.Empty(executed);
        }

        static List<string> executed;
        static void Execute(Form f) { executed.AddRange(Click(() => ((ButtonX)Field(f, "btn_Execute")).PerformClick())); }
        static Control Panel(Form f) { return Call(() => (Control)Field(f, "m_CntrlObject")); }
        static string Pane(Form f) { return Call(() => ((Control)Field(f, "tb_log")).Text); }

        [Fact]
        public void Debug_ManualCommandWritesShowsTheDevicesLogReplaysAndClears()
        {
            ManualCommand(0, (f, panel) =>
            {
                var cmd = (DevComponents.DotNetBar.Controls.ComboBoxEx)Field(f, "cmb_InternalCmd");
                var history = (DevComponents.AdvTree.AdvTree)Field(f, "HistoryTree");

                // Write Command (mode 09 PID 02, VIN): the pane shows the device's log, with the request and the answer.
                var write = (ElroLio.Toolbox.j2534ToolBox.Controls.WriteMsg)panel;
                Call(() => { write.Address = "00-00-07-DF"; write.Command = "09"; write.Data = "02"; });
                Execute(f);
                Assert.True(J2534DLL.Instance.DeviceOpen);
                Assert.Equal(1, Call(() => history.Nodes.Count));
                Assert.Contains("Tx ISO15765 TxFlags 0x00000040 DataSize 6: 00 00 07 DF 09 02", Pane(f));
                Assert.Contains(": 00 00 07 E8 49 02 01", Pane(f));

                // With an empty log folder picked the command still runs.
                string empty = Path.Combine(Path.GetTempPath(), "elrolio-empty-logs");
                Directory.CreateDirectory(empty);
                Call(() => ((FolderBrowserDialog)Field(f, "folderBrowserDialog1")).SelectedPath = empty);
                Execute(f);
                Assert.Equal(2, Call(() => history.Nodes.Count));

                // Double-click on the first line puts the written command back.
                Call(() => cmd.SelectedIndex = 3);
                Execute(f);
                Assert.False(J2534DLL.Instance.DeviceOpen);
                Call(() => { history.SelectedNode = history.Nodes[0]; typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(history, new object[] { EventArgs.Empty }); });
                var again = (ElroLio.Toolbox.j2534ToolBox.Controls.WriteMsg)Panel(f);
                Assert.Equal("09", Call(() => again.Command));

                // The history's context menu: Clear Contents empties it.
                ToolStripItem clear = Call(() => { history.ContextMenuStrip.Show(history, Point.Empty); return history.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(); });
                Assert.Equal("Clear Contents", clear.Text);
                Call(() => { clear.PerformClick(); history.ContextMenuStrip.Close(); });
                Assert.Equal(0, Call(() => history.Nodes.Count));

                // The Byte/ASCII tools.
                Click(() => ((ButtonX)Field(f, "btn_Byt2AsciiFrm")).PerformClick(), t => true);
                Click(() => ((ButtonX)Field(f, "btn_AsciiFrm2Byte")).PerformClick(), t => true);
                Form toAscii = Dialogs().OfType<ElroLio.Toolbox.Debug.BytToAsciiToolFrm>().Single();
                Form toByte = Dialogs().OfType<ElroLio.Toolbox.Debug.AsciiToByte>().Single();
                Call(() => ((ElroLio.Toolbox.Debug.BytToAsciiToolFrm)toAscii).SetString("41 42"));
                Assert.Equal("AB", Call(() => toAscii.Controls.Find("tb_Ascii", true).Single().Text));
                Call(() => toByte.Controls.Find("tb_Ascii", true).Single().Text = "AB");
                Assert.Equal("41 42", Call(() => toByte.Controls.Find("tb_Bytes", true).Single().Text));
                Call(() => { toAscii.Close(); toByte.Close(); });
            });
        }

        // SetPassThruFilter: the pattern address typed key by key; the flow address follows it (the pattern's less 8,
        // in two hex digits) from the first key on; the filter is set on the device.
        [Fact]
        public void Debug_ManualCommandFilterTypedKeyByKey()
        {
            ManualCommand(1, (f, panel) =>
            {
                var filter = (ElroLio.Toolbox.j2534ToolBox.Controls.WritePTFilter)panel;
                Control pattern = Call(() => (Control)Field(filter, "PattAddr"));
                MethodInfo press = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (char key in "00000712")
                    Call(() => press.Invoke(pattern, new object[] { new KeyPressEventArgs(key) }));
                Assert.Equal("00-00-07-12", Call(() => filter.PatternAddress));
                Assert.Equal("00-00-07-0A", Call(() => filter.FlowAddress));
                Execute(f);
                Assert.Contains("Pattern ISO15765 TxFlags 0x00000040 DataSize 4: 00 00 07 12", Pane(f));
            });
        }

        // Read From Address: the ISO 14229 box is where it was designed, inside the command's panel, and a click ticks
        // it; the read (its size high byte first, as ISO 14229 memorySize) is answered in the pane.
        [Fact]
        public void Debug_ManualCommandReadsFromAddressInIso14229Form()
        {
            ManualCommand(2, (f, panel) =>
            {
                var read = (ElroLio.Toolbox.j2534ToolBox.Controls.ReadByAddress)panel;
                Call(() => read.NumBytes = new byte[] { 0x01, 0x2C });
                Assert.Equal(new byte[] { 0x01, 0x2C }, Call(() => read.NumBytes));
                CheckBox iso = Call(() => (CheckBox)read.GetChildAtPoint(new Point(460, 10)));
                Assert.Equal(490, Call(() => ((Control)Field(f, "ctnlPnl")).Width));
                Call(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(iso, new object[] { EventArgs.Empty }));
                Assert.True(Call(() => read.IsIso14229));
                Call(() => { read.Address = "00-00-07-E0"; read.Command = "23"; read.Data = "00-00-10-00"; read.NumBytes = new byte[] { 0x10 }; });
                Execute(f);
                Assert.Contains("Tx ISO15765 TxFlags 0x00000040 DataSize 11: 00 00 07 E0 23 14 00 00 10 00 10", Pane(f));
                Assert.Contains("DataSize 21: 00 00 07 E8 63 ", Pane(f));
            });
        }

        // Manual Command opened and closed: the Scripting Engine's Run then runs the whole script, and the closed
        // window's log is not refreshed by its steps.
        [Fact]
        public void Debug_ScriptingEngineRunsTheWholeScriptAfterManualCommandIsClosed()
        {
            OBD2_C.Instance.OBD2Disconnect();
            Control log = null;
            Press("btn_ExecuteCmd", f =>
            {
                if (!(f is ElroLio.Toolbox.j2534ToolBox.Debug.ExecuteDrctCmd)) return false;
                log = (Control)Field(f, "tb_log");
                Call(() => f.Close());
                return true;
            });
            Press("btn_Debug_ScriptingEngine", f => true);
            var engine = ElroLio.Toolbox.Debug.Managers.ScriptingSubSys.Instance.ScriptingFrm;
            try
            {
                var rows = Call(() => new[] { DebugScriptTests.Row(engine, "PTOPEN", "<>"), DebugScriptTests.Row(engine, "PTCONNECT", ", ISO15765"),
                    DebugScriptTests.Row(engine, "PTDISCONNECT", "<>"), DebugScriptTests.Row(engine, "PTCLOSE", "<>") });
                Call(() => ((ButtonX)Field(engine, "btn_Continue")).PerformClick());
                Wait(() => Call(() => ((ButtonX)Field(engine, "btn_Continue")).Enabled && !((System.ComponentModel.BackgroundWorker)Field(engine, "BgW")).IsBusy) ? engine : null);
                Assert.Equal(new[] { "0", "0", "0", "0" }, Call(() => rows.Select(DebugScriptTests.Result).ToArray()));
                Assert.Equal("", Call(() => log.Text));
            }
            finally { Call(() => { ElroLio.Toolbox.Debug.Managers.ScriptingSubSys.Instance.DeviceClose(); engine.Close(); }); }
        }

        // The start's update check (Splash runs it): an assembly the catalogue lists after the program itself is
        // found in the program's folder, and a newer catalogue version asks for the update.
        [Fact]
        public void Start_UpdateCheckFindsTheNewerAssemblyVersion()
        {
            ProgramObject core = XMLMgr.Instance.LocalSettingsFile.CoreComponents.Components.Cast<ProgramObject>().Single(o => o.Title == "ElroLio.Toolbox.Core.dll");
            DVersion old = core.Ver;
            core.SetVersion = "99.0.0.0";
            try
            {
                string said = Click(() => typeof(j2534ToolBoxFrm).GetMethod("CheckForUpdates", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Main, null)).Single();
                Assert.StartsWith("Update Found", said);
            }
            finally { core.SetVersion = old.ToString(); }
        }

        [Fact]
        public void Tools_UpdateDriverDownloadsTheNewerDriverAndStartsItsInstaller()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WindowsDrivers", "driver_setup.exe");
            File.Delete(file);
            int id = J2534DLL.Instance.DriverIDSelected;
            Press("btn_TOOLS_UpdateDriver", out List<string> said, f => f is ElroLio.Toolbox.Components.Updater.Generic.DownloadScreen);
            Assert.StartsWith("/GetDriverExt.php?id=" + id + "&bit=", Program.Driver.Asked);
            Assert.EndsWith("&ver=9.9.9.9", Program.Driver.Asked);
            Assert.Equal(200000, new FileInfo(file).Length);
            // No cmd.exe here: the installer cannot be started, which the code tells (and the program stays).
            Assert.Equal(3, said.Count);
            Assert.Contains("CMD.EXE must be in the path", said[2]);
            Assert.False(J2534DLL.Instance.IsLoaded);
            Click(() => { Main.cmbb_DriverSelection.SelectedItem = null; Main.cmbb_DriverSelection.SelectedItem = Main.cmbb_DriverSelection.Items.Cast<LanteNoDriver>().Single(d => d.Name == Sim); });
        }

        [Fact]
        public void Debug_ScriptingEngineSystemRepairAndReloadXml()
        {
            Press("btn_Debug_ScriptingEngine", f => true);
            Form engine = ElroLio.Toolbox.Debug.Managers.ScriptingSubSys.Instance.ScriptingFrm;
            Assert.True(Call(() => engine.Visible));
            Call(() => engine.Hide());

            Type repair = null;
            Press("btn_ForceSysRepair", f => { repair = f.GetType(); Call(() => f.Close()); return true; });
            Assert.Equal(typeof(ElroLio.Toolbox.Components.DebugCheck.AutoFix), repair);

            // Reload XML: the Flashing tab reads the catalogue again under its "Updating" window, which closes itself.
            Form updating = null;
            Assert.Empty(Click(() => ((ButtonItem)Field(Main, "btn_DEBUG_Reload")).PerformClick(), f => (updating = f as ElroLio.Toolbox.Components.BuiltIn.Forms.Updating) != null));
            Assert.NotNull(updating);
            Assert.True(updating.IsDisposed || !Call(() => updating.Visible));
        }

        static List<ButtonItem> Features(Control tab)
        {
            return Call(() => All(tab).OfType<SideBar>().SelectMany(b => b.Panels.Cast<BaseItem>()).SelectMany(p => p.SubItems.Cast<BaseItem>()).OfType<ButtonItem>().ToList());
        }

        static IEnumerable<Control> All(Control c)
        {
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All));
        }

        // Opens a feature of the tab by its button; returns what the tab then shows.
        static Control Open(Control tab, string feature, List<string> said)
        {
            ButtonItem b = Features(tab).Single(f => f.Text == feature);
            Call(() => ((DevComponents.DotNetBar.TabControl)Field(Main, "tb_MainTabPanel")).SelectedTab = (TabItem)Field(Main, tab == Field(Main, "m_SupportWindow") ? "tb_Support" : "tb_Training"));
            said.AddRange(Click(() => b.PerformClick()));
            Control home = (Control)Field(tab, "pnlObjectHome");
            // The tab itself may be hidden by the permissions; what it holds is the feature just opened.
            return Call(() => home.Controls.Cast<Control>().Last());
        }

        [Fact]
        public void Tabs_SupportAndTrainingFromTheCatalogue_FeaturesOpenInsideTheTab()
        {
            Control support = (Control)Field(Main, "m_SupportWindow");
            Control training = (Control)Field(Main, "m_TrainingWindow");
            // The plug-in missing from the build, its download refused at the start, is left out.
            Assert.Equal(new[] { "Support Center", "Downloads", "Debug Check", "Support Videos", "Device Check" },
                Features(support).Select(b => b.Text));
            Assert.Equal(new[] { "Training Center", "Training Videos" }, Features(training).Select(b => b.Text));

            var said = new List<string>();
            Assert.IsType<InternalWebsite>(Open(support, "Support Center", said));
            Assert.IsType<VideoList>(Open(support, "Support Videos", said));
            Assert.IsType<ElroLio.Toolbox.Components.DebugCheck.DCheck>(Open(support, "Debug Check", said));
            Assert.IsType<InternalWebsite>(Open(training, "Training Center", said));
            Assert.IsType<VideoList>(Open(training, "Training Videos", said));
            Assert.Empty(said);

            // Its download is told through the main window (the splash's bar at the start), here as the tab reads the
            // catalogue again.
            XMLFeature missing = XMLMgr.Instance.LocalSettingsFile.Support.Manufacturers.Cast<XMLManufacturer>()
                .SelectMany(m => m.FeatureList.Cast<XMLFeature>()).Single(f => f.Title == "Missing");
            Assert.Equal(XMLConstants.FT_Types.IGNORE, missing.FeatureType);
            missing.FeatureType = XMLConstants.FT_Types.Plugin;
            var told = new List<string>();
            ElroLio.Toolbox.Components.Flashing.XMLStatusUpdating tell = (o, e) => told.Add(e.Status);
            Main.XMLStatusUpdated += tell;
            try { Call(() => ((ElroLio.Toolbox.j2534ToolBox.Controls.SupportWindow)support).LoadXML()); }
            finally { Main.XMLStatusUpdated -= tell; }
            Assert.Contains("Updating Software: Missing", told);
        }
    }
}
