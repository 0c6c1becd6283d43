/*
 * Shows a borderless 275×27 progress bar and a separate image window while the application starts.
 * The constructor loads settings and starts a background worker that starts the database and loads
 * the saved J2534 driver. It then builds the main window through WindowMgr and subscribes to that
 * window's XML status events, which set the bar's range, value and text. On WindowLoaded, the main
 * window checks for updates, applies XML settings and switches to the login screen, and the splash
 * hides itself; it closes when the main window's FormClosed fires. ChkTmr compares stored tick
 * timestamps with the current time to choose the main-form panel.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ElroLio.Toolbox.Components.Interfaces;
using ElroLio.Toolbox.Core.ExternalData;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.j2534ToolBox.Managers;
using BelteNia.ExtLib.FormExtenders;
using ElroLio.Toolbox.Components.Flashing;
using Microsoft.Win32;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Toolbox.j2534ToolBox.Properties;
using System.Drawing;


#endregion

namespace ElroLio.Toolbox.j2534ToolBox
{
    /// <summary>
    /// Splash screen for the J2534 Toolbox
    /// </summary>
    public class Splash : FormExt
    {
        #region Fields

        private IContainer components;
        private ProgressBarX pb_Main;
        private SwitchSettings SwSettings;
        
        /// <summary>
        /// Cached delegate to Frm_XMLStatusUpdated, passed to Invoke so the handler can re-enter
        /// itself on the progress bar's thread.
        /// </summary>
        private StatusUpdatedInvoked m_DEL_XMLStatusUpdated;
        /// <summary>
        /// Runs Bg_DoWork; no completion handler is attached, so nothing in this class waits for
        /// the database start or driver load.
        /// </summary>
        private BackgroundWorker Bg;
        /// <summary>
        /// Image window shown during start-up; Splash_WindowLoaded closes it, disposes it and sets
        /// it to null.
        /// </summary>
        private SplashAdv SplAdv;

        private object isLocked = new object();
        /// <summary>
        /// Cap on the day limit in ChkTmr: Settings.Default.DIM is clamped to at most this value.
        /// </summary>
        readonly int OVERRIDE_MAX_DAYS = 30;

        #region Constructor

        /// <summary>
        /// Constructor for the Splash
        /// </summary>
        public Splash(SwitchSettings SwSettings)
            : base(true)
        {
        
            // Requests a single-threaded apartment for the calling thread when it reports another
            // state, ahead of the DPI dialog and the forms.
            if (System.Threading.Thread.CurrentThread.GetApartmentState() != System.Threading.ApartmentState.STA)
                System.Threading.Thread.CurrentThread.SetApartmentState(System.Threading.ApartmentState.STA);
            // Runs before the worker and the forms are built; choosing Yes in its dialog ends with
            // a reboot request.
            DpiCheck();

            // The worker starts before the form is built, so the database start and the driver
            // scan run while the splash and main window are being created.
            // The worker reads the saved PassThru device, so the settings are loaded before it starts.
            SettingsMgr.Instance.Load();
            Bg = new BackgroundWorker();
            Bg.DoWork += Bg_DoWork;
            Bg.RunWorkerAsync();
            this.SwSettings = SwSettings;
            // InitializeComponent sets the start position back to Manual just after this, and the
            // form is then placed by CenterMe.
            StartingPosition = FormStartPosition.CenterScreen;
            InitializeComponent();

            int VDO = 0;
            // Opened read-only; a missing key leaves VDO at 0 and VDOMod untouched.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\J2534 Toolbox\", false);
            if (key != null)
            {
                // The cast expects a DWORD value; any positive value turns on VDOMod.
                VDO = (int)key.GetValue("VDO", 0);
                if (VDO > 0)
                {
                    SystemInformationMgr.Instance.VDOMod = true;
                }

                key.Close();
            }

            m_DEL_XMLStatusUpdated = Frm_XMLStatusUpdated;
            // Splash_WindowLoaded carries out the rest of start-up once the form is loaded.
            WindowLoaded += Splash_WindowLoaded;

            // SwSettings is set on WindowMgr before the main window is created, and the window
            // must exist before its XMLStatusUpdated event can be hooked.
            WindowMgr.Instance.SwSettings = SwSettings;
            WindowMgr.Instance.CreateMainWindow();
            WindowMgr.Instance.MainApplicationRef.XMLStatusUpdated += Frm_XMLStatusUpdated;


            // VDO 1, 2 or 3 selects the matching image resource; 0 or any other value uses
            // splash4.
            if (VDO == 1) SplAdv = new SplashAdv(ElroLio.Toolbox.j2534ToolBox.Properties.Resources.VDO_1);
            else if (VDO == 2) SplAdv = new SplashAdv(ElroLio.Toolbox.j2534ToolBox.Properties.Resources.VDO_2);
            else if (VDO == 3) SplAdv = new SplashAdv(ElroLio.Toolbox.j2534ToolBox.Properties.Resources.VDO_3);
            else SplAdv = new SplashAdv(ElroLio.Toolbox.j2534ToolBox.Properties.Resources.splash4);
            SplAdv.TopMost = true;
            SplAdv.CenterMe();
            SplAdv.Show();
            SplAdv.CenterMe();

            // Centres the bar on the first screen, then shifts it down 240 pixels with the default
            // image or 80 with a VDO image. Example: on a 1920×1080 screen the bar is centred at
            // (822, 526) and, for VDO 0, moves to (822, 766).
            CenterMe();

            if (VDO == 0) Location = new Point(Location.X, Location.Y + 240);
            else Location = new Point(Location.X, Location.Y + 80);

            // Shrinks the form to the bar's 275×27 size so only the bar shows.
            Size = pb_Main.Size;

            TopMost = true;
            // Pumps pending messages so the windows paint before the constructor returns.
            Application.DoEvents();
           
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handles the disposal of the form
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true; base.Dispose runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Splash));
            this.pb_Main = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.SuspendLayout();
            // 
            // pb_Main
            // 
            this.pb_Main.BackColor = System.Drawing.Color.Transparent;
            this.pb_Main.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pb_Main.BackgroundStyle.BorderColor = System.Drawing.Color.Black;
            this.pb_Main.BackgroundStyle.BorderColor2 = System.Drawing.Color.Black;
            this.pb_Main.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pb_Main.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pb_Main.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pb_Main.BackgroundStyle.Class = "";
            this.pb_Main.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pb_Main.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.pb_Main.BackgroundStyle.TextColor = System.Drawing.Color.Black;
            this.pb_Main.FocusCuesEnabled = false;
            this.pb_Main.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pb_Main.Location = new System.Drawing.Point(0, 0);
            this.pb_Main.MaximumSize = new System.Drawing.Size(275, 27);
            this.pb_Main.MinimumSize = new System.Drawing.Size(275, 27);
            this.pb_Main.Name = "pb_Main";
            this.pb_Main.Size = new System.Drawing.Size(275, 27);
            this.pb_Main.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pb_Main.TabIndex = 3;
            this.pb_Main.TextVisible = true;
            // 
            // Splash
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(275, 27);
            this.ControlBox = false;
            this.Controls.Add(this.pb_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximumSize = new System.Drawing.Size(275, 27);
            this.MinimumSize = new System.Drawing.Size(275, 27);
            this.Name = "Splash";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartingPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "J2534 Toolbox";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Compares screen DPI with 96 on both axes and, unless ShowDPIWindow is off, asks whether
        /// to reset it. Yes writes LogPixels = 96 under the current user's desktop key, then
        /// requests a reboot after an OK dialog. Close turns ShowDPIWindow off and saves it, so the
        /// question is not asked again. No, or any other result, changes nothing, so the question
        /// returns on the next start.
        /// </summary>
        private void DpiCheck()
        {
            using (Graphics g = this.CreateGraphics())
            {
                if ((g.DpiX != 96f || g.DpiY != 96f) && Settings.Default.ShowDPIWindow)
                {
                    TaskDialogInfo options = new TaskDialogInfo();
                    options.DialogColor = eTaskDialogBackgroundColor.Blue;
                    options.DialogButtons = eTaskDialogButton.YesNoClose;
                    options.Header = "Incompatible DPI";
                    options.TaskDialogIcon = eTaskDialogIcon.Shield;
                    options.Title = "Incompatible DPI Detected";
                    options.Text =
                        "The Toolbox has detected that you are using a system with a modified DPI. We strive to make the most robust software but a modified DPI does effect the overall application in a negative way." +
                        "<br/><br/>Would you like the Toolbox to restore the DPI settings window for you?" +
                        "<br/><br/>Choose:" +
                        "<br/><b>Yes</b> - The Toolbox will restore the DPI settings to 96." +
                        "<br/><b>No</b> - The Toolbox will load, and this message will appear again." +
                        "<br/><b>Close</b> - The Toolbox will load, and this message will not be asked again." +
                        "<br/><br/>";
                    eTaskDialogResult result = TaskDialog.Show(options);
                    switch (result)
                    {
                        case eTaskDialogResult.Yes:
                            {
                                // Stored as a DWORD; the following dialog tells the user a reboot
                                // is needed for the change to apply.
                                Registry.SetValue("HKEY_CURRENT_USER\\Control Panel\\Desktop", "LogPixels", 96, RegistryValueKind.DWord);
                                TaskDialogInfo options2 = new TaskDialogInfo();
                                options2.DialogColor = eTaskDialogBackgroundColor.Red;
                                options2.DialogButtons = eTaskDialogButton.Ok;
                                options2.Header = "Reboot Computer";
                                options2.TaskDialogIcon = eTaskDialogIcon.Shield;
                                options2.Title = "Reboot Required";
                                options2.Text = "Changes have been successfully made. A reboot is required to ensure all changes are applied. Please hit OK when ready.";
                            TaskDialog.Show(options2);
                            BelteNia.ExtLib.Utilities.Shutdown.QuickReboot();
                                break;
                            }

                        case eTaskDialogResult.Close:
                            Settings.Default.ShowDPIWindow = false;
                            Settings.Default.Save();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. It starts the database, scans for drivers and loads the first
        /// one whose name matches PassThruDeviceCmbBoxName, ignoring case under the current
        /// culture. If that load throws, the method returns at once and PassThruDeviceName is not
        /// set. If no driver matches, the name is still set. A null driver list skips both steps.
        /// </summary>
        private void Bg_DoWork(object sender, DoWorkEventArgs e)
        {
            DbMgr.StartDatabase();
            J2534DLL.Instance.ScanForDrivers();
            LanteNoDriver[] drivers = J2534DLL.Instance.DriverList;
            if (drivers != null)
            {

                foreach (LanteNoDriver drv in drivers)
                {
                    if (drv.Name.Equals(SettingsMgr.Instance.General.PassThruDeviceCmbBoxName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        try
                        {
                            J2534DLL.Instance.LoadDriver(drv);
                            // Stops at the first match, so at most one driver is loaded.
                            break;

                        }
                        catch (Exception)
                        {
                            return;

                        }


                    }

                }
                J2534DLL.Instance.PassThruDeviceName = ElroLio.Toolbox.j2534ToolBox.Managers.SettingsMgr.Instance.General.PassThruDeviceName;


            }

        }
        #endregion

        #region Events

        /// <summary>
        /// Runs the start-up steps in order on the UI thread, pumping messages between them so the
        /// bar's text repaints. FormClosed is hooked first so that closing the main window also
        /// closes this hidden form. Updates are checked before XML settings are applied, and the
        /// main tab is set before switching to the login window. The form is only hidden here, not
        /// closed.
        /// </summary>
        private void Splash_WindowLoaded(object Sender, EventArgs Evt)
        {
            
            Application.DoEvents();
            
            WindowMgr.Instance.MainApplicationRef.FormClosed += lfrmRef_FormClosed;
            pb_Main.Text = "Looking For Program Updates";
            Application.DoEvents();
            WindowMgr.Instance.MainApplicationRef.CheckForUpdates();
            WindowMgr.Instance.MainApplicationRef.ApplyXMLSettings();
            
            pb_Main.Text = "Preparing Structures";
            Application.DoEvents();
            
            WindowMgr.Instance.MainApplicationRef.SetMainForm(j2534ToolBoxFrm.MainFormPanels.MainTab);
            WindowMgr.Instance.SwitchScreen(WindowMgr.ApplicationWindows.LoginWindow);
            SplAdv.Close();
            SplAdv.Dispose();
            SplAdv = null;
            Hide();
        }
        /// <summary>
        /// Keeps two tick-count timestamps: an initial one under DBIDate and a current one under
        /// DBCDate. Each is mirrored in Settings.Default as ApplicationI and ApplicationC, and a
        /// copy missing from one store is restored from the other. When both initial copies are
        /// empty, the initial and current stamps are both set to now.
        /// </summary>
        private void ChkTmr()
        {
            string Passed = DbMgr.Instance.IRegistry.GetValueByKeyID(DbMgr.DBPass);
            string Initial = DbMgr.Instance.IRegistry.GetValueByKeyID(DbMgr.DBIDate);

            string ctT = DateTime.Now.Ticks.ToString();
            if (string.IsNullOrEmpty(Initial) && string.IsNullOrEmpty(Settings.Default.ApplicationI))
            {
                bool rA = DbMgr.Instance.IRegistry.SetValuebyKeyID(DbMgr.DBIDate, ctT);
                Settings.Default.ApplicationI = ctT;
                DbMgr.Instance.IRegistry.SetValuebyKeyID(DbMgr.DBCDate, ctT);
                Settings.Default.ApplicationC = ctT;
                Settings.Default.Save();
                Initial = DbMgr.Instance.IRegistry.GetValueByKeyID(DbMgr.DBIDate);
            }
            else if (!string.IsNullOrEmpty(Initial))
            {
                if (string.IsNullOrEmpty(Settings.Default.ApplicationI))
                {
                    Settings.Default.ApplicationI = Initial;
                    Settings.Default.Save();
                }
            }
            else
            {
                DbMgr.Instance.IRegistry.SetValuebyKeyID(DbMgr.DBIDate, Settings.Default.ApplicationI);
                Initial = DbMgr.Instance.IRegistry.GetValueByKeyID(DbMgr.DBIDate);
            }

            // Mirrors the current stamp the same way: an empty database copy is filled from
            // settings or, when both are empty, from now. A missing settings copy is taken from
            // the database without saving.
            if (string.IsNullOrEmpty(DbMgr.Instance.IRegistry.GetValueByKeyID(DbMgr.DBCDate)))
            {
                if (!string.IsNullOrEmpty(Settings.Default.ApplicationC))
                {
                    DbMgr.Instance.IRegistry.SetValuebyKeyID(DbMgr.DBCDate, Settings.Default.ApplicationC);
                }
                else
                {
                    DbMgr.Instance.IRegistry.SetValuebyKeyID(DbMgr.DBCDate, ctT);
                    Settings.Default.ApplicationC = ctT;
                    Settings.Default.Save();
                }
            }
            else
            {
                if (string.IsNullOrEmpty(Settings.Default.ApplicationC))
                {
                    Settings.Default.ApplicationC = DbMgr.Instance.IRegistry.GetValueByKeyID(DbMgr.DBCDate);
                }

            }

            long tLCheck = 0;
            // A stamp that does not parse as a long shows an error and ends the process with exit
            // code 0.
            if (!long.TryParse(Settings.Default.ApplicationC, out tLCheck))
            {
                MessageBox.Show("Unknown Application Error", "Application Running Settings Failure (Initial)", MessageBoxButtons.OK,
                                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                Environment.Exit(0);
            }
            // If now is at or past the stored current stamp, the stamp moves forward to now. If
            // now is earlier, the lock panel is shown and checking stops.
            if (Convert.ToInt64(ctT) >= tLCheck)
            {
                Settings.Default.ApplicationC = ctT;
                Settings.Default.Save();

                bool rAC = DbMgr.Instance.IRegistry.SetValuebyKeyID(DbMgr.DBCDate, Settings.Default.ApplicationC);
                tLCheck = 0;
                if (!long.TryParse(Settings.Default.ApplicationC, out tLCheck))
                {
                    MessageBox.Show("Unknown Application Error", "Application Running Settings Failure", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    Environment.Exit(0);
                }

            }
            else
            {
                WindowMgr.Instance.MainApplicationRef.SetMainForm(j2534ToolBoxFrm.MainFormPanels.LockWindow);
                WindowMgr.Instance.MainApplicationRef.RequireCheck();
                return;
            }



            long InitialLong = 0;
            if (!long.TryParse(Initial, out InitialLong))
            {
                MessageBox.Show("Application Installation Settings Failure.\r\nPlease reinstall the application.", "Unknown Application Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                Environment.Exit(0);


            }

            int maxDays = Settings.Default.DIM;
            int Widening = Settings.Default.DIM_W;

            int usedMaxDays = maxDays > this.OVERRIDE_MAX_DAYS ? this.OVERRIDE_MAX_DAYS : maxDays;
            // Elapsed time is the stored current stamp minus the initial one, in ticks. Example:
            // DIM 45 and DIM_W 5 give usedMaxDays 30. At 28 days, 28 > 30 − 5, so the main tab is
            // shown with RequireCheck(true). At 31 days, 31 > 30, so the lock panel is shown.
            TimeSpan appPlused = new TimeSpan(tLCheck - InitialLong);
            bool WidProvided = true;
            // A widening equal to or above the unclamped DIM drops to 0, which removes the warning
            // band.
            if (Widening >= maxDays) Widening = 0;

            // Days counts whole days, so 30 days and 23 hours still counts as 30 and passes a cap
            // of 30.
            if (appPlused.Days > usedMaxDays)
            {
                WindowMgr.Instance.MainApplicationRef.SetMainForm(j2534ToolBoxFrm.MainFormPanels.LockWindow);
                WindowMgr.Instance.MainApplicationRef.RequireCheck();
                return;
            }
            if (Widening > 0)
            {
                if (appPlused.Days > (usedMaxDays - Widening))
                {
                    WindowMgr.Instance.MainApplicationRef.SetMainForm(j2534ToolBoxFrm.MainFormPanels.MainTab);
                    WindowMgr.Instance.MainApplicationRef.RequireCheck(WidProvided);
                    return;
                }
            }

            // Below the warning band, the main tab is shown without calling RequireCheck.
            WindowMgr.Instance.MainApplicationRef.SetMainForm(j2534ToolBoxFrm.MainFormPanels.MainTab);
            return;
        }
        private void lfrmRef_FormClosed(object sender , FormClosedEventArgs e)
        {
          
                HandleClosingEvent();
        }
        /// <summary>
        /// When called off this form's thread, Invoke re-enters this method on the owning thread,
        /// where Close runs.
        /// </summary>
        private void HandleClosingEvent()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker del = new MethodInvoker(HandleClosingEvent);
                this.Invoke(del);
            }
            else
            {
                Close();
            }
        }
        /// <summary>
        /// Off the bar's thread, it re-invokes itself through the cached delegate and returns. Only
        /// SecondaryFocus and BuildingXML updates change the bar; other focus values are ignored. A
        /// field of -1 leaves that setting as it is, and an empty Status keeps the current text, so
        /// an update can move the bar without relabelling it.
        /// </summary>
        private void Frm_XMLStatusUpdated(object Sender, Components.BuiltIn.Events.XmlStatusUpdatingEventArgs Evt)
        {
            if (pb_Main.InvokeRequired)
            {
                object Invoked = pb_Main.Invoke(m_DEL_XMLStatusUpdated, Sender, Evt);
                return;
            }
            Components.BuiltIn.Events.UpdateFocus CurFocus = Evt.Focus;
            switch (CurFocus)
            {
                // Status text comes with the first focus, download progress with the second.
                case Components.BuiltIn.Events.UpdateFocus.SecondaryFocus:
                case Components.BuiltIn.Events.UpdateFocus.BuildingXML:
                    {
                        if (Evt.Min != -1)
                        {
                            // Minimum and Maximum are applied before Value, so a value that only
                            // fits the new range is set against that range.
                            pb_Main.Minimum = Evt.Min;
                        }
                        if (Evt.Max != -1)
                        {
                            pb_Main.Maximum = Evt.Max;
                        }
                        if (Evt.Value != -1)
                        {
                            pb_Main.Value = Evt.Value;
                        }
                        if (Evt.Status != string.Empty)
                        {
                            pb_Main.TextVisible = true;
                            pb_Main.Text = Evt.Status;
                            pb_Main.Refresh();
                        }
                        Application.DoEvents();
                        break;
                    }
            }

        }
        #endregion

        public FormStartPosition StartingPosition
        {
            get
            {
                return base.StartPosition;
            }
            set
            {
                this.StartPosition = value;

            }
        }
        /// <summary>
        /// Centres the form on Screen.AllScreens[0] by halving the free space with integer
        /// division. Example: a 1366-wide screen and the 275-wide form give Left = 1091 / 2 = 545.
        /// </summary>
        private void CenterMe()
        {
            int m_intScreenWidth;
            int m_intScreenHeight;
            int m_intFormWidth;
            int m_intFormHeight;
            int m_intLeft;
            int m_intTop;
            m_intScreenWidth = Screen.AllScreens[0].Bounds.Width;
            m_intScreenHeight = Screen.AllScreens[0].Bounds.Height;
            m_intFormWidth = m_intScreenWidth - this.Width;
            m_intFormHeight = m_intScreenHeight - this.Height;
            m_intLeft = m_intFormWidth / 2;
            m_intTop = m_intFormHeight / 2;
            this.Location = new Point(m_intLeft, m_intTop);
        }
        #endregion
    }
}
