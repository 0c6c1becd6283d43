namespace ElroLio.Toolbox.Debug
{
    partial class CreateMessage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateMessage));
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.btn_Import = new DevComponents.DotNetBar.ButtonItem();
            this.btn_Export = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.tb_Tools = new DevComponents.DotNetBar.ButtonItem();
            this.btn_EnableValidation = new DevComponents.DotNetBar.ButtonItem();
            this.swBtn_EditorMode = new DevComponents.DotNetBar.SwitchButtonItem();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.advTree1 = new DevComponents.AdvTree.AdvTree();
            this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            this.m_MessageName = new DevComponents.AdvTree.Node();
            this.m_NodeProtocolVal = new DevComponents.AdvTree.Node();
            this.m_CellProtocolVal = new DevComponents.AdvTree.Cell();
            this.columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader3 = new DevComponents.AdvTree.ColumnHeader();
            this.m_NodeRxStatusVal = new DevComponents.AdvTree.Node();
            this.m_CellRxStatusVal = new DevComponents.AdvTree.Cell();
            this.m_NodeTxStatusVal = new DevComponents.AdvTree.Node();
            this.m_CellTxStatusVal = new DevComponents.AdvTree.Cell();
            this.m_NodeTimeStampVal = new DevComponents.AdvTree.Node();
            this.m_CellTimeStampVal = new DevComponents.AdvTree.Cell();
            this.m_TimeStampTrans = new DevComponents.AdvTree.Cell();
            this.m_NodeDataSizeVal = new DevComponents.AdvTree.Node();
            this.m_CellDataSizeVal = new DevComponents.AdvTree.Cell();
            this.m_NodeXtraDataIDXVal = new DevComponents.AdvTree.Node();
            this.m_CellXtraDataIDXVal = new DevComponents.AdvTree.Cell();
            this.columnHeader4 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader5 = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.ele_BackGround = new DevComponents.DotNetBar.ElementStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.InputMsg1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.InputCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputCol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputCol7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputCol8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_OK = new DevComponents.DotNetBar.ButtonX();
            this.btn_cancel = new DevComponents.DotNetBar.ButtonX();
            this.dockSite7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InputMsg1)).BeginInit();
            this.SuspendLayout();
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager1.BottomDockSite = this.dockSite4;
            this.dotNetBarManager1.EnableFullSizeDock = false;
            this.dotNetBarManager1.LeftDockSite = this.dockSite1;
            this.dotNetBarManager1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.dotNetBarManager1.ParentForm = this;
            this.dotNetBarManager1.RightDockSite = this.dockSite2;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite7;
            this.dotNetBarManager1.TopDockSite = this.dockSite3;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite4.Location = new System.Drawing.Point(0, 599);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(570, 0);
            this.dockSite4.TabIndex = 3;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite1.Location = new System.Drawing.Point(0, 25);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 574);
            this.dockSite1.TabIndex = 0;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite2.Location = new System.Drawing.Point(570, 25);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 574);
            this.dockSite2.TabIndex = 1;
            this.dockSite2.TabStop = false;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.Location = new System.Drawing.Point(0, 599);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new System.Drawing.Size(570, 0);
            this.dockSite8.TabIndex = 7;
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.Location = new System.Drawing.Point(0, 25);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(0, 574);
            this.dockSite5.TabIndex = 4;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.Location = new System.Drawing.Point(570, 25);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 574);
            this.dockSite6.TabIndex = 5;
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.Controls.Add(this.bar1);
            this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite7.Location = new System.Drawing.Point(0, 0);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new System.Drawing.Size(570, 25);
            this.dockSite7.TabIndex = 6;
            this.dockSite7.TabStop = false;
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
            this.bar1.AccessibleName = "DotNetBar Bar";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1,
            this.tb_Tools,
            this.swBtn_EditorMode});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.MenuBar = true;
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(570, 24);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_Import,
            this.btn_Export,
            this.buttonItem2});
            this.buttonItem1.Text = "File";
            // 
            // btn_Import
            // 
            this.btn_Import.Enabled = false;
            this.btn_Import.Image = Properties.Resources.import;
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Text = "Import";
            // 
            // btn_Export
            // 
            this.btn_Export.Enabled = false;
            this.btn_Export.Image = Properties.Resources.export;
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Text = "Export";
            // 
            // buttonItem2
            // 
            this.buttonItem2.BeginGroup = true;
            this.buttonItem2.Image = Properties.Resources.close;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "Cancel";
            // 
            // tb_Tools
            // 
            this.tb_Tools.Name = "tb_Tools";
            this.tb_Tools.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_EnableValidation});
            this.tb_Tools.Text = "Tools";
            // 
            // btn_EnableValidation
            // 
            this.btn_EnableValidation.AutoCheckOnClick = true;
            this.btn_EnableValidation.Checked = true;
            this.btn_EnableValidation.Image = Properties.Resources.accept;
            this.btn_EnableValidation.Name = "btn_EnableValidation";
            this.btn_EnableValidation.Text = "Enable Validation";
            this.btn_EnableValidation.Click += new System.EventHandler(this.btn_EnableValidation_Click);
            // 
            // swBtn_EditorMode
            // 
            this.swBtn_EditorMode.ButtonHeight = 22;
            this.swBtn_EditorMode.ButtonWidth = 120;
            this.swBtn_EditorMode.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.swBtn_EditorMode.Name = "swBtn_EditorMode";
            this.swBtn_EditorMode.OffText = "HEX";
            this.swBtn_EditorMode.OnText = "DECIMAL";
            this.swBtn_EditorMode.SwitchWidth = 26;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Location = new System.Drawing.Point(0, 25);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(570, 0);
            this.dockSite3.TabIndex = 2;
            this.dockSite3.TabStop = false;
            // 
            // advTree1
            // 
            this.advTree1.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree1.AllowDrop = true;
            this.advTree1.BackColor = System.Drawing.SystemColors.Window;
            this.advTree1.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTree1.Columns.Add(this.columnHeader1);
            this.advTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTree1.ExpandWidth = 16;
            this.advTree1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTree1.Location = new System.Drawing.Point(0, 0);
            this.advTree1.Name = "advTree1";
            this.advTree1.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.m_MessageName});
            this.advTree1.NodesConnector = this.nodeConnector1;
            this.advTree1.NodeStyle = this.elementStyle1;
            this.advTree1.PathSeparator = ";";
            this.advTree1.Size = new System.Drawing.Size(570, 210);
            this.advTree1.Styles.Add(this.elementStyle1);
            this.advTree1.Styles.Add(this.ele_BackGround);
            this.advTree1.TabIndex = 8;
            this.advTree1.Text = "advTree1";
            this.advTree1.BeforeCollapse += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.advTree1_BeforeCollapse);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.StretchToFill = true;
            this.columnHeader1.Text = "New Message";
            this.columnHeader1.Width.Relative = 100;
            // 
            // m_MessageName
            // 
            this.m_MessageName.Expanded = true;
            this.m_MessageName.Name = "m_MessageName";
            this.m_MessageName.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.m_NodeProtocolVal,
            this.m_NodeRxStatusVal,
            this.m_NodeTxStatusVal,
            this.m_NodeTimeStampVal,
            this.m_NodeDataSizeVal,
            this.m_NodeXtraDataIDXVal});
            this.m_MessageName.NodesColumns.Add(this.columnHeader4);
            this.m_MessageName.NodesColumns.Add(this.columnHeader5);
            this.m_MessageName.NodesColumnsHeaderVisible = false;
            this.m_MessageName.Text = "< Message Name >";
            // 
            // m_NodeProtocolVal
            // 
            this.m_NodeProtocolVal.Cells.Add(this.m_CellProtocolVal);
            this.m_NodeProtocolVal.Expanded = true;
            this.m_NodeProtocolVal.Name = "m_NodeProtocolVal";
            this.m_NodeProtocolVal.NodesColumns.Add(this.columnHeader2);
            this.m_NodeProtocolVal.NodesColumns.Add(this.columnHeader3);
            this.m_NodeProtocolVal.NodesColumnsHeaderVisible = false;
            this.m_NodeProtocolVal.Text = "Protocol:";
            // 
            // m_CellProtocolVal
            // 
            this.m_CellProtocolVal.Name = "m_CellProtocolVal";
            this.m_CellProtocolVal.StyleMouseOver = null;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.Text = "Column";
            this.columnHeader2.Width.AutoSize = true;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.Text = "Column";
            this.columnHeader3.Width.Absolute = 150;
            // 
            // m_NodeRxStatusVal
            // 
            this.m_NodeRxStatusVal.Cells.Add(this.m_CellRxStatusVal);
            this.m_NodeRxStatusVal.Expanded = true;
            this.m_NodeRxStatusVal.Name = "m_NodeRxStatusVal";
            this.m_NodeRxStatusVal.Text = "Rx Status:";
            // 
            // m_CellRxStatusVal
            // 
            this.m_CellRxStatusVal.Name = "m_CellRxStatusVal";
            this.m_CellRxStatusVal.StyleMouseOver = null;
            // 
            // m_NodeTxStatusVal
            // 
            this.m_NodeTxStatusVal.Cells.Add(this.m_CellTxStatusVal);
            this.m_NodeTxStatusVal.Expanded = true;
            this.m_NodeTxStatusVal.Name = "m_NodeTxStatusVal";
            this.m_NodeTxStatusVal.Text = "Tx Flags:";
            // 
            // m_CellTxStatusVal
            // 
            this.m_CellTxStatusVal.Name = "m_CellTxStatusVal";
            this.m_CellTxStatusVal.StyleMouseOver = null;
            // 
            // m_NodeTimeStampVal
            // 
            this.m_NodeTimeStampVal.Cells.Add(this.m_CellTimeStampVal);
            this.m_NodeTimeStampVal.Cells.Add(this.m_TimeStampTrans);
            this.m_NodeTimeStampVal.Expanded = true;
            this.m_NodeTimeStampVal.Name = "m_NodeTimeStampVal";
            this.m_NodeTimeStampVal.Text = "Timestamp:";
            // 
            // m_CellTimeStampVal
            // 
            this.m_CellTimeStampVal.Name = "m_CellTimeStampVal";
            this.m_CellTimeStampVal.StyleMouseOver = null;
            // 
            // m_TimeStampTrans
            // 
            this.m_TimeStampTrans.Editable = false;
            this.m_TimeStampTrans.Name = "m_TimeStampTrans";
            this.m_TimeStampTrans.StyleMouseOver = null;
            // 
            // m_NodeDataSizeVal
            // 
            this.m_NodeDataSizeVal.Cells.Add(this.m_CellDataSizeVal);
            this.m_NodeDataSizeVal.Expanded = true;
            this.m_NodeDataSizeVal.Name = "m_NodeDataSizeVal";
            this.m_NodeDataSizeVal.Text = "DataSize:";
            // 
            // m_CellDataSizeVal
            // 
            this.m_CellDataSizeVal.Name = "m_CellDataSizeVal";
            this.m_CellDataSizeVal.StyleMouseOver = null;
            // 
            // m_NodeXtraDataIDXVal
            // 
            this.m_NodeXtraDataIDXVal.Cells.Add(this.m_CellXtraDataIDXVal);
            this.m_NodeXtraDataIDXVal.Expanded = true;
            this.m_NodeXtraDataIDXVal.Name = "m_NodeXtraDataIDXVal";
            this.m_NodeXtraDataIDXVal.Text = "Extra Data Index:";
            // 
            // m_CellXtraDataIDXVal
            // 
            this.m_CellXtraDataIDXVal.Name = "m_CellXtraDataIDXVal";
            this.m_CellXtraDataIDXVal.StyleMouseOver = null;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Name = "columnHeader4";
            this.columnHeader4.Width.Absolute = 150;
            this.columnHeader4.Width.AutoSize = true;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Name = "columnHeader5";
            this.columnHeader5.Width.Absolute = 300;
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
            // ele_BackGround
            // 
            this.ele_BackGround.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(211)))), ((int)(((byte)(213)))));
            this.ele_BackGround.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(211)))), ((int)(((byte)(213)))));
            this.ele_BackGround.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ele_BackGround.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ele_BackGround.BorderBottomWidth = 1;
            this.ele_BackGround.BorderColor = System.Drawing.Color.Black;
            this.ele_BackGround.BorderColor2 = System.Drawing.Color.Black;
            this.ele_BackGround.BorderColorLight = System.Drawing.Color.Black;
            this.ele_BackGround.BorderColorLight2 = System.Drawing.Color.Black;
            this.ele_BackGround.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ele_BackGround.BorderLeftColor = System.Drawing.Color.Black;
            this.ele_BackGround.BorderLeftWidth = 1;
            this.ele_BackGround.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ele_BackGround.BorderRightColor = System.Drawing.Color.Black;
            this.ele_BackGround.BorderRightWidth = 1;
            this.ele_BackGround.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.ele_BackGround.BorderTopColor = System.Drawing.Color.Black;
            this.ele_BackGround.BorderTopWidth = 1;
            this.ele_BackGround.Class = "TB1";
            this.ele_BackGround.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ele_BackGround.Name = "ele_BackGround";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btn_OK);
            this.splitContainer1.Panel2.Controls.Add(this.btn_cancel);
            this.splitContainer1.Size = new System.Drawing.Size(570, 574);
            this.splitContainer1.SplitterDistance = 521;
            this.splitContainer1.TabIndex = 9;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.advTree1);
            this.splitContainer2.Panel1MinSize = 200;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.InputMsg1);
            this.splitContainer2.Size = new System.Drawing.Size(570, 521);
            this.splitContainer2.SplitterDistance = 210;
            this.splitContainer2.TabIndex = 9;
            // 
            // InputMsg1
            // 
            this.InputMsg1.AllowUserToAddRows = false;
            this.InputMsg1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.InputMsg1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InputCol1,
            this.InputCol2,
            this.InputCol3,
            this.InputCol4,
            this.InputCol5,
            this.InputCol6,
            this.InputCol7,
            this.InputCol8});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.InputMsg1.DefaultCellStyle = dataGridViewCellStyle1;
            this.InputMsg1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InputMsg1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.InputMsg1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.InputMsg1.Location = new System.Drawing.Point(0, 0);
            this.InputMsg1.Name = "InputMsg1";
            this.InputMsg1.RowHeadersWidth = 60;
            this.InputMsg1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.InputMsg1.Size = new System.Drawing.Size(570, 307);
            this.InputMsg1.TabIndex = 1;
            this.InputMsg1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.InputMsg1_CellEndEdit);
            // 
            // InputCol1
            // 
            this.InputCol1.HeaderText = "1";
            this.InputCol1.MaxInputLength = 4;
            this.InputCol1.Name = "InputCol1";
            this.InputCol1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InputCol1.Width = 60;
            // 
            // InputCol2
            // 
            this.InputCol2.HeaderText = "2";
            this.InputCol2.MaxInputLength = 4;
            this.InputCol2.Name = "InputCol2";
            this.InputCol2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InputCol2.Width = 60;
            // 
            // InputCol3
            // 
            this.InputCol3.HeaderText = "3";
            this.InputCol3.MaxInputLength = 4;
            this.InputCol3.Name = "InputCol3";
            this.InputCol3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InputCol3.Width = 60;
            // 
            // InputCol4
            // 
            this.InputCol4.HeaderText = "4";
            this.InputCol4.MaxInputLength = 4;
            this.InputCol4.Name = "InputCol4";
            this.InputCol4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InputCol4.Width = 60;
            // 
            // InputCol5
            // 
            this.InputCol5.HeaderText = "5";
            this.InputCol5.MaxInputLength = 4;
            this.InputCol5.Name = "InputCol5";
            this.InputCol5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InputCol5.Width = 60;
            // 
            // InputCol6
            // 
            this.InputCol6.HeaderText = "6";
            this.InputCol6.MaxInputLength = 4;
            this.InputCol6.Name = "InputCol6";
            this.InputCol6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InputCol6.Width = 60;
            // 
            // InputCol7
            // 
            this.InputCol7.HeaderText = "7";
            this.InputCol7.MaxInputLength = 4;
            this.InputCol7.Name = "InputCol7";
            this.InputCol7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InputCol7.Width = 60;
            // 
            // InputCol8
            // 
            this.InputCol8.HeaderText = "8";
            this.InputCol8.MaxInputLength = 4;
            this.InputCol8.Name = "InputCol8";
            this.InputCol8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.InputCol8.Width = 60;
            // 
            // btn_OK
            // 
            this.btn_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_OK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_OK.Location = new System.Drawing.Point(289, 14);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(269, 23);
            this.btn_OK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_cancel.Location = new System.Drawing.Point(12, 14);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(269, 23);
            this.btn_cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_cancel.TabIndex = 0;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // CreateMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 599);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CreateMessage";
            this.Text = "Message Editor";
            this.Load += new System.EventHandler(this.CreateMessage_Load);
            this.dockSite7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.InputMsg1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem btn_Import;
        private DevComponents.DotNetBar.ButtonItem btn_Export;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.AdvTree.AdvTree advTree1;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.AdvTree.Node m_MessageName;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.Node m_NodeProtocolVal;
        private DevComponents.AdvTree.Cell m_CellProtocolVal;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private DevComponents.AdvTree.ColumnHeader columnHeader3;
        private DevComponents.AdvTree.ColumnHeader columnHeader4;
        private DevComponents.AdvTree.ColumnHeader columnHeader5;
        private DevComponents.AdvTree.Node m_NodeRxStatusVal;
        private DevComponents.AdvTree.Cell m_CellRxStatusVal;
        private DevComponents.AdvTree.Node m_NodeTxStatusVal;
        private DevComponents.AdvTree.Cell m_CellTxStatusVal;
        private DevComponents.AdvTree.Node m_NodeTimeStampVal;
        private DevComponents.AdvTree.Cell m_CellTimeStampVal;
        private DevComponents.AdvTree.Node m_NodeDataSizeVal;
        private DevComponents.AdvTree.Cell m_CellDataSizeVal;
        private DevComponents.AdvTree.Node m_NodeXtraDataIDXVal;
        private DevComponents.AdvTree.Cell m_CellXtraDataIDXVal;
        private DevComponents.DotNetBar.Controls.DataGridViewX InputMsg1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputCol1;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputCol2;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputCol3;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputCol4;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputCol5;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputCol6;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputCol7;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputCol8;
        private DevComponents.DotNetBar.ElementStyle ele_BackGround;
        private DevComponents.DotNetBar.ButtonX btn_OK;
        private DevComponents.DotNetBar.ButtonX btn_cancel;
        private DevComponents.DotNetBar.ButtonItem tb_Tools;
        private DevComponents.DotNetBar.ButtonItem btn_EnableValidation;
        private DevComponents.DotNetBar.SwitchButtonItem swBtn_EditorMode;
        private DevComponents.AdvTree.Cell m_TimeStampTrans;
    }
}
