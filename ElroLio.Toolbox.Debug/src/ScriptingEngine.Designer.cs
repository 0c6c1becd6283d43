namespace ElroLio.Toolbox.Debug
{
    partial class ScriptingEngine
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptingEngine));
            this.advTree1 = new DevComponents.AdvTree.AdvTree();
            this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            this.pkg_CMD = new DevComponents.AdvTree.Node();
            this._cmd_PTCLOSE = new DevComponents.AdvTree.Node();
            this.cell5 = new DevComponents.AdvTree.Cell();
            this._cmd_PTCONNECT = new DevComponents.AdvTree.Node();
            this.cell14 = new DevComponents.AdvTree.Cell();
            this._cmd_PTDISCONNECT = new DevComponents.AdvTree.Node();
            this.cell13 = new DevComponents.AdvTree.Cell();
            this._cmd_PTOPEN = new DevComponents.AdvTree.Node();
            this.cell4 = new DevComponents.AdvTree.Cell();
            this._cmd_PTREADMSGS = new DevComponents.AdvTree.Node();
            this.cell7 = new DevComponents.AdvTree.Cell();
            this._cmd_PTSTARTMSGFILTER = new DevComponents.AdvTree.Node();
            this.cell15 = new DevComponents.AdvTree.Cell();
            this._cmd_PTWRITEMSGS = new DevComponents.AdvTree.Node();
            this.cell6 = new DevComponents.AdvTree.Cell();
            this.columnHeader3 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader4 = new DevComponents.AdvTree.ColumnHeader();
            this.pkg_CommonFunctions = new DevComponents.AdvTree.Node();
            this.cfunc_FIVE_BAUD_INIT = new DevComponents.AdvTree.Node();
            this.cell8 = new DevComponents.AdvTree.Cell();
            this.cfunc_PROTOCOL_AUTO_DETEC = new DevComponents.AdvTree.Node();
            this.cell9 = new DevComponents.AdvTree.Cell();
            this.columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader5 = new DevComponents.AdvTree.ColumnHeader();
            this.pkg_CyclicFunctions = new DevComponents.AdvTree.Node();
            this._cmd_func_SEND_KEEPALIVE = new DevComponents.AdvTree.Node();
            this.cell10 = new DevComponents.AdvTree.Cell();
            this.columnHeader12 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader13 = new DevComponents.AdvTree.ColumnHeader();
            this.node1 = new DevComponents.AdvTree.Node();
            this.node2 = new DevComponents.AdvTree.Node();
            this.cell11 = new DevComponents.AdvTree.Cell();
            this.node3 = new DevComponents.AdvTree.Node();
            this.cell12 = new DevComponents.AdvTree.Cell();
            this.columnHeader14 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader15 = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.cmd_p_DeviceName = new DevComponents.AdvTree.Cell();
            this.cell1 = new DevComponents.AdvTree.Cell();
            this.cell2 = new DevComponents.AdvTree.Cell();
            this.cell3 = new DevComponents.AdvTree.Cell();
            this.btn_Continue = new DevComponents.DotNetBar.ButtonX();
            this.advScript = new DevComponents.AdvTree.AdvTree();
            this.columnHeader6 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader7 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader8 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader9 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader11 = new DevComponents.AdvTree.ColumnHeader();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.ctm_AdvTree = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.btn_ctm_Jump2Here = new DevComponents.DotNetBar.ButtonItem();
            this.btn_ScriptMenu_MoveUp = new DevComponents.DotNetBar.ButtonItem();
            this.btn_ScriptMenu_MoveDown = new DevComponents.DotNetBar.ButtonItem();
            this.cm_AdvTCtxMenu = new DevComponents.DotNetBar.ButtonItem();
            this.ctm_NewPassThruMsg = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.ctmbtn_NPTM = new DevComponents.DotNetBar.ButtonItem();
            this.btn_ConfigMessages = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.ctmbtn_CNCM = new DevComponents.DotNetBar.ButtonItem();
            this.btn_PassThruMsgActions = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.ctmbtn_PTM_AddMsgs = new DevComponents.DotNetBar.ButtonItem();
            this.ctmbtn_PTM_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.blnkStyle = new DevComponents.DotNetBar.ElementStyle();
            this.btn_Step = new DevComponents.DotNetBar.ButtonX();
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.bar5 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer4 = new DevComponents.DotNetBar.PanelDockContainer();
            this.dockContainerItem4 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer3 = new DevComponents.DotNetBar.PanelDockContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.adv = new DevComponents.AdvTree.AdvTree();
            this.m_PassThruMsgsNode = new DevComponents.AdvTree.Node();
            this.m_ConfigNode = new DevComponents.AdvTree.Node();
            this.nodeConnector4 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            this.btn_NewPassThruMsg = new DevComponents.DotNetBar.ButtonX();
            this.dockContainerItem3 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainer1 = new DevComponents.DotNetBar.PanelDockContainer();
            this.btn_Restart = new DevComponents.DotNetBar.ButtonX();
            this.panelDockContainer2 = new DevComponents.DotNetBar.PanelDockContainer();
            this.advT_Exceptions = new DevComponents.AdvTree.AdvTree();
            this.columnHeader10 = new DevComponents.AdvTree.ColumnHeader();
            this.nodeConnector3 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItem2 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.btn_Toolbar_Save = new DevComponents.DotNetBar.ButtonItem();
            this.btn_Toolbar_Open = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.tb_Btn_DelSelected = new DevComponents.DotNetBar.ButtonItem();
            this.tb_Btn_Clear = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.tb_Btn_Step = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.tb_btn_stop = new DevComponents.DotNetBar.ButtonItem();
            this.m_PerLineValidation = new DevComponents.DotNetBar.ButtonItem();
            this.tb_HideEmptyMessages = new DevComponents.DotNetBar.ButtonItem();
            this.btn_CheckSumCalc = new DevComponents.DotNetBar.ButtonItem();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.node4 = new DevComponents.AdvTree.Node();
            this.columnHeader16 = new DevComponents.AdvTree.ColumnHeader();
            this.columnHeader17 = new DevComponents.AdvTree.ColumnHeader();
            this.node5 = new DevComponents.AdvTree.Node();
            this.cell16 = new DevComponents.AdvTree.Cell();
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advScript)).BeginInit();
            this.advScript.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.dockSite4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar5)).BeginInit();
            this.bar5.SuspendLayout();
            this.panelDockContainer4.SuspendLayout();
            this.dockSite1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.bar3.SuspendLayout();
            this.panelDockContainer3.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adv)).BeginInit();
            this.dockSite2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.bar2.SuspendLayout();
            this.panelDockContainer1.SuspendLayout();
            this.panelDockContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advT_Exceptions)).BeginInit();
            this.dockSite7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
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
            this.advTree1.DragDropNodeCopyEnabled = false;
            this.advTree1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTree1.Location = new System.Drawing.Point(0, 0);
            this.advTree1.MultiNodeDragDropAllowed = false;
            this.advTree1.Name = "advTree1";
            this.advTree1.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.pkg_CMD,
            this.pkg_CommonFunctions,
            this.pkg_CyclicFunctions,
            this.node1,
            this.node4});
            this.advTree1.NodesConnector = this.nodeConnector1;
            this.advTree1.NodeStyle = this.elementStyle1;
            this.advTree1.PathSeparator = ";";
            this.advTree1.Size = new System.Drawing.Size(960, 133);
            this.advTree1.Styles.Add(this.elementStyle1);
            this.advTree1.TabIndex = 1;
            this.advTree1.Text = "advTree1";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Text = "Functions Set";
            this.columnHeader1.Width.Relative = 100;
            // 
            // pkg_CMD
            // 
            this.pkg_CMD.Expanded = true;
            this.pkg_CMD.FullRowBackground = true;
            this.pkg_CMD.Name = "pkg_CMD";
            this.pkg_CMD.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this._cmd_PTCLOSE,
            this._cmd_PTCONNECT,
            this._cmd_PTDISCONNECT,
            this._cmd_PTOPEN,
            this._cmd_PTREADMSGS,
            this._cmd_PTSTARTMSGFILTER,
            this._cmd_PTWRITEMSGS});
            this.pkg_CMD.NodesColumns.Add(this.columnHeader3);
            this.pkg_CMD.NodesColumns.Add(this.columnHeader4);
            this.pkg_CMD.Text = "J2534 Standard Commands";
            // 
            // _cmd_PTCLOSE
            // 
            this._cmd_PTCLOSE.Cells.Add(this.cell5);
            this._cmd_PTCLOSE.Expanded = true;
            this._cmd_PTCLOSE.FullRowBackground = true;
            this._cmd_PTCLOSE.Name = "_cmd_PTCLOSE";
            this._cmd_PTCLOSE.Text = "PTCLOSE";
            this._cmd_PTCLOSE.NodeDoubleClick += new System.EventHandler(this.CMD_NodeDoubleClick);
            // 
            // cell5
            // 
            this.cell5.Name = "cell5";
            this.cell5.StyleMouseOver = null;
            this.cell5.Text = "< O: Device ID (Null = Default) >";
            // 
            // _cmd_PTCONNECT
            // 
            this._cmd_PTCONNECT.Cells.Add(this.cell14);
            this._cmd_PTCONNECT.Expanded = true;
            this._cmd_PTCONNECT.Name = "_cmd_PTCONNECT";
            this._cmd_PTCONNECT.Text = "PTCONNECT";
            this._cmd_PTCONNECT.NodeDoubleClick += new System.EventHandler(this.CMD_NodeDoubleClick);
            // 
            // cell14
            // 
            this.cell14.Name = "cell14";
            this.cell14.StyleMouseOver = null;
            this.cell14.Text = "&lt; O: Device ID, <b>Protocol Name</b>, O: Flags, O: Baud Rate &gt;";
            // 
            // _cmd_PTDISCONNECT
            // 
            this._cmd_PTDISCONNECT.Cells.Add(this.cell13);
            this._cmd_PTDISCONNECT.Expanded = true;
            this._cmd_PTDISCONNECT.Name = "_cmd_PTDISCONNECT";
            this._cmd_PTDISCONNECT.Text = "PTDISCONNECT";
            this._cmd_PTDISCONNECT.NodeDoubleClick += new System.EventHandler(this.CMD_NodeDoubleClick);
            // 
            // cell13
            // 
            this.cell13.Name = "cell13";
            this.cell13.StyleMouseOver = null;
            this.cell13.Text = "< O: Channel ID >";
            // 
            // _cmd_PTOPEN
            // 
            this._cmd_PTOPEN.Cells.Add(this.cell4);
            this._cmd_PTOPEN.Expanded = true;
            this._cmd_PTOPEN.Name = "_cmd_PTOPEN";
            this._cmd_PTOPEN.Text = "PTOPEN";
            this._cmd_PTOPEN.NodeDoubleClick += new System.EventHandler(this.CMD_NodeDoubleClick);
            // 
            // cell4
            // 
            this.cell4.Name = "cell4";
            this.cell4.StyleMouseOver = null;
            this.cell4.Text = "< O: Device Name >";
            // 
            // _cmd_PTREADMSGS
            // 
            this._cmd_PTREADMSGS.Cells.Add(this.cell7);
            this._cmd_PTREADMSGS.Expanded = true;
            this._cmd_PTREADMSGS.Name = "_cmd_PTREADMSGS";
            this._cmd_PTREADMSGS.Text = "PTREADMSGS";
            this._cmd_PTREADMSGS.NodeDoubleClick += new System.EventHandler(this.CMD_NodeDoubleClick);
            // 
            // cell7
            // 
            this.cell7.Name = "cell7";
            this.cell7.StyleMouseOver = null;
            this.cell7.Text = "< O:Number of Messages, O:Timeout >";
            // 
            // _cmd_PTSTARTMSGFILTER
            // 
            this._cmd_PTSTARTMSGFILTER.Cells.Add(this.cell15);
            this._cmd_PTSTARTMSGFILTER.Expanded = true;
            this._cmd_PTSTARTMSGFILTER.Name = "_cmd_PTSTARTMSGFILTER";
            this._cmd_PTSTARTMSGFILTER.Text = "PTSTARTMSGFILTER";
            this._cmd_PTSTARTMSGFILTER.NodeDoubleClick += new System.EventHandler(this.CMD_NodeDoubleClick);
            // 
            // cell15
            // 
            this.cell15.Name = "cell15";
            this.cell15.StyleMouseOver = null;
            this.cell15.Text = "&lt; <b>MASK</b>, <b>PATTERN</b>, O: FLOW, <b> { PASS | BLOCK | FLOW }</b> &gt;";
            // 
            // _cmd_PTWRITEMSGS
            // 
            this._cmd_PTWRITEMSGS.Cells.Add(this.cell6);
            this._cmd_PTWRITEMSGS.Expanded = true;
            this._cmd_PTWRITEMSGS.Name = "_cmd_PTWRITEMSGS";
            this._cmd_PTWRITEMSGS.Text = "PTWRITEMSGS";
            this._cmd_PTWRITEMSGS.NodeDoubleClick += new System.EventHandler(this.CMD_NodeDoubleClick);
            // 
            // cell6
            // 
            this.cell6.Name = "cell6";
            this.cell6.StyleMouseOver = null;
            this.cell6.Text = "&lt; <b>Address</b>, <b>Command</b>, <b>Data</b>,  O: Flags &gt;";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.Text = "Command";
            this.columnHeader3.Width.Relative = 30;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Name = "columnHeader4";
            this.columnHeader4.Text = "Parameters";
            this.columnHeader4.Width.Relative = 65;
            // 
            // pkg_CommonFunctions
            // 
            this.pkg_CommonFunctions.Expanded = true;
            this.pkg_CommonFunctions.FullRowBackground = true;
            this.pkg_CommonFunctions.Name = "pkg_CommonFunctions";
            this.pkg_CommonFunctions.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.cfunc_FIVE_BAUD_INIT,
            this.cfunc_PROTOCOL_AUTO_DETEC});
            this.pkg_CommonFunctions.NodesColumns.Add(this.columnHeader2);
            this.pkg_CommonFunctions.NodesColumns.Add(this.columnHeader5);
            this.pkg_CommonFunctions.Text = "J2534 Common Functions";
            // 
            // cfunc_FIVE_BAUD_INIT
            // 
            this.cfunc_FIVE_BAUD_INIT.Cells.Add(this.cell8);
            this.cfunc_FIVE_BAUD_INIT.Expanded = true;
            this.cfunc_FIVE_BAUD_INIT.Name = "cfunc_FIVE_BAUD_INIT";
            this.cfunc_FIVE_BAUD_INIT.Text = "FIVE_BAUD_INIT";
            this.cfunc_FIVE_BAUD_INIT.NodeDoubleClick += new System.EventHandler(this.CMD_NodeDoubleClick);
            // 
            // cell8
            // 
            this.cell8.Name = "cell8";
            this.cell8.StyleMouseOver = null;
            this.cell8.Text = "<(ISO14230) { O: NumBytes, O: DataBytes, O: SlowKeyByte } >";
            // 
            // cfunc_PROTOCOL_AUTO_DETEC
            // 
            this.cfunc_PROTOCOL_AUTO_DETEC.Cells.Add(this.cell9);
            this.cfunc_PROTOCOL_AUTO_DETEC.Expanded = true;
            this.cfunc_PROTOCOL_AUTO_DETEC.Name = "cfunc_PROTOCOL_AUTO_DETEC";
            this.cfunc_PROTOCOL_AUTO_DETEC.Text = "PROTOCOL_AUTO_DETECT";
            this.cfunc_PROTOCOL_AUTO_DETEC.NodeDoubleClick += new System.EventHandler(this.CMD_NodeDoubleClick);
            // 
            // cell9
            // 
            this.cell9.Name = "cell9";
            this.cell9.StyleMouseOver = null;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.Text = "Command";
            this.columnHeader2.Width.Relative = 30;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Name = "columnHeader5";
            this.columnHeader5.Text = "Parameters";
            this.columnHeader5.Width.Relative = 65;
            // 
            // pkg_CyclicFunctions
            // 
            this.pkg_CyclicFunctions.Expanded = true;
            this.pkg_CyclicFunctions.Name = "pkg_CyclicFunctions";
            this.pkg_CyclicFunctions.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this._cmd_func_SEND_KEEPALIVE});
            this.pkg_CyclicFunctions.NodesColumns.Add(this.columnHeader12);
            this.pkg_CyclicFunctions.NodesColumns.Add(this.columnHeader13);
            this.pkg_CyclicFunctions.Text = "J2534 Cyclic Functions";
            // 
            // _cmd_func_SEND_KEEPALIVE
            // 
            this._cmd_func_SEND_KEEPALIVE.Cells.Add(this.cell10);
            this._cmd_func_SEND_KEEPALIVE.Name = "_cmd_func_SEND_KEEPALIVE";
            this._cmd_func_SEND_KEEPALIVE.Text = "SEND_KEEPALIVE";
            this._cmd_func_SEND_KEEPALIVE.NodeDoubleClick += new System.EventHandler(this.CMD_NodeDoubleClick);
            // 
            // cell10
            // 
            this.cell10.Name = "cell10";
            this.cell10.StyleMouseOver = null;
            this.cell10.Text = "&lt; <b>( START, STOP, ONCE )</b>, O: TIME (MS) &gt;";
            // 
            // columnHeader12
            // 
            this.columnHeader12.DisplayIndex = 0;
            this.columnHeader12.Name = "columnHeader12";
            this.columnHeader12.Text = "Command";
            this.columnHeader12.Width.Relative = 30;
            // 
            // columnHeader13
            // 
            this.columnHeader13.DisplayIndex = 1;
            this.columnHeader13.Name = "columnHeader13";
            this.columnHeader13.Text = "Parameters";
            this.columnHeader13.Width.Relative = 65;
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            this.node1.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node2,
            this.node3});
            this.node1.NodesColumns.Add(this.columnHeader14);
            this.node1.NodesColumns.Add(this.columnHeader15);
            this.node1.Text = "J2534 Debug Functions";
            // 
            // node2
            // 
            this.node2.Cells.Add(this.cell11);
            this.node2.Expanded = true;
            this.node2.Name = "node2";
            this.node2.Text = "ISO9141_READ_ALL";
            this.node2.NodeDoubleClick += new System.EventHandler(this.CMD_NodeDoubleClick);
            // 
            // cell11
            // 
            this.cell11.Name = "cell11";
            this.cell11.StyleMouseOver = null;
            this.cell11.Text = "< O:Timeout (0: Default Action)>";
            // 
            // node3
            // 
            this.node3.Cells.Add(this.cell12);
            this.node3.Expanded = true;
            this.node3.Name = "node3";
            this.node3.Text = "ISO9141_WRITE_ALL";
            this.node3.NodeDoubleClick += new System.EventHandler(this.CMD_NodeDoubleClick);
            // 
            // cell12
            // 
            this.cell12.Name = "cell12";
            this.cell12.StyleMouseOver = null;
            this.cell12.Text = "&lt; <b>Address</b>, <b>Command</b>, <b>Data</b>,  O: Flags &gt;";
            // 
            // columnHeader14
            // 
            this.columnHeader14.Name = "columnHeader14";
            this.columnHeader14.Text = "Command";
            this.columnHeader14.Width.Relative = 30;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Name = "columnHeader15";
            this.columnHeader15.Text = "Parameters";
            this.columnHeader15.Width.Relative = 65;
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
            // cmd_p_DeviceName
            // 
            this.cmd_p_DeviceName.Name = "cmd_p_DeviceName";
            this.cmd_p_DeviceName.StyleMouseOver = null;
            this.cmd_p_DeviceName.Text = "Device Name";
            // 
            // cell1
            // 
            this.cell1.Name = "cell1";
            this.cell1.StyleMouseOver = null;
            // 
            // cell2
            // 
            this.cell2.Name = "cell2";
            this.cell2.StyleMouseOver = null;
            this.cell2.Text = "<Address, Cmd, Data, O:Flags>";
            // 
            // cell3
            // 
            this.cell3.Name = "cell3";
            this.cell3.StyleMouseOver = null;
            this.cell3.Text = "< O:Timeout >";
            // 
            // btn_Continue
            // 
            this.btn_Continue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Continue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Continue.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_Continue.Location = new System.Drawing.Point(4, 3);
            this.btn_Continue.Name = "btn_Continue";
            this.btn_Continue.Size = new System.Drawing.Size(122, 76);
            this.btn_Continue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Continue.TabIndex = 2;
            this.btn_Continue.Text = "Run";
            this.btn_Continue.Click += new System.EventHandler(this.btn_Continue_Click);
            // 
            // advScript
            // 
            this.advScript.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advScript.AllowDrop = true;
            this.advScript.BackColor = System.Drawing.SystemColors.Window;
            this.advScript.BackgroundStyle.Class = "TreeBorderKey";
            this.advScript.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advScript.CellEdit = true;
            this.advScript.Columns.Add(this.columnHeader6);
            this.advScript.Columns.Add(this.columnHeader7);
            this.advScript.Columns.Add(this.columnHeader8);
            this.advScript.Columns.Add(this.columnHeader9);
            this.advScript.Columns.Add(this.columnHeader11);
            this.advScript.Controls.Add(this.contextMenuBar1);
            this.advScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advScript.DoubleClickTogglesNode = false;
            this.advScript.DragDropEnabled = false;
            this.advScript.DragDropNodeCopyEnabled = false;
            this.advScript.DropAsChildOffset = 16;
            this.advScript.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advScript.Location = new System.Drawing.Point(0, 0);
            this.advScript.MultiNodeDragDropAllowed = false;
            this.advScript.Name = "advScript";
            this.advScript.NodesConnector = this.nodeConnector2;
            this.advScript.NodeStyle = this.elementStyle2;
            this.advScript.PathSeparator = ";";
            this.advScript.Size = new System.Drawing.Size(697, 398);
            this.advScript.Styles.Add(this.elementStyle2);
            this.advScript.Styles.Add(this.blnkStyle);
            this.advScript.TabIndex = 3;
            this.advScript.BeforeCellEdit += new DevComponents.AdvTree.CellEditEventHandler(this.advScript_BeforeCellEdit);
            this.advScript.CellEditEnding += new DevComponents.AdvTree.CellEditEventHandler(this.advScript_CellEditEnding);
            // 
            // columnHeader6
            // 
            this.columnHeader6.DisplayIndex = 0;
            this.columnHeader6.Editable = false;
            this.columnHeader6.Name = "columnHeader6";
            this.columnHeader6.SortingEnabled = false;
            this.columnHeader6.Width.Relative = 8;
            // 
            // columnHeader7
            // 
            this.columnHeader7.DisplayIndex = 1;
            this.columnHeader7.Editable = false;
            this.columnHeader7.Name = "columnHeader7";
            this.columnHeader7.SortingEnabled = false;
            this.columnHeader7.Width.Relative = 5;
            // 
            // columnHeader8
            // 
            this.columnHeader8.DisplayIndex = 2;
            this.columnHeader8.Editable = false;
            this.columnHeader8.Name = "columnHeader8";
            this.columnHeader8.SortingEnabled = false;
            this.columnHeader8.Text = "Command";
            this.columnHeader8.Width.Relative = 28;
            // 
            // columnHeader9
            // 
            this.columnHeader9.DisplayIndex = 3;
            this.columnHeader9.Name = "columnHeader9";
            this.columnHeader9.SortingEnabled = false;
            this.columnHeader9.Text = "Parameters";
            this.columnHeader9.Width.Relative = 50;
            // 
            // columnHeader11
            // 
            this.columnHeader11.DisplayIndex = 4;
            this.columnHeader11.Name = "columnHeader11";
            this.columnHeader11.SortingEnabled = false;
            this.columnHeader11.Text = "Result";
            this.columnHeader11.Width.Relative = 8;
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.AntiAlias = true;
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ctm_AdvTree,
            this.ctm_NewPassThruMsg,
            this.btn_ConfigMessages,
            this.btn_PassThruMsgActions});
            this.contextMenuBar1.Location = new System.Drawing.Point(6, 82);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(145, 91);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.contextMenuBar1.TabIndex = 1;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // ctm_AdvTree
            // 
            this.ctm_AdvTree.AutoExpandOnClick = true;
            this.ctm_AdvTree.Name = "ctm_AdvTree";
            this.ctm_AdvTree.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.btn_ctm_Jump2Here,
            this.btn_ScriptMenu_MoveUp,
            this.btn_ScriptMenu_MoveDown,
            this.cm_AdvTCtxMenu});
            this.ctm_AdvTree.Text = "AdvTree Context Menu";
            // 
            // labelItem1
            // 
            this.labelItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.PaddingBottom = 1;
            this.labelItem1.PaddingLeft = 10;
            this.labelItem1.PaddingTop = 1;
            this.labelItem1.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem1.Text = "Script Menu";
            // 
            // btn_ctm_Jump2Here
            // 
            this.btn_ctm_Jump2Here.Image = ((System.Drawing.Image)(resources.GetObject("btn_ctm_Jump2Here.Image")));
            this.btn_ctm_Jump2Here.Name = "btn_ctm_Jump2Here";
            this.btn_ctm_Jump2Here.Text = "Jump To Here";
            this.btn_ctm_Jump2Here.Click += new System.EventHandler(this.btn_ctm_Jump2Here_Click);
            // 
            // btn_ScriptMenu_MoveUp
            // 
            this.btn_ScriptMenu_MoveUp.BeginGroup = true;
            this.btn_ScriptMenu_MoveUp.Image = global::ElroLio.Toolbox.Debug.Properties.Resources.moveup;
            this.btn_ScriptMenu_MoveUp.Name = "btn_ScriptMenu_MoveUp";
            this.btn_ScriptMenu_MoveUp.Text = "Move Up";
            this.btn_ScriptMenu_MoveUp.Click += new System.EventHandler(this.btn_ScriptMenu_MoveUp_Click);
            // 
            // btn_ScriptMenu_MoveDown
            // 
            this.btn_ScriptMenu_MoveDown.Image = global::ElroLio.Toolbox.Debug.Properties.Resources.movedown;
            this.btn_ScriptMenu_MoveDown.Name = "btn_ScriptMenu_MoveDown";
            this.btn_ScriptMenu_MoveDown.Text = "Move Down";
            this.btn_ScriptMenu_MoveDown.Click += new System.EventHandler(this.btn_ScriptMenu_MoveDown_Click);
            // 
            // cm_AdvTCtxMenu
            // 
            this.cm_AdvTCtxMenu.BeginGroup = true;
            this.cm_AdvTCtxMenu.Image = ((System.Drawing.Image)(resources.GetObject("cm_AdvTCtxMenu.Image")));
            this.cm_AdvTCtxMenu.Name = "cm_AdvTCtxMenu";
            this.cm_AdvTCtxMenu.Text = "Delete Object";
            this.cm_AdvTCtxMenu.Click += new System.EventHandler(this.cm_AdvTCtxMenu_Click);
            // 
            // ctm_NewPassThruMsg
            // 
            this.ctm_NewPassThruMsg.AutoExpandOnClick = true;
            this.ctm_NewPassThruMsg.Name = "ctm_NewPassThruMsg";
            this.ctm_NewPassThruMsg.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2,
            this.ctmbtn_NPTM});
            this.ctm_NewPassThruMsg.Text = "PassThruMessages";
            // 
            // labelItem2
            // 
            this.labelItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.PaddingBottom = 1;
            this.labelItem2.PaddingLeft = 10;
            this.labelItem2.PaddingTop = 1;
            this.labelItem2.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem2.Text = "PassThru Messages";
            // 
            // ctmbtn_NPTM
            // 
            this.ctmbtn_NPTM.Image = ((System.Drawing.Image)(resources.GetObject("ctmbtn_NPTM.Image")));
            this.ctmbtn_NPTM.Name = "ctmbtn_NPTM";
            this.ctmbtn_NPTM.Text = "Create New PassThru Message";
            this.ctmbtn_NPTM.Click += new System.EventHandler(this.ctmbtn_NPTM_Click);
            // 
            // btn_ConfigMessages
            // 
            this.btn_ConfigMessages.AutoExpandOnClick = true;
            this.btn_ConfigMessages.Name = "btn_ConfigMessages";
            this.btn_ConfigMessages.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem3,
            this.ctmbtn_CNCM});
            this.btn_ConfigMessages.Text = "ConfigMessages";
            // 
            // labelItem3
            // 
            this.labelItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem3.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem3.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.PaddingBottom = 1;
            this.labelItem3.PaddingLeft = 10;
            this.labelItem3.PaddingTop = 1;
            this.labelItem3.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem3.Text = "Config Messages";
            // 
            // ctmbtn_CNCM
            // 
            this.ctmbtn_CNCM.Image = ((System.Drawing.Image)(resources.GetObject("ctmbtn_CNCM.Image")));
            this.ctmbtn_CNCM.Name = "ctmbtn_CNCM";
            this.ctmbtn_CNCM.Text = "Create New Config Message";
            this.ctmbtn_CNCM.Click += new System.EventHandler(this.ctmbtn_CNCM_Click);
            // 
            // btn_PassThruMsgActions
            // 
            this.btn_PassThruMsgActions.AutoExpandOnClick = true;
            this.btn_PassThruMsgActions.Name = "btn_PassThruMsgActions";
            this.btn_PassThruMsgActions.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem4,
            this.ctmbtn_PTM_AddMsgs,
            this.ctmbtn_PTM_Delete});
            this.btn_PassThruMsgActions.Text = "PassThruMsgNodes";
            // 
            // labelItem4
            // 
            this.labelItem4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem4.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.PaddingBottom = 1;
            this.labelItem4.PaddingLeft = 10;
            this.labelItem4.PaddingTop = 1;
            this.labelItem4.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem4.Text = "PassThru Messages";
            // 
            // ctmbtn_PTM_AddMsgs
            // 
            this.ctmbtn_PTM_AddMsgs.Image = ((System.Drawing.Image)(resources.GetObject("ctmbtn_PTM_AddMsgs.Image")));
            this.ctmbtn_PTM_AddMsgs.Name = "ctmbtn_PTM_AddMsgs";
            this.ctmbtn_PTM_AddMsgs.Text = "Add Message";
            this.ctmbtn_PTM_AddMsgs.Click += new System.EventHandler(this.ctmbtn_PTM_AddMsgs_Click);
            // 
            // ctmbtn_PTM_Delete
            // 
            this.ctmbtn_PTM_Delete.Image = ((System.Drawing.Image)(resources.GetObject("ctmbtn_PTM_Delete.Image")));
            this.ctmbtn_PTM_Delete.Name = "ctmbtn_PTM_Delete";
            this.ctmbtn_PTM_Delete.Text = "Delete Message";
            this.ctmbtn_PTM_Delete.Click += new System.EventHandler(this.ctmbtn_PTM_Delete_Click);
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.Class = "";
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // blnkStyle
            // 
            this.blnkStyle.BackColor = System.Drawing.Color.White;
            this.blnkStyle.BackColor2 = System.Drawing.Color.White;
            this.blnkStyle.Class = "";
            this.blnkStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.blnkStyle.Name = "blnkStyle";
            this.blnkStyle.TextColor = System.Drawing.Color.Black;
            // 
            // btn_Step
            // 
            this.btn_Step.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Step.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Step.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_Step.Location = new System.Drawing.Point(4, 85);
            this.btn_Step.Name = "btn_Step";
            this.btn_Step.Size = new System.Drawing.Size(122, 23);
            this.btn_Step.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Step.TabIndex = 4;
            this.btn_Step.Text = "Step (Next)";
            this.btn_Step.Click += new System.EventHandler(this.btn_Step_Click);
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
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite7;
            this.dotNetBarManager1.TopDockSite = this.dockSite3;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Controls.Add(this.bar5);
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            ((DevComponents.DotNetBar.DocumentBaseContainer)(new DevComponents.DotNetBar.DocumentBarContainer(this.bar5, 966, 139)))}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.dockSite4.Location = new System.Drawing.Point(0, 430);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(966, 142);
            this.dockSite4.TabIndex = 8;
            this.dockSite4.TabStop = false;
            // 
            // bar5
            // 
            this.bar5.AccessibleDescription = "DotNetBar Bar (bar5)";
            this.bar5.AccessibleName = "DotNetBar Bar";
            this.bar5.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar5.CanReorderTabs = false;
            this.bar5.CanUndock = false;
            this.bar5.Controls.Add(this.panelDockContainer4);
            this.bar5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem4});
            this.bar5.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar5.Location = new System.Drawing.Point(0, 3);
            this.bar5.Name = "bar5";
            this.bar5.Size = new System.Drawing.Size(966, 139);
            this.bar5.Stretch = true;
            this.bar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar5.TabIndex = 0;
            this.bar5.TabStop = false;
            this.bar5.Text = "dockContainerItem4";
            // 
            // panelDockContainer4
            // 
            this.panelDockContainer4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelDockContainer4.Controls.Add(this.advTree1);
            this.panelDockContainer4.Location = new System.Drawing.Point(3, 3);
            this.panelDockContainer4.Name = "panelDockContainer4";
            this.panelDockContainer4.Size = new System.Drawing.Size(960, 133);
            this.panelDockContainer4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer4.Style.GradientAngle = 90;
            this.panelDockContainer4.TabIndex = 0;
            // 
            // dockContainerItem4
            // 
            this.dockContainerItem4.Control = this.panelDockContainer4;
            this.dockContainerItem4.Name = "dockContainerItem4";
            this.dockContainerItem4.Text = "dockContainerItem4";
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Controls.Add(this.bar3);
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            ((DevComponents.DotNetBar.DocumentBaseContainer)(new DevComponents.DotNetBar.DocumentBarContainer(this.bar3, 127, 398)))}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.dockSite1.Location = new System.Drawing.Point(0, 32);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(130, 398);
            this.dockSite1.TabIndex = 5;
            this.dockSite1.TabStop = false;
            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.CloseSingleTab = true;
            this.bar3.Controls.Add(this.panelDockContainer3);
            this.bar3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem3});
            this.bar3.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(127, 398);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar3.TabIndex = 0;
            this.bar3.TabStop = false;
            this.bar3.Text = "PassThru Messages";
            // 
            // panelDockContainer3
            // 
            this.panelDockContainer3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelDockContainer3.Controls.Add(this.splitContainer1);
            this.panelDockContainer3.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer3.Name = "panelDockContainer3";
            this.panelDockContainer3.Size = new System.Drawing.Size(121, 372);
            this.panelDockContainer3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer3.Style.GradientAngle = 90;
            this.panelDockContainer3.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.adv);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btn_NewPassThruMsg);
            this.splitContainer1.Size = new System.Drawing.Size(121, 372);
            this.splitContainer1.SplitterDistance = 343;
            this.splitContainer1.TabIndex = 1;
            // 
            // adv
            // 
            this.adv.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.adv.AllowDrop = true;
            this.adv.BackColor = System.Drawing.SystemColors.Window;
            this.adv.BackgroundStyle.Class = "TreeBorderKey";
            this.adv.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.adv.ContextMenuBar = this.contextMenuBar1;
            this.adv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adv.DragDropEnabled = false;
            this.adv.ExpandWidth = 8;
            this.adv.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.adv.Location = new System.Drawing.Point(0, 0);
            this.adv.MultiNodeDragDropAllowed = false;
            this.adv.Name = "adv";
            this.adv.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.m_PassThruMsgsNode,
            this.m_ConfigNode});
            this.adv.NodesConnector = this.nodeConnector4;
            this.adv.NodeStyle = this.elementStyle4;
            this.adv.PathSeparator = ";";
            this.adv.Size = new System.Drawing.Size(121, 343);
            this.adv.Styles.Add(this.elementStyle4);
            this.adv.TabIndex = 0;
            this.adv.Text = "advTree2";
            // 
            // m_PassThruMsgsNode
            // 
            this.m_PassThruMsgsNode.ContextMenu = this.ctm_NewPassThruMsg;
            this.m_PassThruMsgsNode.Expanded = true;
            this.m_PassThruMsgsNode.Image = ((System.Drawing.Image)(resources.GetObject("m_PassThruMsgsNode.Image")));
            this.m_PassThruMsgsNode.Name = "m_PassThruMsgsNode";
            this.m_PassThruMsgsNode.Text = "PassThru Msgs";
            // 
            // m_ConfigNode
            // 
            this.m_ConfigNode.ContextMenu = this.btn_ConfigMessages;
            this.m_ConfigNode.Expanded = true;
            this.m_ConfigNode.Image = ((System.Drawing.Image)(resources.GetObject("m_ConfigNode.Image")));
            this.m_ConfigNode.Name = "m_ConfigNode";
            this.m_ConfigNode.Text = "Config Msgs";
            // 
            // nodeConnector4
            // 
            this.nodeConnector4.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle4
            // 
            this.elementStyle4.Class = "";
            this.elementStyle4.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle4.Name = "elementStyle4";
            this.elementStyle4.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // btn_NewPassThruMsg
            // 
            this.btn_NewPassThruMsg.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_NewPassThruMsg.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_NewPassThruMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_NewPassThruMsg.Location = new System.Drawing.Point(0, 0);
            this.btn_NewPassThruMsg.Name = "btn_NewPassThruMsg";
            this.btn_NewPassThruMsg.Size = new System.Drawing.Size(121, 25);
            this.btn_NewPassThruMsg.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_NewPassThruMsg.TabIndex = 0;
            this.btn_NewPassThruMsg.Text = "Create";
            this.btn_NewPassThruMsg.Click += new System.EventHandler(this.btn_NewPassThruMsg_Click);
            // 
            // dockContainerItem3
            // 
            this.dockContainerItem3.Control = this.panelDockContainer3;
            this.dockContainerItem3.Name = "dockContainerItem3";
            this.dockContainerItem3.Text = "dockContainerItem3";
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Controls.Add(this.bar2);
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            ((DevComponents.DotNetBar.DocumentBaseContainer)(new DevComponents.DotNetBar.DocumentBarContainer(this.bar2, 136, 398)))}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.dockSite2.Location = new System.Drawing.Point(827, 32);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(139, 398);
            this.dockSite2.TabIndex = 6;
            this.dockSite2.TabStop = false;
            // 
            // bar2
            // 
            this.bar2.AccessibleDescription = "DotNetBar Bar (bar2)";
            this.bar2.AccessibleName = "DotNetBar Bar";
            this.bar2.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar2.AutoSyncBarCaption = true;
            this.bar2.Controls.Add(this.panelDockContainer1);
            this.bar2.Controls.Add(this.panelDockContainer2);
            this.bar2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bar2.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItem1,
            this.dockContainerItem2});
            this.bar2.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar2.Location = new System.Drawing.Point(3, 0);
            this.bar2.Name = "bar2";
            this.bar2.SelectedDockTab = 0;
            this.bar2.Size = new System.Drawing.Size(136, 398);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar2.TabIndex = 0;
            this.bar2.TabStop = false;
            this.bar2.Text = "Commands";
            // 
            // panelDockContainer1
            // 
            this.panelDockContainer1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelDockContainer1.Controls.Add(this.btn_Restart);
            this.panelDockContainer1.Controls.Add(this.btn_Continue);
            this.panelDockContainer1.Controls.Add(this.btn_Step);
            this.panelDockContainer1.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer1.Name = "panelDockContainer1";
            this.panelDockContainer1.Size = new System.Drawing.Size(130, 347);
            this.panelDockContainer1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer1.Style.GradientAngle = 90;
            this.panelDockContainer1.TabIndex = 0;
            // 
            // btn_Restart
            // 
            this.btn_Restart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Restart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Restart.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_Restart.Location = new System.Drawing.Point(4, 114);
            this.btn_Restart.Name = "btn_Restart";
            this.btn_Restart.Size = new System.Drawing.Size(122, 23);
            this.btn_Restart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Restart.TabIndex = 5;
            this.btn_Restart.Text = "Restart";
            this.btn_Restart.Click += new System.EventHandler(this.btn_Restart_Click);
            // 
            // panelDockContainer2
            // 
            this.panelDockContainer2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelDockContainer2.Controls.Add(this.advT_Exceptions);
            this.panelDockContainer2.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer2.Name = "panelDockContainer2";
            this.panelDockContainer2.Size = new System.Drawing.Size(130, 347);
            this.panelDockContainer2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainer2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainer2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainer2.Style.GradientAngle = 90;
            this.panelDockContainer2.TabIndex = 0;
            // 
            // advT_Exceptions
            // 
            this.advT_Exceptions.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advT_Exceptions.AllowDrop = true;
            this.advT_Exceptions.BackColor = System.Drawing.SystemColors.Window;
            this.advT_Exceptions.BackgroundStyle.Class = "TreeBorderKey";
            this.advT_Exceptions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advT_Exceptions.Columns.Add(this.columnHeader10);
            this.advT_Exceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advT_Exceptions.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advT_Exceptions.Location = new System.Drawing.Point(0, 0);
            this.advT_Exceptions.Name = "advT_Exceptions";
            this.advT_Exceptions.NodesConnector = this.nodeConnector3;
            this.advT_Exceptions.NodeStyle = this.elementStyle3;
            this.advT_Exceptions.PathSeparator = ";";
            this.advT_Exceptions.Size = new System.Drawing.Size(130, 347);
            this.advT_Exceptions.Styles.Add(this.elementStyle3);
            this.advT_Exceptions.TabIndex = 0;
            this.advT_Exceptions.Text = "advTree2";
            // 
            // columnHeader10
            // 
            this.columnHeader10.Name = "columnHeader10";
            this.columnHeader10.Text = "Exceptions";
            this.columnHeader10.Width.Relative = 100;
            // 
            // nodeConnector3
            // 
            this.nodeConnector3.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle3
            // 
            this.elementStyle3.Class = "";
            this.elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.TextColor = System.Drawing.SystemColors.ControlText;
            this.elementStyle3.WordWrap = true;
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Control = this.panelDockContainer1;
            this.dockContainerItem1.Name = "dockContainerItem1";
            this.dockContainerItem1.Text = "Commands";
            // 
            // dockContainerItem2
            // 
            this.dockContainerItem2.Control = this.panelDockContainer2;
            this.dockContainerItem2.Name = "dockContainerItem2";
            this.dockContainerItem2.Text = "Exceptions";
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.Location = new System.Drawing.Point(0, 572);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new System.Drawing.Size(966, 0);
            this.dockSite8.TabIndex = 12;
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.Location = new System.Drawing.Point(0, 32);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(0, 540);
            this.dockSite5.TabIndex = 9;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.Location = new System.Drawing.Point(966, 32);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 540);
            this.dockSite6.TabIndex = 10;
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.Controls.Add(this.bar1);
            this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite7.Location = new System.Drawing.Point(0, 0);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new System.Drawing.Size(966, 32);
            this.dockSite7.TabIndex = 11;
            this.dockSite7.TabStop = false;
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "bar1 (bar1)";
            this.bar1.AccessibleName = "bar1";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.AutoCreateCaptionMenu = false;
            this.bar1.CanAutoHide = false;
            this.bar1.CanCustomize = false;
            this.bar1.CanDockBottom = false;
            this.bar1.CanDockDocument = true;
            this.bar1.CanDockLeft = false;
            this.bar1.CanDockRight = false;
            this.bar1.CanDockTab = false;
            this.bar1.CanReorderTabs = false;
            this.bar1.CanUndock = false;
            this.bar1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.bar1.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.bar1.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.bar1.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.bar1.ColorScheme.MenuSide2 = System.Drawing.Color.LightGray;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockedBorderStyle = DevComponents.DotNetBar.eBorderType.Raised;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_Toolbar_Save,
            this.btn_Toolbar_Open,
            this.buttonItem4,
            this.buttonItem3,
            this.tb_Btn_DelSelected,
            this.tb_Btn_Clear,
            this.buttonItem1,
            this.tb_Btn_Step,
            this.buttonItem2,
            this.tb_btn_stop,
            this.m_PerLineValidation,
            this.tb_HideEmptyMessages,
            this.btn_CheckSumCalc});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.Size = new System.Drawing.Size(966, 31);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // btn_Toolbar_Save
            // 
            this.btn_Toolbar_Save.BeginGroup = true;
            this.btn_Toolbar_Save.Image = global::ElroLio.Toolbox.Debug.Properties.Resources.save;
            this.btn_Toolbar_Save.Name = "btn_Toolbar_Save";
            this.btn_Toolbar_Save.Text = "Save";
            this.btn_Toolbar_Save.Click += new System.EventHandler(this.btn_Toolbar_Save_Click);
            // 
            // btn_Toolbar_Open
            // 
            this.btn_Toolbar_Open.Image = global::ElroLio.Toolbox.Debug.Properties.Resources.open;
            this.btn_Toolbar_Open.Name = "btn_Toolbar_Open";
            this.btn_Toolbar_Open.Text = "buttonItem6";
            this.btn_Toolbar_Open.Click += new System.EventHandler(this.btn_Toolbar_Open_Click);
            // 
            // buttonItem4
            // 
            this.buttonItem4.BeginGroup = true;
            this.buttonItem4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem4.Image")));
            this.buttonItem4.Name = "buttonItem4";
            this.superTooltip1.SetSuperTooltip(this.buttonItem4, new DevComponents.DotNetBar.SuperTooltipInfo("Connect", "", "This button is the equivalent of a PTOPEN in the script below.", null, null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(185, 55)));
            this.buttonItem4.Text = "buttonItem4";
            // 
            // buttonItem3
            // 
            this.buttonItem3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem3.Image")));
            this.buttonItem3.Name = "buttonItem3";
            this.superTooltip1.SetSuperTooltip(this.buttonItem3, new DevComponents.DotNetBar.SuperTooltipInfo("Disconnect", "", "This button is the equivalent of a PTCLOSE in the script below.", null, null, DevComponents.DotNetBar.eTooltipColor.System, true, false, new System.Drawing.Size(180, 55)));
            this.buttonItem3.Text = "buttonItem3";
            // 
            // tb_Btn_DelSelected
            // 
            this.tb_Btn_DelSelected.BeginGroup = true;
            this.tb_Btn_DelSelected.Image = ((System.Drawing.Image)(resources.GetObject("tb_Btn_DelSelected.Image")));
            this.tb_Btn_DelSelected.Name = "tb_Btn_DelSelected";
            this.tb_Btn_DelSelected.Text = "buttonItem1";
            this.tb_Btn_DelSelected.Tooltip = "Delete Single Command";
            this.tb_Btn_DelSelected.Click += new System.EventHandler(this.tb_Btn_DelSelected_Click);
            // 
            // tb_Btn_Clear
            // 
            this.tb_Btn_Clear.Image = ((System.Drawing.Image)(resources.GetObject("tb_Btn_Clear.Image")));
            this.tb_Btn_Clear.Name = "tb_Btn_Clear";
            this.tb_Btn_Clear.Text = "Clear";
            this.tb_Btn_Clear.Tooltip = "Clear All";
            this.tb_Btn_Clear.Click += new System.EventHandler(this.tb_Btn_Clear_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.BeginGroup = true;
            this.buttonItem1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem1.Image")));
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "Play";
            // 
            // tb_Btn_Step
            // 
            this.tb_Btn_Step.Image = ((System.Drawing.Image)(resources.GetObject("tb_Btn_Step.Image")));
            this.tb_Btn_Step.Name = "tb_Btn_Step";
            this.tb_Btn_Step.Text = "buttonItem4";
            // 
            // buttonItem2
            // 
            this.buttonItem2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem2.Image")));
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "Pause";
            // 
            // tb_btn_stop
            // 
            this.tb_btn_stop.Image = ((System.Drawing.Image)(resources.GetObject("tb_btn_stop.Image")));
            this.tb_btn_stop.Name = "tb_btn_stop";
            this.tb_btn_stop.Text = "buttonItem3";
            this.tb_btn_stop.Click += new System.EventHandler(this.tb_btn_stop_Click);
            // 
            // m_PerLineValidation
            // 
            this.m_PerLineValidation.AutoCheckOnClick = true;
            this.m_PerLineValidation.Checked = true;
            this.m_PerLineValidation.Image = global::ElroLio.Toolbox.Debug.Properties.Resources.validate;
            this.m_PerLineValidation.Name = "m_PerLineValidation";
            this.m_PerLineValidation.Text = "Validation";
            this.m_PerLineValidation.CheckedChanged += new System.EventHandler(this.m_PerLineValidation_CheckedChanged);
            // 
            // tb_HideEmptyMessages
            // 
            this.tb_HideEmptyMessages.AutoCheckOnClick = true;
            this.tb_HideEmptyMessages.Image = global::ElroLio.Toolbox.Debug.Properties.Resources.hide;
            this.tb_HideEmptyMessages.Name = "tb_HideEmptyMessages";
            this.tb_HideEmptyMessages.Text = "Hide Msgs";
            this.tb_HideEmptyMessages.Tooltip = "Hide Empty Messages";
            this.tb_HideEmptyMessages.CheckedChanged += new System.EventHandler(this.tb_HideEmptyMessages_CheckedChanged);
            // 
            // btn_CheckSumCalc
            // 
            this.btn_CheckSumCalc.BeginGroup = true;
            this.btn_CheckSumCalc.Image = global::ElroLio.Toolbox.Debug.Properties.Resources.checksum;
            this.btn_CheckSumCalc.Name = "btn_CheckSumCalc";
            this.btn_CheckSumCalc.Click += new System.EventHandler(this.btn_CheckSumCalc_Click);
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Location = new System.Drawing.Point(0, 32);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(966, 0);
            this.dockSite3.TabIndex = 7;
            this.dockSite3.TabStop = false;
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip1.PositionBelowControl = false;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.advScript);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(130, 32);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(697, 398);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(250)))), ((int)(((byte)(247)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 13;
            this.panelEx1.Text = "panelEx1";
            // 
            // node4
            // 
            this.node4.Expanded = true;
            this.node4.Name = "node4";
            this.node4.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node5});
            this.node4.NodesColumns.Add(this.columnHeader16);
            this.node4.NodesColumns.Add(this.columnHeader17);
            this.node4.Text = "J2534 Device Config Functions";
            // 
            // columnHeader16
            // 
            this.columnHeader16.Name = "columnHeader16";
            this.columnHeader16.Text = "Column";
            this.columnHeader16.Width.Relative = 30;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Name = "columnHeader17";
            this.columnHeader17.Text = "Column";
            this.columnHeader17.Width.Relative = 65;
            // 
            // node5
            // 
            this.node5.Cells.Add(this.cell16);
            this.node5.Expanded = true;
            this.node5.Name = "node5";
            this.node5.Text = "SETCONFIG";
            this.node5.NodeDoubleClick += new System.EventHandler(this.CMD_NodeDoubleClick);
            // 
            // cell16
            // 
            this.cell16.Name = "cell16";
            this.cell16.StyleMouseOver = null;
            this.cell16.Text = "&lt; <b>Parameter Name</b>, <b>Parameter Value</b> &gt;";
            // 
            // ScriptingEngine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(966, 572);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ScriptingEngine";
            this.Text = "Scripting Engine";
            this.Load += new System.EventHandler(this.ScriptingEngine_Load);
            ((System.ComponentModel.ISupportInitialize)(this.advTree1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advScript)).EndInit();
            this.advScript.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.dockSite4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar5)).EndInit();
            this.bar5.ResumeLayout(false);
            this.panelDockContainer4.ResumeLayout(false);
            this.dockSite1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.bar3.ResumeLayout(false);
            this.panelDockContainer3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adv)).EndInit();
            this.dockSite2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.bar2.ResumeLayout(false);
            this.panelDockContainer1.ResumeLayout(false);
            this.panelDockContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advT_Exceptions)).EndInit();
            this.dockSite7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.AdvTree.AdvTree advTree1;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ButtonX btn_Continue;
        private DevComponents.AdvTree.Cell cmd_p_DeviceName;
        private DevComponents.AdvTree.Cell cell1;
        private DevComponents.AdvTree.Cell cell2;
        private DevComponents.AdvTree.Cell cell3;
        private DevComponents.AdvTree.Node pkg_CMD;
        private DevComponents.AdvTree.Node _cmd_PTOPEN;
        private DevComponents.AdvTree.Cell cell4;
        private DevComponents.AdvTree.Node _cmd_PTCLOSE;
        private DevComponents.AdvTree.Node _cmd_PTWRITEMSGS;
        private DevComponents.AdvTree.Node _cmd_PTREADMSGS;
        private DevComponents.AdvTree.ColumnHeader columnHeader3;
        private DevComponents.AdvTree.ColumnHeader columnHeader4;
        private DevComponents.AdvTree.Cell cell5;
        private DevComponents.AdvTree.Cell cell6;
        private DevComponents.AdvTree.Cell cell7;
        private DevComponents.AdvTree.Node pkg_CommonFunctions;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private DevComponents.AdvTree.ColumnHeader columnHeader5;
        private DevComponents.AdvTree.Cell cell8;
        private DevComponents.AdvTree.Cell cell9;
        private DevComponents.AdvTree.Node cfunc_FIVE_BAUD_INIT;
        private DevComponents.AdvTree.Node cfunc_PROTOCOL_AUTO_DETEC;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.AdvTree.ColumnHeader columnHeader6;
        private DevComponents.AdvTree.ColumnHeader columnHeader7;
        private DevComponents.AdvTree.ColumnHeader columnHeader8;
        private DevComponents.AdvTree.ColumnHeader columnHeader9;
        private DevComponents.DotNetBar.ButtonX btn_Step;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem tb_Btn_Clear;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.ButtonItem tb_Btn_DelSelected;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem tb_btn_stop;
        private DevComponents.DotNetBar.ButtonItem tb_Btn_Step;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;
        private DevComponents.DotNetBar.Bar bar5;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer4;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem4;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer2;
        private DevComponents.AdvTree.AdvTree advT_Exceptions;
        private DevComponents.AdvTree.NodeConnector nodeConnector3;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem2;
        private DevComponents.AdvTree.ColumnHeader columnHeader10;
        private DevComponents.AdvTree.ColumnHeader columnHeader11;
        private DevComponents.AdvTree.Node pkg_CyclicFunctions;
        private DevComponents.AdvTree.ColumnHeader columnHeader12;
        private DevComponents.AdvTree.ColumnHeader columnHeader13;
        private DevComponents.AdvTree.Node _cmd_func_SEND_KEEPALIVE;
        private DevComponents.AdvTree.Cell cell10;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem ctm_AdvTree;
        private DevComponents.DotNetBar.ButtonItem btn_ctm_Jump2Here;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ButtonItem cm_AdvTCtxMenu;
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer3;
        private DevComponents.AdvTree.AdvTree adv;
        private DevComponents.AdvTree.NodeConnector nodeConnector4;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.DotNetBar.ButtonX btn_NewPassThruMsg;
        private DevComponents.AdvTree.Node m_PassThruMsgsNode;
        private DevComponents.DotNetBar.ButtonItem ctm_NewPassThruMsg;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ButtonItem ctmbtn_NPTM;
        private DevComponents.AdvTree.Node m_ConfigNode;
        private DevComponents.DotNetBar.ButtonItem btn_ConfigMessages;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.ButtonItem ctmbtn_CNCM;
        private DevComponents.DotNetBar.ButtonItem btn_PassThruMsgActions;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.ButtonItem ctmbtn_PTM_AddMsgs;
        private DevComponents.DotNetBar.ButtonItem ctmbtn_PTM_Delete;
        private DevComponents.DotNetBar.ButtonItem m_PerLineValidation;
        private DevComponents.DotNetBar.ElementStyle blnkStyle;
        private DevComponents.DotNetBar.ButtonItem tb_HideEmptyMessages;
        internal DevComponents.AdvTree.AdvTree advScript;
        private DevComponents.DotNetBar.ButtonX btn_Restart;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.Node node2;
        private DevComponents.AdvTree.ColumnHeader columnHeader14;
        private DevComponents.AdvTree.ColumnHeader columnHeader15;
        private DevComponents.AdvTree.Cell cell11;
        private DevComponents.AdvTree.Node node3;
        private DevComponents.AdvTree.Cell cell12;
        private DevComponents.AdvTree.Node _cmd_PTDISCONNECT;
        private DevComponents.AdvTree.Cell cell13;
        private DevComponents.AdvTree.Node _cmd_PTCONNECT;
        private DevComponents.AdvTree.Cell cell14;
        private DevComponents.DotNetBar.ButtonItem btn_CheckSumCalc;
        private DevComponents.AdvTree.Node _cmd_PTSTARTMSGFILTER;
        private DevComponents.AdvTree.Cell cell15;
        private DevComponents.DotNetBar.ButtonItem btn_Toolbar_Save;
        private DevComponents.DotNetBar.ButtonItem btn_ScriptMenu_MoveUp;
        private DevComponents.DotNetBar.ButtonItem btn_ScriptMenu_MoveDown;
        private DevComponents.DotNetBar.ButtonItem btn_Toolbar_Open;
        private DevComponents.AdvTree.Node node4;
        private DevComponents.AdvTree.Node node5;
        private DevComponents.AdvTree.Cell cell16;
        private DevComponents.AdvTree.ColumnHeader columnHeader16;
        private DevComponents.AdvTree.ColumnHeader columnHeader17;
    }
}
