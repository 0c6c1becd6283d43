using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Toolbox.j2534ToolBox.Controls;
using ElroLio.Toolbox.Core.ExternalData.Forms;
using J2534TBAuth_CLIENT.J2534Auth;



namespace ElroLio.Toolbox.j2534ToolBox
{
    public partial class j2534ToolBoxFrm : Form
    {          
        

        #region Delegates

        InvokedMainFormSwitch m_DEL_IMFS;
        InvokedRecallInfoUpdate m_DEL_lblTB;
        InvokedRawPopulatePullDown m_DEL_IRPD;
        InvokedRawPopulatePullDownAction m_DEL_IRCL;
        InvokedUIADDObject m_DEL_InvokedUIAdd;
        InvokedUIUnlock m_DEL_InvokedUnlock;

        #endregion


        bool FileIsDownloaded;
        bool NoInternet;
        #region Private Members

     
        int selPos;

        #endregion


        bool m_UILock;
        #region Recalls
        BackgroundWorker BgW_Recalls;
        ReportData[] m_RptData;



        #endregion

        #region Events and Delegates

        private System.Windows.Forms.Timer VehicleSelectScreenTimer;
        private int VehicleSelectScreenTimerCount = 0;
#endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(j2534ToolBoxFrm));
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.MenuBar = new DevComponents.DotNetBar.Bar();
            this.buttonItem14 = new DevComponents.DotNetBar.ButtonItem();
            this.btn_File_LogOff = new DevComponents.DotNetBar.ButtonItem();
            this.btn_RegisterDevice = new DevComponents.DotNetBar.ButtonItem();
            this.btn_Exit = new DevComponents.DotNetBar.ButtonItem();
            this.m_MENU_Tools = new DevComponents.DotNetBar.ButtonItem();
            this.btn_TOOLS_UpdateDriver = new DevComponents.DotNetBar.ButtonItem();
            this.btn_OBD2_Error_Decoder_Menu = new DevComponents.DotNetBar.ButtonItem();
            this.btn_Screenshot = new DevComponents.DotNetBar.ButtonItem();
            this.btn_Screenshot_EntireMonitor = new DevComponents.DotNetBar.ButtonItem();
            this.btn_SC_WithoutToolbox = new DevComponents.DotNetBar.ButtonItem();
            this.btn_Screenshot_JustTheToolbox = new DevComponents.DotNetBar.ButtonItem();
            this.btn_Opacity = new DevComponents.DotNetBar.ButtonItem();
            this.m_FormOpacitySlider = new DevComponents.DotNetBar.SliderItem();
            this.btn_ShareBrowser = new DevComponents.DotNetBar.ButtonItem();
            this.btn_MENU_Settings = new DevComponents.DotNetBar.ButtonItem();
            this.m_DEBUG_Menu = new DevComponents.DotNetBar.ButtonItem();
            this.btn_ForceSysRepair = new DevComponents.DotNetBar.ButtonItem();
            this.btn_ExecuteCmd = new DevComponents.DotNetBar.ButtonItem();
            this.btn_Debug_ScriptingEngine = new DevComponents.DotNetBar.ButtonItem();
            this.btn_DEBUG_Reload = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.Btn_SwitchToOops = new DevComponents.DotNetBar.ButtonItem();
            this.btn_SetPermissions = new DevComponents.DotNetBar.ButtonItem();
            this.btn_ThrowException = new DevComponents.DotNetBar.ButtonItem();
            this.btn_Exists = new DevComponents.DotNetBar.ButtonItem();
            this.btn_Help = new DevComponents.DotNetBar.ButtonItem();
            this.btn_RefreshRegistration = new DevComponents.DotNetBar.ButtonItem();
            this.btn_HelpContents = new DevComponents.DotNetBar.ButtonItem();
            this.btn_SelectedDriver = new DevComponents.DotNetBar.ButtonItem();
            this.btn_MENU_Help_GetToolbox = new DevComponents.DotNetBar.ButtonItem();
            this.btn_About = new DevComponents.DotNetBar.ButtonItem();
            this.btn_LogOff = new DevComponents.DotNetBar.ButtonItem();
            this.lbl_Plugin = new DevComponents.DotNetBar.LabelItem();
            this.cmb_Enhance = new DevComponents.DotNetBar.ComboBoxItem();
            this.btn_VehProfile = new DevComponents.DotNetBar.ButtonItem();
            this.btn_RefreshDriverList = new DevComponents.DotNetBar.ButtonItem();
            this.cmbb_DriverSelection = new DevComponents.DotNetBar.ComboBoxItem();
            this.ccButtonItem = new DevComponents.DotNetBar.ControlContainerItem();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.tb_MainTabPanel = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.welcomePage1 = new ElroLio.Toolbox.j2534ToolBox.Controls.WelcomePage();
            this.tb_General = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel8 = new DevComponents.DotNetBar.TabControlPanel();
            this.m_TrainingWindow = new ElroLio.Toolbox.j2534ToolBox.Controls.TrainingWindow();
            this.tb_Training = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.m_SupportWindow = new ElroLio.Toolbox.j2534ToolBox.Controls.SupportWindow();
            this.tb_Support = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.m_OEMFlashing = new ElroLio.Toolbox.Components.Flashing.ManufactFlash();
            this.tb_Flashing = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.m_Diagnostics = new ElroLio.Toolbox.Components.Diagnostics.DTC();
            this.tb_DTC = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.SalesWB = new System.Windows.Forms.WebBrowser();
            this.tb_Sales = new DevComponents.DotNetBar.TabItem(this.components);
            this.wb_WarningBox = new DevComponents.DotNetBar.Controls.WarningBox();
            this.PnlHomeHelp = new DevComponents.DotNetBar.PanelEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lockpnl = new DevComponents.DotNetBar.PanelEx();
            this.requiredFieldValidator1 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
            this.regularExpressionValidator1 = new DevComponents.DotNetBar.Validator.RegularExpressionValidator();
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.pnl_LogIn = new DevComponents.DotNetBar.PanelEx();
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.btn_OopsLogOff = new DevComponents.DotNetBar.ButtonX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.dockSite7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MenuBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_MainTabPanel)).BeginInit();
            this.tb_MainTabPanel.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel8.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel5.SuspendLayout();
            this.PnlHomeHelp.SuspendLayout();
            this.lockpnl.SuspendLayout();
            this.pnl_LogIn.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.SuspendLayout();
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AllowUserBarCustomize = false;
            this.dotNetBarManager1.AlwaysShowFullMenus = true;
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager1.BottomDockSite = this.dockSite4;
            // 
            // dotNetBarManager1.ColorScheme
            // 
            this.dotNetBarManager1.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.DimGray;
            this.dotNetBarManager1.ColorScheme.DockSiteBackColorGradientAngle = 90;
            this.dotNetBarManager1.ColorScheme.PredefinedColorScheme = DevComponents.DotNetBar.ePredefinedColorScheme.Black;
            this.dotNetBarManager1.DisabledImagesGrayScale = false;
            this.dotNetBarManager1.EnableFullSizeDock = false;
            this.dotNetBarManager1.LeftDockSite = this.dockSite1;
            this.dotNetBarManager1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.dotNetBarManager1.ParentForm = this;
            this.dotNetBarManager1.RightDockSite = this.dockSite2;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite7;
            this.dotNetBarManager1.TopDockSite = this.dockSite3;
            this.dotNetBarManager1.UseGlobalColorScheme = true;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite4.Location = new System.Drawing.Point(0, 599);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(847, 0);
            this.dockSite4.TabIndex = 5;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite1.Location = new System.Drawing.Point(0, 26);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 573);
            this.dockSite1.TabIndex = 2;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite2.Location = new System.Drawing.Point(847, 26);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 573);
            this.dockSite2.TabIndex = 3;
            this.dockSite2.TabStop = false;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.Location = new System.Drawing.Point(0, 599);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new System.Drawing.Size(847, 0);
            this.dockSite8.TabIndex = 9;
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.Location = new System.Drawing.Point(0, 26);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(0, 573);
            this.dockSite5.TabIndex = 6;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.Location = new System.Drawing.Point(847, 26);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 573);
            this.dockSite6.TabIndex = 7;
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.BackColor = System.Drawing.SystemColors.ControlDark;
            this.dockSite7.Controls.Add(this.MenuBar);
            this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite7.Location = new System.Drawing.Point(0, 0);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new System.Drawing.Size(847, 26);
            this.dockSite7.TabIndex = 8;
            this.dockSite7.TabStop = false;
            // 
            // MenuBar
            // 
            this.MenuBar.AccessibleDescription = "DotNetBar Bar (MenuBar)";
            this.MenuBar.AccessibleName = "DotNetBar Bar";
            this.MenuBar.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.MenuBar.BarType = DevComponents.DotNetBar.eBarType.MenuBar;
            this.MenuBar.CanAutoHide = false;
            this.MenuBar.CanCustomize = false;
            this.MenuBar.CanReorderTabs = false;
            this.MenuBar.CanUndock = false;
            this.MenuBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.MenuBar.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.MenuBar.Font = new System.Drawing.Font("Trebuchet MS", 9F);
            this.MenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem14,
            this.m_MENU_Tools,
            this.m_DEBUG_Menu,
            this.btn_Help,
            this.btn_LogOff,
            this.lbl_Plugin,
            this.cmb_Enhance,
            this.btn_VehProfile,
            this.btn_RefreshDriverList,
            this.cmbb_DriverSelection,
            this.ccButtonItem});
            this.MenuBar.ItemSpacing = 4;
            this.MenuBar.Location = new System.Drawing.Point(0, 0);
            this.MenuBar.MenuBar = true;
            this.MenuBar.Name = "MenuBar";
            this.MenuBar.SingleLineColor = System.Drawing.Color.DarkRed;
            this.MenuBar.Size = new System.Drawing.Size(847, 25);
            this.MenuBar.Stretch = true;
            this.MenuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.MenuBar.TabIndex = 0;
            this.MenuBar.TabStop = false;
            this.MenuBar.Text = "bar1";
            this.MenuBar.Visible = false;
            // 
            // buttonItem14
            // 
            this.buttonItem14.Name = "buttonItem14";
            this.buttonItem14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_File_LogOff,
            this.btn_RegisterDevice,
            this.btn_Exit});
            this.buttonItem14.Text = "File";
            // 
            // btn_File_LogOff
            // 
            this.btn_File_LogOff.Name = "btn_File_LogOff";
            this.btn_File_LogOff.Text = "Log Off";
            this.btn_File_LogOff.Click += new System.EventHandler(this.btn_File_LogOff_Click);
            // 
            // btn_RegisterDevice
            // 
            this.btn_RegisterDevice.BeginGroup = true;
            this.btn_RegisterDevice.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.wrench_orange;
            this.btn_RegisterDevice.Name = "btn_RegisterDevice";
            this.btn_RegisterDevice.Text = "Register Device";
            this.btn_RegisterDevice.Visible = false;
            this.btn_RegisterDevice.Click += new System.EventHandler(this.btn_RegisterDevice_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.BeginGroup = true;
            this.btn_Exit.Image = ((System.Drawing.Image)(resources.GetObject("btn_Exit.Image")));
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // m_MENU_Tools
            // 
            this.m_MENU_Tools.Name = "m_MENU_Tools";
            this.m_MENU_Tools.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_TOOLS_UpdateDriver,
            this.btn_OBD2_Error_Decoder_Menu,
            this.btn_Screenshot,
            this.btn_Opacity,
            this.btn_ShareBrowser,
            this.btn_MENU_Settings});
            this.m_MENU_Tools.Text = "Tools";
            // 
            // btn_TOOLS_UpdateDriver
            // 
            this.btn_TOOLS_UpdateDriver.Image = ((System.Drawing.Image)(resources.GetObject("btn_TOOLS_UpdateDriver.Image")));
            this.btn_TOOLS_UpdateDriver.Name = "btn_TOOLS_UpdateDriver";
            this.btn_TOOLS_UpdateDriver.Text = "Update Driver";
            this.btn_TOOLS_UpdateDriver.Click += new System.EventHandler(this.btn_TOOLS_UpdateDriver_Click);
            // 
            // btn_OBD2_Error_Decoder_Menu
            // 
            this.btn_OBD2_Error_Decoder_Menu.Image = ((System.Drawing.Image)(resources.GetObject("btn_OBD2_Error_Decoder_Menu.Image")));
            this.btn_OBD2_Error_Decoder_Menu.Name = "btn_OBD2_Error_Decoder_Menu";
            this.btn_OBD2_Error_Decoder_Menu.Text = "J2534 Toolbox Error decoder";
            this.btn_OBD2_Error_Decoder_Menu.Click += new System.EventHandler(this.btn_OBD2_Error_Decoder_Menu_Click);
            // 
            // btn_Screenshot
            // 
            this.btn_Screenshot.Image = ((System.Drawing.Image)(resources.GetObject("btn_Screenshot.Image")));
            this.btn_Screenshot.Name = "btn_Screenshot";
            this.btn_Screenshot.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_Screenshot_EntireMonitor,
            this.btn_SC_WithoutToolbox,
            this.btn_Screenshot_JustTheToolbox});
            this.btn_Screenshot.Text = "ScreenShot";
            // 
            // btn_Screenshot_EntireMonitor
            // 
            this.btn_Screenshot_EntireMonitor.Image = ((System.Drawing.Image)(resources.GetObject("btn_Screenshot_EntireMonitor.Image")));
            this.btn_Screenshot_EntireMonitor.Name = "btn_Screenshot_EntireMonitor";
            this.btn_Screenshot_EntireMonitor.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlE);
            this.btn_Screenshot_EntireMonitor.ShowSubItems = false;
            this.btn_Screenshot_EntireMonitor.Text = "Entire Screen";
            this.btn_Screenshot_EntireMonitor.Click += new System.EventHandler(this.btn_Screenshot_EntireMonitor_Click);
            // 
            // btn_SC_WithoutToolbox
            // 
            this.btn_SC_WithoutToolbox.BeginGroup = true;
            this.btn_SC_WithoutToolbox.Image = ((System.Drawing.Image)(resources.GetObject("btn_SC_WithoutToolbox.Image")));
            this.btn_SC_WithoutToolbox.Name = "btn_SC_WithoutToolbox";
            this.btn_SC_WithoutToolbox.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftT);
            this.btn_SC_WithoutToolbox.ShowSubItems = false;
            this.btn_SC_WithoutToolbox.Text = "Without The Toolbox";
            this.btn_SC_WithoutToolbox.Click += new System.EventHandler(this.btn_SC_WithoutToolbox_Click);
            // 
            // btn_Screenshot_JustTheToolbox
            // 
            this.btn_Screenshot_JustTheToolbox.Image = ((System.Drawing.Image)(resources.GetObject("btn_Screenshot_JustTheToolbox.Image")));
            this.btn_Screenshot_JustTheToolbox.Name = "btn_Screenshot_JustTheToolbox";
            this.btn_Screenshot_JustTheToolbox.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlT);
            this.btn_Screenshot_JustTheToolbox.ShowSubItems = false;
            this.btn_Screenshot_JustTheToolbox.Text = "Just The Toolbox";
            this.btn_Screenshot_JustTheToolbox.Click += new System.EventHandler(this.btn_Screenshot_JustTheToolbox_Click);
            // 
            // btn_Opacity
            // 
            this.btn_Opacity.Image = ((System.Drawing.Image)(resources.GetObject("btn_Opacity.Image")));
            this.btn_Opacity.Name = "btn_Opacity";
            this.btn_Opacity.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.m_FormOpacitySlider});
            this.btn_Opacity.Text = "Toolbox Opacity";
            // 
            // m_FormOpacitySlider
            // 
            this.m_FormOpacitySlider.CanCustomize = false;
            this.m_FormOpacitySlider.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.m_FormOpacitySlider.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Bottom;
            this.m_FormOpacitySlider.LabelWidth = 80;
            this.m_FormOpacitySlider.Minimum = 15;
            this.m_FormOpacitySlider.Name = "m_FormOpacitySlider";
            this.m_FormOpacitySlider.Step = 5;
            this.m_FormOpacitySlider.Text = "Focus Transparency";
            this.m_FormOpacitySlider.TextColor = System.Drawing.Color.Black;
            this.m_FormOpacitySlider.TrackMarker = false;
            this.m_FormOpacitySlider.Value = 100;
            this.m_FormOpacitySlider.ValueChanged += new System.EventHandler(this.m_FormOpacitySlider_ValueChanged);
            // 
            // btn_ShareBrowser
            // 
            this.btn_ShareBrowser.BeginGroup = true;
            this.btn_ShareBrowser.Enabled = false;
            this.btn_ShareBrowser.Image = ((System.Drawing.Image)(resources.GetObject("btn_ShareBrowser.Image")));
            this.btn_ShareBrowser.Name = "btn_ShareBrowser";
            this.btn_ShareBrowser.Text = "Share Browser";
            this.btn_ShareBrowser.Click += new System.EventHandler(this.btn_ShareBrowser_Click);
            // 
            // btn_MENU_Settings
            // 
            this.btn_MENU_Settings.BeginGroup = true;
            this.btn_MENU_Settings.Image = ((System.Drawing.Image)(resources.GetObject("btn_MENU_Settings.Image")));
            this.btn_MENU_Settings.Name = "btn_MENU_Settings";
            this.btn_MENU_Settings.Text = "Settings";
            this.btn_MENU_Settings.Click += new System.EventHandler(this.btn_MENU_Settings_Click);
            // 
            // m_DEBUG_Menu
            // 
            this.m_DEBUG_Menu.Name = "m_DEBUG_Menu";
            this.m_DEBUG_Menu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_ForceSysRepair,
            this.btn_ExecuteCmd,
            this.btn_Debug_ScriptingEngine,
            this.btn_DEBUG_Reload,
            this.buttonItem1,
            this.btn_ThrowException,
            this.btn_Exists});
            this.m_DEBUG_Menu.Text = "Debug";
            this.m_DEBUG_Menu.Visible = false;
            // 
            // btn_ForceSysRepair
            // 
            this.btn_ForceSysRepair.Image = ((System.Drawing.Image)(resources.GetObject("btn_ForceSysRepair.Image")));
            this.btn_ForceSysRepair.Name = "btn_ForceSysRepair";
            this.btn_ForceSysRepair.Text = "Force System Repair";
            this.btn_ForceSysRepair.Click += new System.EventHandler(this.btn_ForceSysRepair_Click);
            // 
            // btn_ExecuteCmd
            // 
            this.btn_ExecuteCmd.Image = ((System.Drawing.Image)(resources.GetObject("btn_ExecuteCmd.Image")));
            this.btn_ExecuteCmd.Name = "btn_ExecuteCmd";
            this.btn_ExecuteCmd.Text = "Manual Command";
            this.btn_ExecuteCmd.Click += new System.EventHandler(this.btn_ExecuteCmd_Click);
            // 
            // btn_Debug_ScriptingEngine
            // 
            this.btn_Debug_ScriptingEngine.Image = ((System.Drawing.Image)(resources.GetObject("btn_Debug_ScriptingEngine.Image")));
            this.btn_Debug_ScriptingEngine.Name = "btn_Debug_ScriptingEngine";
            this.btn_Debug_ScriptingEngine.Text = "Scripting Engine";
            this.btn_Debug_ScriptingEngine.Click += new System.EventHandler(this.btn_Debug_ScriptingEngine_Click);
            // 
            // btn_DEBUG_Reload
            // 
            this.btn_DEBUG_Reload.BeginGroup = true;
            this.btn_DEBUG_Reload.Image = ((System.Drawing.Image)(resources.GetObject("btn_DEBUG_Reload.Image")));
            this.btn_DEBUG_Reload.Name = "btn_DEBUG_Reload";
            this.btn_DEBUG_Reload.Text = "Reload XML";
            this.btn_DEBUG_Reload.Click += new System.EventHandler(this.btn_DEBUG_Reload_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.application_osx_terminal;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Btn_SwitchToOops,
            this.btn_SetPermissions});
            this.buttonItem1.Text = "System Control";
            // 
            // Btn_SwitchToOops
            // 
            this.Btn_SwitchToOops.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.application_delete;
            this.Btn_SwitchToOops.Name = "Btn_SwitchToOops";
            this.Btn_SwitchToOops.Text = "Test UnExp Login";
            this.Btn_SwitchToOops.Click += new System.EventHandler(this.Btn_SwitchToOops_Click);
            // 
            // btn_SetPermissions
            // 
            this.btn_SetPermissions.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.cog;
            this.btn_SetPermissions.Name = "btn_SetPermissions";
            this.btn_SetPermissions.Text = "Set Permissions";
            this.btn_SetPermissions.Click += new System.EventHandler(this.btn_SetPermissions_Click);
            // 
            // btn_ThrowException
            // 
            this.btn_ThrowException.BeginGroup = true;
            this.btn_ThrowException.Image = ((System.Drawing.Image)(resources.GetObject("btn_ThrowException.Image")));
            this.btn_ThrowException.Name = "btn_ThrowException";
            this.btn_ThrowException.Text = "Throw Exception";
            this.btn_ThrowException.Click += new System.EventHandler(this.btn_ThrowException_Click);
            // 
            // btn_Exists
            // 
            this.btn_Exists.Image = ((System.Drawing.Image)(resources.GetObject("btn_Exists.Image")));
            this.btn_Exists.Name = "btn_Exists";
            this.btn_Exists.Text = "File Exist";
            this.btn_Exists.Click += new System.EventHandler(this.btn_Exists_Click);
            // 
            // btn_Help
            // 
            this.btn_Help.Name = "btn_Help";
            this.btn_Help.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_RefreshRegistration,
            this.btn_HelpContents,
            this.btn_SelectedDriver,
            this.btn_MENU_Help_GetToolbox,
            this.btn_About});
            this.btn_Help.Text = "Help";
            // 
            // btn_RefreshRegistration
            // 
            this.btn_RefreshRegistration.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.key;
            this.btn_RefreshRegistration.Name = "btn_RefreshRegistration";
            this.btn_RefreshRegistration.Text = "Refresh Registration";
            this.btn_RefreshRegistration.Click += new System.EventHandler(this.btn_RefreshRegistration_Click);
            // 
            // btn_HelpContents
            // 
            this.btn_HelpContents.Image = ((System.Drawing.Image)(resources.GetObject("btn_HelpContents.Image")));
            this.btn_HelpContents.Name = "btn_HelpContents";
            this.btn_HelpContents.Text = "Help Contents";
            this.btn_HelpContents.Click += new System.EventHandler(this.btn_HelpContents_Click);
            // 
            // btn_SelectedDriver
            // 
            this.btn_SelectedDriver.BeginGroup = true;
            this.btn_SelectedDriver.Image = ((System.Drawing.Image)(resources.GetObject("btn_SelectedDriver.Image")));
            this.btn_SelectedDriver.Name = "btn_SelectedDriver";
            this.btn_SelectedDriver.Text = "About Driver";
            this.btn_SelectedDriver.Click += new System.EventHandler(this.btn_SelectedDriver_Click);
            // 
            // btn_MENU_Help_GetToolbox
            // 
            this.btn_MENU_Help_GetToolbox.BeginGroup = true;
            this.btn_MENU_Help_GetToolbox.Image = ((System.Drawing.Image)(resources.GetObject("btn_MENU_Help_GetToolbox.Image")));
            this.btn_MENU_Help_GetToolbox.Name = "btn_MENU_Help_GetToolbox";
            this.btn_MENU_Help_GetToolbox.Text = "Get Toolbox Setup";
            this.btn_MENU_Help_GetToolbox.Click += new System.EventHandler(this.btn_MENU_Help_GetToolbox_Click);
            // 
            // btn_About
            // 
            this.btn_About.Image = ((System.Drawing.Image)(resources.GetObject("btn_About.Image")));
            this.btn_About.Name = "btn_About";
            this.btn_About.Text = "About Toolbox 3";
            this.btn_About.Click += new System.EventHandler(this.btn_About_Click);
            // 
            // btn_LogOff
            // 
            this.btn_LogOff.CanCustomize = false;
            this.btn_LogOff.EnableMarkup = false;
            this.btn_LogOff.Name = "btn_LogOff";
            this.btn_LogOff.ShowSubItems = false;
            this.btn_LogOff.Text = "Log Off";
            this.btn_LogOff.Click += new System.EventHandler(this.btn_LogOff_Click);
            // 
            // lbl_Plugin
            // 
            this.lbl_Plugin.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_Plugin.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.lbl_Plugin.Name = "lbl_Plugin";
            this.lbl_Plugin.Text = "Enhance:";
            this.lbl_Plugin.Visible = false;
            // 
            // cmb_Enhance
            // 
            this.cmb_Enhance.ComboWidth = 110;
            this.cmb_Enhance.DropDownHeight = 106;
            this.cmb_Enhance.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.cmb_Enhance.Name = "cmb_Enhance";
            this.cmb_Enhance.Visible = false;
            // 
            // btn_VehProfile
            // 
            this.btn_VehProfile.AutoCheckOnClick = true;
            this.btn_VehProfile.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btn_VehProfile.FontBold = true;
            this.btn_VehProfile.Image = ((System.Drawing.Image)(resources.GetObject("btn_VehProfile.Image")));
            this.btn_VehProfile.ImagePaddingHorizontal = 9;
            this.btn_VehProfile.ImagePaddingVertical = 4;
            this.btn_VehProfile.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btn_VehProfile.Name = "btn_VehProfile";
            this.btn_VehProfile.ShowSubItems = false;
            this.btn_VehProfile.Text = "Vehicle Profile";
            this.btn_VehProfile.Visible = false;
            // 
            // btn_RefreshDriverList
            // 
            this.btn_RefreshDriverList.Image = ((System.Drawing.Image)(resources.GetObject("btn_RefreshDriverList.Image")));
            this.btn_RefreshDriverList.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btn_RefreshDriverList.Name = "btn_RefreshDriverList";
            this.btn_RefreshDriverList.ShowSubItems = false;
            this.btn_RefreshDriverList.Click += new System.EventHandler(this.btn_RefreshDriverList_Click);
            // 
            // cmbb_DriverSelection
            // 
            this.cmbb_DriverSelection.ComboWidth = 200;
            this.cmbb_DriverSelection.DropDownHeight = 106;
            this.cmbb_DriverSelection.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.cmbb_DriverSelection.Name = "cmbb_DriverSelection";
            this.cmbb_DriverSelection.WatermarkText = "Select A PassThru Device";
            this.cmbb_DriverSelection.SelectedIndexChanged += new System.EventHandler(this.cmbb_DriverSelection_SelectedIndexChanged);
            // 
            // ccButtonItem
            // 
            this.ccButtonItem.AllowItemResize = false;
            this.ccButtonItem.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.ccButtonItem.Name = "ccButtonItem";
            this.ccButtonItem.Text = "ConnectButton";
            this.ccButtonItem.Visible = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.BackColor = System.Drawing.Color.Silver;
            this.dockSite3.BackColor2 = System.Drawing.Color.Silver;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.ForeColor = System.Drawing.Color.DarkGray;
            this.dockSite3.Location = new System.Drawing.Point(0, 26);
            this.dockSite3.Margin = new System.Windows.Forms.Padding(0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(847, 0);
            this.dockSite3.TabIndex = 4;
            this.dockSite3.TabStop = false;
            this.dockSite3.Visible = false;
            // 
            // buttonItem2
            // 
            this.buttonItem2.Name = "buttonItem2";
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(35)))), ((int)(((byte)(149))))));
            // 
            // tb_MainTabPanel
            // 
            this.tb_MainTabPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.tb_MainTabPanel.CanReorderTabs = true;
            this.tb_MainTabPanel.Controls.Add(this.tabControlPanel1);
            this.tb_MainTabPanel.Controls.Add(this.tabControlPanel8);
            this.tb_MainTabPanel.Controls.Add(this.tabControlPanel4);
            this.tb_MainTabPanel.Controls.Add(this.tabControlPanel2);
            this.tb_MainTabPanel.Controls.Add(this.tabControlPanel3);
            this.tb_MainTabPanel.Controls.Add(this.tabControlPanel5);
            this.tb_MainTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_MainTabPanel.FixedTabSize = new System.Drawing.Size(95, 22);
            this.tb_MainTabPanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tb_MainTabPanel.Location = new System.Drawing.Point(0, 26);
            this.tb_MainTabPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tb_MainTabPanel.Name = "tb_MainTabPanel";
            this.tb_MainTabPanel.SelectedTabFont = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Bold);
            this.tb_MainTabPanel.SelectedTabIndex = 0;
            this.tb_MainTabPanel.ShowFocusRectangle = false;
            this.tb_MainTabPanel.Size = new System.Drawing.Size(847, 573);
            this.tb_MainTabPanel.Style = DevComponents.DotNetBar.eTabStripStyle.Metro;
            this.tb_MainTabPanel.TabIndex = 10;
            this.tb_MainTabPanel.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tb_MainTabPanel.Tabs.Add(this.tb_General);
            this.tb_MainTabPanel.Tabs.Add(this.tb_Sales);
            this.tb_MainTabPanel.Tabs.Add(this.tb_DTC);
            this.tb_MainTabPanel.Tabs.Add(this.tb_Flashing);
            this.tb_MainTabPanel.Tabs.Add(this.tb_Support);
            this.tb_MainTabPanel.Tabs.Add(this.tb_Training);
            this.tb_MainTabPanel.Visible = false;
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.welcomePage1);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(847, 546);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tb_General;
            // 
            // welcomePage1
            // 
            this.welcomePage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.welcomePage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.welcomePage1.Location = new System.Drawing.Point(1, 1);
            this.welcomePage1.MinimumSize = new System.Drawing.Size(845, 542);
            this.welcomePage1.Name = "welcomePage1";
            this.welcomePage1.Size = new System.Drawing.Size(845, 544);
            this.welcomePage1.TabIndex = 0;
            // 
            // tb_General
            // 
            this.tb_General.AttachedControl = this.tabControlPanel1;
            this.tb_General.Name = "tb_General";
            this.tb_General.Text = "General";
            // 
            // tabControlPanel8
            // 
            this.tabControlPanel8.Controls.Add(this.m_TrainingWindow);
            this.tabControlPanel8.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel8.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel8.Name = "tabControlPanel8";
            this.tabControlPanel8.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel8.Size = new System.Drawing.Size(847, 546);
            this.tabControlPanel8.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel8.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel8.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel8.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel8.Style.GradientAngle = 90;
            this.tabControlPanel8.TabIndex = 8;
            this.tabControlPanel8.TabItem = this.tb_Training;
            // 
            // m_TrainingWindow
            // 
            this.m_TrainingWindow.DebugMode = false;
            this.m_TrainingWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TrainingWindow.Location = new System.Drawing.Point(1, 1);
            this.m_TrainingWindow.Name = "m_TrainingWindow";
            this.m_TrainingWindow.Size = new System.Drawing.Size(845, 544);
            this.m_TrainingWindow.TabIndex = 0;
            // 
            // tb_Training
            // 
            this.tb_Training.AttachedControl = this.tabControlPanel8;
            this.tb_Training.Name = "tb_Training";
            this.tb_Training.Text = "Training";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.m_SupportWindow);
            this.tabControlPanel4.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(847, 546);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 4;
            this.tabControlPanel4.TabItem = this.tb_Support;
            // 
            // m_SupportWindow
            // 
            this.m_SupportWindow.DebugMode = false;
            this.m_SupportWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SupportWindow.Location = new System.Drawing.Point(1, 1);
            this.m_SupportWindow.Name = "m_SupportWindow";
            this.m_SupportWindow.Size = new System.Drawing.Size(845, 544);
            this.m_SupportWindow.TabIndex = 8;
            // 
            // tb_Support
            // 
            this.tb_Support.AttachedControl = this.tabControlPanel4;
            this.tb_Support.Name = "tb_Support";
            this.tb_Support.Text = "Support";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.m_OEMFlashing);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(847, 546);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tb_Flashing;
            // 
            // m_OEMFlashing
            // 
            this.m_OEMFlashing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.m_OEMFlashing.DebugMode = false;
            this.m_OEMFlashing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_OEMFlashing.Location = new System.Drawing.Point(1, 1);
            this.m_OEMFlashing.MinimumSize = new System.Drawing.Size(845, 446);
            this.m_OEMFlashing.Name = "m_OEMFlashing";
            this.m_OEMFlashing.Size = new System.Drawing.Size(845, 544);
            this.m_OEMFlashing.TabIndex = 1;
            // 
            // tb_Flashing
            // 
            this.tb_Flashing.AttachedControl = this.tabControlPanel2;
            this.tb_Flashing.Name = "tb_Flashing";
            this.tb_Flashing.Text = "Flashing";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.tabControlPanel3.Controls.Add(this.m_Diagnostics);
            this.tabControlPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(847, 546);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tb_DTC;
            // 
            // m_Diagnostics
            // 
            this.m_Diagnostics.DebugMode = false;
            this.m_Diagnostics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Diagnostics.Location = new System.Drawing.Point(1, 1);
            this.m_Diagnostics.Name = "m_Diagnostics";
            this.m_Diagnostics.Size = new System.Drawing.Size(845, 544);
            this.m_Diagnostics.TabIndex = 0;
            // 
            // tb_DTC
            // 
            this.tb_DTC.AttachedControl = this.tabControlPanel3;
            this.tb_DTC.Name = "tb_DTC";
            this.tb_DTC.Text = "Diagnostics";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.SalesWB);
            this.tabControlPanel5.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 27);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(847, 546);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(242)))), ((int)(((byte)(232)))));
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 5;
            this.tabControlPanel5.TabItem = this.tb_Sales;
            // 
            // SalesWB
            // 
            this.SalesWB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SalesWB.IsWebBrowserContextMenuEnabled = false;
            this.SalesWB.Location = new System.Drawing.Point(1, 1);
            this.SalesWB.MinimumSize = new System.Drawing.Size(20, 20);
            this.SalesWB.Name = "SalesWB";
            this.SalesWB.ScriptErrorsSuppressed = true;
            this.SalesWB.Size = new System.Drawing.Size(845, 544);
            this.SalesWB.TabIndex = 0;
            this.SalesWB.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.SalesWB_DocumentCompleted);
            // 
            // tb_Sales
            // 
            this.tb_Sales.AttachedControl = this.tabControlPanel5;
            this.tb_Sales.Name = "tb_Sales";
            this.tb_Sales.Text = "Sales";
            // 
            // wb_WarningBox
            // 
            this.wb_WarningBox.AutoCloseTimeout = 10;
            this.wb_WarningBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.wb_WarningBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.wb_WarningBox.CloseButtonTooltip = "Hide";
            this.wb_WarningBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wb_WarningBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wb_WarningBox.Location = new System.Drawing.Point(0, 549);
            this.wb_WarningBox.Name = "wb_WarningBox";
            this.wb_WarningBox.Size = new System.Drawing.Size(847, 50);
            this.wb_WarningBox.TabIndex = 11;
            this.wb_WarningBox.Visible = false;
            this.wb_WarningBox.WordWrap = true;
            this.wb_WarningBox.CloseClick += new System.EventHandler(this.wb_WarningBox_CloseClick);
            // 
            // PnlHomeHelp
            // 
            this.PnlHomeHelp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PnlHomeHelp.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(217)))), ((int)(((byte)(221)))));
            this.PnlHomeHelp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.PnlHomeHelp.Controls.Add(this.labelX3);
            this.PnlHomeHelp.Controls.Add(this.labelX2);
            this.PnlHomeHelp.Controls.Add(this.labelX1);
            this.PnlHomeHelp.DisabledBackColor = System.Drawing.Color.Empty;
            this.PnlHomeHelp.Location = new System.Drawing.Point(29, -40);
            this.PnlHomeHelp.Name = "PnlHomeHelp";
            this.PnlHomeHelp.Size = new System.Drawing.Size(492, 265);
            this.PnlHomeHelp.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.PnlHomeHelp.Style.BackColor1.Color = System.Drawing.Color.White;
            this.PnlHomeHelp.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(239)))), ((int)(((byte)(234)))));
            this.PnlHomeHelp.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.PnlHomeHelp.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(148)))), ((int)(((byte)(86)))));
            this.PnlHomeHelp.Style.BorderWidth = 2;
            this.PnlHomeHelp.Style.CornerDiameter = 30;
            this.PnlHomeHelp.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.PnlHomeHelp.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.PnlHomeHelp.Style.GradientAngle = 90;
            this.PnlHomeHelp.TabIndex = 11;
            this.PnlHomeHelp.Tag = "Help";
            // 
            // labelX3
            // 
            this.labelX3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.Location = new System.Drawing.Point(51, 187);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(391, 75);
            this.labelX3.TabIndex = 6;
            this.labelX3.Text = "Select Your PassThru Device! <br/><font color=\"Red\">And Press Connect!</font>";
            // 
            // labelX2
            // 
            this.labelX2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.Location = new System.Drawing.Point(51, 23);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(391, 33);
            this.labelX2.TabIndex = 5;
            this.labelX2.Text = "In  The Upper Right:";
            // 
            // labelX1
            // 
            this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Image = ((System.Drawing.Image)(resources.GetObject("labelX1.Image")));
            this.labelX1.Location = new System.Drawing.Point(83, 62);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(329, 129);
            this.labelX1.TabIndex = 4;
            // 
            // lockpnl
            // 
            this.lockpnl.CanvasColor = System.Drawing.SystemColors.Control;
            this.lockpnl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.lockpnl.Controls.Add(this.PnlHomeHelp);
            this.lockpnl.DisabledBackColor = System.Drawing.Color.Empty;
            this.lockpnl.Location = new System.Drawing.Point(285, 80);
            this.lockpnl.Name = "lockpnl";
            this.lockpnl.Size = new System.Drawing.Size(550, 431);
            this.lockpnl.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.lockpnl.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.lockpnl.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.lockpnl.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lockpnl.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.lockpnl.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.lockpnl.Style.GradientAngle = 90;
            this.lockpnl.TabIndex = 13;
            this.lockpnl.Visible = false;
            // 
            // requiredFieldValidator1
            // 
            this.requiredFieldValidator1.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            this.requiredFieldValidator1.ValuePropertyName = "Text";
            // 
            // regularExpressionValidator1
            // 
            this.regularExpressionValidator1.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            this.regularExpressionValidator1.ValidationExpression = "^([0-9a-zA-Z]([-\\.\\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]\\.)+[a-zA-Z]{2" +
                ",9})$";
            this.regularExpressionValidator1.ValuePropertyName = "Text";
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Name = "dockContainerItem1";
            this.dockContainerItem1.Text = "dockContainerItem1";
            // 
            // pnl_LogIn
            // 
            this.pnl_LogIn.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnl_LogIn.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnl_LogIn.Controls.Add(this.panelEx5);
            this.pnl_LogIn.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnl_LogIn.Location = new System.Drawing.Point(509, 331);
            this.pnl_LogIn.Name = "pnl_LogIn";
            this.pnl_LogIn.Size = new System.Drawing.Size(338, 268);
            this.pnl_LogIn.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnl_LogIn.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnl_LogIn.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnl_LogIn.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnl_LogIn.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnl_LogIn.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnl_LogIn.Style.GradientAngle = 90;
            this.pnl_LogIn.TabIndex = 17;
            this.pnl_LogIn.Visible = false;
            // 
            // panelEx5
            // 
            this.panelEx5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelEx5.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(204)))), ((int)(((byte)(209)))));
            this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx5.Controls.Add(this.btn_OopsLogOff);
            this.panelEx5.Controls.Add(this.labelX5);
            this.panelEx5.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx5.Location = new System.Drawing.Point(-79, -89);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(498, 218);
            this.panelEx5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx5.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(239)))), ((int)(((byte)(234)))));
            this.panelEx5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(148)))), ((int)(((byte)(86)))));
            this.panelEx5.Style.BorderWidth = 2;
            this.panelEx5.Style.CornerDiameter = 30;
            this.panelEx5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelEx5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx5.Style.GradientAngle = 90;
            this.panelEx5.TabIndex = 11;
            this.panelEx5.Tag = "Help";
            // 
            // btn_OopsLogOff
            // 
            this.btn_OopsLogOff.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_OopsLogOff.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_OopsLogOff.CustomColorName = "DT";
            this.btn_OopsLogOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OopsLogOff.Location = new System.Drawing.Point(116, 162);
            this.btn_OopsLogOff.Name = "btn_OopsLogOff";
            this.btn_OopsLogOff.Size = new System.Drawing.Size(266, 29);
            this.btn_OopsLogOff.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btn_OopsLogOff.TabIndex = 7;
            this.btn_OopsLogOff.Text = "Log Off";
            this.btn_OopsLogOff.Click += new System.EventHandler(this.btn_OopsLogOff_Click);
            // 
            // labelX5
            // 
            this.labelX5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX5.Location = new System.Drawing.Point(23, 23);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(455, 117);
            this.labelX5.TabIndex = 6;
            this.labelX5.Text = "Oops! Now this is embarassing. Something broke. <br/><br/><font color=\"Red\">Please" +
                " try Logging in again.</font>";
            // 
            // j2534ToolBoxFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 599);
            this.Controls.Add(this.wb_WarningBox);
            this.Controls.Add(this.pnl_LogIn);
            this.Controls.Add(this.tb_MainTabPanel);
            this.Controls.Add(this.lockpnl);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(863, 637);
            this.Name = "j2534ToolBoxFrm";
            this.Text = "j2534 ToolBox";
            this.Activated += new System.EventHandler(this.j2534ToolBoxFrm_Activated);
            this.Deactivate += new System.EventHandler(this.j2534ToolBoxFrm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.j2534ToolBoxFrm_FormClosing);
            this.Load += new System.EventHandler(this.j2534ToolBoxFrm_Load);
            this.VisibleChanged += new System.EventHandler(this.j2534ToolBoxFrm_VisibleChanged);
            this.dockSite7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MenuBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_MainTabPanel)).EndInit();
            this.tb_MainTabPanel.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel8.ResumeLayout(false);
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel5.ResumeLayout(false);
            this.PnlHomeHelp.ResumeLayout(false);
            this.lockpnl.ResumeLayout(false);
            this.pnl_LogIn.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DotNetBarManager dotNetBarManager1;
        private Components.Diagnostics.DTC m_Diagnostics;
        private Components.Flashing.ManufactFlash m_OEMFlashing;
        private DockSite dockSite4;

        private DevComponents.DotNetBar.Bar MenuBar;
        private ButtonItem buttonItem14;
        private ButtonItem btn_Exit;
        private DockSite dockSite1;
        private DockSite dockSite2;
        private DockSite dockSite3;
        private DockSite dockSite5;
        private DockSite dockSite6;
        private DockSite dockSite7;
        private DockSite dockSite8;
        private ButtonItem buttonItem2;

        private StyleManager styleManager1;
        private ButtonItem m_MENU_Tools;
        private ButtonItem btn_MENU_Settings;
        private DevComponents.DotNetBar.TabControl tb_MainTabPanel;
        private TabControlPanel tabControlPanel1;
        private TabItem tb_General;
        private TabControlPanel tabControlPanel4;
        private TabItem tb_Support;
        private ElroLio.Toolbox.j2534ToolBox.Controls.SupportWindow m_SupportWindow;
        private TabControlPanel tabControlPanel3;
        private TabItem tb_DTC;
        private TabControlPanel tabControlPanel2;
        private TabItem tb_Flashing;
        private WelcomePage welcomePage1;
        private ButtonItem btn_RefreshDriverList;
        private ControlContainerItem ccButtonItem;
        public DevComponents.DotNetBar.ComboBoxItem cmbb_DriverSelection;
        public DevComponents.DotNetBar.Controls.WarningBox wb_WarningBox;
        private TabControlPanel tabControlPanel5;
        private TabItem tb_Sales;
        private System.Windows.Forms.WebBrowser SalesWB;
        private ButtonItem btn_About;
        private ButtonItem btn_Help;
        private ButtonItem btn_HelpContents;

        private TabControlPanel tabControlPanel8;
        private TabItem tb_Training;
        private ElroLio.Toolbox.j2534ToolBox.Controls.TrainingWindow m_TrainingWindow;
        private ButtonItem btn_DEBUG_Reload;
        private ButtonItem m_DEBUG_Menu;
        private ButtonItem btn_ExecuteCmd;
        private ButtonItem btn_TOOLS_UpdateDriver;
        private ButtonItem btn_ThrowException;
        private ButtonItem btn_OBD2_Error_Decoder_Menu;
        private LabelItem lbl_Plugin;

        private ComboBoxItem cmb_Enhance;

        private ButtonItem btn_Screenshot;
        private ButtonItem btn_SC_WithoutToolbox;
        private ButtonItem btn_Screenshot_EntireMonitor;
        private ButtonItem btn_Screenshot_JustTheToolbox;
        private ButtonItem btn_ShareBrowser;

        private ButtonItem btn_SelectedDriver;
        private PanelEx PnlHomeHelp;
        private LabelX labelX3;
        private LabelX labelX2;
        private LabelX labelX1;
        private PanelEx lockpnl;
        private ButtonItem btn_ForceSysRepair;
        private ButtonItem btn_MENU_Help_GetToolbox;
        private ButtonItem btn_Opacity;
        private SliderItem m_FormOpacitySlider;
        private ButtonItem btn_Debug_ScriptingEngine;
        private ButtonItem btn_Exists;
        private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator1;
        private DevComponents.DotNetBar.Validator.RegularExpressionValidator regularExpressionValidator1;
        private DockContainerItem dockContainerItem1;
        private ButtonItem btn_VehProfile;
        private ButtonItem btn_File_LogOff;
        private ButtonItem btn_LogOff;
        private PanelEx pnl_LogIn;
        private PanelEx panelEx5;
        private LabelX labelX5;
        private ButtonX btn_OopsLogOff;
        private ButtonItem Btn_SwitchToOops;
        private ButtonItem buttonItem1;
        private ButtonItem btn_SetPermissions;
        private ButtonItem btn_RegisterDevice;

        private ButtonItem btn_RefreshRegistration;
    }
}
