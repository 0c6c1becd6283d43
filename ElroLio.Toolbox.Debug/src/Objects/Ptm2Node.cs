/*
 * Builds the tree content that shows an array of PASSTHRU_MSG results: a "Quick View" root with
 * protocol, flags and per-message data rows, and a "Raw Messages" root with one row per message.
 * Each data row carries a DataID tag, and its hex and decimal strings are stored under that tag in
 * Global.DataKeeper. The context menu on those rows runs handlers that look up the selected node
 * of the main form's script tree, check that its tag is a data identifier, and then copy, convert
 * or swap the stored strings. The control's only visible part is the designer-built context menu
 * that these rows use.
 */
#region using...
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using ElroLio.Driver.J2534.Defines;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.OBD2;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
#endregion

#pragma warning disable 109
namespace ElroLio.Toolbox.Debug.Objects
{
    /// <summary>
    /// Create a graphical representation of a PASSTHRU_MSG to display results
    /// within the toolbox application
    /// </summary>
    internal sealed class Ptm2Node : UserControl
    {
        #region Private Members

        /// <summary>
        /// Reference to the global info tree
        /// </summary>
        AdvTree m_InfoTree;

        #endregion Private Members

        #region Constructor & Destructor

        /// <summary>
        /// Initialize a new instance of the Ptm2Node object;
        /// </summary>
        public Ptm2Node()
        {
            // Must run first: it creates btn_DataCtxM, which CreateNodes attaches as the context
            // menu of each data row.
            this.InitializeComponent();
            // The handlers work on the selection in this shared tree, not on nodes kept here, so
            // they only affect the created nodes once those are added to it.
            this.m_InfoTree = Global.Ui.mainForm.advScript;
        }

        #endregion Constructor & Destructor

        #region Public Methods

