using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Driver.J2534;
using ElroLio.Shared.Device;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.j2534ToolBox;
using ElroLio.Toolbox.j2534ToolBox.Managers;
using Xunit;
using static ElroLio.Tests.Polling;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace ElroLio.Tests
{
    // Folder 010: the program's start. The program runs once for the whole class, through its own Main on its own
    // STA thread (under Xvfb); the tests drive its windows in order: login screen, auto-login, Offline, the device
    // list, Log Off, Exit.
    [Collection("PassThruSim")]
    [TestCaseOrderer("ElroLio.Tests.StartTests+ByName", "ElroLio.Tests")]
    public class StartTests
    {
        public class ByName : ITestCaseOrderer
        {
            public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> cases) where T : ITestCase
            {
                return cases.OrderBy(c => c.TestMethod.Method.Name);
            }
        }

        const string Sim = "ElroLio Simulated PassThru";
        static Thread ui;

        static void Start()
        {
            if (ui != null) return;
            // No USB devices: the WMI stand-in reads an empty tree.
            string noUsb = Path.Combine(Path.GetTempPath(), "elrolio-no-usb");
            Directory.CreateDirectory(noUsb);
            Environment.SetEnvironmentVariable("WMI_USB_DEVICES", noUsb);
            // The program runs from its folder. Mono posts every WinForms synchronization-context callback (e.g. the
            // completion of a BackgroundWorker download) to one control of the first thread that used WinForms in
            // the process, which here may be another test's; the program's thread takes that place while it runs.
            string cwd = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            FieldInfo posts = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            ui = new Thread(() =>
            {
                object before = posts?.GetValue(null);
                Control mine = new Control();
                mine.CreateControl();
                posts?.SetValue(null, mine);
                try { typeof(Splash).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }); }
                finally { posts?.SetValue(null, before); Directory.SetCurrentDirectory(cwd); }
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        // The program's UI thread is reached through whichever of its windows has a handle.
        static Control Window()
        {
            return new Control[] { WindowMgr.Instance.LoginScreenRef, Main }.First(w => w != null && w.IsHandleCreated && !w.IsDisposed);
        }

        static T Ui<T>(Func<T> f) { return Ui(Window(), f); }
        static T Ui<T>(Control w, Func<T> f) { return (T)w.Invoke(f); }
        // Runs a click on the UI thread and, until it returns, reads and closes the dialog titled `dialog` that it
        // may open; returns the dialog's text (null if none opened).
        static string Click(Action click, string dialog = "Auto-Login Failed")
        {
            Control w = Window();
            IAsyncResult done = w.BeginInvoke(click);
            string text = null;
            while (!done.IsCompleted)
            {
                Form open = Ui(w, () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == dialog && f.Visible));
                if (open != null)
                {
                    text = Ui(w, () => AllText(open));
                    TaskDialog.Close(eTaskDialogResult.Ok);
                }
                Thread.Sleep(100);
            }
            return text;
        }

        static object Field(object o, string name) { return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o); }
        static j2534ToolBoxFrm Main => WindowMgr.Instance.MainApplicationRef;

        static Form LoginScreenShown()
        {
            Start();
            return Wait(() => { var l = WindowMgr.Instance.LoginScreenRef; return l != null && Ui(() => l.Visible) ? l : null; });
        }

        static Control LoginPage(Form login, string control)
        {
            return Ui(() => login.Controls.Find(control, true).FirstOrDefault());
        }

        static void ShowMainWindowOffline()
        {
            if (Main != null && Main.IsHandleCreated && Ui(() => Main.Visible)) return;
            Form login = LoginScreenShown();
            Control offline = LoginPage(login, "btn_OfflineLogin");
            // A remembered device has its permissions asked of the sign-in stand-in, which refuses.
            Click(() => ((Button)offline).PerformClick());
            Assert.True(Ui(() => Main.Visible));
        }

        [Fact]
        public void A_ProgramStartsToTheLoginScreen()
        {
            Form login = LoginScreenShown();
            Assert.Equal(WindowMgr.ApplicationWindows.LoginWindow, WindowMgr.Instance.CurrentApplicationWindow);
            Assert.IsType<ElroLio.Toolbox.j2534ToolBox.Pages.Login>(Ui(() => ((Control)Field(login, "pagePanel")).Controls[0]));
            Assert.False(Ui(() => Main.Visible));
            // The splash hides itself once the login screen is switched in.
            Wait(() => Ui(() => Application.OpenForms.Cast<Form>().Any(f => f is Splash && f.Visible)) ? null : "hidden", 10);
        }

        [Fact]
        public void B_AutoLoginChecksTheDevice_OfflineOpensTheMainWindow()
        {
            Form login = LoginScreenShown();
            var drivers = (ComboBox)LoginPage(login, "cmb_AutoLogin");
            var autoLogin = (Button)LoginPage(login, "btn_LoginScr_Register");
            Ui(() => drivers.SelectedItem = drivers.Items.Cast<LanteNoDriver>().Single(d => d.Name == Sim));
            string answer = Click(() => autoLogin.PerformClick());
            Assert.Contains("Device Login Failed", answer);
            Assert.Contains("plugged in", answer);
            Assert.True(Ui(() => login.Visible));

            ShowMainWindowOffline();
            Assert.Equal(UserInformationMgr.State.OFFLINE, UserInformationMgr.Instance.LoginState);
            BitArray allowed = UserInformationMgr.Instance.Permissions;
            foreach (var tab in new Dictionary<string, eDriverPermissions> { { "tb_Flashing", eDriverPermissions.AllowFlashOperations },
                { "tb_DTC", eDriverPermissions.AllowDiagnostics }, { "tb_Support", eDriverPermissions.AllowSupport },
                { "tb_Sales", eDriverPermissions.AllowSales }, { "tb_Training", eDriverPermissions.AllowTraining } })
                Assert.Equal(allowed[(int)tab.Value], Ui(() => ((TabItem)Field(Main, tab.Key)).Visible));
            Assert.True(Ui(() => ((TabItem)Field(Main, "tb_General")).Visible));
        }

        static string AllText(Control c)
        {
            return c.Text + "\n" + string.Join("\n", c.Controls.Cast<Control>().Select(AllText));
        }

        [Fact]
        public void C_ChosenDeviceIsLoadedAndRememberedAtTheNextStart()
        {
            ShowMainWindowOffline();
            Ui(() => { SettingsMgr.Instance.General.PassThruDeviceCmbBoxName = null; SettingsMgr.Instance.SaveSettings(); return 0; });
            Ui(() => { ((ButtonItem)Field(Main, "btn_RefreshDriverList")).PerformClick(); return 0; });
            Assert.False(J2534DLL.Instance.IsLoaded);

            // Offline, the device change asks the sign-in stand-in for the device's permissions; it refuses.
            ComboBoxItem devices = Main.cmbb_DriverSelection;
            Click(() => devices.SelectedItem = devices.Items.Cast<LanteNoDriver>().Single(d => d.Name == Sim));
            Assert.Equal(Sim, J2534DLL.Instance.CurrentlyLoadedDriver.Name);

            // The next start reads the stored settings afresh (a new settings object, as the program builds at start).
            Type settings = typeof(Splash).Assembly.GetType("ElroLio.Toolbox.j2534ToolBox.Properties.Settings");
            object stored = Activator.CreateInstance(settings, true);
            Assert.Equal(Sim, settings.GetProperty("PassThruDeviceCmbBoxName").GetValue(stored));
        }

        [Fact]
        public void D_FileLogOffReturnsToTheLoginScreen()
        {
            ShowMainWindowOffline();
            Ui(() => { ((ButtonItem)Field(Main, "btn_File_LogOff")).PerformClick(); return 0; });
            Form login = LoginScreenShown();
            Assert.False(Ui(() => Main.Visible));
            Assert.Equal(WindowMgr.ApplicationWindows.LoginWindow, WindowMgr.Instance.CurrentApplicationWindow);
        }

        [Fact]
        public void E_FileExitClosesTheProgram()
        {
            ShowMainWindowOffline();
            Main.BeginInvoke((Action)(() => ((ButtonItem)Field(Main, "btn_Exit")).PerformClick()));
            Assert.True(ui.Join(TimeSpan.FromSeconds(60)));
            Assert.True(Main.IsDisposed);
        }
    }
}
