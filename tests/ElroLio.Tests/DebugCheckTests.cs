using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ElroLio.Driver.J2534;
using ElroLio.Toolbox.Components.DebugCheck;
using ElroLio.Toolbox.Components.Interfaces;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Events;
using ElroLio.Toolbox.Core.Managers.Objects;
using Xunit;

namespace ElroLio.Tests
{
    // Folder 021: the Debug Check page of the Support tab (DCheck) and the System Repair form (AutoFix).
    public class DebugCheckTests
    {
        private static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true).Single(); }

        private static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(12);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        // Outside the temp folder: the page gives a new file to the first watched folder whose path it contains.
        private static string NewFolder(string name)
        {
            string d = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + "_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        private static string Lines(string text) { return text.Replace("\r", string.Empty); }

        [DllImport("libc")]
        private static extern int rmdir(string path);

        // Opens a control's context menu and clicks one of its items.
        private static void MenuClick(Control c, string item)
        {
            c.ContextMenuStrip.Show(c, System.Drawing.Point.Empty);
            c.ContextMenuStrip.Items.Find(item, true).Single().PerformClick();
            c.ContextMenuStrip.Close();
        }

        // Loaded as the Support tab loads a Plugin feature (assembly and type from the catalogue), the page lists the
        // desktop's text logs by name, shows the chosen one (auto-refresh) and puts a new log at the top. Refresh Now
        // with no file chosen does nothing; after the box is cleared, or while the file is locked (the box says so,
        // Copy (Contents) copies nothing), Refresh Now shows the unchanged file again.
        [Fact]
        public void SupportTabPluginListsShowsAndPicksUpLogs()
        {
            string desk = NewFolder("dcheck_desktop");
            File.WriteAllText(Path.Combine(desk, "b_trace.txt"), "PTOpen\nPTConnect\nPTReadMsgs 50 54\n");
            File.WriteAllText(Path.Combine(desk, "a_trace.txt"), "PTOpen\n");
            File.WriteAllText(Path.Combine(desk, "other.log"), "not a debug log");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desk);
            try
            {
                Assert.True(XMLMgr.Instance.Load("Settings.dll", XMLSource.Toolbox_Settings_File));
                XMLFeature f = XMLMgr.Instance.LocalSettingsFile.Support.Manufacturers.Cast<XMLManufacturer>().SelectMany(m => m.FeatureList.Cast<XMLFeature>())
                    .Single(x => x.FeatureType == XMLConstants.FT_Types.Plugin && x.ObjectName == "DebugCheck");
                Assembly container = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f.ObjectContainer));
                IPlugin plugin = (IPlugin)Activator.CreateInstance(container.GetType(f.ObjectType));
                plugin.SetControlName(f.ObjectName);
                plugin.Execute(null);

                using (Form host = new Form { Width = 900, Height = 700 })
                {
                    Control page = (Control)plugin;
                    page.Dock = plugin.PreferredDockStyle;
                    host.Controls.Add(page);
                    host.Show();
                    AdvTree tree = Find<AdvTree>(page, "advTree1");
                    Node desktop = tree.Nodes.Cast<Node>().Single(n => n.Name == "advTree_NODE_Desktop");
                    Assert.Equal(new[] { "a_trace.txt", "b_trace.txt" }, desktop.Nodes.Cast<Node>().Select(n => n.Text));

                    Control log = Find<Control>(page, "tb_Log");
                    MenuClick(log, "btn_LogWinRefresh");
                    Assert.Equal(string.Empty, log.Text);

                    tree.SelectedNode = desktop.Nodes[1];
                    PumpUntil(() => Lines(log.Text) == "PTOpen\nPTConnect\nPTReadMsgs 50 54\n");

                    Find<ButtonX>(page, "btn_Clear").PerformClick();
                    Assert.Equal(string.Empty, log.Text);
                    MenuClick(log, "btn_LogWinRefresh");
                    Assert.Equal("PTOpen\nPTConnect\nPTReadMsgs 50 54\n", Lines(log.Text));
                    using (new FileStream(Path.Combine(desk, "b_trace.txt"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    {
                        ((ButtonItem)desktop.Nodes[1].ContextMenu).SubItems.Single(i => i.Name == "NCM_Copy_Contents").PerformClick();
                        MenuClick(log, "btn_LogWinRefresh");
                        Assert.False(log.Enabled);
                    }
                    MenuClick(log, "btn_LogWinRefresh");
                    Assert.True(log.Enabled);
                    Assert.Equal("PTOpen\nPTConnect\nPTReadMsgs 50 54\n", Lines(log.Text));

                    File.WriteAllText(Path.Combine(desk, "c_trace.txt"), "PTClose\n");
                    PumpUntil(() => desktop.Nodes.Count == 3);
                    Assert.Equal("c_trace.txt", desktop.Nodes[0].Text);
                    Assert.Equal(Path.Combine(desk, "c_trace.txt"), desktop.Nodes[0].TagString);
                    host.Close();
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
                Directory.Delete(desk, true);
            }
        }

        // Enable/Disable Debug for the selected device stores what the code keeps for it: the simulated PassThru
        // device is not in the product table, so nothing is stored and the button springs back; a plain CarDAQ
        // chosen in the main window is switched through the DTDLLDEBUG environment variable. Choosing it empties the log
        // box; Refresh Now shows the chosen log again.
        [Fact]
        public void DebugSwitchStoresPerSelectedDevice()
        {
            J2534DLL.Instance.ScanForDrivers();
            J2534DLL.Instance.Driver = "ElroLio Simulated PassThru";
            Environment.SetEnvironmentVariable("DTDLLDEBUG", null);
            string cwd = Environment.CurrentDirectory, work = NewFolder("dcheck_debug"), desk = NewFolder("dcheck_desktop");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desk);
            File.WriteAllText(Path.Combine(desk, "a_trace.txt"), "PTOpen\n");
            // The family log folders are Windows paths (C:\ElroLio\Logs ...); here they lie under the working folder.
            Environment.CurrentDirectory = work;
            Directory.CreateDirectory(Path.Combine(work, "C:", "ElroLio", "Logs"));
            Ij2534ToolBoxFrm before = SystemInformationMgr.Instance.MainWindow;
            try
            {
                using (Form host = new Form { Width = 900, Height = 700 })
                using (FakeMainWindow main = new FakeMainWindow(host, "ElroLio Simulated PassThru"))
                {
                    DCheck page;
                    SystemInformationMgr.Instance.setSystemInformation(main);
                    try { page = new DCheck(); }
                    finally { SystemInformationMgr.Instance.setSystemInformation(before); }
                    page.Dock = DockStyle.Fill;
                    host.Controls.Add(page);
                    host.Show();
                    ButtonX button = Find<ButtonX>(page, "bn_Enable");
                    Control log = Find<Control>(page, "tb_Log");
                    AdvTree tree = Find<AdvTree>(page, "advTree1");
                    tree.SelectedNode = tree.Nodes.Cast<Node>().Single(n => n.Name == "advTree_NODE_Desktop").Nodes[0];
                    MenuClick(log, "btn_LogWinRefresh");
                    Assert.Equal("PTOpen\n", Lines(log.Text));

                    button.PerformClick();
                    Assert.False(button.Checked);
                    PanelEx status = Find<PanelEx>(page, "DebugPanel");
                    Assert.Equal("Debug Disabled", status.Text);
                    Assert.Null(Environment.GetEnvironmentVariable("DTDLLDEBUG"));
                    Assert.Empty(Directory.GetFiles(work, "Debug*", SearchOption.AllDirectories));

                    main.Select("CarDAQ");
                    Assert.Equal(string.Empty, log.Text);
                    MenuClick(log, "btn_LogWinRefresh");
                    Assert.Equal("PTOpen\n", Lines(log.Text));
                    using (System.Windows.Forms.Timer confirm = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        confirm.Tick += (s, e) => TaskDialog.Close(eTaskDialogResult.Ok);
                        confirm.Start();
                        button.PerformClick();
                        Assert.Equal("ENABLED", Environment.GetEnvironmentVariable("DTDLLDEBUG"));
                        Assert.Equal("Debug Enabled", status.Text);
                        button.PerformClick();
                        Assert.Null(Environment.GetEnvironmentVariable("DTDLLDEBUG"));
                        Assert.Equal("Debug Disabled", status.Text);
                    }
                    host.Close();
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
                Environment.SetEnvironmentVariable("DTDLLDEBUG", null);
                // The page made C:\ElroLio\Logs as one folder name, which Mono's Directory.Delete maps to C:/ElroLio/Logs.
                Directory.Delete(Path.Combine(work, "C:"), true);
                rmdir(Path.Combine(work, @"C:\ElroLio\Logs"));
                Directory.Delete(work, true);
                Directory.Delete(desk, true);
            }
        }

        // Repair My System copies the Toolbox folder's Lib\x64 libusb0 files into Sysnative (and Drivers) and the
        // Lib\x86 ones into System32 (and Drivers), under %WinDir%; with a source file missing it copies nothing and
        // reports the failure, as it does when a file it copies is in use (held open by another program). (A 64-bit
        // system, as here.)
        [Fact]
        public void RepairCopiesTheUsbLibraryOrReportsAMissingSource()
        {
            string win = NewFolder("autofix_windir");
            string toolbox = AppDomain.CurrentDomain.BaseDirectory;
            string x86 = Path.Combine(toolbox, AutoFix.LibLoc86), x64 = Path.Combine(toolbox, AutoFix.LibLoc64), lib = Path.Combine(toolbox, "Lib");
            bool hadLib = Directory.Exists(lib);
            Environment.SetEnvironmentVariable("WinDir", win + Path.DirectorySeparatorChar);
            try
            {
                Directory.CreateDirectory(x86);
                Directory.CreateDirectory(x64);
                File.WriteAllText(Path.Combine(x64, AutoFix.Libusb0_DLL), "x64 dll");
                using (AutoFix missing = new AutoFix())
                {
                    string[] targets = { missing.SysNative, missing.SysNativeDrivers, missing.System32, missing.System32Drivers };
                    Assert.All(targets, t => Assert.StartsWith(win, t));
                    foreach (string t in targets)
                        Directory.CreateDirectory(t);
                    missing.Show();
                    Find<ButtonX>(missing, "btn_FixMe").PerformClick();
                    Assert.Equal("Auto Fix Failed.", Find<ProgressBarX>(missing, "pb_X1").Text);
                    Assert.All(targets, t => Assert.Empty(Directory.GetFiles(t)));
                }

                File.WriteAllText(Path.Combine(x64, AutoFix.Libusb0_SYS), "x64 sys");
                File.WriteAllText(Path.Combine(x86, AutoFix.Libusb0_DLL), "x86 dll");
                File.WriteAllText(Path.Combine(x86, AutoFix.Libusb0_SYS), "x86 sys");
                using (AutoFix fix = new AutoFix())
                {
                    fix.Show();
                    ButtonX button = Find<ButtonX>(fix, "btn_FixMe");
                    button.PerformClick();
                    Assert.Equal("Auto Fix Completed.", Find<ProgressBarX>(fix, "pb_X1").Text);
                    Assert.Equal("Exit", button.Text);
                    Assert.Equal("x64 dll", File.ReadAllText(Path.Combine(fix.SysNative, AutoFix.Libusb0_DLL)));
                    Assert.Equal("x64 sys", File.ReadAllText(Path.Combine(fix.SysNativeDrivers, AutoFix.Libusb0_SYS)));
                    Assert.Equal("x86 dll", File.ReadAllText(Path.Combine(fix.System32, AutoFix.Libusb0_DLL)));
                    Assert.Equal("x86 sys", File.ReadAllText(Path.Combine(fix.System32Drivers, AutoFix.Libusb0_SYS)));
                }

                foreach (string inUse in new[] { Path.Combine(x64, AutoFix.Libusb0_SYS), Path.Combine(x86, AutoFix.Libusb0_SYS) })
                    using (new FileStream(inUse, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    using (AutoFix locked = new AutoFix())
                    {
                        locked.Show();
                        Find<ButtonX>(locked, "btn_FixMe").PerformClick();
                        Assert.Equal("Auto Fix Failed.", Find<ProgressBarX>(locked, "pb_X1").Text);
                    }
            }
            finally
            {
                Environment.SetEnvironmentVariable("WinDir", null);
                Directory.Delete(x86, true);
                Directory.Delete(x64, true);
                if (!hadLib && Directory.Exists(lib))
                    Directory.Delete(lib, true);
                Directory.Delete(win, true);
            }
        }

    }
}