        /// <summary>
        /// Create a graphical representation of an individual PASSTHRU_MSG
        /// </summary>
        public Node[] CreateNodes(PASSTHRU_MSG[] m_iPTM)
        {
            TimeSpan ts = new TimeSpan();

            // Collects every message so the Data[All] row can show the data of all of them as one
            // string.
            OBD2_MSG_ARRAY iMsg = new OBD2_MSG_ARRAY();
            iMsg.AddMsg(m_iPTM);
            // One style object is shared by every node created below: white background and border,
            // black text that wraps.
            ElementStyle blnkStyle = new ElementStyle();
            Node[] nodeRoot;
            Node nodeInfo;
            Node nodeResults;
            Node messagenode5;
            Node pRoot;
            string strList;
            string strDisp;
            string strDec;
            int iData;
            Node nodeResult;
            Cell cellResult;
            string strResult;
            string strCreate;
            Node nodeChild0;
            Cell cellData;
            int counter;
            int CtrlM;
            MPTM msg;
            Node pTreeNode;
            Command cmdBI;
            Cell cellNumber;
            ButtonItem btnInfo;
            Cell cellCaption;
            Cell cellTime;

            // Empty input returns a one-element array with a placeholder node instead of the usual
            // two roots, so callers must handle a length of 1 or 2.
            if (m_iPTM.Length == 0)
            {
                nodeRoot = new Node[1];
                nodeRoot[0] = new Node();
                nodeRoot[0].Text = "No Result Data.";
                nodeRoot[0].Editable = false;
                return nodeRoot;
            }

            blnkStyle.BackColor = Color.White;
            blnkStyle.BackColor2 = Color.White;
            blnkStyle.Class = "";
            blnkStyle.CornerType = eCornerType.Square;
            blnkStyle.Name = "blnkStyle";
            blnkStyle.TextColor = Color.Black;
            blnkStyle.Border = eStyleBorderType.Solid;
            blnkStyle.BorderColor = Color.White;
            blnkStyle.BorderWidth = 1;
            blnkStyle.WordWrap = true;

            nodeInfo = new Node();
            nodeInfo.Style = blnkStyle;
            nodeInfo.Editable = false;
            nodeInfo.Text = "Quick View";
            nodeInfo.NodesColumns.Add(Global.GuiHelper.makeColumn("Parameter", 10));
            nodeInfo.NodesColumns.Add(Global.GuiHelper.makeColumn("Value", 75));

            messagenode5 = new Node();
            messagenode5.Style = blnkStyle;
            messagenode5.Editable = false;
            messagenode5.Text = "Protocol:";
            // Protocol and flags come from the first message only. Casting to the ProtocolID enum
            // prints the member name, or the plain number if no member matches.
            Cell iCell = new Cell
            {
                Text = ((J2534API.J2534_1.ProtocolID)m_iPTM[0].ProtocolID).ToString(),
                Editable = false
            };
            messagenode5.Cells.Add(iCell);
            pRoot = new Node();
            pRoot.Style = blnkStyle;
            pRoot.Editable = false;
            pRoot.Text = "Flags:";

            // Prints the flags as uppercase hex with a 0x prefix; for example, 64 shows as "0x40".
            Cell pCell = new Cell
            {
                Text = "0x" + m_iPTM[0].TxFlags.ToString("X"),
                Editable = false
            };
            pRoot.Cells.Add(pCell);

            strList = string.Empty;
            strDisp = string.Empty;
            strDec = string.Empty;
            strResult = string.Empty;

            //basic info settings propagate the treeview
            nodeInfo.Nodes.Add(messagenode5);
            nodeInfo.Nodes.Add(pRoot);

            for (iData = 0; iData < m_iPTM.Length; iData++)
            {
                nodeResult = new Node();
                nodeResult.Editable = false;
                // A fresh DataID per row is the key under which DataKeeper keeps this row's hex
                // and decimal strings for the view and copy handlers.
                nodeResult.Tag = new DataID();
                nodeResult.Style = blnkStyle;
                nodeResult.Text = "Data[" + iData.ToString() + "]: ";
                strDec = "";
                strDisp = "";
                strList = "";
                strResult = "";
                // Bytes before ExtraDataIndex go to strDisp (hex) and strResult (decimal), and the
                // rest go to strList and strDec, each byte followed by a space. For example, with
                // Data 7E 01 0A and ExtraDataIndex 2, strDisp is "7E 01 ", strResult "126 1 ",
                // strList "0A " and strDec "10 ".
                for (counter = 0; counter < m_iPTM[iData].DataSize; counter++)
                {
                    if (counter >= m_iPTM[iData].ExtraDataIndex)
                    {
                        strList += m_iPTM[iData].Data[counter].ToString("X2") + " ";
                        strDec += m_iPTM[iData].Data[counter].ToString() + " ";
                    }
                    else
                    {
                        strDisp += m_iPTM[iData].Data[counter].ToString("X2") + " ";
                        strResult += m_iPTM[iData].Data[counter].ToString() + " ";
                    }
                }

                // Stores the decimal string without markup; rows with data overwrite it below with
                // a coloured version.
                Global.DataKeeper.saveFormat(nodeResult.Tag as DataID, strResult);

                cellResult = new Cell
                {
                    Editable = false
                };

                strCreate = string.Empty;

                // An empty message with RxStatus 2 is shown as a first frame, and any other empty
                // message as no data. Both cases mark the DataID through setUnknown and leave the
                // stored hex string unset.
                if ((m_iPTM[iData].DataSize == 0) && ((m_iPTM[iData].RxStatus == 2)
                    || (m_iPTM[iData].RxStatus == 2)))
                {
                    Global.EventHandler.setUnknown(nodeResult.Tag as DataID, true);
                    strCreate += "<font color=\"#6692C6\">Start of Message \\ First Frame</font>";
                }
                else if (m_iPTM[iData].DataSize == 0)
                {
                    Global.EventHandler.setUnknown(nodeResult.Tag as DataID, true);
                    strCreate += "<font color=\"Red\">(No Data Returned)</font>";
                }
                else
                {
                    // Only rows that have data get the context menu, so the copy, convert and view
                    // handlers are reachable only from them.
                    nodeResult.ContextMenu = btn_DataCtxM;
                    // The two colours split the bytes before ExtraDataIndex from those at or after
                    // it. The hex form is saved as data and shown first, and the decimal form is
                    // saved as format.
                    Global.DataKeeper.saveData(nodeResult.Tag as DataID, "<font color=\"#365F91\">" + strDisp + "</font>" +
                        "  <font color=\"#A7365B\">" + strList + "</font> ");

                    Global.DataKeeper.saveFormat(nodeResult.Tag as DataID, "<font color=\"#365F91\">" + strResult + "</font>" +
                        "  <font color=\"#A7365B\">" + strDec + "</font> ");

                    strCreate = Global.DataKeeper.getData(nodeResult.Tag as DataID);
                }

                cellResult.Text = strCreate;
                nodeResult.Cells.Add(cellResult);
                nodeInfo.Nodes.Add(nodeResult);
            }

            //All data results under one TreeNode
            nodeChild0 = new Node();
            nodeChild0.Tag = new DataID();
            nodeChild0.Style = blnkStyle;
            nodeChild0.Text = "Data[All]: ";
            nodeChild0.Editable = false;

            cellData = new Cell
            {
                Editable = false
            };

            // Shows the bytes gathered from every message in iMsg as one string.
            cellData.Text = CommonLib.OBD2_Helper.byteArrayToString(iMsg.GetDataFromMsg(), true);
            nodeChild0.Cells.Add(cellData);

            nodeInfo.Nodes.Add(nodeChild0);

            //Used to hold the raw results information
            nodeResults = new Node();
            nodeResults.Style = blnkStyle;
            nodeResults.Editable = false;
            nodeResults.Text = "Raw Messages";
            nodeResults.NodesColumns.Add(Global.GuiHelper.makeColumn("#", 2));
            nodeResults.NodesColumns.Add(Global.GuiHelper.makeColumn("Unique Name", 46));
            nodeResults.NodesColumns.Add(Global.GuiHelper.makeColumn("Type", 20));
            nodeResults.NodesColumns.Add(Global.GuiHelper.makeColumn("Timestamp", 16));

            // Raw-message rows are numbered from 0 in input order.
            CtrlM = 0;
            foreach (PASSTHRU_MSG Msg in m_iPTM)
            {
                // Each message is wrapped with a new GUID string, and DataKeeper.getName derives
                // the button label from this wrapper. The button's Tag holds it so the click
                // handler can edit it.
                msg = new MPTM();
                msg.UniqueID = Guid.NewGuid().ToString();
                msg.Message = Msg;

                //master info package with details for each message
                pTreeNode = new Node();
                pTreeNode.Style = blnkStyle;
                pTreeNode.Editable = false;
                pTreeNode.Text = CtrlM++.ToString();
                pTreeNode.Tag = new MessageID();

                cmdBI = new Command();
                cmdBI.Enabled = true;
                // The handler is static and finds its message through the sender button's Tag, not
                // through this node.
                cmdBI.Executed += new EventHandler(cmdBI_Executed);
                cellNumber = new Cell
                {
                    Editable = false
                };

                btnInfo = new ButtonItem();
                btnInfo.FixedSize = new Size(16, 16);
                btnInfo.Stretch = true;
                btnInfo.Text = "<font color=\"Blue\">" + Global.DataKeeper.getName(msg) + "</font>";
                btnInfo.Command = cmdBI;
                btnInfo.Tag = msg;
                btnInfo.ColorTable = eButtonColor.Orange;
                btnInfo.ItemAlignment = eItemAlignment.Far;
                cellNumber.HostedItem = btnInfo;

                cellCaption = new Cell();
                cellCaption.Editable = false;

                // With no data, RxStatus 2 is captioned "First Frame", and every other status is
                // captioned "Empty Message" after append(true) is called on the node's MessageID.
                // Any message with data is captioned "Message".
                if (Msg.DataSize == 0)
                {
                    switch (Msg.RxStatus)
                    {
                        case 2:
                            cellCaption.Text = "First Frame";
                            break;
                        default:
                            ((MessageID)pTreeNode.Tag).append(true);
                            cellCaption.Text = "Empty Message";
                            break;
                    }
                }
                else
                {
                    cellCaption.Text = "Message";
                }

                cellTime = new Cell();
                cellTime.Editable = false;
                // Timestamp (microseconds) is added onto a zero span. Days, hours, minutes and seconds
                // get two digits and milliseconds four, so 3723.5 s shows as 00:01:02:03.0500.
                ts = new TimeSpan(0);
                // Multiplying by 10 turns microseconds into the 100 ns ticks that TimeSpan counts.
                ts = ts.Add(TimeSpan.FromTicks(Msg.Timestamp * 10L));

                cellTime.Text = String.Format("{0:D2}:{1:D2}:{2:D2}:{3:D2}.{4:D4}", ts.Days,
                                                                        ts.Hours,
                                                                        ts.Minutes,
                                                                        ts.Seconds,
                                                                        ts.Milliseconds);

                pTreeNode.Cells.Add(cellNumber);
                pTreeNode.Cells.Add(cellCaption);
                pTreeNode.Cells.Add(cellTime);

                //nodeResults is the primary root node to hold each message in this library
                nodeResults.Nodes.Add(pTreeNode);
                
            }

            // Quick View is always the first root and Raw Messages the second.
            nodeRoot = new Node[2];
            nodeRoot[0] = nodeInfo;
            nodeRoot[1] = nodeResults;

            return nodeRoot;
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Opens the CreateMessage dialog on the button's wrapped message. On OK, the button's Tag
        /// is replaced with the dialog's NewItem, so the next click edits the result.
        /// </summary>
        private static void cmdBI_Executed(object sender, EventArgs e)
        {
            MPTM Item = (MPTM)((ButtonItem)sender).Tag;
            CreateMessage createMessage = new CreateMessage(ref Item);
            if (createMessage.ShowDialog() == DialogResult.OK)
            {
                ((ButtonItem)sender).Tag = createMessage.NewItem;
            }
        }

        private void btn_CopyData_Click(Object sender, EventArgs e)
        {
            // Acts on the main tree's selected node, and only when its tag passes the
            // data-identifier check.
            Node pNode = m_InfoTree.SelectedNode;
            if (pNode.Tag != null)
            {
                if (Global.EventHandler.checkIdentifier((INodeTag)pNode.Tag) == NodeTag.DataIdentifier)
                {
                    // Cells[1] is the value cell. Markup tags are stripped, so the clipboard gets
                    // the plain text of whichever view, hex or decimal, is currently shown.
                    Clipboard.SetText(Util.f_RemoveAllTag(pNode.Cells[1].Text.ToString()));
                }
            }
        }

        private void btn_OpenASCIIConverter_Click(Object sender, EventArgs e)
        {
            Node pNode = m_InfoTree.SelectedNode;
            // Requires a non-empty stored hex string, so empty rows cannot open the converter. The
            // converter always receives the hex form with tags removed, whichever view is shown.
            if (pNode.Tag != null && Global.EventHandler.checkIdentifier((INodeTag)pNode.Tag) == NodeTag.DataIdentifier
                && !String.IsNullOrEmpty(Global.DataKeeper.getData(pNode.Tag as DataID)))
            {
                BytToAsciiToolFrm b_frm = new BytToAsciiToolFrm(Util.f_RemoveAllTag(Global.DataKeeper.getData(pNode.Tag as DataID)));
                b_frm.Show();
                b_frm.BringToFront();
            }
        }

        private void btn_ViewAsHex_Click(Object sender, EventArgs e)
        {
            Node pNode = m_InfoTree.SelectedNode;
            if (pNode.Tag != null)
            {
                if (Global.EventHandler.checkIdentifier((INodeTag)pNode.Tag) == NodeTag.DataIdentifier)
                {
                    // Shows the stored hex string again; switching views only changes the
                    // displayed text, and both stored strings stay unchanged.
                    pNode.Cells[1].Text = Global.DataKeeper.getData(pNode.Tag as DataID);
                }
            }
        }

        private void btn_ViewAsDecimal_Click(Object sender, EventArgs e)
        {
            Node pNode = m_InfoTree.SelectedNode;
            if (pNode.Tag != null)
            {
                if (Global.EventHandler.checkIdentifier((INodeTag)pNode.Tag) == NodeTag.DataIdentifier)
                {
                    // Shows the stored decimal string, with the same colour split as the hex view.
                    pNode.Cells[1].Text = Global.DataKeeper.getFormat(pNode.Tag as DataID);
                }
            }
        }

        #endregion
        #region Windows Generated Code

        /// <summary>
        /// Clean up any resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when called from Dispose, not from a finalizer.
            if (disposing && components != null)
                components.Dispose();
        }

        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem btn_DataCtxM;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.ButtonItem btn_CopyData;
        private DevComponents.DotNetBar.ButtonItem btn_OpenASCIIConverter;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem btn_ViewAsHex;
        private DevComponents.DotNetBar.ButtonItem btn_ViewAsDecimal;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the context menu bar. btn_DataCtxM holds a header label, Copy, ASCII Convert and
        /// a "View Data As" submenu with Hexadecimal and Decimal, and each click is wired to its
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.btn_DataCtxM = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.btn_CopyData = new DevComponents.DotNetBar.ButtonItem();
            this.btn_OpenASCIIConverter = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.btn_ViewAsHex = new DevComponents.DotNetBar.ButtonItem();
            this.btn_ViewAsDecimal = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.AntiAlias = true;
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_DataCtxM});
            this.contextMenuBar1.Location = new System.Drawing.Point(32, 55);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(416, 25);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.contextMenuBar1.TabIndex = 0;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // btn_DataCtxM
            // 
            this.btn_DataCtxM.AutoExpandOnClick = true;
            this.btn_DataCtxM.Name = "btn_DataCtxM";
            this.btn_DataCtxM.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem5,
            this.btn_CopyData,
            this.btn_OpenASCIIConverter,
            this.buttonItem5});
            this.btn_DataCtxM.Text = "DataCtxM";
            // 
            // labelItem5
            // 
            this.labelItem5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem5.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem5.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.PaddingBottom = 1;
            this.labelItem5.PaddingLeft = 10;
            this.labelItem5.PaddingTop = 1;
            this.labelItem5.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem5.Text = "Data Options";
            // 
            // btn_CopyData
            // 
            this.btn_CopyData.Image = global::ElroLio.Toolbox.Debug.Properties.Resources.page_white_copy;
            this.btn_CopyData.Name = "btn_CopyData";
            this.btn_CopyData.Text = "Copy";
            this.btn_CopyData.Click += new System.EventHandler(this.btn_CopyData_Click);
            // 
            // btn_OpenASCIIConverter
            // 
            this.btn_OpenASCIIConverter.BeginGroup = true;
            this.btn_OpenASCIIConverter.Image = global::ElroLio.Toolbox.Debug.Properties.Resources.AsciiConversion;
            this.btn_OpenASCIIConverter.Name = "btn_OpenASCIIConverter";
            this.btn_OpenASCIIConverter.Text = "ASCII Convert";
            this.btn_OpenASCIIConverter.Click += new System.EventHandler(this.btn_OpenASCIIConverter_Click);
            // 
            // buttonItem5
            // 
            this.buttonItem5.BeginGroup = true;
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_ViewAsHex,
            this.btn_ViewAsDecimal});
            this.buttonItem5.Text = "View Data As:";
            // 
            // btn_ViewAsHex
            // 
            this.btn_ViewAsHex.Image = global::ElroLio.Toolbox.Debug.Properties.Resources.hex;
            this.btn_ViewAsHex.Name = "btn_ViewAsHex";
            this.btn_ViewAsHex.Text = "Hexadecimal";
            this.btn_ViewAsHex.Click += new System.EventHandler(this.btn_ViewAsHex_Click);
            // 
            // btn_ViewAsDecimal
            // 
            this.btn_ViewAsDecimal.Image = global::ElroLio.Toolbox.Debug.Properties.Resources._decimal;
            this.btn_ViewAsDecimal.Name = "btn_ViewAsDecimal";
            this.btn_ViewAsDecimal.Text = "Decimal";
            this.btn_ViewAsDecimal.Click += new System.EventHandler(this.btn_ViewAsDecimal_Click);
            // 
            // Ptm2Node
            // 
            this.Controls.Add(this.contextMenuBar1);
            this.Name = "Ptm2Node";
            this.Size = new System.Drawing.Size(518, 329);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
#pragma warning restore 109
