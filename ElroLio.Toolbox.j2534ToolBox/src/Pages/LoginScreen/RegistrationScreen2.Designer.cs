using DevComponents.DotNetBar;
namespace ElroLio.Toolbox.j2534ToolBox.Pages.LoginScreen
{
    partial class RegistrationScreen2
    {
        private enum RegistrationSupportedManufacturers
        {
            Acura_Honda,
            Audi_VW,
            BMW_MINI,
            Chrysler_Group,
            Ford_Group,
            GM_Group,
            Hyundai_Kia,
            Jaguar_Land_Rover,
            Mazda,
            Mercedes_Benz,
            Mitsubishi,
            Nissan_Infiniti,
            Porsche,
            SAAB,
            Subaru,
            Suzuki,
            Toyota_Lexus,
            Volvo,
            Allison = 32,
            Caterpillar,
            Cummins,
            Dana,
            DetroitDiesel,
            JohnDeere,
            Eaton,
            Freightliner,
            Hino,
            International,
            Isuzu,
            Kenworth,
            Mack,
            Navistar,
            SAIC,
            VolvoTruck,
            Wabco,
        }
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.SupportedVehList = new DevComponents.DotNetBar.ItemPanel();
            this.cb_V1 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V2 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V3 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V4 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V5 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V6 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V7 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V8 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V9 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V10 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V11 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V12 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V13 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem4 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem5 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem6 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V14 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V15 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V16 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V17 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V18 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem17 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem1 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem2 = new DevComponents.DotNetBar.CheckBoxItem();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.cb_V32 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V33 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V34 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V35 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V36 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V37 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V38 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V39 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V40 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V41 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V42 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V43 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V44 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V45 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V46 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V47 = new DevComponents.DotNetBar.CheckBoxItem();
            this.cb_V48 = new DevComponents.DotNetBar.CheckBoxItem();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.btn_Back = new DevComponents.DotNetBar.ButtonX();
            this.btn_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.cmb_RegistrationForm_ReprogramLevel = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbI_Greenhorn = new DevComponents.Editors.ComboItem();
            this.cmbI_Beginner = new DevComponents.Editors.ComboItem();
            this.cmbI_Advanced = new DevComponents.Editors.ComboItem();
            this.cmbI_Expert = new DevComponents.Editors.ComboItem();
            this.btn_Next = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.reflectionLabel2 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.cmb_RegistrationForm_CompanyFunction = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbI_AR = new DevComponents.Editors.ComboItem();
            this.cmbI_PartsStore = new DevComponents.Editors.ComboItem();
            this.cmbI_Dealer = new DevComponents.Editors.ComboItem();
            this.cmbI_Reseller = new DevComponents.Editors.ComboItem();
            this.cmbI_RoadWarrior = new DevComponents.Editors.ComboItem();
            this.cmbI_TechnicalTraining = new DevComponents.Editors.ComboItem();
            this.reflectionLabel1 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.superValidator1 = new DevComponents.DotNetBar.Validator.SuperValidator();
            this.requiredFieldValidator2 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
            this.requiredFieldValidator1 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.Color.LightSlateGray;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelEx1.Controls.Add(this.superTabControl1);
            this.panelEx1.Controls.Add(this.btn_Back);
            this.panelEx1.Controls.Add(this.btn_Cancel);
            this.panelEx1.Controls.Add(this.cmb_RegistrationForm_ReprogramLevel);
            this.panelEx1.Controls.Add(this.btn_Next);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.reflectionLabel2);
            this.panelEx1.Controls.Add(this.cmb_RegistrationForm_CompanyFunction);
            this.panelEx1.Controls.Add(this.reflectionLabel1);
            this.panelEx1.Controls.Add(this.labelX22);
            this.panelEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx1.Location = new System.Drawing.Point(19, 12);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(629, 289);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(237)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.InactiveBorder;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.CornerDiameter = 24;
            this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // superTabControl1
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Location = new System.Drawing.Point(14, 110);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(600, 144);
            this.superTabControl1.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTabControl1.TabIndex = 39;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.superTabItem1,
            this.superTabItem2});
            this.superTabControl1.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.VisualStudio2008Document;
            this.superTabControl1.Text = "superTabControl1";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.SupportedVehList);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(600, 119);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.superTabItem1;
            // 
            // SupportedVehList
            // 
            // 
            // 
            // 
            this.SupportedVehList.BackgroundStyle.Class = "ItemPanel";
            this.SupportedVehList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.SupportedVehList.ContainerControlProcessDialogKey = true;
            this.SupportedVehList.Dock = System.Windows.Forms.DockStyle.Left;
            this.SupportedVehList.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cb_V1,
            this.cb_V2,
            this.cb_V3,
            this.cb_V4,
            this.cb_V5,
            this.cb_V6,
            this.cb_V7,
            this.cb_V8,
            this.cb_V9,
            this.cb_V10,
            this.cb_V11,
            this.cb_V12,
            this.cb_V13,
            this.cb_V14,
            this.cb_V15,
            this.cb_V16,
            this.cb_V17,
            this.cb_V18});
            this.SupportedVehList.ItemSpacing = 7;
            this.SupportedVehList.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.SupportedVehList.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.SupportedVehList.Location = new System.Drawing.Point(0, 0);
            this.SupportedVehList.MultiLine = true;
            this.SupportedVehList.Name = "SupportedVehList";
            this.SupportedVehList.ResizeItemsToFit = false;
            this.SupportedVehList.Size = new System.Drawing.Size(600, 119);
            this.SupportedVehList.TabIndex = 37;
            this.SupportedVehList.Text = "itemPanel1";
            // 
            // cb_V1
            // 
            this.cb_V1.Name = "cb_V1";
            this.cb_V1.Text = "Acura \\ Honda";
            // 
            // cb_V2
            // 
            this.cb_V2.Name = "cb_V2";
            this.cb_V2.Text = "Audi \\ VW";
            // 
            // cb_V3
            // 
            this.cb_V3.Name = "cb_V3";
            this.cb_V3.Text = "BMW \\ Mini";
            // 
            // cb_V4
            // 
            this.cb_V4.Name = "cb_V4";
            this.cb_V4.Text = "Chrysler Group";
            // 
            // cb_V5
            // 
            this.cb_V5.Name = "cb_V5";
            this.cb_V5.Text = "Ford Group";
            // 
            // cb_V6
            // 
            this.cb_V6.Name = "cb_V6";
            this.cb_V6.Text = "GM Group";
            // 
            // cb_V7
            // 
            this.cb_V7.Name = "cb_V7";
            this.cb_V7.Text = "Hyundai \\ Kia";
            // 
            // cb_V8
            // 
            this.cb_V8.Name = "cb_V8";
            this.cb_V8.Text = "Jaguar \\ Land Rover";
            // 
            // cb_V9
            // 
            this.cb_V9.Name = "cb_V9";
            this.cb_V9.Text = "Mazda";
            // 
            // cb_V10
            // 
            this.cb_V10.Name = "cb_V10";
            this.cb_V10.Text = "Mercedes-Benz";
            // 
            // cb_V11
            // 
            this.cb_V11.Name = "cb_V11";
            this.cb_V11.Text = "Mitsubishi";
            // 
            // cb_V12
            // 
            this.cb_V12.Name = "cb_V12";
            this.cb_V12.Text = "Nissan \\ Infiniti";
            // 
            // cb_V13
            // 
            this.cb_V13.Name = "cb_V13";
            this.cb_V13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxItem4,
            this.checkBoxItem5});
            this.cb_V13.Text = "Porsche";
            // 
            // checkBoxItem4
            // 
            this.checkBoxItem4.Name = "checkBoxItem4";
            this.checkBoxItem4.Text = "Volvo";
            // 
            // checkBoxItem5
            // 
            this.checkBoxItem5.Name = "checkBoxItem5";
            this.checkBoxItem5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxItem6});
            this.checkBoxItem5.Text = "Volvo";
            // 
            // checkBoxItem6
            // 
            this.checkBoxItem6.Name = "checkBoxItem6";
            this.checkBoxItem6.Text = "Volvo";
            // 
            // cb_V14
            // 
            this.cb_V14.Name = "cb_V14";
            this.cb_V14.Text = "SAAB";
            // 
            // cb_V15
            // 
            this.cb_V15.Name = "cb_V15";
            this.cb_V15.Text = "Subaru";
            // 
            // cb_V16
            // 
            this.cb_V16.Name = "cb_V16";
            this.cb_V16.Text = "Suzuki";
            // 
            // cb_V17
            // 
            this.cb_V17.Name = "cb_V17";
            this.cb_V17.Text = "Toyota \\ Lexus";
            // 
            // cb_V18
            // 
            this.cb_V18.Name = "cb_V18";
            this.cb_V18.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxItem17,
            this.checkBoxItem1});
            this.cb_V18.Text = "Volvo";
            // 
            // checkBoxItem17
            // 
            this.checkBoxItem17.Name = "checkBoxItem17";
            this.checkBoxItem17.Text = "Volvo";
            // 
            // checkBoxItem1
            // 
            this.checkBoxItem1.Name = "checkBoxItem1";
            this.checkBoxItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxItem2});
            this.checkBoxItem1.Text = "Volvo";
            // 
            // checkBoxItem2
            // 
            this.checkBoxItem2.Name = "checkBoxItem2";
            this.checkBoxItem2.Text = "Volvo";
            // 
            // superTabItem1
            // 
            this.superTabItem1.AttachedControl = this.superTabControlPanel1;
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Yellow;
            this.superTabItem1.Text = "Light Truck \\ Passenger Vehicles";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.itemPanel1);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(600, 144);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.superTabItem2;
            // 
            // itemPanel1
            // 
            // 
            // 
            // 
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cb_V32,
            this.cb_V33,
            this.cb_V34,
            this.cb_V35,
            this.cb_V36,
            this.cb_V37,
            this.cb_V38,
            this.cb_V39,
            this.cb_V40,
            this.cb_V41,
            this.cb_V42,
            this.cb_V43,
            this.cb_V44,
            this.cb_V45,
            this.cb_V46,
            this.cb_V47,
            this.cb_V48});
            this.itemPanel1.ItemSpacing = 7;
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(0, 0);
            this.itemPanel1.MultiLine = true;
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.ResizeItemsToFit = false;
            this.itemPanel1.Size = new System.Drawing.Size(600, 144);
            this.itemPanel1.TabIndex = 38;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // cb_V32
            // 
            this.cb_V32.Name = "cb_V32";
            this.cb_V32.Text = "Allison";
            // 
            // cb_V33
            // 
            this.cb_V33.Name = "cb_V33";
            this.cb_V33.Text = "Caterpillar";
            // 
            // cb_V34
            // 
            this.cb_V34.Name = "cb_V34";
            this.cb_V34.Text = "Cummins";
            // 
            // cb_V35
            // 
            this.cb_V35.Name = "cb_V35";
            this.cb_V35.Text = "Dana";
            // 
            // cb_V36
            // 
            this.cb_V36.Name = "cb_V36";
            this.cb_V36.Text = "Detroit Diesel";
            // 
            // cb_V37
            // 
            this.cb_V37.Name = "cb_V37";
            this.cb_V37.Text = "John Deere";
            // 
            // cb_V38
            // 
            this.cb_V38.Name = "cb_V38";
            this.cb_V38.Text = "Eaton";
            // 
            // cb_V39
            // 
            this.cb_V39.Name = "cb_V39";
            this.cb_V39.Text = "Freightliner";
            // 
            // cb_V40
            // 
            this.cb_V40.Name = "cb_V40";
            this.cb_V40.Text = "Hino";
            // 
            // cb_V41
            // 
            this.cb_V41.Name = "cb_V41";
            this.cb_V41.Text = "International";
            // 
            // cb_V42
            // 
            this.cb_V42.Name = "cb_V42";
            this.cb_V42.Text = "Isuzu";
            // 
            // cb_V43
            // 
            this.cb_V43.Name = "cb_V43";
            this.cb_V43.Text = "Kenworth";
            // 
            // cb_V44
            // 
            this.cb_V44.Name = "cb_V44";
            this.cb_V44.Text = "Mack";
            // 
            // cb_V45
            // 
            this.cb_V45.Name = "cb_V45";
            this.cb_V45.Text = "Navistar";
            // 
            // cb_V46
            // 
            this.cb_V46.Name = "cb_V46";
            this.cb_V46.Text = "SAIC";
            // 
            // cb_V47
            // 
            this.cb_V47.Name = "cb_V47";
            this.cb_V47.Text = "Volvo";
            // 
            // cb_V48
            // 
            this.cb_V48.Name = "cb_V48";
            this.cb_V48.Text = "Wabco";
            // 
            // superTabItem2
            // 
            this.superTabItem2.AttachedControl = this.superTabControlPanel2;
            this.superTabItem2.GlobalItem = false;
            this.superTabItem2.Name = "superTabItem2";
            this.superTabItem2.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Blue;
            this.superTabItem2.Text = "Heavy Truck ";
            // 
            // labelItem1
            // 
            this.labelItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "Which vehicles do you support? ";
            // 
            // btn_Back
            // 
            this.btn_Back.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Back.CausesValidation = false;
            this.btn_Back.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btn_Back.Location = new System.Drawing.Point(231, 260);
            this.btn_Back.Name = "btn_Back";
            this.btn_Back.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_Back.Size = new System.Drawing.Size(109, 23);
            this.btn_Back.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Back.TabIndex = 38;
            this.btn_Back.Text = "Back";
            this.btn_Back.Click += new System.EventHandler(this.btn_Back_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Cancel.CausesValidation = false;
            this.btn_Cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btn_Cancel.Location = new System.Drawing.Point(116, 260);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_Cancel.Size = new System.Drawing.Size(109, 23);
            this.btn_Cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Cancel.TabIndex = 34;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click_1);
            // 
            // cmb_RegistrationForm_ReprogramLevel
            // 
            this.cmb_RegistrationForm_ReprogramLevel.DisplayMember = "Text";
            this.cmb_RegistrationForm_ReprogramLevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb_RegistrationForm_ReprogramLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RegistrationForm_ReprogramLevel.FormattingEnabled = true;
            this.cmb_RegistrationForm_ReprogramLevel.ItemHeight = 16;
            this.cmb_RegistrationForm_ReprogramLevel.Items.AddRange(new object[] {
            this.cmbI_Greenhorn,
            this.cmbI_Beginner,
            this.cmbI_Advanced,
            this.cmbI_Expert});
            this.cmb_RegistrationForm_ReprogramLevel.Location = new System.Drawing.Point(180, 81);
            this.cmb_RegistrationForm_ReprogramLevel.Name = "cmb_RegistrationForm_ReprogramLevel";
            this.cmb_RegistrationForm_ReprogramLevel.Size = new System.Drawing.Size(434, 22);
            this.cmb_RegistrationForm_ReprogramLevel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmb_RegistrationForm_ReprogramLevel.TabIndex = 16;
            this.superValidator1.SetValidator1(this.cmb_RegistrationForm_ReprogramLevel, this.requiredFieldValidator2);
            // 
            // cmbI_Greenhorn
            // 
            this.cmbI_Greenhorn.Text = "Completely New";
            // 
            // cmbI_Beginner
            // 
            this.cmbI_Beginner.Text = "Beginner";
            // 
            // cmbI_Advanced
            // 
            this.cmbI_Advanced.Text = "Advanced";
            // 
            // cmbI_Expert
            // 
            this.cmbI_Expert.Text = "Expert";
            // 
            // btn_Next
            // 
            this.btn_Next.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Next.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btn_Next.Location = new System.Drawing.Point(346, 260);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_Next.Size = new System.Drawing.Size(266, 23);
            this.btn_Next.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Next.TabIndex = 33;
            this.btn_Next.Text = "Next";
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(14, 81);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(167, 20);
            this.labelX2.TabIndex = 8;
            this.labelX2.Text = "Reprogramming Experience:";
            // 
            // reflectionLabel2
            // 
            // 
            // 
            // 
            this.reflectionLabel2.BackgroundStyle.Class = "";
            this.reflectionLabel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabel2.Location = new System.Drawing.Point(592, 8);
            this.reflectionLabel2.Name = "reflectionLabel2";
            this.reflectionLabel2.Size = new System.Drawing.Size(20, 24);
            this.reflectionLabel2.TabIndex = 32;
            this.reflectionLabel2.Text = "<b><font size=\"0\"><font color=\"#7C3E23\">2/4</font></font></b>";
            // 
            // cmb_RegistrationForm_CompanyFunction
            // 
            this.cmb_RegistrationForm_CompanyFunction.DisplayMember = "Text";
            this.cmb_RegistrationForm_CompanyFunction.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb_RegistrationForm_CompanyFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RegistrationForm_CompanyFunction.FormattingEnabled = true;
            this.cmb_RegistrationForm_CompanyFunction.ItemHeight = 16;
            this.cmb_RegistrationForm_CompanyFunction.Items.AddRange(new object[] {
            this.cmbI_AR,
            this.cmbI_PartsStore,
            this.cmbI_Dealer,
            this.cmbI_Reseller,
            this.cmbI_RoadWarrior,
            this.cmbI_TechnicalTraining});
            this.cmb_RegistrationForm_CompanyFunction.Location = new System.Drawing.Point(165, 52);
            this.cmb_RegistrationForm_CompanyFunction.Name = "cmb_RegistrationForm_CompanyFunction";
            this.cmb_RegistrationForm_CompanyFunction.Size = new System.Drawing.Size(449, 22);
            this.cmb_RegistrationForm_CompanyFunction.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmb_RegistrationForm_CompanyFunction.TabIndex = 15;
            this.superValidator1.SetValidator1(this.cmb_RegistrationForm_CompanyFunction, this.requiredFieldValidator1);
            // 
            // cmbI_AR
            // 
            this.cmbI_AR.Text = "Aftermarket Repair Shop";
            // 
            // cmbI_PartsStore
            // 
            this.cmbI_PartsStore.Text = "Parts Store";
            // 
            // cmbI_Dealer
            // 
            this.cmbI_Dealer.Text = "New Car Dealer";
            // 
            // cmbI_Reseller
            // 
            this.cmbI_Reseller.Text = "Tool Equipment Reseller";
            // 
            // cmbI_RoadWarrior
            // 
            this.cmbI_RoadWarrior.Text = "Road Warrior (Mobile Diagnostician)";
            // 
            // cmbI_TechnicalTraining
            // 
            this.cmbI_TechnicalTraining.Text = "Technical Training";
            // 
            // reflectionLabel1
            // 
            // 
            // 
            // 
            this.reflectionLabel1.BackgroundStyle.Class = "";
            this.reflectionLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabel1.Location = new System.Drawing.Point(17, 9);
            this.reflectionLabel1.Name = "reflectionLabel1";
            this.reflectionLabel1.Size = new System.Drawing.Size(348, 43);
            this.reflectionLabel1.TabIndex = 31;
            this.reflectionLabel1.Text = "<b><font size=\"+6\">Help us help you <font color=\"#007CF9\">better.</font></font></" +
                "b>";
            // 
            // labelX22
            // 
            this.labelX22.BackgroundStyle.Class = "";
            this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX22.Location = new System.Drawing.Point(14, 52);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(145, 20);
            this.labelX22.TabIndex = 6;
            this.labelX22.Text = "Describe your business?";
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(666, 316);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.LightSteelBlue;
            this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.SlateGray;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 2;
            // 
            // superValidator1
            // 
            this.superValidator1.CancelValidatingOnControl = false;
            this.superValidator1.ContainerControl = this;
            this.superValidator1.ErrorProvider = this.errorProvider1;
            this.superValidator1.Highlighter = this.highlighter1;
            this.superValidator1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // requiredFieldValidator2
            // 
            this.requiredFieldValidator2.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // requiredFieldValidator1
            // 
            this.requiredFieldValidator1.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            this.highlighter1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // RegistrationScreen2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panelEx4);
            this.Name = "RegistrationScreen2";
            this.Size = new System.Drawing.Size(666, 316);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private PanelEx panelEx4;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel1;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel2;
        private DevComponents.DotNetBar.ButtonX btn_Cancel;
        private DevComponents.DotNetBar.ButtonX btn_Next;
        private DevComponents.DotNetBar.ItemPanel SupportedVehList;
        private DevComponents.DotNetBar.CheckBoxItem cb_V1;
        private DevComponents.DotNetBar.CheckBoxItem cb_V2;
        private DevComponents.DotNetBar.CheckBoxItem cb_V4;//Chrysler
        private DevComponents.DotNetBar.CheckBoxItem cb_V5;//Ford
        private DevComponents.DotNetBar.CheckBoxItem cb_V6;//GM
        private DevComponents.DotNetBar.CheckBoxItem cb_V7;
        private DevComponents.DotNetBar.CheckBoxItem cb_V8;
        private DevComponents.DotNetBar.CheckBoxItem cb_V9;
        private DevComponents.DotNetBar.CheckBoxItem cb_V10;
        private DevComponents.DotNetBar.CheckBoxItem cb_V3;
        private DevComponents.DotNetBar.CheckBoxItem cb_V11;
        private DevComponents.DotNetBar.CheckBoxItem cb_V12;
        private DevComponents.DotNetBar.CheckBoxItem cb_V14;
        private DevComponents.DotNetBar.CheckBoxItem cb_V15;
        private DevComponents.DotNetBar.CheckBoxItem cb_V17;
        private DevComponents.DotNetBar.CheckBoxItem cb_V18;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_RegistrationForm_ReprogramLevel;
        private DevComponents.Editors.ComboItem cmbI_Greenhorn;
        private DevComponents.Editors.ComboItem cmbI_Beginner;
        private DevComponents.Editors.ComboItem cmbI_Advanced;
        private DevComponents.Editors.ComboItem cmbI_Expert;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_RegistrationForm_CompanyFunction;
        private DevComponents.Editors.ComboItem cmbI_AR;
        private DevComponents.Editors.ComboItem cmbI_PartsStore;
        private DevComponents.Editors.ComboItem cmbI_Dealer;
        private DevComponents.Editors.ComboItem cmbI_Reseller;
        private DevComponents.Editors.ComboItem cmbI_RoadWarrior;
        private DevComponents.Editors.ComboItem cmbI_TechnicalTraining;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.ButtonX btn_Back;
        private DevComponents.DotNetBar.Validator.SuperValidator superValidator1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator2;
        private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator1;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.CheckBoxItem cb_V32;
        private DevComponents.DotNetBar.CheckBoxItem cb_V33;
        private DevComponents.DotNetBar.CheckBoxItem cb_V34;
        private DevComponents.DotNetBar.CheckBoxItem cb_V35;
        private DevComponents.DotNetBar.CheckBoxItem cb_V36;
        private DevComponents.DotNetBar.CheckBoxItem cb_V37;
        private DevComponents.DotNetBar.CheckBoxItem cb_V38;
        private DevComponents.DotNetBar.CheckBoxItem cb_V39;
        private DevComponents.DotNetBar.CheckBoxItem cb_V40;
        private DevComponents.DotNetBar.CheckBoxItem cb_V41;
        private DevComponents.DotNetBar.CheckBoxItem cb_V42;
        private DevComponents.DotNetBar.CheckBoxItem cb_V43;
        private DevComponents.DotNetBar.CheckBoxItem cb_V44;
        private DevComponents.DotNetBar.CheckBoxItem cb_V45;
        private DevComponents.DotNetBar.CheckBoxItem cb_V46;
        private DevComponents.DotNetBar.CheckBoxItem cb_V47;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem17;
        private DevComponents.DotNetBar.CheckBoxItem cb_V16;
        private DevComponents.DotNetBar.CheckBoxItem cb_V13;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem4;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem5;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem6;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem1;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem2;
        private DevComponents.DotNetBar.CheckBoxItem cb_V48;
    }
}
