/*
 * Runs the toolbox main window. The constructor prepares install folders, loads the settings XML,
 * builds the controls, hooks manager events and starts a background download of newer settings.
 * Load fills the PassThru driver dropdown from a J2534DLL scan, restores the remembered device and
 * raises DeviceListChanged, which refreshes permissions; PermissionsSheriff then shows or hides
 * tabs. SetMainForm switches between the main tabs, the lock panel and the login panel, moving
 * calls to the UI thread through delegates stored in fields, and UIUnlockLockSetting drives the
 * lock state. The driver-selection handler keeps strPrevSelectedItem current so it can roll back a
 * switch while the driver is locked, and FormClosing drains pending warnings before shutting the
 * managers down.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Runtime.InteropServices;
using ElroLio.Driver.OBD2;
using ElroLio.Toolbox.Components.Flashing;
using ElroLio.Toolbox.Components.BuiltIn;
using ElroLio.Toolbox.Components.BuiltIn.Events;
using ElroLio.Toolbox.Core.ExternalData;
using ElroLio.Toolbox.Core.ExternalData.Forms;
using ElroLio.Toolbox.j2534ToolBox.Managers; 
using ElroLio.Toolbox.Resources;
using ElroLio.Toolbox.j2534ToolBox.CustomObjects;
using ElroLio.Toolbox.j2534ToolBox.Pages;

using ElroLio.Shared;
using ElroLio.Shared.Device;
using ElroLio.Toolbox.Core.Managers.Objects;

using DevComponents.DotNetBar;

using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Events;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.J2534;
using System.Windows.Forms;
using J2534TBAuth_CLIENT.J2534Auth;
#region Toolbox Structure
using SYSInfo = ElroLio.Toolbox.Core.Managers.SystemInformationMgr;
using MsgMgr = ElroLio.Toolbox.Core.Managers.MsgMgr;
using OBD2MGR = ElroLio.Driver.OBD2.Managers;
using DevComponents.DotNetBar.Rendering;
using BelteNia.ExtLib.Utilities;
using BelteNia.ExtLib.ExtensionMethods;
using ElroLio.Toolbox.j2534ToolBox.Forms;
#endregion

namespace ElroLio.Toolbox.j2534ToolBox
{

    [Guid("03328127-9B42-4C29-B06E-9458A8280A46")]
    public partial class j2534ToolBoxFrm : System.Windows.Forms.Form, Ij2534ToolBoxFrm
    {
        /// <summary>
        /// Watermark text that PulseTimer_Tick types out one letter per tick and then blinks while
        /// no device is selected; its Length (24 characters) is what ends the typing stage.
        /// </summary>
        const string SEL_A_PTDEV = "Select A PassThru Device";
        /// <summary>
        /// SalesWB_DocumentCompleted compares the loaded page title with this text to detect a
        /// failed navigation and swap in the local offline page.
        /// </summary>
        const string NO_INTERNET = "Navigation Canceled";

        /// <summary>
        /// Relative name, so File.Exists checks the current working directory; StartupSettings uses
        /// it to decide whether the Share Browser menu item is shown, and the click handler
        /// launches it with the application folder as its working directory.
        /// </summary>
        const string DeviceBrowserName = "DeviceBrowser.exe";

        /// <summary>
        /// Used only for the remote settings file; DownloadNewSettings sets its URL and target path
        /// and attaches the completion handler each time it runs.
        /// </summary>
        NetUtils SettingsFileDownloader = new NetUtils();
        /// <summary>
        /// This will store the current selected item in the device dropdown
        /// This is so switching drivers can be controlled and so that the last
        /// settings are always noted.
        /// </summary>
        string strPrevSelectedItem = String.Empty;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread. It is enabled only while no driver
        /// is selected. StartupSettings sets the interval to 150 ms, and the blink stage raises it
        /// to 250 ms.
        /// </summary>
        Timer PulseTimer = new Timer();
        /// <summary>
        /// Number of red flashes still to show in the Blink stage; the tick handler counts it down
        /// and resets it to 3 when the stage ends.
        /// </summary>
        int BlinkAmt = 3;

        /// <summary>
        /// Two phases of the dropdown watermark animation: typing the prompt out, then flashing it
        /// red.
        /// </summary>
        enum PulseStage
            {
            TextFill,
            Blink
            }

        /// <summary>
        /// Starts in TextFill, so the first ticks after the timer is enabled type the prompt from
        /// its first letter.
        /// </summary>
        PulseStage curPulseStage = PulseStage.TextFill;

        /// <summary>
        /// Product version string, put into every screenshot file name.
        /// </summary>
        string CurrentVersion = Application.ProductVersion.ToString();
        /// <summary>
        /// Holds the one error decoder window; the menu handler builds a new one only when this is
        /// null or the old window has been disposed.
        /// </summary>
        ErrorQuery ErrorQForm=null;
        /// <summary>
        /// Opacity percent applied when the form loses focus. The slider keeps it between 15 and
        /// its maximum, in steps of 5, and 100 means fully opaque.
        /// </summary>
        int m_ToolboxOpacity = 100;

        /// <summary>
        /// The order of these steps matters. Folders and pending module swaps are handled before
        /// anything loads modules. The settings XML is loaded before the controls are built.
        /// SettingsMgr loads only after InitializeComponent, because the lines after it copy saved
        /// values into controls.
        /// </summary>
        public j2534ToolBoxFrm(SwitchSettings SwSet)
        {
          
            CommandLineSwitches = SwSet;
            // Creates the application, Modules and Content folders and applies any pending "_x"
            // module replacements before any other manager runs.
            ValidateInstallation();
            // Hands this form to SystemInformationMgr before any other manager is touched; the
            // returned flag is not used.
            bool hasMSG = SYSInfo.Instance.setSystemInformation(this); //Our Very First Command!
            SYSInfo.Instance.SetupButtonStyle();

            VehicleInformationMgr.Instance.Initialize(); 

            // Built before InitializeComponent so that UIUnlockLockSetting can always marshal
            // itself onto the UI thread.
            m_DEL_InvokedUnlock = new InvokedUIUnlock(UIUnlockLockSetting);

            // A command-line XML override replaces the default Settings.dll as the toolbox
            // settings file. Load's result is ignored in both branches, so a missing file is not
            // reported here.
            if (!String.IsNullOrEmpty(SwSet.XMLFileNameOverride))
            {
                XMLMgr.Instance.Load(SwSet.XMLFileNameOverride, XMLSource.Toolbox_Settings_File);
            }
            else
            {
                bool isLoaded = XMLMgr.Instance.Load("Settings.dll", XMLSource.Toolbox_Settings_File);
            }
            

            DisableLoginCheck = SwSet.DisableLoginBlock;

            // Builds every control declared in the designer part; nothing above this line may
            // touch a control field.
            InitializeComponent();


            // Loads user settings now that the controls exist; the next lines copy the saved
            // opacity and always-on-top choice into the UI.
            SettingsMgr.Instance.Load();

            // These delegates are the targets for Control.Invoke in SetMainForm,
            // RawPopulatePullDown and RawPopulatePullDownClear when those are called off the UI
            // thread.
            m_DEL_IMFS = new InvokedMainFormSwitch(SetMainForm);
            
            m_DEL_IRPD = new InvokedRawPopulatePullDown(RawPopulatePullDown);
            m_DEL_IRCL = new InvokedRawPopulatePullDownAction(RawPopulatePullDownClear);

            

            // The field and the slider both start from the saved focus opacity, so the first
            // Deactivate already uses the saved percent.
            m_ToolboxOpacity = SettingsMgr.Instance.General.ToolboxFocusOpactiy;
            m_FormOpacitySlider.Value = m_ToolboxOpacity;

            TopMost = SettingsMgr.Instance.General.AlwaysOnTop;
           
            // Wires the page status events and the pulse timer's Tick; this must happen before
            // Load, which may enable PulseTimer.
            StartupSettings();

            // Starts the remote settings download. Its outcome arrives later through
            // SettingsFileDownloader_FileDownloadingEvnt, possibly after the form is already
            // showing.
            DownloadNewSettings();
            // Each subscription is guarded by a null check, so a missing manager leaves that
            // feature unhooked rather than throwing during construction.
            if (Core.Managers.SystemInformationMgr.Instance.MainWindow != null)
                Core.Managers.SystemInformationMgr.Instance.MainWindow.DeviceListChanged += new Core.Managers.DeviceChanged(MainWindow_DeviceListChanged);
            if (UserInformationMgr.Instance != null)
                UserInformationMgr.Instance.OnPermissionsChangedEvent += new Core.Managers.PermissionsCommand(Instance_OnPermissionsChangedEvent);

            if (J2534DLL.Instance != null)
                J2534DLL.Instance.OnDevConnected += new DeviceConnected(Instance_OnDevConnected);



        }

        

        #region MENU Right Click

        /// <summary>
        /// Raised by OnDeviceChanged whenever the selected PassThru device changes or is cleared.
        /// </summary>
        public event ElroLio.Toolbox.Core.Managers.DeviceChanged DeviceListChanged;

        /// <summary>
        /// Raised by OnVehicleChanged only when the new selection differs from the one stored in
        /// SYSInfo.
        /// </summary>
        public event ElroLio.Toolbox.Core.Managers.VehicleChanged SelectedVehicleChanged;

        /// <summary>
        /// Carries progress from the Flashing, Support and Training pages and from module downloads
        /// to whoever listens on this form.
        /// </summary>
        public event XMLStatusUpdating XMLStatusUpdated;


        /// <summary>
        /// Set when the sales browser has been redirected to the local offline page, so the next
        /// DocumentCompleted turns navigation off.
        /// </summary>
        private bool DisableNav { get; set; }

       

        /// <summary>
        /// Raises DeviceListChanged first, then asks the external permission check to refresh for
        /// the selected driver ID. The bool it returns is not used; new permissions come back
        /// through OnPermissionsChangedEvent into PermissionsSheriff.
        /// </summary>
        internal virtual void OnDeviceChanged(DeviceChangedEventArgs e)
        {
            if (DeviceListChanged != null)
                DeviceListChanged(this, e);
            
            bool result=RefreshPermissions();

        }

        /// <summary>
        /// Raises the event only when someone listens and the vehicle differs from the stored one.
        /// If the same vehicle is passed twice, the second call returns at the Equals check. With
        /// no listeners, the stored vehicle is not updated either.
        /// </summary>
        protected virtual void OnVehicleChanged(SelectedVehicleChangedEventArgs e)
        {
            if (SelectedVehicleChanged != null)
            {
                if (CurVehSel == null)
                {
                    CurVehSel = e.VehSel;
                    SelectedVehicleChanged(this, e);
                }
                else
                {
                    if (CurVehSel.Equals(e.VehSel))
                        return;
                    else
                    {
                        CurVehSel = e.VehSel;
                        SelectedVehicleChanged(this, e);
                    }
                }
            }
           
        }

        /// <summary>
        /// The 50 ms sleep runs on the calling thread after each forwarded update, and only when a
        /// listener exists, so a burst of progress updates slows the caller by 50 ms each.
        /// </summary>
        protected virtual void OnXMLStatusUpdated(XmlStatusUpdatingEventArgs e)
        {
            if (XMLStatusUpdated != null)
            {

                XMLStatusUpdated(this, e); 
                System.Threading.Thread.Sleep(50);
            }
        }

        #endregion

        #region Ij2534ToolBoxFrm Properties and Functions
        /// <summary>
        /// Load sets this to true when the settings file is marked debug. It gates the Debug menu,
        /// the flashing page's debug mode, error details and the detailed update list.
        /// </summary>
        public bool AppDebug
        {
            get;
            set;
        }

        /// <summary>
        /// Exposes the bottom warning strip so other components can post messages to it.
        /// </summary>
        public DevComponents.DotNetBar.Controls.WarningBox UIWarningBox { get { return wb_WarningBox; } }

        public System.Windows.Forms.Form FrmRefPtr { get { return this; } }

        #endregion

        #region Public Access
        /// <summary>
        /// SetMainForm(int) and GetCurrentMainFormSubWnd cast to and from these values, so their
        /// order fixes the numbers: MainTab 0, LockWindow 1, LoginWindow 2.
        /// </summary>
        public enum MainFormPanels
        {
            MainTab,
            LockWindow,
            LoginWindow,

        }

        /// <summary>
        /// Nothing is stored on the form; reads and writes go straight to SYSInfo's current
        /// vehicle.
        /// </summary>
        public ElroLio.Toolbox.Core.Managers.Objects.VehicleSelClass CurVehSel
        {
            get { return SYSInfo.Instance.CurrentSelectedVehicle; }
            set { SYSInfo.Instance.CurrentSelectedVehicle = value; }
        }
        /// <summary>
        /// Returns true while the program is locked.
        /// </summary>
        public bool IsUILocked
        {
            get 
            {
                // m_UILock is set only by UIUnlockLockSetting and by SetupLockBarSettings(true).
                return m_UILock; 
            }
        }

        /// <summary>
        /// Returns the current or last selected driver,
        /// when the application closes
        /// </summary>
        public string SelectedDriverString { get { return cmbb_DriverSelection.Text; } }
        #endregion

        #region Privates And Public
        ///<summary>
        /// Gets or sets a value indicating whether this instance is in verus mode.
        /// </summary>
        /// <value><c>true</c> if this instance is in verus mode; otherwise, <c>false</c>.</value>
        public bool IsVerus
        {
            // Evaluated on every read; the Get Toolbox menu item uses it to pick the redirect
            // address over the installer address.
            get
            {
                return ElroLio.Shared.DTPartners.DortaTro.IsDortaTroVerus();
            }
        }



        public SwitchSettings CommandLineSwitches
        {
            get;
            set;
        }
         
        /// <summary>
        /// Always -1, the same value GetCurrentMainFormSubWnd returns when neither the tabs nor the
        /// lock panel is visible.
        /// </summary>
        public int GetMainFormLoginWindowID 
        {
            get { return -1; } 
        }
        #endregion

        #region Internal and Private Methods

      
        bool DisableLoginCheck
        {
            get;
            set;
        }

        /// <summary>
        /// Fills the driver dropdown, restores the remembered device, enables debug features, and
        /// shows or hides the enhancement selector. It ends by raising a device change either for
        /// the restored device or with an empty name.
        /// </summary>
        private void j2534ToolBoxFrm_Load(object sender, EventArgs e)
        {
            // The combo's style is set here at runtime.
            cmbb_DriverSelection.Style = eDotNetBarStyle.Office2007;

            // Clears messages queued before the window loaded.
            MsgMgr.Instance.ExpungeMessageQ();

            // DriverList is read after the scan and may be null, so both AddRange and the name
            // matching are guarded.
            J2534DLL.Instance.ScanForDrivers();

            LanteNoDriver[] DrvEntries= J2534DLL.Instance.DriverList;

            if(DrvEntries!=null)
                cmbb_DriverSelection.Items.AddRange(J2534DLL.Instance.DriverList);

            // The handler is detached while the remembered device is selected, so restoring it
            // does not save settings or go through the switch-lock check. The last entry whose
            // name matches the saved name case-insensitively wins.
            cmbb_DriverSelection.SelectedIndexChanged -= new EventHandler(cmbb_DriverSelection_SelectedIndexChanged);
            if (DrvEntries != null)
            {
                foreach (LanteNoDriver DrvEntry in DrvEntries)
                {
                    if (DrvEntry.Name.Equals(SettingsMgr.Instance.General.PassThruDeviceCmbBoxName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        cmbb_DriverSelection.SelectedItem = DrvEntry;
                    }
                }
            }
            // Hands the saved device name to the driver layer whether or not a matching driver was
            // found.
            J2534DLL.Instance.PassThruDeviceName = SettingsMgr.Instance.General.PassThruDeviceName;   
            cmbb_DriverSelection.SelectedIndexChanged += new EventHandler(cmbb_DriverSelection_SelectedIndexChanged);

            // Either flag turns debug on. AppDebug can already be true if it was set after
            // construction but before the form loaded.
            if (XMLMgr.Instance.LocalSettingsFile.IsDebug || AppDebug)
            {
                AppDebug = true;
                EnableDebugModeComponents();
                m_DEBUG_Menu.Visible = true;
            }


            // With no remembered device, the prompt animation starts and the sales page loads for
            // the current DriverIDSelected. Otherwise the driver is loaded if needed, and
            // listeners hear about the restored device by name.
            if (cmbb_DriverSelection.SelectedIndex < 0)
            {
                PulseTimer.Enabled = true;
                SalesWB.Url = new Uri(DTSpec.SalesLaunchPadUrl + J2534DLL.Instance.DriverIDSelected);
            }
            else
            {
                // The splash may not have loaded the remembered driver (it can read the settings before they load).
                if (!J2534DLL.Instance.IsLoaded)
                    LoadDriver();
                // Raising the change here also triggers MainWindow_DeviceListChanged when
                // SYSInfo's main window is this form, which stops the pulse timer and sets the
                // page URLs.
                OnDeviceChanged(new DeviceChangedEventArgs(((LanteNoDriver)cmbb_DriverSelection.SelectedItem).Name));
                PulseTimer.Enabled = false;
            }

           

            // The selector appears only when there are at least two add-ons. With zero or one,
            // non-debug runs hide it; debug runs skip the lines and keep the designer's hidden
            // state.
            SupportedAddons[] SA=DbMgr.Instance.ToolBoxEnhancements.GetSupportedAddons();
            if (SA.Length<2)
            {
                //Disable/Hide the enhance combo selection.
                if(!AppDebug)
                {
                    lbl_Plugin.Visible = false;
                    cmb_Enhance.Visible = false;
                }
            }
            else
            {
                //Enable the enhance combo selection.
                lbl_Plugin.Visible = true;
                cmb_Enhance.Visible = true;
                cmb_Enhance.Items.AddRange(SA);
                // Index 0 is always valid here because the branch needs two or more entries.
                cmb_Enhance.SelectedIndex = 0;
                cmb_Enhance.Style =  eDotNetBarStyle.Office2007;
            }
          
            // Covers the case where no device was restored: listeners get an empty device name, so
            // pages and permissions reset to the no-device state.
            if (cmbb_DriverSelection.SelectedIndex == -1)
            {
                OnDeviceChanged(new DeviceChangedEventArgs(String.Empty));
            }

          
        }

        
        public void RaiseFromMinimized()
        {
            // Calls the RestoreFromMinimzied extension method on this form.
            this.RestoreFromMinimzied();

        }

        /// <summary>
        /// Reads ProductVersion from the file version info of the running executable, not the
        /// assembly version, and wraps it in a DVersion.
        /// </summary>
        public  DVersion GetVersion()
        {
            FileVersionInfo Fvnfo = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            return new DVersion(Fvnfo.ProductVersion);


        }

        /// <summary>
        /// Typed convenience overload; it is also the target of m_DEL_IMFS, so a marshaled call
        /// arrives here and casts back to int.
        /// </summary>
        public void SetMainForm(MainFormPanels MfP)
        {
            SetMainForm((int)MfP);
        }

        /// <summary>
        /// The main tabs are checked before the lock panel. A visible login panel is not reported,
        /// so the result is -1 for it just as for no panel.
        /// </summary>
        public int GetCurrentMainFormSubWnd()
        {
            if (tb_MainTabPanel.Visible==true)
            {
                return (int)MainFormPanels.MainTab;
            }
            else if (lockpnl.Visible == true)
            {
                return (int)MainFormPanels.LockWindow;
            }
            return -1;
        }

        /// <summary>
        /// Returns at once if the requested panel is already visible; that check reads Visible
        /// before any thread marshaling. Otherwise it hides all three panels and shows only the
        /// requested one, docked to fill, inside SuspendLayout and ResumeLayout.
        /// </summary>
        public void SetMainForm(int SetMainFormPnl)
        {
            MainFormPanels MFP = (MainFormPanels)SetMainFormPnl;
            if ((MFP==MainFormPanels.MainTab && tb_MainTabPanel.Visible==true) || 
                (MFP == MainFormPanels.LoginWindow && pnl_LogIn.Visible == true) ||   
                (MFP == MainFormPanels.LockWindow && lockpnl.Visible == true))
            {
                return;
            }

            // Invoke blocks until the UI thread has run the typed overload, which re-enters this
            // method on the right thread.
            if (tb_MainTabPanel.InvokeRequired)
            {
                tb_MainTabPanel.Invoke(m_DEL_IMFS, new object[] { MFP });
                return;
            }

            SuspendLayout();
            // All three panels are hidden first, so only one is ever visible when the switch
            // finishes.
            tb_MainTabPanel.Visible = pnl_LogIn.Visible = lockpnl.Visible = false;


            switch (MFP)
            {
                case MainFormPanels.MainTab:
                    {
                        // Prepare the controls
                        this.MaximumSize = new System.Drawing.Size(0, 0);
                        // A zero MaximumSize removes any size cap, so the window can maximize; the
                        // menu bar stays hidden until the main tabs or lock panel are shown.
                        MenuBar.Visible = true;

                        tb_MainTabPanel.Dock = DockStyle.Fill;
                        tb_MainTabPanel.BringToFront();
                        // Resume.
                        ResumeLayout();
                        // The panel is made visible only after ResumeLayout, so it first appears
                        // at its docked fill size.
                        tb_MainTabPanel.Visible = true;
                        // Showing the main tabs always maximizes the window.
                        WindowState = FormWindowState.Maximized;
                        break;
                    }
                case MainFormPanels.LoginWindow:
                    {
                        // The login panel does not touch MenuBar, so the menu keeps whatever
                        // visibility it had.
                        pnl_LogIn.Visible = true;
                        pnl_LogIn.BringToFront();
                        pnl_LogIn.Dock = DockStyle.Fill;
                        ResumeLayout();

                        break;
                    }

                case MainFormPanels.LockWindow:
                    {
                        // Prepare the controls
                        this.MaximumSize = new System.Drawing.Size(0, 0);
                        MenuBar.Visible = true;

                        lockpnl.Dock = DockStyle.Fill;
                        // Passing true forces m_UILock on and shows the Connect button, creating
                        // it the first time.
                        SetupLockBarSettings(true);

                        lockpnl.BringToFront();
                        ResumeLayout();
                        lockpnl.Visible = true;
                       break;


                    }

            }
            // Runs after every switch so the newly docked panel never covers the menu bar or the
            // warning strip.
            MenuBar.BringToFront();
            wb_WarningBox.BringToFront();
        }

        public bool RefreshPermissions()
        {
            // Delegates to the external permission check for the selected driver ID; its
            // permission event drives PermissionsSheriff.
            return Toolbox.Core.ExternalData.ExternalFunctions.RefreshPermissions(J2534DLL.Instance.DriverIDSelected);
        }
        void Instance_OnPermissionsChangedEvent(Object sender, PermissionsChangedEventArgs _void)
        {
            PermissionsSheriff(_void.Permissions);
        }

        /// <summary>
        /// Each tab is visible only if the bit at its permission index is set; the General tab is
        /// never hidden here. BitArray's indexer throws ArgumentOutOfRangeException if the set is
        /// shorter than the highest index used.
        /// </summary>
        public void PermissionsSheriff(BitArray PermissionSet)
        {
            tb_Flashing.Visible = PermissionSet[(int)eDriverPermissions.AllowFlashOperations];
            tb_DTC.Visible = PermissionSet[(int)eDriverPermissions.AllowDiagnostics];
            tb_Support.Visible = PermissionSet[(int)eDriverPermissions.AllowSupport];
            tb_Sales.Visible = PermissionSet[(int)eDriverPermissions.AllowSales];
            tb_Training.Visible = PermissionSet[(int)eDriverPermissions.AllowTraining];
        }
 
        /// <summary>
        /// This is used to Update the time in the Application and Connect Registry Values.
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="_void"></param>
        void Instance_OnDevConnected(Object Sender, EventArgs _void)
        {
            // DateTime.Ticks counts 100 ns intervals. One string value goes to both registry keys
            // and both application settings, and Save persists the settings.
            long Ticks = DateTime.Now.Ticks;

            string StrTicks = Ticks.ToString();
           
            
            DbMgr.Instance.IRegistry.SetValuebyKeyID(DbMgr.DBIDate, StrTicks);
            Properties.Settings.Default.ApplicationI = StrTicks;

            // The result of the second registry write is kept but not checked.
            bool rslt=DbMgr.Instance.IRegistry.SetValuebyKeyID(DbMgr.DBCDate, StrTicks);
            Properties.Settings.Default.ApplicationC = StrTicks;
          
            Properties.Settings.Default.Save();

        }


        /// <summary>
        /// Locks the UI first, which shows the lock panel and the Connect button, then queues an
        /// error message box with a pointer to the device pulldown.
        /// </summary>
        internal  void RequireCheck()
        {
            UIUnlockLockSetting(false);
            MsgMgr.Instance.QWriteErrorMessageBox("Hardware Missing",
               "<div>The Toolbox needs to be connected to an authorized device periodically. This ensures that the Toolbox and the device stay synchronous and up to date. At this time please select your device from the top right pulldown.</div>" +
                        "<div><br/><br/></div>" +
                        "<div align=\"center\"><img src=\"ElroLio.Toolbox.j2534ToolBox/global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.ptd_pulldown\"/></div>" +
                        "<div><br/><br/></div>"
                        );
        }
        /// <summary>
        /// Only queues the reminder when Warning is true; unlike the overload above, it never locks
        /// the UI.
        /// </summary>
        internal void RequireCheck(bool Warning)
        {
            if (Warning)
            {
                MsgMgr.Instance.QWriteErrorMessageBox("Connect your Device",
                 "<div>The Toolbox needs to be connected to an authorized device periodically. This ensures that the Toolbox and the device stay synchronous and up to date. Please connect your device soon to ensure the Toolbox can cotinue functioning smoothly.</div>" +
                        "<div><br/><br/></div>" +
                        "<div align=\"center\"><img src=\"ElroLio.Toolbox.j2534ToolBox/global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.ptd_pulldown\"/></div>" +
                         "<div><br/><br/></div>"
                        );
            }
        }

      
        /// <summary>
        /// With ForceLock, it sets both the lock flag and the button's visibility to true;
        /// otherwise the button follows the current m_UILock. The Connect button is created once,
        /// the first time the container is empty, and later calls reuse it.
        /// </summary>
        private void SetupLockBarSettings(bool ForceLock)
        {
            if (ForceLock)
                ccButtonItem.Visible = m_UILock = true;
            else
                ccButtonItem.Visible = m_UILock;

            if (ccButtonItem.Control == null)
            {
                SYSInfo.Instance.SetupButtonStyle();
                ccButtonItem.AllowItemResize = true;
                ButtonX btnX = new ButtonX();
                btnX.Text = "Connect";
                btnX.Shape = new RoundRectangleShapeDescriptor(10);
                btnX.Click += new System.EventHandler(this.btnX_Click);
                // Fixed 100 by 20 size for the menu-bar container; AllowItemResize is turned on
                // just before so the item adopts this size.
                btnX.Size = new Size(100, 20);
                ccButtonItem.Control = btnX;
            }
        }

        

       /// <summary>
       /// true means unlock. The lock flag is stored inverted, and the Tools and Help menus follow
       /// the unlocked state. Locking shows the lock panel; unlocking shows the main tabs, hides
       /// Connect and removes the first form-level control named m_Grate.
       /// </summary>
       private void UIUnlockLockSetting(bool value)
        {
            if (tb_MainTabPanel.InvokeRequired)
            {
                // Invoke blocks until the UI thread has applied the change; the result is not
                // used.
                object Fa = tb_MainTabPanel.Invoke(m_DEL_InvokedUnlock, new object[] { value });
                return;
            }
            m_UILock = !value;

            m_MENU_Tools.Enabled = value;
                btn_Help.Enabled = value;
            
            
            if (m_UILock)
            {
                SetMainForm(MainFormPanels.LockWindow);
                SetupLockBarSettings(false);

            }
            else
            {
                SetMainForm(MainFormPanels.MainTab);
                ccButtonItem.Visible = false;
                // The loop breaks right after Remove, so the Controls collection is never
                // enumerated after it has changed. The removed control is renamed with a random
                // suffix before it is disposed.
                foreach (Control item in this.Controls)
                {
                    if (item.Name == "m_Grate")
                    {
                        Controls.Remove(item);
                        item.Name = "m_" + new Random().Next().ToString();
                        item.Dispose();
                        break;
                    }
                }
               
            }
           
        }



        /// <summary>
        /// The button is disabled while OpenJ2534 runs so it cannot be pressed twice. On
        /// STATUS_NOERROR the UI unlocks, which hides the button while it is still disabled. On any
        /// other code the button is enabled again for a retry.
        /// </summary>
        private void btnX_Click(object sender, EventArgs e)
        {
            ButtonX btn = (ButtonX)sender;
            btn.Enabled = false;
            uint NTE = OBD2MGR.OBD2_C.Instance.CONNECT.OpenJ2534();
            if (NTE == (uint)DeviceSyntax_J2534_0202_ERROR_TYPE.STATUS_NOERROR)
            {
                UIUnlockLockSetting(true);
                return;
            }


            btn.Enabled = true;

        }
       
        /// <summary>
        /// Looks up a vendor ID from the changed device's name. -1, meaning an unknown product,
        /// turns off the sales browser's scroll bars. Both web pages are then pointed at addresses
        /// that end with the selected driver ID.
        /// </summary>
        private void MainWindow_DeviceListChanged(Object Sender, DeviceChangedEventArgs DCEvent)
        {

           
            int VendorID = DTSpec.GetElroLioVendorIDByProductName(DCEvent.Message);
            
            String strVendorID = VendorID.ToString();

            if (strVendorID == "-1")
            {
                SalesWB.ScrollBarsEnabled = false;
            }
            else
            {
                SalesWB.ScrollBarsEnabled = true;
            }
             welcomePage1.SetUrl(new Uri( DTSpec.GeneralPageUrl + J2534DLL.Instance.DriverIDSelected));

             SalesWB.Url = new Uri(DTSpec.SalesLaunchPadUrl + J2534DLL.Instance.DriverIDSelected);

            // The prompt animation runs only while nothing is selected, so choosing a device stops
            // it and clearing the device starts it again.
            if (cmbb_DriverSelection.SelectedIndex < 0)
            {
                PulseTimer.Enabled = true;
                return;
            }
            else
            {
                 PulseTimer.Enabled = false;           
            }
        }


        #region UPDATER
        /// <summary>
        /// Does nothing unless the local settings file names a remote settings location. The
        /// download goes to nSettings.dll in the application folder, not next to the working copy.
        /// </summary>
        private void DownloadNewSettings()
        {

            if (XMLMgr.Instance.LocalSettingsFile.SettingsFile != String.Empty)
            {
                SettingsFileDownloader.URL = XMLMgr.Instance.LocalSettingsFile.SettingsFile;
                SettingsFileDownloader.DownloadFullPathAndFilename = SYSInfo.Instance.GetApplicationLocation + @"\nSettings.dll";
                SettingsFileDownloader.FileDownloadingEvnt += new FileDownloadStatus(SettingsFileDownloader_FileDownloadingEvnt);
                SettingsFileDownloader.DownloadFile();
            }
        }


        /// <summary>
        /// Acts only on finished downloads. A full download is loaded as the remote settings and
        /// compared with the local header versions; a partial one is just deleted. The
        /// "Settings.dll" paths are relative, so they resolve against the current working
        /// directory.
        /// </summary>
        void SettingsFileDownloader_FileDownloadingEvnt(object sender, ProgressEventArgs args)
        {
            if (args.Percent == 100)
            {
                if (args.Completed)
                {
                    try
                    {
                        bool isLoaded = XMLMgr.Instance.Load(args.FileName, XMLSource.Remote_Settings_File);
                        // A newer remote file with no minimum version is rejected: the title shows
                        // a notice, the download is deleted and the update prompt appears.
                        if (AssemblyNeedsUpdate(XMLMgr.Instance.LocalSettingsFile.Header.Ver, XMLMgr.Instance.RemoteSettingsFile.Header.Ver))
                        {

                            if (XMLMgr.Instance.RemoteSettingsFile.Header.m_MinVersion == null)
                            {
                                this.Text = string.Format("j2534 ToolBox {0}", "(Settings Can Not Be Applied To This Version Of The Toolbox)");
                                File.Delete(args.FileName);
                                UpdateDialog("Incompatible XML: Minimum Version Check");
                                return;
                            }

                        }

                        // Example: local settings 1.2, remote 1.3, remote minimum 3.0. A toolbox
                        // at 3.1 swaps the file in; a toolbox at 2.9 gets the "can not be applied"
                        // title and prompt.
                        if (XMLMgr.Instance.RemoteSettingsFile.Header.m_MinVersion <= SYSInfo.Instance.AssemblyVersion)
                        {
                            if (AssemblyNeedsUpdate(XMLMgr.Instance.LocalSettingsFile.Header.Ver, XMLMgr.Instance.RemoteSettingsFile.Header.Ver))
                            {
                                // A leftover Settings.dll_DEL is removed first because File.Move
                                // throws if the target exists. Move throws if Settings.dll itself
                                // is missing, which lands in the catch below.
                                if (File.Exists("Settings.dll_DEL"))
                                    File.Delete("Settings.dll_DEL");
                                File.Move("Settings.dll", "Settings.dll_DEL");
                                File.Copy(args.FileName, "Settings.dll");
                                if (File.Exists("Settings.dll_DEL"))
                                    File.Delete("Settings.dll_DEL");
                                // The settings already loaded in memory stay in use; the copied
                                // file takes effect on the next start.
                                this.Text = string.Format("j2534 ToolBox {0}", "(New Settings Will Be Installed On Restart)");
                            }
                        }
                        else
                        {
                            this.Text = string.Format("j2534 ToolBox {0}", "(New Settings Can Not Be Applied To This Version Of The Toolbox)");
                            UpdateDialog("New Settings Can Not Be Applied To This Version Of The Toolbox.");

                        }

                    }
                    catch (Exception e)
                    {
                        this.Text = string.Format("j2534 ToolBox {0}", "(Settings Can Not Be Applied To This Version Of The Toolbox)");

                        // Reports whether the working and backup files exist, plus the full path
                        // and stack trace, to show how far the swap got before the exception.
                        bool isCFileExists = File.Exists("Settings.dll");
                        bool isBFileExists = File.Exists("Settings.dll_DEL");
                        UpdateDialog("Incompatible XML: Exception In XML.\r\n\r\nFile Name:" + "Settings.dll" + (isCFileExists ? " (Exists)\r\n" : " (Missing)\r\n") +
                            "Move To:" + "Settings.dll_DEL" + (isBFileExists ? " (Exists)\r\n" : " (Missing)\r\n") +
                            new FileInfo("Settings.dll").FullName + "\r\n\r\n" + e.Message + "\r\n" + e.StackTrace + "\r\n");

                    }
                    // Every full download ends with the temporary file deleted, whether or not it
                    // was applied.
                    if (File.Exists(args.FileName))
                        File.Delete(args.FileName);
                    return;
                }
            }
            if (args.Percent != 100)
            {
                if (args.Completed)
                {
                    if (File.Exists(args.FileName))
                        File.Delete(args.FileName);
                }

            }


        }

        /// <summary>
        /// The message box is owned by a new topmost form so it appears above the toolbox. Yes
        /// either opens the redirect address, when the partner check or the redirect flag says so,
        /// or runs the built-in updater on the installer address.
        /// </summary>
        private void UpdateDialog(string AdditiveInformation)
        {
            DialogResult Dlg = MessageBox.Show(new Form() { TopMost = true }, "A Toolbox update has been found. Would you like to update now?\r\n" + AdditiveInformation, "Update Found", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            if (Dlg == DialogResult.Yes)
            {
                if (DTPartners.DortaTro.IsDortaTroVerus() ||XMLMgr.Instance.LocalSettingsFile.CoreComponents.REDIRECT_UPDATING_FLAG)
                {
                    Process.Start(XMLMgr.Instance.LocalSettingsFile.CoreComponents.UPDATE_APP_REDIRECT);
                }
                else
                {
                    new ElroLio.Toolbox.Components.Updater.Update() { URL = XMLMgr.Instance.LocalSettingsFile.CoreComponents.MSI_URL }.ShowDialog();
                }
            }

        }
        /// <summary>
        /// Creates the application, Modules and Content folders if they are missing. Then each
        /// module file ending in "_x" replaces its counterpart: Modules\Foo.dll_x deletes
        /// Modules\Foo.dll and is renamed to it. File.Delete does not throw when the target is
        /// missing.
        /// </summary>
        private void ValidateInstallation()
        {
            string AppLocation = SYSInfo.Instance.GetApplicationLocation;
            if (!Directory.Exists(AppLocation))
            {
                Directory.CreateDirectory(AppLocation);
            }

            string ModsPath = Path.Combine(AppLocation, "Modules");
            if (!Directory.Exists(ModsPath))
            {
                Directory.CreateDirectory(ModsPath);
            }

            string ContentPath = Path.Combine(AppLocation, "Content");
            if (!Directory.Exists(ContentPath))
            {
                Directory.CreateDirectory(ContentPath);
            }
            

            string[] ModFiles = Directory.GetFiles(ModsPath);
            foreach (string item in ModFiles)
            {
                if (item.EndsWith("_x"))
                {
                    string repace = item.Substring(0, item.Length - "_x".Length);
                    File.Delete(repace);
                    File.Move(item, repace);

                }
            }

        }

       

        /// <summary>
        /// After the modal settings page closes, the saved device is selected again with the
        /// selection handler attached. A changed device therefore goes through the normal
        /// load-and-save path, and the saved device name is pushed to the driver layer.
        /// </summary>
        private void btn_MENU_Settings_Click(object sender, EventArgs e)
        {
            DialogResult Dlg;
            new ElroLio.Toolbox.j2534ToolBox.Pages.Settings(true) { Speed = 6, Increment = .1f }.ShowDialog();

            foreach (LanteNoDriver item in this.cmbb_DriverSelection.Items)
            {
                if (item.Name.Equals(SettingsMgr.Instance.General.PassThruDeviceCmbBoxName, StringComparison.CurrentCultureIgnoreCase))
                {
                    cmbb_DriverSelection.SelectedItem = item;
                }
            }
            J2534DLL.Instance.PassThruDeviceName = SettingsMgr.Instance.General.PassThruDeviceName;  

        }

        private void StartupSettings()
        {
            

            // -1 keeps the designer's first tab. Other values index the tabs in the order they
            // were added: General 0, Sales 1, Diagnostics 2, Flashing 3, Support 4, Training 5.
            // For example, 2 opens Diagnostics.
            if ((int)SettingsMgr.Instance.General.InitialDocumentStart > -1)
            {
                tb_MainTabPanel.SelectedTabIndex = (int)SettingsMgr.Instance.General.InitialDocumentStart;
            }


            // Three pages send their status through one handler to OnXMLStatusUpdated; the
            // Diagnostics page is not wired.
            m_OEMFlashing.XMLStatusUpdated += new XMLStatusUpdating(m_OEMFlashing_XMLStatusUpdated);
            m_SupportWindow.XMLStatusUpdated += m_OEMFlashing_XMLStatusUpdated;
            m_TrainingWindow.XMLStatusUpdated += m_OEMFlashing_XMLStatusUpdated;

            // The menu item is shown and enabled only when the device browser is present in the
            // working directory at startup.
            if (File.Exists(DeviceBrowserName))
            {
                btn_ShareBrowser.Visible = true;
                btn_ShareBrowser.Enabled = true;
            }
            else
            {
                btn_ShareBrowser.Visible = false;
                btn_ShareBrowser.Enabled = false;
            }

            PulseTimer.Interval = 150;

            // The Tick handler is attached only here; calling StartupSettings twice would make
            // every tick run twice.
            PulseTimer.Tick+=new EventHandler(PulseTimer_Tick);
       
            //Clear out the InstallerFolders
            try
            {


                // Deletes only the top-level files in a folder under local application data. Each
                // file's attributes are reset to Normal first so read-only files can be deleted.
                // Failures are swallowed and reported only when AppDebug is already true.
                string ApplicationDataSource = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                string ICLocationOnly = @"Spoon\Sandbox\J2534 Toolbox\MODIFIED\@APPDIR@\WindowsDrivers";

                string ClearOutFolder = Path.Combine(ApplicationDataSource, ICLocationOnly);

                if (Directory.Exists(ClearOutFolder))
                {
                    string[] Files = Directory.GetFiles(ClearOutFolder);
                    foreach (string item in Files)
                    {
                        FileInfo Fi = new FileInfo(item);

                        Fi.Attributes = FileAttributes.Normal;
                        Fi.Delete();
                    }
                }

            }
            catch (Exception E)
            {
                if (AppDebug)
                {
                    MsgMgr.Instance.QWriteErrorMessageBox("Error: Could Not Clear Folder", "Installer Folder Delete Error", E.Message + "\r\n" + E.StackTrace + "\r\n\r\n");
                }
            }


        }

        /// <summary>
        /// Typing stage, one letter per 150 ms tick: "S", "Se" and so on until all 24 characters
        /// show. Then the stage switches to Blink, the text clears and the position counter resets.
        /// Blink stage, every 250 ms: show the red text and count down, then clear on the next
        /// tick.
        /// </summary>
        private void PulseTimer_Tick(object sender, EventArgs e)
        {

            if (curPulseStage == PulseStage.TextFill)
            {
                if (cmbb_DriverSelection.WatermarkText.Length == SEL_A_PTDEV.Length)
                {
                    curPulseStage = PulseStage.Blink;
                    cmbb_DriverSelection.WatermarkText = string.Empty;
                    selPos = 0;
                    return;
                }
                cmbb_DriverSelection.WatermarkColor = System.Drawing.SystemColors.GrayText;
                // selPos is incremented before Substring, so the first tick shows one character
                // and the length check above stops it before it passes 24.
                cmbb_DriverSelection.WatermarkText = SEL_A_PTDEV.Substring(0, ++selPos);
            }
            else if (curPulseStage == PulseStage.Blink)
            {
                // Trace from BlinkAmt 3: show (2), clear, show (1), clear, show (0). The next tick
                // takes the else branch, which clears the text and goes back to typing at 150 ms,
                // so the prompt shows red three times per cycle.
                if (BlinkAmt > 0)
                {
                    PulseTimer.Interval = 250;
                    cmbb_DriverSelection.WatermarkColor = System.Drawing.Color.Red;
                    if (cmbb_DriverSelection.WatermarkText.Length > 0)
                    {
                        cmbb_DriverSelection.WatermarkText = string.Empty;
                        return;
                    }
                    cmbb_DriverSelection.WatermarkText = SEL_A_PTDEV;
                    BlinkAmt--;
                }
                else
                {
                    BlinkAmt = 3;
                    PulseTimer.Interval = 150;
                    curPulseStage = PulseStage.TextFill;
                    cmbb_DriverSelection.WatermarkText = string.Empty;
                }
            }
        }

        #endregion

        /// <summary>
        /// Shared by the Flashing, Support and Training pages, so all their status reaches this
        /// form's XMLStatusUpdated.
        /// </summary>
        void m_OEMFlashing_XMLStatusUpdated(object Sender, XmlStatusUpdatingEventArgs Evt)
        {
            this.OnXMLStatusUpdated(Evt);
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Debug mode reaches only the Flashing page; the other pages keep their designer setting
        /// of false.
        /// </summary>
        void EnableDebugModeComponents()
        {
            m_OEMFlashing.DebugMode = true;
        }

        /// <summary>
        /// Refuses while the device is busy. Otherwise it unloads the driver, rescans, and refills
        /// the list with nothing selected. Clearing strPrevSelectedItem means choosing the same
        /// device again goes through a full load.
        /// </summary>
        private void btn_RefreshDriverList_Click(object sender, EventArgs e)
        {
            if (J2534DLL.Instance.InUse)
            {
                DialogResult Result=MessageBox.Show("This action can only be performed when the device is not in use. \r\nPlease complete the current action and try again.", "Device In Use", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            J2534DLL.Instance.UnLoadDriver();
            cmbb_DriverSelection.Items.Clear();
            cmbb_DriverSelection.Text = string.Empty;
            J2534DLL.Instance.ScanForDrivers();
            LanteNoDriver[] DrvEntries=J2534DLL.Instance.DriverList;
            if(DrvEntries!=null)
                cmbb_DriverSelection.Items.AddRange(J2534DLL.Instance.DriverList);

            J2534DLL.Instance.Driver = String.Empty;
            // The text is empty after the clear, so listeners receive the no-device state.
            OnDeviceChanged(new DeviceChangedEventArgs(cmbb_DriverSelection.Text));
            strPrevSelectedItem = String.Empty;
        }


        /// <summary>
        /// Returns without doing anything when no valid item is selected. If a driver is already
        /// loaded, it is unloaded first when its name does not contain the selected driver's name;
        /// an unload failure is only reported, and loading still goes ahead.
        /// </summary>
        public void LoadDriver()
        {
            try
            {
                if (cmbb_DriverSelection.SelectedIndex < 0)
                    return;
                if (cmbb_DriverSelection.SelectedItem == null)
                    return;
                if (J2534DLL.Instance.IsLoaded)
                {
                    
                        if (!J2534DLL.Instance.CurrentlyLoadedDriver.Name.Contains(((LanteNoDriver)cmbb_DriverSelection.SelectedItem).Name))
                        {
                            try
                            {
                                J2534DLL.Instance.UnLoadDriver();
                            }
                            catch (Exception)
                            {
                                MsgMgr.Instance.WriteSystemMsg("PassThru Device driver could not be unloaded.", MsgMgr.WarningIcon.Error);
                            }
                        }
                    
                }



                // Any load failure is reported, the driver is unloaded, and the selection is
                // cleared. With the handler attached, clearing can pass back through the selection
                // handler's empty-selection branch.
                J2534DLL.Instance.LoadDriver((LanteNoDriver)cmbb_DriverSelection.SelectedItem); 

            }
            catch (Exception ex)
            {
                MsgMgr.Instance.WriteSystemMsg(ex.Message, MsgMgr.WarningIcon.Error);
                J2534DLL.Instance.UnLoadDriver();

                cmbb_DriverSelection.SelectedIndex = -1;


            }
        }
        /// <summary>
        /// Sets the driver and loads it, saves the choice, and raises a device change. If loading
        /// failed, it clears the selection; if it succeeded, it remembers the name in
        /// strPrevSelectedItem.
        /// </summary>
        private void cmbb_DriverSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the driver is locked, a blocking message explains why and the selection is put
            // back on the previous device with the handler detached. If no previous name is
            // stored, no item matches and the new selection stays, with no load performed.
            if (J2534DLL.Instance.DriverSwitchLock)
            {
                eTaskDialogResult TDR = MsgMgr.Instance.WriteBlockingMsgBox("Device Locked", "Device is Busy", "The current device is still marked as busy. Switching the device now may cause the Toolbox to become unstable. Please wait until the device is completed doing its work.", eTaskDialogIcon.Stop, eTaskDialogButton.Ok, eTaskDialogBackgroundColor.VistaBlue);
                cmbb_DriverSelection.SelectedIndexChanged -= new EventHandler(cmbb_DriverSelection_SelectedIndexChanged);

                foreach (LanteNoDriver item in cmbb_DriverSelection.Items)
                {
                    if(item.Name==strPrevSelectedItem)
                        cmbb_DriverSelection.SelectedItem=item;

                }
                cmbb_DriverSelection.SelectedIndexChanged += new EventHandler(cmbb_DriverSelection_SelectedIndexChanged);
                return;
            }
            string StrSelectedItem = String.Empty;
            
            if (cmbb_DriverSelection.SelectedIndex >= 0)
            {
                

                StrSelectedItem = ((LanteNoDriver)cmbb_DriverSelection.SelectedItem).Name;

                

                // Reselecting the current device, including the rollback above, returns before any
                // reload.
                if (strPrevSelectedItem == StrSelectedItem)
                    return;

                J2534DLL.Instance.Driver = StrSelectedItem;
                
                LoadDriver();
            }
            else
            {
                J2534DLL.Instance.Driver = String.Empty;
            }
            // An empty selection clears the remembered name and unloads the driver without raising
            // a device change.
            if ((LanteNoDriver)cmbb_DriverSelection.SelectedItem == null)
            {
                strPrevSelectedItem = String.Empty;
                J2534DLL.Instance.UnLoadDriver();
                return;
            }
            // The new combo name is saved and the stored device name is blanked, since it belonged
            // to the previous device.
            if (((LanteNoDriver)cmbb_DriverSelection.SelectedItem).Name != SettingsMgr.Instance.General.PassThruDeviceCmbBoxName)
            {
                SettingsMgr.Instance.General.PassThruDeviceCmbBoxName = ((LanteNoDriver)cmbb_DriverSelection.SelectedItem).Name;
                SettingsMgr.Instance.General.PassThruDeviceName = String.Empty;
                SettingsMgr.Instance.SaveSettings();
            }

            OnDeviceChanged(new DeviceChangedEventArgs(StrSelectedItem));
            // A failed load clears the selection and the remembered name, so the next pick of the
            // same device tries again.
            if (!J2534DLL.Instance.IsLoaded)
            {
                cmbb_DriverSelection.SelectedIndex = -1;
                strPrevSelectedItem = String.Empty;


            }
            else
            {
                strPrevSelectedItem = StrSelectedItem;

            }

            }

        private void wb_WarningBox_CloseClick(object sender, EventArgs e)
        {
            wb_WarningBox.Hide();
        }

        /// <summary>
        /// Makes the four pages re-read their content from the settings XML, in this order.
        /// </summary>
        public void ApplyXMLSettings()
        {
            m_OEMFlashing.LoadXML();
            m_Diagnostics.LoadXML();
            m_SupportWindow.LoadXML();
            m_TrainingWindow.LoadXML();

        }


       

        /// <summary>
        /// Walks the settings components. Application files and the running assembly are only
        /// compared and listed; older modules are downloaded right away. Missing files are reported
        /// and skipped with continue, which moves on to the next component.
        /// </summary>
        internal void CheckForUpdates()
        {

            string applicationLocation = SYSInfo.Instance.GetApplicationLocation;
            string ModulePath = Path.Combine(applicationLocation, "Modules");
            string sourceFile = string.Empty;
            string OutSourceFile = string.Empty;
            bool UpdateApp = false;
            string m_UpdatesRequired = string.Empty;

            foreach (ProgramObject item in XMLMgr.Instance.LocalSettingsFile.CoreComponents.Components)
            {
                switch (item.Type)
                {
                    case XMLConstants.APP_OBJECTS.APPLICATION:
                        {
                            sourceFile = Path.Combine(applicationLocation, item.Title);

                            if (!File.Exists(sourceFile))
                            {
                                MsgMgr.Instance.WriteSystemMsg(String.Format("File Not Found {0}", sourceFile), MsgMgr.WarningIcon.Error);
                                continue;
                            }
                            // GetAssemblyName reads the version from the file without loading it
                            // into the process.
                            AssemblyName ANAssembly = AssemblyName.GetAssemblyName(sourceFile);
                            DVersion AssemblyVersion = new DVersion(ANAssembly.Version.ToString());
                            if (AssemblyNeedsUpdate(AssemblyVersion, item.Ver))
                            {
                                m_UpdatesRequired += String.Format("Assembly Update: {0}, to {1}. \r\n", AssemblyVersion, item.Ver);
                                item.NeedsToBeUpdated = true;
                                UpdateApp = true;
                            }
                            break;
                        }

                    case XMLConstants.APP_OBJECTS.MODULEPRODUCT:
                        {
                            // Reset for each module so the wait loop below waits for this download
                            // only.
                            FileIsDownloaded = false;
                            sourceFile = Path.Combine(ModulePath, item.Title);
                            if (!File.Exists(sourceFile))
                            {
                                MsgMgr.Instance.WriteSystemMsg(String.Format("File Not Found {0}", sourceFile), MsgMgr.WarningIcon.Error);
                                continue;

                            }
                            AssemblyName ANAssembly = AssemblyName.GetAssemblyName(sourceFile);
                            DVersion AssemblyVersion = new DVersion(ANAssembly.Version.ToString());
                            // NoInternet is set only by a No answer below, and nothing shown
                            // resets it, so every later module download in this run is skipped.
                            if(AssemblyNeedsUpdate(AssemblyVersion,item.Ver)&&!NoInternet)
                            {
                                OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("Downloading Updates", null, null, null, null, UpdateFocus.PrimaryFocus));
                                NetUtils NetDownloader = new NetUtils();
                                NetDownloader.URL = XMLMgr.Instance.LocalSettingsFile.CoreComponents.MODULES_URL + item.Title;
                                NetDownloader.DownloadFullPathAndFilename = sourceFile;
                                
                                NetDownloader.FileDownloadingEvnt +=new FileDownloadStatus(NetDownloader_FileDownloadingEvnt);
                                NetDownloader.DownloadFile();
                                DateTime StartTime = DateTime.Now;
                                // Polls every 50 ms and pumps messages with DoEvents while
                                // waiting. The check on TimeSpan.Minutes passes once three whole
                                // minutes have gone by. Yes restarts the clock; No sets NoInternet
                                // and leaves the loop with FileIsDownloaded still false.
                                while (!FileIsDownloaded)
                                {
                                    System.Threading.Thread.Sleep(50);
                                    if (new TimeSpan(DateTime.Now.Ticks - StartTime.Ticks).Minutes > 2)
                                    {
                                        DialogResult Dres=MessageBox.Show("Downloading is take much longer than expected ( > 2 Minutes). Do you have an active internet connection?\r\n","Issues with download",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation);
                                        if (Dres == DialogResult.No)
                                        {
                                            NoInternet = true;
                                            break;
                                        }
                                        else if(Dres== DialogResult.Yes)
                                        {
                                            StartTime= DateTime.Now;
                                        }
                                    }
                                   System.Windows.Forms.Application.DoEvents();
                                }

                            }
                            break;
                        }
                   
                    case XMLConstants.APP_OBJECTS.SELF:
                        {
                            DVersion AssemblyVer =  new DVersion(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                            
                            if (AssemblyNeedsUpdate(AssemblyVer, item.Ver))
                            {
                                m_UpdatesRequired += String.Format("Core Update: {0}, to {1}. \r\n", AssemblyVer,item.Ver);
                                item.NeedsToBeUpdated = true;
                                UpdateApp = true;
                            }
                            break;
                        }


                }
            }

            // Only application and core updates set UpdateApp; downloaded modules never trigger
            // this prompt. Debug runs list the needed version changes in the prompt text.
            if (UpdateApp)
            {
                // TopMost is turned off before the prompt so a topmost toolbox cannot cover the
                // dialog.
                TopMost = false;
                DialogResult Dlg;
                if (XMLMgr.Instance.LocalSettingsFile.IsDebug || AppDebug)
                {
                    Form FA = new Form() { TopMost = true };
                    Dlg = MessageBox.Show(FA, "A Toolbox update has been found. Would you like to update now?\r\n" + m_UpdatesRequired, "Update Found", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    Dlg = MessageBox.Show(new Form() { TopMost = true }, "A Toolbox update has been found. Would you like to update now?", "Update Found", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                if (Dlg == DialogResult.Yes)
                {
                    // Same choice as in UpdateDialog: the redirect address for the partner build
                    // or when the redirect flag is set, otherwise the built-in updater on the
                    // installer address.
                    if (DTPartners.DortaTro.IsDortaTroVerus() || XMLMgr.Instance.LocalSettingsFile.CoreComponents.REDIRECT_UPDATING_FLAG)
                    {
                        Process.Start(XMLMgr.Instance.LocalSettingsFile.CoreComponents.UPDATE_APP_REDIRECT);
                    }
                    else
                    {
                        DialogResult XDlg = new ElroLio.Toolbox.Components.Updater.Update() { URL = XMLMgr.Instance.LocalSettingsFile.CoreComponents.MSI_URL }.ShowDialog();
                    }
                }

            }


        }

        /// <summary>
        /// Progress is reported as a secondary status. A finished but incomplete download is
        /// reported with the failure flag and deleted. A complete one strips NetUtils.POSTFIX from
        /// the temporary name to get the target, deletes the old file and moves the new one in.
        /// Either outcome ends the wait loop.
        /// </summary>
        void NetDownloader_FileDownloadingEvnt(object sender, ProgressEventArgs args)
        {
            if (!args.Completed)
            {
                OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("", 0, 100, args.Percent, null, UpdateFocus.SecondaryFocus));
                return;
            }

            if (args.Completed)
            {
                if (args.Percent != 100)
                {
                    OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("", null, null, args.Percent, true, UpdateFocus.SecondaryFocus));
                    File.Delete(args.FileName);
                }
                else
                {
                    OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("", 0, 100, 100, null, UpdateFocus.SecondaryFocus));
                    string SourceFile = args.FileName.Substring(0,args.FileName.Length - NetUtils.POSTFIX.Length);
                    File.Delete(SourceFile);
                    File.Move(args.FileName, SourceFile);
                }

                FileIsDownloaded = true;
            }

            
        }

        /// <summary>
        /// The test is strictly less-than, so equal versions never count as needing an update.
        /// </summary>
        private bool AssemblyNeedsUpdate(DVersion AssemblyVersion, DVersion ReferencedVersion)
        {
            
            if (AssemblyVersion < ReferencedVersion)
            {
                return true;
            }
            return false;
        }

        private void btn_About_Click(object sender, EventArgs e)
        {
            DialogResult res = new About().ShowDialog();
        }

        private void btn_HelpContents_Click(object sender, EventArgs e)
        {
            // The help file is opened through the shell with a path relative to the working
            // directory.
            Process.Start("j2534 Toolbox User Guide.chm");
        }



#region Main Program Shutdown Section
        /// <summary>
        /// With warn-on-exit on, queued messages are asked about one at a time. No puts the current
        /// message back and cancels the close, so the next attempt starts with that message again.
        /// Once every message is accepted, the shutdown steps run in order.
        /// </summary>
        private void j2534ToolBoxFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;
            if (SettingsMgr.Instance.General.AllowWarnOnExit)
            {
                string strMsg=SYSInfo.Instance.PopAndRemoveMessage();
                while (!String.IsNullOrEmpty(strMsg))
                {
                    
                    DialogResult dlg =MessageBox.Show(strMsg + "\r\nContinue to exit?", "Warning:", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dlg == DialogResult.No)
                    {
                        bool Fa=SYSInfo.Instance.AddMessage(strMsg);
                        e.Cancel = true;
                        return;
                    }
                    strMsg = SYSInfo.Instance.PopAndRemoveMessage();


                }
            }
            // Clears the Flashing page, then notifies shutdown listeners and unloads system
            // information before the window manager shuts down.
            m_OEMFlashing.ClearObjectHomeScreen();
            SYSInfo.Instance.SendApplicationShutdownMessage(EventArgs.Empty);
            SYSInfo.Instance.Unload();
            WindowMgr.Instance.Shutdown();
        }

#endregion
        private void btn_DEBUG_Reload_Click(object sender, EventArgs e)
        {
            m_OEMFlashing.Reload();
        }

        /// <summary>
        /// Needs the debug library in the working directory and a selected driver before it opens
        /// the direct command dialog.
        /// </summary>
        private void btn_ExecuteCmd_Click(object sender, EventArgs e)
        {
            if (!File.Exists("ElroLio.Toolbox.Debug.dll"))
            {
                MsgMgr.Instance.WriteSystemMsg("Toolbox Debug functionality has not been installed.", MsgMgr.WarningIcon.Error);
                return;
            }
            if (cmbb_DriverSelection.SelectedIndex == -1)
            {
                MessageBox.Show("This function requires that the driver be selected before entering.", "Missing prerequisite.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            new ElroLio.Toolbox.j2534ToolBox.Debug.ExecuteDrctCmd().ShowDialog();
        }



        /// <summary>
        /// Picks a target version for the selected driver: a per-driver override if one exists,
        /// otherwise the library version. Unless the bypass setting is on, it stops when the loaded
        /// driver's file version is already at least the target. It then downloads the installer,
        /// starts it and exits.
        /// </summary>
        private void btn_TOOLS_UpdateDriver_Click(object sender, EventArgs e)
        {

            
            if (cmbb_DriverSelection.SelectedIndex < 0) return;
            int DriverID=J2534DLL.Instance.DriverIDSelected;
            DeviceParameters FTOverride = XMLMgr.Instance.LocalSettingsFile.FirmwareUpdating.GetOverrideFromID(DriverID);
            // Starts as the override's firmware version or the library version. The branches below
            // replace it with the driver version they compared against, so only the bypass path
            // keeps this first value.
            string DriverUpdateVersion = (FTOverride == null) ? XMLMgr.Instance.LocalSettingsFile.FirmwareUpdating.LibraryVersion.ToString() : FTOverride.FirmwareVersion.ToString();
            if (!SettingsMgr.Instance.General.BypassDriverCheck)
            {
                if (FTOverride != null)
                {
                    // An override that turns off update checks reports that no update is needed
                    // without comparing versions.
                    if (FTOverride.DoNotCheckForUpdates)
                    {
                        MsgMgr.Instance.WriteMsgBox("Driver Update", "No Driver Update Needed", "", eTaskDialogIcon.Globe, eTaskDialogButton.Ok);
                        return;
                    }
                    

                    if (new DVersion(J2534DLL.Instance.CurrentlyLoadedDriver.FileVersion) >= FTOverride.DriverVersion)
                    {
                        MsgMgr.Instance.WriteMsgBox("Driver Update", "No Driver Update Needed", "This device does not need the driver updated at this time.", eTaskDialogIcon.Globe, eTaskDialogButton.Ok);
                        return;
                    }
                    DriverUpdateVersion = FTOverride.DriverVersion.ToString();
                }
                else
                {

                    if (new DVersion(J2534DLL.Instance.CurrentlyLoadedDriver.FileVersion) >= XMLMgr.Instance.LocalSettingsFile.FirmwareUpdating.LibraryVersion)
                    {
                        MsgMgr.Instance.WriteMsgBox("Driver Update", "No Driver Update Needed", "", eTaskDialogIcon.Globe, eTaskDialogButton.Ok);
                        return;
                    }
                    DriverUpdateVersion = XMLMgr.Instance.LocalSettingsFile.FirmwareUpdating.LibraryVersion.ToString();
                }
            }


            MessageBox.Show("This will attempt to download the latest driver for the selected tool; Upon completion the Toolbox will restart.", "Restart Pending", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            
            
                ElroLio.Toolbox.Components.Updater.Generic.DownloadScreen Da = new ElroLio.Toolbox.Components.Updater.Generic.DownloadScreen();
                Da.TitleScreen = "Downloading Windows Driver";
                // Example: ID 7 on a 64-bit machine with version 1.2.3 gives RootLocation +
                // "GetDriverExt.php?id=7&bit=64&ver=1.2.3".
                Da.URL = XMLMgr.Instance.LocalSettingsFile.FirmwareUpdating.RootLocation + @"GetDriverExt.php?id=" + J2534DLL.Instance.DriverIDSelected + @"&bit=" + ((OperatingSystemFunctions.GetPlatform() == OperatingSystemFunctions.Platform.x64Machine)? "64": "32") + "&ver="+DriverUpdateVersion;
                Da.UseDefaultDirectory = false;
                Da.SaveFileDirectory = @"\WindowsDrivers";
                DialogResult Dres = Da.ShowDialog();
                // A cancelled dialog or a missing downloaded file returns without unloading
                // anything.
                if (!Da.IsCanceled)
                {
                    if (!File.Exists(Da.DownloadedFile))
                    {
                        return;
                    }
                    J2534DLL.Instance.UnLoadDriver();
                    
                    MessageBox.Show("The Toolbox will start the driver installer.\r\nFor this to succeed, the toolbox must exit.\r\n\r\nAfter the installer completes, please restart the Toolbox.", "Restart Pending", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    ProcessStartInfo info = new ProcessStartInfo();

                    info.FileName = "cmd.exe";
                    // The empty quoted title is needed because START treats the first quoted
                    // argument as a window title; a path with spaces is also shortened to its 8.3
                    // form.
                    string Arguments = "/C START \"\" ";
                    if (Da.DownloadedFile.Contains(" "))
                        info.Arguments = Arguments += "\"" + FileEx.ToShortPathName(Da.DownloadedFile) + "\"";
                    else
                        info.Arguments = Arguments += "\"" + Da.DownloadedFile + "\"";
                    info.WorkingDirectory = Path.GetDirectoryName(Da.DownloadedFile);
                    info.CreateNoWindow = true;
                    info.WindowStyle = ProcessWindowStyle.Hidden;
                    try
                    {
                        Process.Start(info);
                    }
                    catch (Exception E)
                    {
                        MsgMgr.Instance.WriteErrorMessageBox("Comand Parser not found", "CMD.EXE must be in the path for this functionality to work. Please call support with the following information\r\n" + E.Message + "\r\n\r\n");
                        return;
                    }
                    // The process exits only after the installer has started; if launching fails,
                    // the method returns with the driver already unloaded.
                    Environment.Exit(0);
                        return;
                }
        }

        /// <summary>
        /// When the title shows a cancelled navigation, the browser is allowed to navigate to the
        /// local offline page and DisableNav is set. The next completed document, which is that
        /// page, clears the flag and turns navigation off.
        /// </summary>
        private void SalesWB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
             if(((WebBrowser)sender).DocumentTitle==NO_INTERNET)
             {
                 SalesWB.AllowNavigation = true;
                 Uri Url = new Uri(Path.Combine(SYSInfo.Instance.GetApplicationLocation,"Static\\NoInternetI.html"));
                 SalesWB.Url = Url;
                 DisableNav = true;
                 return;
             }

             if(DisableNav)
             {
                 DisableNav = false;
                 SalesWB.AllowNavigation = false;
             }
        }

        private void btn_ThrowException_Click(object sender, EventArgs e)
        {
            // Throws every time; it is reachable only from the hidden Debug menu.
            throw new ApplicationException();
        }

        /// <summary>
        /// Builds a new decoder window only when none exists or the old one was closed and
        /// disposed; if one is already open, nothing happens to it.
        /// </summary>
        private void btn_OBD2_Error_Decoder_Menu_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if(ErrorQForm==null)
            {
                ErrorQForm = new ErrorQuery();
                ErrorQForm.Show();
                
            }
            else if (ErrorQForm.IsDisposed)
            {
                ErrorQForm = new ErrorQuery();
                ErrorQForm.Show();
            }
            Cursor = Cursors.Arrow;
        }

        private void btn_SC_WithoutToolbox_Click(object sender, EventArgs e)
        {
            ScreenShot(true);
        }

        /// <summary>
        /// Captures the full primary monitor, optionally with the toolbox hidden.
        /// </summary>
        public void ScreenShot(bool AppHidden)
        {
            ScreenShot(AppHidden, Screen.PrimaryScreen.Bounds);
        }
        /// <summary>
        /// Needs a selected device because the save folder comes from the vendor product matched by
        /// the combo text. The form is hidden first if asked, then DoEvents and a 500 ms sleep run
        /// before capturing the rectangle. The PNG is saved, copied to the clipboard and announced
        /// with an option to edit.
        /// </summary>
        public void ScreenShot(bool AppHidden, System.Drawing.Rectangle Rct)
        {

            if (cmbb_DriverSelection.SelectedIndex==-1)
            {
                MsgMgr.Instance.WriteSystemMsg("PassThru Device not selected. Please select a PassThru device from the upper right hand corner.", MsgMgr.WarningIcon.Error);
                return;
            }

            DTSpec.VendorProduct VP = DTSpec.DetermineVendorProductByProductName(cmbb_DriverSelection.Text);

            if (!Directory.Exists(VP.ImagesLogDirectory))
            {
                DirectoryInfo DI = Directory.CreateDirectory(VP.ImagesLogDirectory);
               
            }

            if (AppHidden)
                this.Hide();
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(500);
            Bitmap Bmap = new Bitmap(Rct.Width,
                                        Rct.Height,
                                        PixelFormat.Format32bppArgb);

            Graphics Gp = Graphics.FromImage(Bmap);

            Gp.CopyFromScreen(Rct.X, Rct.Y, 0, 0, Rct.Size, CopyPixelOperation.SourceCopy);
            
            // This is local time from DateTime.Now, and the parts are written without zero
            // padding, so month 3 appears as "3" in the name.
            DateTime UTCTime = DateTime.Now;
            string FileName=string.Format("{0}_{1}-{2}-{3}_{4}-{5}-{6}_{7}.png", "ToolBox2-"+ CurrentVersion, UTCTime.Year, UTCTime.Month, UTCTime.Day,
                UTCTime.Hour, UTCTime.Minute, UTCTime.Second, UTCTime.Millisecond);

            string Path2File=Path.Combine(VP.ImagesLogDirectory,FileName);

            Bmap.Save(Path2File, ImageFormat.Png);
            
            Clipboard.SetImage(Bmap);
             MsgMgr.Instance.WriteNewImageCreated(Path2File, new GenericCallbackFunction(ShowImageEditingWindow),this);


            if (AppHidden)
                Show();
        }

        /// <summary>
        /// State must be a FormImageObject. The editor is centred over the toolbox: Left 100, Width
        /// 800 and an editor 400 wide give X = 100 + (400 - 200) = 300. It is shown owned by the
        /// form the state names.
        /// </summary>
        void ShowImageEditingWindow(Object State)
        {
            ImageEditingFrm Nimg = new ImageEditingFrm();
            FormImageObject FrmObj = (FormImageObject)State;
            Nimg.CurrentFileName = FrmObj.FileNameRef;

            Nimg.Location = new System.Drawing.Point(this.Left + (this.Width / 2 - Nimg.Width / 2),
                                                        this.Top + (this.Height / 2 - Nimg.Height / 2));
            
            Nimg.Show(FrmObj.FrmRef);
            

        }

        private void btn_Screenshot_EntireMonitor_Click(object sender, EventArgs e)
        {
            ScreenShot(false);
        }

        private void btn_Screenshot_JustTheToolbox_Click(object sender, EventArgs e)
        {
            // Bounds is in screen coordinates, so only the toolbox's own area is copied.
            ScreenShot(false, this.Bounds);
        }

        /// <summary>
        /// If the executable is missing, the handler reports it and disables the item but still
        /// tries the launch; launch failures are posted as a system message object.
        /// </summary>
        private void btn_ShareBrowser_Click(object sender, EventArgs e)
        {
            if(!File.Exists(DeviceBrowserName))
            {
                MsgMgr.Instance.WriteSystemMsg("The Device Browser is either missing or not installed. Please check to see if it's correctly installed and restart the Toolbox.", MsgMgr.WarningIcon.Error);
                btn_ShareBrowser.Enabled = false;//This should never be hit...
            }

            try
            {
                ProcessEx.CreateProcessAsStandardUser(DeviceBrowserName, String.Empty, SYSInfo.Instance.GetApplicationLocation);
            }
            catch (Exception E)
            {
                MessageParams mp = new MessageParams();
                mp.ButtonText = String.Empty;
                mp.LabelImage = Properties.Resources.cancel_32x32;
                mp.LabelText = String.Format(" An Error Occured while trying to start the Device Browser; Error: ({0})",E.Message);
                MsgMgr.Instance.WriteSystemMsgObject(mp);
            }

        }

        /// <summary>
        /// Builds a markup summary of the selected driver: name, vendor, and the product and file
        /// versions read from its function library. It then compares the file version with the
        /// override's driver version, or with the library version when no override exists.
        /// </summary>
        private void btn_SelectedDriver_Click(object sender, EventArgs e)
        {
            if (cmbb_DriverSelection.SelectedItem == null)
            {
                MsgMgr.Instance.WriteSystemMsg("To use this function, a PassThru device must be selected.", MsgMgr.WarningIcon.Error);
                return;
            }

            DVersion Pv;
            DVersion Fv;

            LanteNoDriver Driver = (LanteNoDriver)cmbb_DriverSelection.SelectedItem;

            int DriverID = J2534DLL.Instance.DriverIDSelected;
            Pv = new DVersion(FileVersionInfo.GetVersionInfo(Driver.FunctionLibrary).ProductVersion.ToString());
            Fv = new DVersion(FileVersionInfo.GetVersionInfo(Driver.FunctionLibrary).ProductVersion.ToString());
            StringBuilder SB = new StringBuilder();

            SB.Append("<b>");
            SB.Append(Driver.Name);
            SB.Append(" <expand/></b><br/>");
            SB.Append("Manufacturer: " + Driver.Vendor);
            SB.Append("<br/>");
            SB.Append("Library Product Version: " + Pv.ToString());
            SB.Append("<br/>");
            SB.Append("Library File Version: " + Fv.ToString());
            SB.Append("<br/>");
            SB.Append("<br/>");
            DeviceParameters FtOverride = XMLMgr.Instance.LocalSettingsFile.FirmwareUpdating.GetOverrideFromID(DriverID);
            if(FtOverride==null)
            {
                if (Fv < XMLMgr.Instance.LocalSettingsFile.FirmwareUpdating.LibraryVersion)
                {
                    SB.Append("Newest Version Available: " + XMLMgr.Instance.LocalSettingsFile.FirmwareUpdating.LibraryVersion.ToString());
                    SB.Append("<br/>");
                    SB.Append("<font color=\"" + "Red" + "\">There is an upgrade available for your device.</font>");
                }
            }
            else
            {
                // An override with checks turned off always reports the newest version, whatever
                // the installed file version.
                if (FtOverride.DoNotCheckForUpdates)
                {
                    SB.Append("You have the newest version for your device.");
                }
                else if(Fv<FtOverride.DriverVersion)
                {
                    SB.Append("Newest Version Available: " + FtOverride.DriverVersion);
                    SB.Append("<br/>"); 
                    SB.Append("<font color=\"" + "Red" + "\">There is an upgrade available for your device.</font>");
                }
                else
                {
                    SB.Append("Newest Version Available: " + FtOverride.DriverVersion);
                    SB.Append("<br/>"); 
                    SB.Append("You have the newest version for your device.");
                }

            }
            SB.Append("<br/>");
            SB.Append("<br/>");
            MsgMgr.Instance.WriteMsgBox("Driver Details", Driver.Name, SB.ToString(), eTaskDialogIcon.Globe, eTaskDialogButton.Ok);
        }

        private void btn_ForceSysRepair_Click(object sender, EventArgs e)
        {
            ElroLio.Toolbox.Components.DebugCheck.AutoFix Af = new ElroLio.Toolbox.Components.DebugCheck.AutoFix();
            DialogResult Res = Af.ShowDialog();

        }

        private void btn_MENU_Help_GetToolbox_Click(object sender, EventArgs e)
        {
            // Reads IsVerus through SYSInfo's main window to choose between the redirect address
            // and the installer address.
            if (Core.Managers.SystemInformationMgr.Instance.MainWindow.IsVerus)
            {
                BelteNia.ExtLib.Web.BrowserTools.OpenIEWebsite(XMLMgr.Instance.LocalSettingsFile.CoreComponents.UPDATE_APP_REDIRECT);
                return;
            }
            BelteNia.ExtLib.Web.BrowserTools.OpenIEWebsite(XMLMgr.Instance.LocalSettingsFile.CoreComponents.MSI_URL);
        }

        /// <summary>
        /// The saved percent becomes a fraction when focus leaves: 40 gives 0.4. Activated restores
        /// 1, and slider changes take effect on the next Deactivate.
        /// </summary>
        void j2534ToolBoxFrm_Deactivate(object sender, EventArgs e)
        {
            this.Opacity = m_ToolboxOpacity / 100d;

        }

        void j2534ToolBoxFrm_Activated(object sender, EventArgs e)
        {
            this.Opacity = 1;

        }

        void m_FormOpacitySlider_ValueChanged(object sender, EventArgs e)
        {
            // Only the in-memory value changes; the new percent is not saved to settings here.
            m_ToolboxOpacity = m_FormOpacitySlider.Value;
        }

        private void btn_Debug_ScriptingEngine_Click(object sender, EventArgs e)
        {
            if (!File.Exists("ElroLio.Toolbox.Debug.dll"))
            {
                MsgMgr.Instance.WriteSystemMsg("Toolbox Debug functionality has not been installed.", MsgMgr.WarningIcon.Error);
                return;
            }
            if (cmbb_DriverSelection.SelectedIndex == -1)
            {
                DialogResult result= MessageBox.Show("This function requires that the driver be selected before entering.", "Missing prerequisite.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Same two checks as the manual command window: the debug library must exist and a
            // driver must be selected.
            ElroLio.Toolbox.Debug.Managers.ScriptingSubSys.Instance.ScriptingFrm.Show();

        }





        /// <summary>
        /// Only five IDs are mapped; the Training tab has no case, and an unmatched ID leaves the
        /// current tab selected.
        /// </summary>
        public void SelectTab(SYSInfo.MainFormTabIDs ID)
        {
            switch (ID)
            {
                case SYSInfo.MainFormTabIDs.Support:
                    tb_MainTabPanel.SelectedTab = tb_Support;
                    break;
                case SYSInfo.MainFormTabIDs.DiagnosticsTab:
                    tb_MainTabPanel.SelectedTab = tb_DTC;
                    break;
                case SYSInfo.MainFormTabIDs.ObjectsTab:
                    tb_MainTabPanel.SelectedTab = tb_Flashing;
                    break;
                case SYSInfo.MainFormTabIDs.General:
                    tb_MainTabPanel.SelectedTab = tb_General;
                    break;
                case SYSInfo.MainFormTabIDs.SalesCenter:
                    tb_MainTabPanel.SelectedTab = tb_Sales;
                    break;
               
            }
        }

        private void btn_Exists_Click(object sender, EventArgs e)
        {
            // Shows "true" only when that fixed path exists and shows nothing otherwise.
            if (File.Exists(@"C:\Program Files\J2534 Toolbox\Microsoft.ReportViewer.ProcessingObjectModel.dll"))
            {
                MessageBox.Show("true");
            }
        }

        /// <summary>
        /// Called from any thread: off the UI thread it marshals itself through m_DEL_IRPD and
        /// waits, then adds the item on the UI thread.
        /// </summary>
        private void RawPopulatePullDown(DevComponents.DotNetBar.Controls.ComboBoxEx CbEx, object obj2BAdded)
        {
            if (CbEx.InvokeRequired)
            {
                CbEx.Invoke(m_DEL_IRPD, new object[] { CbEx, obj2BAdded });
                return;
            }

            int Result = CbEx.Items.Add(obj2BAdded);
        }
        /// <summary>
        /// Clears the selection before the items, and marshals through m_DEL_IRCL the same way.
        /// </summary>
        private void RawPopulatePullDownClear(DevComponents.DotNetBar.Controls.ComboBoxEx CbEx)
        {
            if (CbEx.InvokeRequired)
            {
                CbEx.Invoke(m_DEL_IRCL, new object[] { CbEx });
                return;
            }

            CbEx.SelectedIndex = -1;
            CbEx.Items.Clear();
        }

        /// <summary>
        /// Each entry becomes a ComboBoxItem tagged with its index and object tag. The trimmed text
        /// comes from ObjString or from the object's ToString, depending on UseObjString, and
        /// RawPopulatePullDown adds it on the UI thread.
        /// </summary>
        private void PopulatePullDown(DevComponents.DotNetBar.Controls.ComboBoxEx CbEx, ObjectIDOfint[] Lst, bool UseObjString)
        {
            foreach (ObjectIDOfint item in Lst)
            {
                ComboBoxItem cbi = new ComboBoxItem();
                cbi.Tag = new ElroLio.Toolbox.j2534ToolBox.CustomObjects.ExtendedIDX(item.IDX,item.ObjTag);
                cbi.Text = ((UseObjString) ? item.ObjString : item.Obj.ToString()).Trim();
                RawPopulatePullDown(CbEx, cbi);
            }
        }

        #region Login Window

        private void btn_LogOff_Click(object sender, EventArgs e)
        {
            LogOff();
        }

        /// <summary>
        /// Refuses while the device is busy; otherwise it marks the user offline before switching
        /// to the login screen.
        /// </summary>
        private void LogOff()
        {
            if (J2534DLL.Instance.InUse)
            {
                eTaskDialogResult Res = MsgMgr.Instance.WriteBlockingMsgBox("Current Busy", "Can Not Log Off", "The PassThru device is performing a requested action. Please wait for the process to be completed to log off.", eTaskDialogIcon.Warning, eTaskDialogButton.Ok);
                return;
            }
            UserInformationMgr.Instance.SetOffline();

            WindowMgr.Instance.SwitchScreen(WindowMgr.ApplicationWindows.LoginWindow);
        }

        private void btn_File_LogOff_Click(object sender, EventArgs e)
        {
            LogOff();
        }

        private void btn_OopsLogOff_Click(object sender, EventArgs e)
        {
            // Switches to login without marking the user offline.
            WindowMgr.Instance.SwitchScreen(WindowMgr.ApplicationWindows.LoginWindow);
        }

        private void Btn_SwitchToOops_Click(object sender, EventArgs e)
        {
            // Shows the in-form error panel directly; it is reachable only from the Debug menu.
            SetMainForm(MainFormPanels.LoginWindow);
        }

        /// <summary>
        /// Opens a small modal tool window with one text box, owned by SYSInfo's main window;
        /// keystrokes are handled in Tbx_KeyPress.
        /// </summary>
        private void btn_SetPermissions_Click(object sender, EventArgs e)
        {
            Form f = new Form() { Size = new System.Drawing.Size(200, 43), Text = "Permissions", FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterScreen };
            TextBox tbx = new TextBox() { Dock = DockStyle.Fill };
            tbx.KeyPress += new KeyPressEventHandler(Tbx_KeyPress);

            f.Controls.Add(tbx);
            f.ShowDialog(Core.Managers.SystemInformationMgr.Instance.MainWindow.FrmRefPtr);
        }

        /// <summary>
        /// Enter on an empty box closes the window. Enter on text that parses as an unsigned 64-bit
        /// number passes it as the permission set and closes, so typing 5 passes 5. Any other text
        /// leaves the window open. Escape, character 27, closes it.
        /// </summary>
        private void Tbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (((TextBox)sender).Text == String.Empty)
                {
                    ((Form)((TextBox)sender).Parent).Close();
                    ((Form)((TextBox)sender).Parent).Dispose();
                    return;
                }
                ulong r;
                if (ulong.TryParse(((TextBox)sender).Text, out r))
                {
                    UserInformationMgr.Instance.SetPermissions(r);
                    ((Form)((TextBox)sender).Parent).Close();
                    ((Form)((TextBox)sender).Parent).Dispose();

                }

            }
            else if (e.KeyChar == (char)27)
            {
                ((Form)((TextBox)sender).Parent).Close();
                ((Form)((TextBox)sender).Parent).Dispose();
            }

        }
        /// <summary>
        /// Works only while the user is online. The register form reports through its out argument
        /// whether to show itself. After the dialog closes, user information is synced and the
        /// driver list is rescanned as if Refresh were clicked.
        /// </summary>
        private void btn_RegisterDevice_Click(object sender, EventArgs e)
        {
            if (UserInformationMgr.Instance.LoginState != UserInformationMgr.State.ONLINE)
            {
                eTaskDialogResult Result= MsgMgr.Instance.WriteBlockingMsgBox("Unavailable","Unavailable","This feature is only available if you are currently logged in; Or if your device can not be Activated.",eTaskDialogIcon.Warning,eTaskDialogButton.Ok);
                return;
            }
            bool IsProductActivateable=ElroLio.Toolbox.Core.ExternalData.ExternalFunctions.RefreshPermissions(J2534DLL.Instance.DriverIDSelected);
            
            
            bool isRegistred;
            RegisterDeviceForm f = new RegisterDeviceForm(out isRegistred);
            if (isRegistred)
            {
                f.ShowDialog();
                bool result = DbMgr.Instance.IRegistry.SyncUserInformation();
                btn_RefreshDriverList_Click(null, EventArgs.Empty);
            }
            
        }
        /// <summary>
        /// While online, it clears the current user's rights and syncs them again; otherwise it
        /// shows the same unavailable message as device registration.
        /// </summary>
        private void btn_RefreshRegistration_Click(object sender, EventArgs e)
        {
            if (UserInformationMgr.Instance.LoginState == UserInformationMgr.State.ONLINE)
            {
                ApplicationKeys AK = new ApplicationKeys();
                AK.ClearUserRight(UserInformationMgr.Instance.UserName);
                bool result = AK.SyncUserInformation();
            }
            else
            {
               eTaskDialogResult Result= MsgMgr.Instance.WriteBlockingMsgBox("Unavailable", "Unavailable", "This feature is only available if you are currently logged in; Or if your device can not be Activated.", eTaskDialogIcon.Warning, eTaskDialogButton.Ok);
            }

        }
        /// <summary>
        /// Announces only hide transitions, such as ScreenShot hiding the form, and nothing when
        /// the form is shown again.
        /// </summary>
        private void j2534ToolBoxFrm_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                SYSInfo.Instance.SendApplicationHidden(EventArgs.Empty);
            }
        }
        #endregion

        #endregion
    }
}
