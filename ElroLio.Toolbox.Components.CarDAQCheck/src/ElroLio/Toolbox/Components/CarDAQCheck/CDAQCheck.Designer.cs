namespace ElroLio.Toolbox.Components.CarDAQCheck
{
    partial class CDAQCheck
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX lbl_Revision;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_SelectedDriver;
        private DevComponents.DotNetBar.LabelX lbl_IP_Address;
        private DevComponents.DotNetBar.LabelX lbl_FW_title;
        private DevComponents.DotNetBar.LabelX lbl_DLL_version;
        private DevComponents.DotNetBar.ButtonX btn_Scan;
        private DevComponents.DotNetBar.ExpandablePanel exp_EthernetConfig;
        private DevComponents.DotNetBar.LabelX lbl_LibraryVersionText;
        private DevComponents.DotNetBar.LabelX lbl_FirmwareVersionText;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_NetworkMode;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_FixedIP;
        private DevComponents.DotNetBar.ExpandablePanel exp_Information;
        private System.Windows.Forms.ProgressBar pb_MainUpload;
        private DevComponents.DotNetBar.ExpandablePanel exp_UpdateFirmware;
        private DevComponents.DotNetBar.ButtonX btn_Update;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel4;
        private DevComponents.Editors.ComboItem cmbI_DHCP_SO_CO;
        private DevComponents.Editors.ComboItem cmbI_DHCP_CO;
        private DevComponents.Editors.ComboItem cmbI_DHCP_SO;
        private DevComponents.Editors.ComboItem cmbI_Fixed;
        private DevComponents.DotNetBar.ButtonX btn_SaveSettings;
        private DevComponents.AdvTree.AdvTree advStatus;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.ColumnHeader advHeader;
        private DevComponents.DotNetBar.ButtonX btn_Query;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_EthernetPw;
        private DevComponents.DotNetBar.ButtonX btn_CloseConnection;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanel4 = new DevComponents.DotNetBar.ExpandablePanel();
            this.advStatus = new DevComponents.AdvTree.AdvTree();
            this.advHeader = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.pb_MainUpload = new System.Windows.Forms.ProgressBar();
            this.exp_UpdateFirmware = new DevComponents.DotNetBar.ExpandablePanel();
            this.btn_Update = new DevComponents.DotNetBar.ButtonX();
            this.exp_Information = new DevComponents.DotNetBar.ExpandablePanel();
            this.lbl_DLL_version = new DevComponents.DotNetBar.LabelX();
            this.lbl_LibraryVersionText = new DevComponents.DotNetBar.LabelX();
            this.lbl_FW_title = new DevComponents.DotNetBar.LabelX();
            this.lbl_FirmwareVersionText = new DevComponents.DotNetBar.LabelX();
            this.exp_EthernetConfig = new DevComponents.DotNetBar.ExpandablePanel();
            this.tb_EthernetPw = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tb_FixedIP = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cmb_NetworkMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbI_DHCP_SO_CO = new DevComponents.Editors.ComboItem();
            this.cmbI_DHCP_CO = new DevComponents.Editors.ComboItem();
            this.cmbI_DHCP_SO = new DevComponents.Editors.ComboItem();
            this.cmbI_Fixed = new DevComponents.Editors.ComboItem();
            this.btn_SaveSettings = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbl_Revision = new DevComponents.DotNetBar.LabelX();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btn_CloseConnection = new DevComponents.DotNetBar.ButtonX();
            this.btn_Query = new DevComponents.DotNetBar.ButtonX();
            this.btn_Scan = new DevComponents.DotNetBar.ButtonX();
            this.cmb_SelectedDriver = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbl_IP_Address = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            this.expandablePanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advStatus)).BeginInit();
            this.exp_UpdateFirmware.SuspendLayout();
            this.exp_Information.SuspendLayout();
            this.exp_EthernetConfig.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.expandablePanel4);
            this.panelEx1.Controls.Add(this.pb_MainUpload);
            this.panelEx1.Controls.Add(this.exp_UpdateFirmware);
            this.panelEx1.Controls.Add(this.exp_Information);
            this.panelEx1.Controls.Add(this.exp_EthernetConfig);
            this.panelEx1.Controls.Add(this.groupPanel2);
            this.panelEx1.Controls.Add(this.groupPanel3);
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(750, 465);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.DarkGray;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // expandablePanel4
            // 
            this.expandablePanel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expandablePanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel4.Controls.Add(this.advStatus);
            this.expandablePanel4.ExpandButtonVisible = false;
            this.expandablePanel4.Location = new System.Drawing.Point(9, 314);
            this.expandablePanel4.Name = "expandablePanel4";
            this.expandablePanel4.Size = new System.Drawing.Size(731, 139);
            this.expandablePanel4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel4.Style.GradientAngle = 90;
            this.expandablePanel4.TabIndex = 21;
            this.expandablePanel4.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel4.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel4.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel4.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel4.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel4.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel4.TitleStyle.GradientAngle = 90;
            this.expandablePanel4.TitleText = "Status";
            // 
            // advStatus
            // 
            this.advStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advStatus.AllowDrop = true;
            this.advStatus.BackColor = System.Drawing.SystemColors.Window;
            this.advStatus.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advStatus.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Black;
            this.advStatus.BackgroundStyle.BorderBottomWidth = 2;
            this.advStatus.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advStatus.BackgroundStyle.BorderLeftColor = System.Drawing.Color.Black;
            this.advStatus.BackgroundStyle.BorderLeftWidth = 1;
            this.advStatus.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.advStatus.BackgroundStyle.BorderRightColor = System.Drawing.Color.Black;
            this.advStatus.BackgroundStyle.BorderRightWidth = 1;
            this.advStatus.BackgroundStyle.Class = "TreeBorderKey";
            this.advStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advStatus.Columns.Add(this.advHeader);
            this.advStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advStatus.GridRowLines = true;
            this.advStatus.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advStatus.Location = new System.Drawing.Point(0, 26);
            this.advStatus.MultiNodeDragCountVisible = false;
            this.advStatus.MultiNodeDragDropAllowed = false;
            this.advStatus.Name = "advStatus";
            this.advStatus.NodesConnector = this.nodeConnector1;
            this.advStatus.NodeStyle = this.elementStyle1;
            this.advStatus.PathSeparator = ";";
            this.advStatus.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
            this.advStatus.Size = new System.Drawing.Size(731, 113);
            this.advStatus.Styles.Add(this.elementStyle1);
            this.advStatus.TabIndex = 1;
            this.advStatus.Text = "advTree1";
            // 
            // advHeader
            // 
            this.advHeader.Name = "advHeader";
            this.advHeader.Text = "Description";
            this.advHeader.Width.Relative = 100;
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Class = "";
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // pb_MainUpload
            // 
            this.pb_MainUpload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_MainUpload.Location = new System.Drawing.Point(9, 278);
            this.pb_MainUpload.MarqueeAnimationSpeed = 20;
            this.pb_MainUpload.Name = "pb_MainUpload";
            this.pb_MainUpload.Size = new System.Drawing.Size(732, 30);
            this.pb_MainUpload.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pb_MainUpload.TabIndex = 20;
            // 
            // exp_UpdateFirmware
            // 
            this.exp_UpdateFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.exp_UpdateFirmware.CanvasColor = System.Drawing.SystemColors.Control;
            this.exp_UpdateFirmware.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.exp_UpdateFirmware.Controls.Add(this.btn_Update);
            this.exp_UpdateFirmware.ExpandButtonVisible = false;
            this.exp_UpdateFirmware.Location = new System.Drawing.Point(9, 194);
            this.exp_UpdateFirmware.Name = "exp_UpdateFirmware";
            this.exp_UpdateFirmware.Size = new System.Drawing.Size(512, 78);
            this.exp_UpdateFirmware.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.exp_UpdateFirmware.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.exp_UpdateFirmware.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.exp_UpdateFirmware.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.exp_UpdateFirmware.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.exp_UpdateFirmware.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.exp_UpdateFirmware.Style.GradientAngle = 90;
            this.exp_UpdateFirmware.TabIndex = 19;
            this.exp_UpdateFirmware.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.exp_UpdateFirmware.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.exp_UpdateFirmware.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.exp_UpdateFirmware.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.exp_UpdateFirmware.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.exp_UpdateFirmware.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.exp_UpdateFirmware.TitleStyle.GradientAngle = 90;
            this.exp_UpdateFirmware.TitleText = "Firmware Update";
            // 
            // btn_Update
            // 
            this.btn_Update.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Update.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Update.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_Update.Location = new System.Drawing.Point(109, 31);
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.Size = new System.Drawing.Size(294, 39);
            this.btn_Update.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btn_Update.TabIndex = 1;
            this.btn_Update.Text = "Update Firmware";
            this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
            // 
            // exp_Information
            // 
            this.exp_Information.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.exp_Information.CanvasColor = System.Drawing.SystemColors.Control;
            this.exp_Information.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.exp_Information.Controls.Add(this.lbl_DLL_version);
            this.exp_Information.Controls.Add(this.lbl_LibraryVersionText);
            this.exp_Information.Controls.Add(this.lbl_FW_title);
            this.exp_Information.Controls.Add(this.lbl_FirmwareVersionText);
            this.exp_Information.ExpandButtonVisible = false;
            this.exp_Information.Location = new System.Drawing.Point(9, 104);
            this.exp_Information.Name = "exp_Information";
            this.exp_Information.Size = new System.Drawing.Size(512, 84);
            this.exp_Information.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.exp_Information.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.exp_Information.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.exp_Information.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.exp_Information.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.exp_Information.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.exp_Information.Style.GradientAngle = 90;
            this.exp_Information.TabIndex = 18;
            this.exp_Information.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.exp_Information.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.exp_Information.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.exp_Information.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.exp_Information.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.exp_Information.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.exp_Information.TitleStyle.GradientAngle = 90;
            this.exp_Information.TitleText = "Information";
            // 
            // lbl_DLL_version
            // 
            this.lbl_DLL_version.BackgroundStyle.Class = "";
            this.lbl_DLL_version.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_DLL_version.Location = new System.Drawing.Point(6, 30);
            this.lbl_DLL_version.Name = "lbl_DLL_version";
            this.lbl_DLL_version.Size = new System.Drawing.Size(153, 23);
            this.lbl_DLL_version.TabIndex = 0;
            this.lbl_DLL_version.Text = "{0} DLL Version:";
            // 
            // lbl_LibraryVersionText
            // 
            this.lbl_LibraryVersionText.BackgroundStyle.Class = "";
            this.lbl_LibraryVersionText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_LibraryVersionText.Location = new System.Drawing.Point(165, 30);
            this.lbl_LibraryVersionText.Name = "lbl_LibraryVersionText";
            this.lbl_LibraryVersionText.Size = new System.Drawing.Size(341, 23);
            this.lbl_LibraryVersionText.TabIndex = 3;
            this.lbl_LibraryVersionText.Text = "labelX6";
            // 
            // lbl_FW_title
            // 
            this.lbl_FW_title.BackgroundStyle.Class = "";
            this.lbl_FW_title.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_FW_title.Location = new System.Drawing.Point(6, 52);
            this.lbl_FW_title.Name = "lbl_FW_title";
            this.lbl_FW_title.Size = new System.Drawing.Size(153, 23);
            this.lbl_FW_title.TabIndex = 1;
            this.lbl_FW_title.Text = "{0} Firmware Version:";
            // 
            // lbl_FirmwareVersionText
            // 
            this.lbl_FirmwareVersionText.BackgroundStyle.Class = "";
            this.lbl_FirmwareVersionText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_FirmwareVersionText.Location = new System.Drawing.Point(165, 52);
            this.lbl_FirmwareVersionText.Name = "lbl_FirmwareVersionText";
            this.lbl_FirmwareVersionText.Size = new System.Drawing.Size(341, 23);
            this.lbl_FirmwareVersionText.TabIndex = 2;
            this.lbl_FirmwareVersionText.Text = "labelX5";
            // 
            // exp_EthernetConfig
            // 
            this.exp_EthernetConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exp_EthernetConfig.CanvasColor = System.Drawing.SystemColors.Control;
            this.exp_EthernetConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.exp_EthernetConfig.Controls.Add(this.tb_EthernetPw);
            this.exp_EthernetConfig.Controls.Add(this.groupPanel4);
            this.exp_EthernetConfig.ExpandButtonVisible = false;
            this.exp_EthernetConfig.Location = new System.Drawing.Point(527, 104);
            this.exp_EthernetConfig.Name = "exp_EthernetConfig";
            this.exp_EthernetConfig.Size = new System.Drawing.Size(214, 168);
            this.exp_EthernetConfig.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.exp_EthernetConfig.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.exp_EthernetConfig.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.exp_EthernetConfig.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.exp_EthernetConfig.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.exp_EthernetConfig.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.exp_EthernetConfig.Style.GradientAngle = 90;
            this.exp_EthernetConfig.TabIndex = 17;
            this.exp_EthernetConfig.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.exp_EthernetConfig.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.exp_EthernetConfig.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.exp_EthernetConfig.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.exp_EthernetConfig.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.exp_EthernetConfig.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.exp_EthernetConfig.TitleStyle.GradientAngle = 90;
            this.exp_EthernetConfig.TitleText = "Ethernet Configuration";
            // 
            // tb_EthernetPw
            // 
            this.tb_EthernetPw.Border.Class = "TextBoxBorder";
            this.tb_EthernetPw.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_EthernetPw.Location = new System.Drawing.Point(7, 140);
            this.tb_EthernetPw.Name = "tb_EthernetPw";
            this.tb_EthernetPw.PasswordChar = '•';
            this.tb_EthernetPw.Size = new System.Drawing.Size(200, 20);
            this.tb_EthernetPw.TabIndex = 7;
            this.tb_EthernetPw.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.tb_EthernetPw.WatermarkText = "Use Default Web Interface Password";
            // 
            // groupPanel4
            // 
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.tb_FixedIP);
            this.groupPanel4.Controls.Add(this.cmb_NetworkMode);
            this.groupPanel4.Controls.Add(this.btn_SaveSettings);
            this.groupPanel4.DrawTitleBox = false;
            this.groupPanel4.Location = new System.Drawing.Point(7, 30);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(200, 100);
            this.groupPanel4.Style.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel4.Style.BackColor2 = System.Drawing.Color.Transparent;
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.Class = "";
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel4.StyleMouseDown.Class = "";
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.StyleMouseOver.Class = "";
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 6;
            this.groupPanel4.Text = "Device Ethernet Settings";
            // 
            // tb_FixedIP
            // 
            this.tb_FixedIP.Border.Class = "TextBoxBorder";
            this.tb_FixedIP.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_FixedIP.Location = new System.Drawing.Point(3, 26);
            this.tb_FixedIP.Name = "tb_FixedIP";
            this.tb_FixedIP.Size = new System.Drawing.Size(188, 20);
            this.tb_FixedIP.TabIndex = 3;
            this.tb_FixedIP.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.tb_FixedIP.WatermarkText = "Fixed Ip Address";
            this.tb_FixedIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_FixedIP_KeyPress);
            // 
            // cmb_NetworkMode
            // 
            this.cmb_NetworkMode.DisplayMember = "Text";
            this.cmb_NetworkMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb_NetworkMode.FormattingEnabled = true;
            this.cmb_NetworkMode.ItemHeight = 14;
            this.cmb_NetworkMode.Items.AddRange(new object[] {
            this.cmbI_DHCP_SO_CO,
            this.cmbI_DHCP_CO,
            this.cmbI_DHCP_SO,
            this.cmbI_Fixed});
            this.cmb_NetworkMode.Location = new System.Drawing.Point(3, 0);
            this.cmb_NetworkMode.Name = "cmb_NetworkMode";
            this.cmb_NetworkMode.Size = new System.Drawing.Size(188, 20);
            this.cmb_NetworkMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmb_NetworkMode.TabIndex = 1;
            this.cmb_NetworkMode.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.cmb_NetworkMode.WatermarkText = "Network Mode";
            this.cmb_NetworkMode.SelectedIndexChanged += new System.EventHandler(this.cmb_NetworkMode_SelectedIndexChanged);
            // 
            // cmbI_DHCP_SO_CO
            // 
            this.cmbI_DHCP_SO_CO.Text = "DHCP Client / Server";
            // 
            // cmbI_DHCP_CO
            // 
            this.cmbI_DHCP_CO.Text = "DHCP Client Only";
            // 
            // cmbI_DHCP_SO
            // 
            this.cmbI_DHCP_SO.Text = "DHCP Server Only";
            // 
            // cmbI_Fixed
            // 
            this.cmbI_Fixed.Text = "Fixed IP";
            // 
            // btn_SaveSettings
            // 
            this.btn_SaveSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_SaveSettings.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_SaveSettings.Enabled = false;
            this.btn_SaveSettings.Location = new System.Drawing.Point(3, 52);
            this.btn_SaveSettings.Name = "btn_SaveSettings";
            this.btn_SaveSettings.Size = new System.Drawing.Size(188, 23);
            this.btn_SaveSettings.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btn_SaveSettings.TabIndex = 5;
            this.btn_SaveSettings.Text = "Save Settings";
            this.btn_SaveSettings.Click += new System.EventHandler(this.btn_SaveSettings_Click);
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel2.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.lbl_Revision);
            this.groupPanel2.Location = new System.Drawing.Point(527, 7);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(214, 82);
            this.groupPanel2.Style.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel2.Style.BackColor2 = System.Drawing.Color.Transparent;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.Class = "";
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.Class = "";
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.Class = "";
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 15;
            this.groupPanel2.Text = "Revision";
            // 
            // lbl_Revision
            // 
            this.lbl_Revision.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Revision.BackgroundStyle.Class = "";
            this.lbl_Revision.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_Revision.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lbl_Revision.Location = new System.Drawing.Point(5, 5);
            this.lbl_Revision.Name = "lbl_Revision";
            this.lbl_Revision.Size = new System.Drawing.Size(198, 51);
            this.lbl_Revision.TabIndex = 3;
            this.lbl_Revision.Text = "REVISION";
            this.lbl_Revision.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lbl_Revision.WordWrap = true;
            // 
            // groupPanel3
            // 
            this.groupPanel3.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel3.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.btn_CloseConnection);
            this.groupPanel3.Controls.Add(this.btn_Query);
            this.groupPanel3.Controls.Add(this.btn_Scan);
            this.groupPanel3.Controls.Add(this.cmb_SelectedDriver);
            this.groupPanel3.Location = new System.Drawing.Point(9, 7);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(279, 82);
            this.groupPanel3.Style.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel3.Style.BackColor2 = System.Drawing.Color.Transparent;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.Class = "";
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.Class = "";
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.Class = "";
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 14;
            this.groupPanel3.Text = "Selected Device";
            // 
            // btn_CloseConnection
            // 
            this.btn_CloseConnection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_CloseConnection.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_CloseConnection.Enabled = false;
            this.btn_CloseConnection.Location = new System.Drawing.Point(3, 33);
            this.btn_CloseConnection.Name = "btn_CloseConnection";
            this.btn_CloseConnection.Size = new System.Drawing.Size(132, 23);
            this.btn_CloseConnection.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btn_CloseConnection.TabIndex = 4;
            this.btn_CloseConnection.Text = "Close all Connections";
            this.btn_CloseConnection.Click += new System.EventHandler(this.btn_CloseConnection_Click);
            // 
            // btn_Query
            // 
            this.btn_Query.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Query.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_Query.Enabled = false;
            this.btn_Query.Location = new System.Drawing.Point(138, 33);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.Size = new System.Drawing.Size(132, 23);
            this.btn_Query.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btn_Query.TabIndex = 3;
            this.btn_Query.Text = "Update";
            this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // btn_Scan
            // 
            this.btn_Scan.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Scan.Image = global::ElroLio.Toolbox.Components.CarDAQCheck.Properties.Resources.arrow_refresh_blue;
            this.btn_Scan.Location = new System.Drawing.Point(233, 3);
            this.btn_Scan.Name = "btn_Scan";
            this.btn_Scan.Size = new System.Drawing.Size(37, 26);
            this.btn_Scan.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btn_Scan.TabIndex = 1;
            this.btn_Scan.Click += new System.EventHandler(this.btn_Scan_Click);
            // 
            // cmb_SelectedDriver
            // 
            this.cmb_SelectedDriver.DisplayMember = "Text";
            this.cmb_SelectedDriver.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb_SelectedDriver.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_SelectedDriver.FormattingEnabled = true;
            this.cmb_SelectedDriver.ItemHeight = 20;
            this.cmb_SelectedDriver.Location = new System.Drawing.Point(3, 3);
            this.cmb_SelectedDriver.Name = "cmb_SelectedDriver";
            this.cmb_SelectedDriver.Size = new System.Drawing.Size(224, 26);
            this.cmb_SelectedDriver.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmb_SelectedDriver.TabIndex = 0;
            this.cmb_SelectedDriver.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedDriver_SelectedIndexChanged);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.lbl_IP_Address);
            this.groupPanel1.Location = new System.Drawing.Point(294, 7);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(227, 82);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.Transparent;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.Class = "";
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 13;
            this.groupPanel1.Text = "IP Address or USB Name";
            // 
            // lbl_IP_Address
            // 
            this.lbl_IP_Address.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_IP_Address.BackgroundStyle.Class = "";
            this.lbl_IP_Address.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_IP_Address.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lbl_IP_Address.Location = new System.Drawing.Point(3, 5);
            this.lbl_IP_Address.Name = "lbl_IP_Address";
            this.lbl_IP_Address.Size = new System.Drawing.Size(215, 51);
            this.lbl_IP_Address.TabIndex = 2;
            this.lbl_IP_Address.Text = "IP ADDRESS";
            this.lbl_IP_Address.TextAlignment = System.Drawing.StringAlignment.Center;
            this.lbl_IP_Address.WordWrap = true;
            // 
            // CDAQCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.Name = "CDAQCheck";
            this.Size = new System.Drawing.Size(750, 465);
            this.panelEx1.ResumeLayout(false);
            this.expandablePanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advStatus)).EndInit();
            this.exp_UpdateFirmware.ResumeLayout(false);
            this.exp_Information.ResumeLayout(false);
            this.exp_EthernetConfig.ResumeLayout(false);
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
