namespace ElroLio.Toolbox.Components.DTC
{
    partial class Mode3n7
    {
        private System.ComponentModel.IContainer components = null;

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
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbl_SelectedDevice = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btn_ClearMsgs = new DevComponents.DotNetBar.ButtonX();
            this.bn_ReadMsgs = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btn_Clear = new DevComponents.DotNetBar.ButtonX();
            this.btn_CopyToClip = new DevComponents.DotNetBar.ButtonX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.pnl_MsgProcessing = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.tb_DTCLog = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.CM_Nodes = new DevComponents.DotNetBar.ButtonItem();
            this.lbl_Menu = new DevComponents.DotNetBar.LabelItem();
            this.NCM_Copy_Contents = new DevComponents.DotNetBar.ButtonItem();
            this.NCM_Copy_File = new DevComponents.DotNetBar.ButtonItem();
            this.NCM_Copy_Link = new DevComponents.DotNetBar.ButtonItem();
            this.NCM_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.NCM_Email = new DevComponents.DotNetBar.ButtonItem();
            this.TextBoxMenu = new DevComponents.DotNetBar.ButtonItem();
            this.lbl_LW = new DevComponents.DotNetBar.LabelItem();
            this.btn_TBM_Copy = new DevComponents.DotNetBar.ButtonItem();
            this.btn_ClearText = new DevComponents.DotNetBar.ButtonItem();
            this.btn_AutoRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.btn_AutoScrollToBottom = new DevComponents.DotNetBar.ButtonItem();
            this.ContectMenuBar = new DevComponents.DotNetBar.ContextMenuBar();
            this.panelEx1.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.groupPanel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.pnl_MsgProcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ContectMenuBar)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.groupPanel3);
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Controls.Add(this.groupPanel5);
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(750, 465);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.DarkGray;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // groupPanel3
            // 
            this.groupPanel3.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel3.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.lbl_SelectedDevice);
            this.groupPanel3.Location = new System.Drawing.Point(3, 7);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(323, 82);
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
            this.groupPanel3.TabIndex = 8;
            this.groupPanel3.Text = "Selected Driver";
            // 
            // lbl_SelectedDevice
            // 
            this.lbl_SelectedDevice.BackgroundStyle.Class = "";
            this.lbl_SelectedDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_SelectedDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lbl_SelectedDevice.Location = new System.Drawing.Point(3, 5);
            this.lbl_SelectedDevice.Name = "lbl_SelectedDevice";
            this.lbl_SelectedDevice.Size = new System.Drawing.Size(311, 50);
            this.lbl_SelectedDevice.TabIndex = 1;
            this.lbl_SelectedDevice.Text = "Select a Driver";
            this.lbl_SelectedDevice.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.btn_ClearMsgs);
            this.groupPanel1.Controls.Add(this.bn_ReadMsgs);
            this.groupPanel1.Location = new System.Drawing.Point(332, 7);
            this.groupPanel1.MinimumSize = new System.Drawing.Size(292, 82);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(292, 82);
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
            this.groupPanel1.Text = "Message Control";
            // 
            // btn_ClearMsgs
            // 
            this.btn_ClearMsgs.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_ClearMsgs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btn_ClearMsgs.AutoCheckOnClick = true;
            this.btn_ClearMsgs.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_ClearMsgs.Enabled = false;
            this.btn_ClearMsgs.Location = new System.Drawing.Point(151, 4);
            this.btn_ClearMsgs.MinimumSize = new System.Drawing.Size(130, 51);
            this.btn_ClearMsgs.Name = "btn_ClearMsgs";
            this.btn_ClearMsgs.Size = new System.Drawing.Size(130, 51);
            this.btn_ClearMsgs.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btn_ClearMsgs.TabIndex = 1;
            this.btn_ClearMsgs.Text = "Clear Messages";
            this.btn_ClearMsgs.Click += new System.EventHandler(this.btn_ClearMsgs_Click);
            // 
            // bn_ReadMsgs
            // 
            this.bn_ReadMsgs.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bn_ReadMsgs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.bn_ReadMsgs.AutoCheckOnClick = true;
            this.bn_ReadMsgs.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.bn_ReadMsgs.Enabled = false;
            this.bn_ReadMsgs.Location = new System.Drawing.Point(5, 4);
            this.bn_ReadMsgs.MinimumSize = new System.Drawing.Size(130, 51);
            this.bn_ReadMsgs.Name = "bn_ReadMsgs";
            this.bn_ReadMsgs.Size = new System.Drawing.Size(130, 51);
            this.bn_ReadMsgs.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bn_ReadMsgs.TabIndex = 0;
            this.bn_ReadMsgs.Text = "Read Messages";
            this.bn_ReadMsgs.Click += new System.EventHandler(this.bn_ReadMsgs_Click);
            // 
            // groupPanel5
            // 
            this.groupPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel5.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel5.CanvasColor = System.Drawing.Color.Transparent;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.btn_Clear);
            this.groupPanel5.Controls.Add(this.btn_CopyToClip);
            this.groupPanel5.Location = new System.Drawing.Point(630, 7);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(117, 82);
            this.groupPanel5.Style.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel5.Style.BackColor2 = System.Drawing.Color.Transparent;
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.Class = "";
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel5.StyleMouseDown.Class = "";
            this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.StyleMouseOver.Class = "";
            this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.TabIndex = 11;
            this.groupPanel5.Text = "Log Commands";
            // 
            // btn_Clear
            // 
            this.btn_Clear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Clear.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_Clear.Location = new System.Drawing.Point(3, 32);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(106, 23);
            this.btn_Clear.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btn_Clear.TabIndex = 7;
            this.btn_Clear.Text = "Clear Log Window";
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // btn_CopyToClip
            // 
            this.btn_CopyToClip.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_CopyToClip.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_CopyToClip.Location = new System.Drawing.Point(3, 4);
            this.btn_CopyToClip.Name = "btn_CopyToClip";
            this.btn_CopyToClip.Size = new System.Drawing.Size(106, 23);
            this.btn_CopyToClip.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.btn_CopyToClip.TabIndex = 6;
            this.btn_CopyToClip.Text = "Copy To Clipboard";
            this.btn_CopyToClip.Click += new System.EventHandler(this.btn_CopyToClip_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panelEx4);
            this.panel1.Location = new System.Drawing.Point(0, 95);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(750, 370);
            this.panel1.TabIndex = 12;
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx4.Controls.Add(this.pnl_MsgProcessing);
            this.panelEx4.Controls.Add(this.tb_DTCLog);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(750, 370);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 2;
            this.panelEx4.Text = "panelEx4";
            // 
            // pnl_MsgProcessing
            // 
            this.pnl_MsgProcessing.AccessibleName = "o";
            this.pnl_MsgProcessing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl_MsgProcessing.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnl_MsgProcessing.Controls.Add(this.labelX1);
            this.pnl_MsgProcessing.Location = new System.Drawing.Point(457, 317);
            this.pnl_MsgProcessing.Name = "pnl_MsgProcessing";
            this.pnl_MsgProcessing.Size = new System.Drawing.Size(262, 40);
            this.pnl_MsgProcessing.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnl_MsgProcessing.Style.BackColor1.Alpha = ((byte)(30));
            this.pnl_MsgProcessing.Style.BackColor1.Color = System.Drawing.Color.SkyBlue;
            this.pnl_MsgProcessing.Style.BackColor2.Alpha = ((byte)(30));
            this.pnl_MsgProcessing.Style.BackColor2.Color = System.Drawing.Color.SteelBlue;
            this.pnl_MsgProcessing.Style.Border = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.pnl_MsgProcessing.Style.BorderColor.Color = System.Drawing.Color.DodgerBlue;
            this.pnl_MsgProcessing.Style.CornerDiameter = 16;
            this.pnl_MsgProcessing.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnl_MsgProcessing.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnl_MsgProcessing.Style.GradientAngle = 90;
            this.pnl_MsgProcessing.TabIndex = 1;
            this.pnl_MsgProcessing.Visible = false;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Image = global::ElroLio.Toolbox.Components.DTC.Properties.Resources.car2;
            this.labelX1.Location = new System.Drawing.Point(53, 6);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(156, 28);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Communicating";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // tb_DTCLog
            // 
            this.tb_DTCLog.Border.BackColor = System.Drawing.Color.Transparent;
            this.tb_DTCLog.Border.Class = "TextBoxBorder";
            this.tb_DTCLog.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_DTCLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_DTCLog.Location = new System.Drawing.Point(0, 0);
            this.tb_DTCLog.Multiline = true;
            this.tb_DTCLog.Name = "tb_DTCLog";
            this.tb_DTCLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_DTCLog.Size = new System.Drawing.Size(750, 370);
            this.tb_DTCLog.TabIndex = 0;
            // 
            // CM_Nodes
            // 
            this.CM_Nodes.AutoExpandOnClick = true;
            this.CM_Nodes.CanCustomize = false;
            this.CM_Nodes.Name = "CM_Nodes";
            this.CM_Nodes.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lbl_Menu,
            this.NCM_Copy_Contents,
            this.NCM_Copy_File,
            this.NCM_Copy_Link,
            this.NCM_Delete,
            this.NCM_Email});
            this.CM_Nodes.Text = "NodeContextMenu";
            // 
            // lbl_Menu
            // 
            this.lbl_Menu.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
            this.lbl_Menu.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lbl_Menu.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lbl_Menu.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            this.lbl_Menu.Name = "lbl_Menu";
            this.lbl_Menu.PaddingBottom = 1;
            this.lbl_Menu.PaddingLeft = 10;
            this.lbl_Menu.PaddingTop = 1;
            this.lbl_Menu.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.lbl_Menu.Text = "Log Menu";
            // 
            // NCM_Copy_Contents
            // 
            this.NCM_Copy_Contents.Name = "NCM_Copy_Contents";
            this.NCM_Copy_Contents.Text = "Copy (Contents)";
            // 
            // NCM_Copy_File
            // 
            this.NCM_Copy_File.Name = "NCM_Copy_File";
            this.NCM_Copy_File.Text = "Copy (File)";
            // 
            // NCM_Copy_Link
            // 
            this.NCM_Copy_Link.Name = "NCM_Copy_Link";
            this.NCM_Copy_Link.Text = "Copy File Location";
            // 
            // NCM_Delete
            // 
            this.NCM_Delete.BeginGroup = true;
            this.NCM_Delete.Name = "NCM_Delete";
            this.NCM_Delete.Text = "Delete";
            // 
            // NCM_Email
            // 
            this.NCM_Email.BeginGroup = true;
            this.NCM_Email.Name = "NCM_Email";
            this.NCM_Email.Text = "Email";
            // 
            // TextBoxMenu
            // 
            this.TextBoxMenu.AutoExpandOnClick = true;
            this.TextBoxMenu.CanCustomize = false;
            this.TextBoxMenu.Name = "TextBoxMenu";
            this.TextBoxMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lbl_LW,
            this.btn_TBM_Copy,
            this.btn_ClearText,
            this.btn_AutoRefresh,
            this.btn_AutoScrollToBottom});
            this.TextBoxMenu.Text = "TextBoxMenu";
            // 
            // lbl_LW
            // 
            this.lbl_LW.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
            this.lbl_LW.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lbl_LW.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lbl_LW.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            this.lbl_LW.Name = "lbl_LW";
            this.lbl_LW.PaddingBottom = 1;
            this.lbl_LW.PaddingLeft = 10;
            this.lbl_LW.PaddingTop = 1;
            this.lbl_LW.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.lbl_LW.Text = "Log Window";
            // 
            // btn_TBM_Copy
            // 
            this.btn_TBM_Copy.Name = "btn_TBM_Copy";
            this.btn_TBM_Copy.Text = "Copy";
            // 
            // btn_ClearText
            // 
            this.btn_ClearText.BeginGroup = true;
            this.btn_ClearText.Name = "btn_ClearText";
            this.btn_ClearText.Text = "Clear Display";
            // 
            // btn_AutoRefresh
            // 
            this.btn_AutoRefresh.AutoCheckOnClick = true;
            this.btn_AutoRefresh.BeginGroup = true;
            this.btn_AutoRefresh.Checked = true;
            this.btn_AutoRefresh.Name = "btn_AutoRefresh";
            this.btn_AutoRefresh.Text = "Auto-Refresh";
            // 
            // btn_AutoScrollToBottom
            // 
            this.btn_AutoScrollToBottom.AutoCheckOnClick = true;
            this.btn_AutoScrollToBottom.Checked = true;
            this.btn_AutoScrollToBottom.Name = "btn_AutoScrollToBottom";
            this.btn_AutoScrollToBottom.Text = "Auto-Scroll";
            // 
            // ContectMenuBar
            // 
            this.ContectMenuBar.AntiAlias = true;
            this.ContectMenuBar.CanCustomize = false;
            this.ContectMenuBar.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.ContectMenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.CM_Nodes,
            this.TextBoxMenu});
            this.ContectMenuBar.Location = new System.Drawing.Point(368, 3);
            this.ContectMenuBar.Name = "ContectMenuBar";
            this.ContectMenuBar.Size = new System.Drawing.Size(134, 47);
            this.ContectMenuBar.Stretch = true;
            this.ContectMenuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ContectMenuBar.TabIndex = 13;
            this.ContectMenuBar.TabStop = false;
            this.ContectMenuBar.Text = "contextMenuBar1";
            // 
            // Mode3n7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "Mode3n7";
            this.Size = new System.Drawing.Size(750, 465);
            this.Resize += new System.EventHandler(this.Mode3n7_Resize);
            this.panelEx1.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.pnl_MsgProcessing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ContectMenuBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX btn_ClearMsgs;
        private DevComponents.DotNetBar.ButtonX bn_ReadMsgs;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.ButtonX btn_Clear;
        private DevComponents.DotNetBar.ButtonX btn_CopyToClip;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ButtonItem CM_Nodes;
        private DevComponents.DotNetBar.LabelItem lbl_Menu;
        private DevComponents.DotNetBar.ButtonItem NCM_Copy_Contents;
        private DevComponents.DotNetBar.ButtonItem NCM_Copy_File;
        private DevComponents.DotNetBar.ButtonItem NCM_Copy_Link;
        private DevComponents.DotNetBar.ButtonItem NCM_Delete;
        private DevComponents.DotNetBar.ButtonItem NCM_Email;
        private DevComponents.DotNetBar.ButtonItem TextBoxMenu;
        private DevComponents.DotNetBar.LabelItem lbl_LW;
        private DevComponents.DotNetBar.ButtonItem btn_TBM_Copy;
        private DevComponents.DotNetBar.ButtonItem btn_ClearText;
        private DevComponents.DotNetBar.ButtonItem btn_AutoRefresh;
        private DevComponents.DotNetBar.ButtonItem btn_AutoScrollToBottom;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.LabelX lbl_SelectedDevice;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_DTCLog;
        private DevComponents.DotNetBar.ContextMenuBar ContectMenuBar;
        private DevComponents.DotNetBar.PanelEx pnl_MsgProcessing;
        private DevComponents.DotNetBar.LabelX labelX1;
    }
}
