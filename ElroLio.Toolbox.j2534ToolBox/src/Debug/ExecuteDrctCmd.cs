/*
 * A testing dialog that sends one chosen bus command at a time and shows the driver's log. Picking
 * a command in cmb_InternalCmd makes UpdateUI put a matching parameter control into ctnlPnl and
 * store it in m_CntrlObject. Execute then runs Determine, which needs a log folder, opens the
 * device through protocol autodetection when none is open, finds the newest log file, runs the
 * command by m_CntrlObject.Type and adds a history node. CurrentFileName, the folder held in
 * folderBrowserDialog1 and m_CntrlObject are the state these steps share. Double-clicking a
 * history node calls UpdateUI and refills the control from the node's Tag, and while the dialog is
 * open, actions of the scripting form refresh the log through ExternalRefreshWindow.
 */
namespace ElroLio.Toolbox.j2534ToolBox.Debug
{
    using System;
    using System.Windows.Forms;
    using System.IO;
    using System.Linq;
    using System.Collections;
    using System.ComponentModel;
    using System.Text;
    using System.Runtime.InteropServices;
    using ElroLio.Toolbox.Core.Managers;
    using ElroLio.Driver.J2534;
    using ElroLio.Driver.OBD2.VehUtils;
    using ElroLio.Driver.OBD2.Managers;
    using ElroLio.Driver.OBD2.Protocols;
    using ElroLio.Toolbox.j2534ToolBox.Controls;
    using ElroLio.Driver.OBD2;
    using global::ElroLio.Toolbox.j2534ToolBox.Properties;
    using ElroLio.Shared;
    using System.Drawing;
    using ElroLio.Toolbox.Debug;
    using ElroLio.Toolbox.Debug.Managers;
    using BelteNia.ExtLib.Transitions;

    /// <summary>
    /// Runs the one bus command chosen in cmb_InternalCmd, records it in HistoryTree so it can be
    /// replayed by double-click, and shows the newest file in the chosen log folder.
    /// </summary>
    public class ExecuteDrctCmd : DevComponents.DotNetBar.Office2007Form
    {
        #region Fields (4) 

        /// <summary>
        /// This is the parameter control shown in ctnlPnl. It is replaced only by UpdateUI, and its
        /// Type selects the branch in Determine.
        /// </summary>
        private _IDebugSubControl m_CntrlObject;

        /// <summary>
        /// WIDTH_COLLAPSED is also the form's minimum width, set in InitializeComponent, so the
        /// collapse animation ends exactly at the smallest width the form allows.
        /// </summary>
        internal const int WIDTH_COLLAPSED = 838;
        internal const int WIDTH_OPENED = 1014;
        /// <summary>
        /// Both values are milliseconds. The first is the animation length given to
        /// TransitionType_EaseInEaseOut, and the second is how long btn_WindowTools_Click waits
        /// after starting the animation.
        /// </summary>
        internal const int TM_TRANSITIONLN = 1000;
        internal const int TM_TRANSITIONWAITLN = 1100;

        /// <summary>
        /// Used only to send a scroll message to tb_log after its text is replaced, so the box
        /// shows the end of the log.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, // handle to destination window
                                               uint wMsg, // message
                                               UIntPtr wParam, // first message parameter
                                               IntPtr lParam // second message parameter
        );

        #endregion Fields 

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_InternalCmd;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_log;
        /// <summary>
        /// The four combo items are added to cmb_InternalCmd in the order Write Command,
        /// SetPassThruFilter, Read From Address, Disconnect, so index 0, selected at Load, is Write
        /// Command.
        /// </summary>
        private DevComponents.Editors.ComboItem cmb_WriteCommand;
        private DevComponents.DotNetBar.ButtonX btn_Execute;
        private DevComponents.DotNetBar.ButtonX btn_LogDir;
        /// <summary>
        /// Its SelectedPath is the only place the log folder is held. Determine and
        /// ExternalRefreshWindow read it, and Load and btn_LogDir_Click set it, the latter also
        /// saving it to Settings.T_EXE_F.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevComponents.Editors.ComboItem cmb_SetFilter;
        private DevComponents.DotNetBar.PanelEx ctnlPnl;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
        /// <summary>
        /// Each node's Tag is a HistoryNodeInformation, and its four cells fill the four columns
        /// after "CMD Type".
        /// </summary>
        private DevComponents.AdvTree.AdvTree HistoryTree;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.ColumnHeader columnHeader1;
        private DevComponents.AdvTree.ColumnHeader columnHeader2;
        private DevComponents.AdvTree.ColumnHeader columnHeader3;
        private DevComponents.AdvTree.ColumnHeader columnHeader4;
        private DevComponents.AdvTree.ColumnHeader columnHeader5;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem cms_HistoryAdv;
        private DevComponents.DotNetBar.ButtonItem btn_Clear;
        private DevComponents.Editors.ComboItem cmb_Disconnect;
        private DevComponents.Editors.ComboItem cmb_ReadFromAddress;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel3;
        private DevComponents.DotNetBar.ButtonX btn_Byt2AsciiFrm;
        private DevComponents.DotNetBar.ButtonX btn_WindowTools;
        private DevComponents.DotNetBar.ButtonX btn_ScriptingEngFrm;
        private DevComponents.DotNetBar.ButtonX btn_AsciiFrm2Byte;

        #region Constructors (2) 

        /// <summary>
        /// Empty means no log file has been chosen yet. Determine picks the newest file again on
        /// every run, while ExternalRefreshWindow only picks one when this is still empty and
        /// otherwise keeps reading the stored file.
        /// </summary>
        internal string CurrentFileName = string.Empty;

        public ExecuteDrctCmd()
        {
            InitializeComponent();
            // The form starts collapsed at the minimum size, although the designer lays it out at
            // 996 wide.
            Size = new Size(WIDTH_COLLAPSED, 570);
        }
        #endregion Constructors 

        #region Methods (19) 

        /// <summary>
        /// The OBD2_MSG_ARRAY that Determine returns is discarded here, so the user sees the
        /// outcome of a command only through the log file shown in tb_log.
        /// </summary>
        private void btn_Execute_Click(object sender, EventArgs e)
        {
            try
            {
                Determine();
            }
            catch (Exception excep)
            {
                // Any exception from Determine, including parse errors in the typed hex, ends here
                // and is shown with its stack trace.
                DevComponents.DotNetBar.TaskDialogInfo exc = new DevComponents.DotNetBar.TaskDialogInfo();
                exc.Title = "Exception Thrown";
                exc.Text = excep.Message + "\r\n\r\n" + excep.StackTrace + "\r\n";
                exc.Header = "Exception:";
                exc.TaskDialogIcon = DevComponents.DotNetBar.eTaskDialogIcon.Bug;
                exc.DialogButtons = DevComponents.DotNetBar.eTaskDialogButton.Ok;
                DevComponents.DotNetBar.TaskDialog.Show(exc);
            }
        }

        /// <summary>
        /// Returns the response read after the command. It returns null when the folder is missing
        /// or no protocol object exists, and an empty array when a read by address fails. For
        /// Disconnect, response stays null because nothing is read.
        /// </summary>
        private OBD2_MSG_ARRAY Determine()
        {
            // With no usable folder, Execute is disabled until a valid folder is chosen again.
            if (folderBrowserDialog1.SelectedPath == null)
            {
                btn_Execute.Enabled = false;
                return null;
            }
            if (!Directory.Exists(folderBrowserDialog1.SelectedPath))
            {
                btn_Execute.Enabled = false;
                return null;
            }


            // Only files directly in the folder are listed, and the newest is chosen by
            // LastWriteTime.
            DirectoryInfo dInfo = new DirectoryInfo(folderBrowserDialog1.SelectedPath);
            FileInfo[] files = dInfo.GetFiles();
            // FirstOrDefault yields null when the directory holds no files.
            FileInfo newestFile = files.OrderByDescending(f => f.LastWriteTime).FirstOrDefault();

            // Autodetection fills Globals.ulChannelID and Globals.ulProtoID through its ref
            // arguments.
            if (!J2534DLL.Instance.DeviceOpen) //was no device open? At this point, we should know the protocol to use
            {   //no device was open?
                // Autodetection opens the device, which can create or write a log file, so the
                // directory is listed again to pick that file up as the newest.
                OBD2_C.Instance.OBD2AutoDetectProtocol(ref Globals.ulChannelID, ref Globals.ulProtoID);
                DirectoryInfo dInfo2 = new DirectoryInfo(folderBrowserDialog1.SelectedPath);
                newestFile = dInfo2.GetFiles().OrderByDescending(f => f.LastWriteTime).FirstOrDefault();
            }

            // Stored so that RefreshLogWindow and ExternalRefreshWindow keep reading this same
            // file.
            if (newestFile != null)
                CurrentFileName = newestFile.FullName;
            OBD2_MSG_ARRAY response = null;
            // This is checked after autodetection, so a device that could not be opened or a
            // protocol that was not found ends the run here, before any command is sent and before
            // the history or the log is touched.
            var ProtocolObject = OBD2_FUNCTIONS.Instance.GetProtocolObject();

            if (ProtocolObject == null)
            {
                MsgMgr.Instance.WriteSystemMsg("Either the device could not be connected to, or, the protocol could not be autodetected.", MsgMgr.WarningIcon.Error);
                return null;
            }

            // No case replaces m_CntrlObject, so the values typed into the control stay in place
            // after Execute and can be sent again unchanged.
            switch (m_CntrlObject.Type)
            {
                case DebugObject.SendRawCommand:
                    {
                        // m_CntrlObject.Type decides the cast, so the control shown in ctnlPnl
                        // must be the one UpdateUI created for that type.
                        WriteMsg t = (WriteMsg)m_CntrlObject;
                        // Only the first byte of the Command text is used, so "10 02" sends 0x10.
                        // An empty Command gives an empty array, and indexing it throws, which
                        // ends in btn_Execute_Click's dialog.
                        ProtocolCommandObject pco = new ProtocolCommandObject
                        {
                            ayAddress = StrToByteArray(t.Address),
                            Command = StrToByteArray(t.Command)[0],
                            Data = StrToByteArray(t.Data),
                            Flags = (UInt32)t.Flags
                        };
                        #region Perform Write To Bus
                        // The response is read only after the write returns, so
                        // ReadUntilEndCommand collects the reply to this command.
                        ProtocolObject.WriteCommand(pco);
                        #endregion
                        #region Read Response
                        response = ProtocolObject.ReadUntilEndCommand();
                        #endregion

                        // History arguments are the raw strings the user typed, not the parsed
                        // bytes, so a replay fills the control with the same text.
                        int nodeRef = HistoryTree.Nodes.Add(CreateHistoryNode(DebugObject.SendRawCommand, t.Address, t.Command, t.Data, (uint)t.Flags));
                        t = null;
                        break;
                    }
                case DebugObject.SetFilter:
                    {
                        WritePTFilter t = (WritePTFilter)m_CntrlObject;
                        byte[] PatAddress = StrToByteArray(t.PatternAddress);
                        byte[] FlowAddress = StrToByteArray(t.FlowAddress);
                        // Flags and Filter are ints on the control and are cast to uint for the
                        // protocol call. The pattern and flow texts are converted with the same
                        // space-or-dash parsing as the other commands.
                        var resultE = ProtocolObject.SetMsgFilter((uint)t.Flags, PatAddress, FlowAddress, (uint)t.Filter);
                        response = ProtocolObject.ReadUntilEndCommand();

                        // PatternAddress, FlowAddress, Flags and Filter are stored at
                        // ParameterList indices 0 to 3, which are the indices
                        // HistoryTree_DoubleClick reads back.
                        int nodeRef = HistoryTree.Nodes.Add(CreateHistoryNode(DebugObject.SetFilter, t.PatternAddress, t.FlowAddress, (uint)t.Flags, (uint)t.Filter));
                        t = null;
                        break;
                    }
                case DebugObject.GetDataByAddress:
                    {
                        ReadByAddress t = (ReadByAddress)m_CntrlObject;
                        // The address bytes are combined into one integer by
                        // VehicleUtils.ayByteToInt, and again only the first byte of Command is
                        // kept.
                        var addressResult = VehicleUtils.ayByteToInt(StrToByteArray(t.Address));
                        var commandResult = StrToByteArray(t.Command)[0];
                        var dataResult = StrToByteArray(t.Data);
                        // NumBytes is a byte array on the control. It is passed on as it is and
                        // stored in the history as the fourth argument.
                        var resultbData = t.NumBytes;
                        // Only the read and the response collection are guarded here. Parse errors
                        // in the lines above still reach btn_Execute_Click.
                        try
                        {
                            OBD2_C.Instance.FUNCTIONS.ReadByAddress(
                                addressResult,
                                commandResult,
                                dataResult,
                                resultbData,
                                (UInt32)t.Flags,
                                t.IsIso14229
                                );
                            response = ProtocolObject.ReadUntilEndCommand();
                        }
                        catch (Exception StartCommExcep)
                        {
                            MsgMgr.Instance.WriteSystemMsg(StartCommExcep.Message, MsgMgr.WarningIcon.Error);
                            // A failed read returns an empty array rather than null, and it adds
                            // no history node and does not refresh the log.
                            return new OBD2_MSG_ARRAY();
                        }

                        // Six arguments are given, so the bool IsIso14229 is stored at index 5,
                        // where HistoryTree_DoubleClick unboxes it and CreateHistoryNode uses it
                        // for the node text.
                        int nodeRef = HistoryTree.Nodes.Add(CreateHistoryNode(DebugObject.GetDataByAddress, t.Address, t.Command, t.Data, resultbData, (uint)t.Flags, t.IsIso14229));
                        t = null;
                        break;
                    }
                case DebugObject.Disconnect:
                    {
                        #region Perform Disconnect From Bus
                        // Disconnect goes straight to OBD2_C rather than through ProtocolObject,
                        // and no response is read for it.
                        uint status = OBD2_C.Instance.OBD2Disconnect();
                        #endregion
                        // Passing false rather than null stores one entry in ParameterList. Replay
                        // of a Disconnect reads none of them.
                        int nodeRef = HistoryTree.Nodes.Add(CreateHistoryNode(DebugObject.Disconnect, null, null, null, false));
                        break;
                    }
            }



            // The log is reread after each command that ran, so tb_log includes what the driver
            // wrote for it. If no log file has been chosen yet, nothing is read.
            RefreshLogWindow();
            return response;
        }

        /// <summary>
        /// Reads the whole stored log file each time and replaces tb_log's text with it, so the box
        /// always mirrors the file and does not append.
        /// </summary>
        private void RefreshLogWindow()
        {
            // Nothing is read until Determine or ExternalRefreshWindow has chosen a log file.
            if (CurrentFileName == string.Empty)
            {
                return;
            }

            // FileShare.ReadWrite lets the file be opened while the driver still holds it open for
            // writing.
            using (StreamReader sr = new StreamReader(new FileStream(CurrentFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                {
                    tb_log.Text = sr.ReadToEnd();
                    // WM_VSCROLL with SB_BOTTOM scrolls the box to the last line, so the newest
                    // log entries are in view.
                    SendMessage(tb_log.Handle,
                            (uint)277 /*WM_VSCROLL*/,
                            (UIntPtr)7 /*SB_BOTTOM*/,
                            (IntPtr)0 /*null*/);
                }
                sr.Close();
            }
        }

        /// <summary>
        /// Runs for the scripting form's action event. It differs from RefreshLogWindow only in
        /// finding a log file when none has been chosen.
        /// </summary>
        private void ExternalRefreshWindow()
        {
            // The first refresh from the scripting form can come before any Execute, so the file
            // is found here instead. If no vendor matches the selected driver, the folder already
            // in the dialog is used.
            if (CurrentFileName == string.Empty)
            {
                // The vendor's log directory is placed in the dialog but, unlike in
                // btn_LogDir_Click, is not saved to the settings.
                DTSpec.VendorProduct vp = DTSpec.DetermineVendorProductByProductName(J2534DLL.Instance.DriverSelected);

                if (vp != null)
                {
                    folderBrowserDialog1.SelectedPath = vp.LogDirectory;
                    btn_Execute.Enabled = true;
                }

                // When the folder is missing or empty, tb_log is left as it was and
                // CurrentFileName stays empty, so the next call searches again.
                if (!Directory.Exists(folderBrowserDialog1.SelectedPath))
                    return;
                DirectoryInfo dInfo = new DirectoryInfo(folderBrowserDialog1.SelectedPath);
                var newestFile = dInfo.GetFiles().OrderByDescending(f => f.LastWriteTime).FirstOrDefault();
                if (newestFile == null)
                    return;
                CurrentFileName = newestFile.FullName;
            }

            using (StreamReader sr = new StreamReader(new FileStream(CurrentFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                {
                    tb_log.Text = sr.ReadToEnd();
                    SendMessage(tb_log.Handle,
                            (uint)277 /*WM_VSCROLL*/,
                            (UIntPtr)7 /*SB_BOTTOM*/,
                            (IntPtr)0 /*null*/);
                }
                sr.Close();
            }
        }

        /// <summary>
        /// This overload passes null for p5 and false for p6. A SendRawCommand call with four
        /// arguments therefore stores Address, Command, Data, Flags and then false, five entries in
        /// all.
        /// </summary>
        private DevComponents.AdvTree.Node CreateHistoryNode(DebugObject debugObject, object p1, object p2, object p3, object p4)
        {
            return CreateHistoryNode(debugObject, p1, p2, p3, p4, null, false);
        }
        private DevComponents.AdvTree.Node CreateHistoryNode(DebugObject debugObject, object p1, object p2, object p3, object p4, object p5)
        {
            return CreateHistoryNode(debugObject, p1, p2, p3, p4, p5, false);
        }
        /// <summary>
        /// Every non-null argument goes into ParameterList in order and nulls are skipped, so the
        /// indices read back in HistoryTree_DoubleClick hold only while no argument before them is
        /// null. p6 defaults to false, which is not null, so it is always appended when not given.
        /// </summary>
        private DevComponents.AdvTree.Node CreateHistoryNode(DebugObject debugObject, object p1, object p2, object p3, object p4, object p5, object p6)
        {
            HistoryNodeInformation HNI = new HistoryNodeInformation();
            if (p1 != null)
                HNI.ParameterList.Add(p1);
            if (p2 != null)
                HNI.ParameterList.Add(p2);
            if (p3 != null)
                HNI.ParameterList.Add(p3);
            if (p4 != null)
                HNI.ParameterList.Add(p4);
            if (p5 != null)
                HNI.ParameterList.Add(p5);
            if (p6 != null)
                HNI.ParameterList.Add(p6);
            HNI.ObjectType = debugObject;

            DevComponents.AdvTree.Node nd;
            DevComponents.AdvTree.Cell cl1, cl2, cl3, cl4;

            // The casts below unbox p4 and p5 as uint, so callers must pass uint values. Determine
            // does this with (uint) casts, and a boxed int would throw InvalidCastException.
            switch (debugObject)
            {
                case DebugObject.SendRawCommand:
                    nd = new DevComponents.AdvTree.Node();
                    nd.Text = HNI.ObjectType.ToString();
                    nd.Tag = HNI;
                    cl1 = new DevComponents.AdvTree.Cell();
                    cl1.Text = (string)p1;
                    cl2 = new DevComponents.AdvTree.Cell();
                    // The "0x" prefix is added for display only. The Tag keeps the text exactly as
                    // typed.
                    cl2.Text = "0x" + (string)p2;
                    cl3 = new DevComponents.AdvTree.Cell();
                    cl3.Text = ((string)p3).ToString();
                    cl4 = new DevComponents.AdvTree.Cell();
                    cl4.Text = "0x" + ((uint)p4).ToString("X");

                    nd.Cells.Add(cl1);
                    nd.Cells.Add(cl2);
                    nd.Cells.Add(cl3);
                    nd.Cells.Add(cl4);
                    return nd;
                case DebugObject.SetFilter:
                    nd = new DevComponents.AdvTree.Node();
                    nd.Text = HNI.ObjectType.ToString();
                    nd.Tag = HNI;
                    cl1 = new DevComponents.AdvTree.Cell();
                    cl1.Text = (string)p1;
                    cl2 = new DevComponents.AdvTree.Cell();
                    cl2.Text = (string)p2;
                    cl3 = new DevComponents.AdvTree.Cell();
                    cl3.Text = "0x" + ((uint)p3).ToString("X");
                    cl4 = new DevComponents.AdvTree.Cell();
                    cl4.Text = "0x" + ((uint)p4).ToString("X");

                    nd.Cells.Add(cl1);
                    nd.Cells.Add(cl2);
                    nd.Cells.Add(cl3);
                    nd.Cells.Add(cl4);
                    return nd;
                // A Disconnect row has no cells, only the command name.
                case DebugObject.Disconnect:
                    nd = new DevComponents.AdvTree.Node();
                    nd.Text = debugObject.ToString();
                    nd.Tag = HNI;
                    return nd;
                case DebugObject.GetDataByAddress:
                    nd = new DevComponents.AdvTree.Node();
                    // p6 is unboxed to bool, so this case needs a non-null bool there.
                    if ((bool)p6) nd.Text = HNI.ObjectType.ToString() + "(ISO 14229)";
                    else nd.Text = HNI.ObjectType.ToString();
                    nd.Tag = HNI;
                    cl1 = new DevComponents.AdvTree.Cell();
                    cl1.Text = (string)p1;
                    cl2 = new DevComponents.AdvTree.Cell();
                    cl2.Text = "0x" + (string)p2;
                    cl3 = new DevComponents.AdvTree.Cell();
                    cl3.Text = ((string)p3).ToString();
                    cl4 = new DevComponents.AdvTree.Cell();
                    // The fourth cell shows Flags (p5). The byte count in p4 is kept only in the
                    // Tag for replay.
                    cl4.Text = "0x" + ((uint)p5).ToString("X");

                    nd.Cells.Add(cl1);
                    nd.Cells.Add(cl2);
                    nd.Cells.Add(cl3);
                    nd.Cells.Add(cl4);
                    return nd;
                // This node gets no Tag.
                default:
                    nd = new DevComponents.AdvTree.Node();
                    nd.Text = "Default: Invalid CMD Type";
                    return nd;
            }
        }
        /// <summary>
        /// Tokens are split on spaces or dashes, and empty tokens from repeated separators are
        /// skipped. Each token keeps only its first byte, so "01-22 0A" gives {0x01, 0x22, 0x0A},
        /// and "0102" gives just {0x01}.
        /// </summary>
        private byte[] StrToByteArray(string Str)
        {
            // Dashes are turned into spaces first, so a single Split on spaces handles both
            // separators.
            string ahex = Str.Replace("-", " ");
            string[] Items = ahex.Split(new [] { ' ' });
            ArrayList al = new ArrayList();

            for (int i = 0; i < Items.Length; i++)
            {
                if (!string.IsNullOrEmpty(Items[i]))
                {
                    // Each token goes through StringToByteArray without header removal. A
                    // one-digit token such as "7" makes Substring throw there, so every byte needs
                    // two hex digits.
                    byte[] ybyte = StringToByteArray(Items[i].Trim(),false);
                    al.Add(ybyte[0]);
                }
            }
            // ToArray(typeof(byte)) works because every element was added as a byte.
            return (byte[])al.ToArray(typeof(byte));
        }

        /// <summary>
        /// Two hex digits make one byte, so "1A2B" gives {0x1A, 0x2B}. An odd length makes the last
        /// Substring throw, and non-hex digits make Convert.ToByte throw. RemoveHeader strips every
        /// "0x", not only a leading one.
        /// </summary>
        public static byte[] StringToByteArray(string ahex, bool RemoveHeader)
        {
            string HexString;
            if (RemoveHeader)
                HexString = ahex.Replace("0x", "");
            else
                HexString = ahex;

            int NumberChars = HexString.Length;
            // NumberChars / 2 rounds down, so for "ABC" the array holds one byte and the loop's
            // second Substring, at index 2, throws.
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(HexString.Substring(i, 2), 16);
            return bytes;
        }

        /// <summary>
        /// A cancelled dialog leaves the folder, the saved setting and the state of the Execute
        /// button unchanged.
        /// </summary>
        private void btn_LogDir_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                btn_Execute.Enabled = true;
                // The folder is persisted so the next Load starts with it.
                Settings.Default.T_EXE_F = folderBrowserDialog1.SelectedPath;
                Settings.Default.Save();
            }
        }

        private void ExecuteDrctCmd_Load(object sender, EventArgs e)
        {
            // Setting the index fires SelectedIndexChanged, which creates the WriteMsg control, so
            // m_CntrlObject is set before Execute can be pressed.
            cmb_InternalCmd.SelectedIndex = 0;
            // The subscription made here is removed in ExecuteDrctCmd_FormClosed.
            ScriptingSubSys.Instance.ScriptingFrm.OnActionPerformed += new ActionCompleted(ScriptingFrm_OnActionPerformed);

            // The saved folder takes priority. The vendor's log directory is used only when the
            // saved one does not exist.
            folderBrowserDialog1.SelectedPath = Settings.Default.T_EXE_F;
            // Execute is enabled only when a folder is found. If the saved folder is missing and
            // no vendor matches, it stays disabled until btn_LogDir_Click succeeds.
            if (Directory.Exists(folderBrowserDialog1.SelectedPath))
                btn_Execute.Enabled = true;
            else
            {
                DTSpec.VendorProduct vp = DTSpec.DetermineVendorProductByProductName(J2534DLL.Instance.DriverSelected);

                if (vp != null)
                {
                    folderBrowserDialog1.SelectedPath = vp.LogDirectory;
                    btn_Execute.Enabled = true;
                }
            }
        }

        void ScriptingFrm_OnActionPerformed()
        {
            ExternalRefreshWindow();
        }

        /// <summary>
        /// Every item in cmb_InternalCmd is a ComboItem, so the cast holds. Its Text is the key
        /// UpdateUI switches on.
        /// </summary>
        private void cmb_InternalCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI(((DevComponents.Editors.ComboItem)cmb_InternalCmd.SelectedItem).Text);
        }

        /// <summary>
        /// Builds a new parameter control only when the requested type differs from the current
        /// one, clearing ctnlPnl first so that one control at a time is shown. An unknown text
        /// changes nothing.
        /// </summary>
        private void UpdateUI(string txt)
        {
            switch (txt)
            {
                // These case labels must equal the Text of the combo items set in
                // InitializeComponent and the strings passed from HistoryTree_DoubleClick.
                case "Write Command":
                    {
                        // The current control is kept when its type already matches, so values the
                        // user entered survive a reselect or a replay.
                        if (m_CntrlObject != null)
                            if (m_CntrlObject.Type == DebugObject.SendRawCommand)
                                break;
                        ctnlPnl.Controls.Clear();
                        WriteMsg wm = new WriteMsg();
                        wm.Dock = DockStyle.Fill;
                        m_CntrlObject = wm;
                        ctnlPnl.Controls.Add(wm);
                        break;
                    }
                case "SetPassThruFilter":
                    {
                        if (m_CntrlObject != null)
                            if (m_CntrlObject.Type == DebugObject.SetFilter)
                                break;
                        ctnlPnl.Controls.Clear();
                        WritePTFilter wpt = new WritePTFilter();
                        m_CntrlObject = wpt;
                        wpt.Dock = DockStyle.Fill;
                        ctnlPnl.Controls.Add(wpt);
                        break;
                    }
                case "Read From Address":
                    {
                        if (m_CntrlObject != null)
                            if (m_CntrlObject.Type == DebugObject.GetDataByAddress)
                                break;
                        ctnlPnl.Controls.Clear();
                        ReadByAddress ra = new ReadByAddress();
                        ra.Dock = DockStyle.Fill;
                        m_CntrlObject = ra;
                        ctnlPnl.Controls.Add(ra);
                        break;
                    }
                case "Disconnect":
                    if (m_CntrlObject != null)
                        if (m_CntrlObject.Type == DebugObject.Disconnect)
                            break;
                    // Disconnect takes no parameters, so the panel is left empty.
                    ctnlPnl.Controls.Clear();
                    // The Disconnect object is kept only as m_CntrlObject, so its Type steers
                    // Determine. It is never added to ctnlPnl.
                    Disconnect dc = new Disconnect();
                    m_CntrlObject = dc;
                    break;
            }
            
        }

        /// <summary>
        /// UpdateUI does not change cmb_InternalCmd, so after a replay the combo can still name
        /// another command than the control shown in ctnlPnl.
        /// </summary>
        private void HistoryTree_DoubleClick(object sender, EventArgs e)
        {
            // SelectedIndex is below 0 when no node is selected, as when the double-click lands on
            // empty space.
            if (HistoryTree.SelectedIndex < 0)
                return;
            // Tag is read with no null check. ParameterList indices here must match the argument
            // order each Determine case passes to CreateHistoryNode: GetDataByAddress stores
            // Address, Command, Data, byte count, Flags, IsIso14229 at 0 to 5.
            HistoryNodeInformation hni = (HistoryNodeInformation)HistoryTree.SelectedNode.Tag;

            switch (hni.ObjectType)
            {
                case DebugObject.SendRawCommand:
                    // UpdateUI runs first so that m_CntrlObject already has the type the cast
                    // below expects. If the matching control is already shown, it is kept and its
                    // fields are overwritten.
                    UpdateUI("Write Command");
                    WriteMsg wm = (WriteMsg)m_CntrlObject;
                    wm.Address = (string)hni.ParameterList[0];
                    wm.Command = (string)hni.ParameterList[1];
                    wm.Data = (string)hni.ParameterList[2];
                    // Flags were stored as a boxed uint, which cannot be unboxed straight to int,
                    // so Convert.ToInt32 is used.
                    wm.Flags = Convert.ToInt32(hni.ParameterList[3]);

                    break;
                case DebugObject.SetFilter:
                    UpdateUI("SetPassThruFilter");
                    WritePTFilter wp = (WritePTFilter)m_CntrlObject;
                    wp.PatternAddress = (string)hni.ParameterList[0];
                    wp.FlowAddress = (string)hni.ParameterList[1];
                    wp.Flags = Convert.ToInt32(hni.ParameterList[2]);
                    wp.Filter = Convert.ToInt32(hni.ParameterList[3]);

                    break;
                case DebugObject.GetDataByAddress:
                    UpdateUI("Read From Address");
                    ReadByAddress ras = (ReadByAddress)m_CntrlObject;
                    ras.Address = (string)hni.ParameterList[0];
                    ras.Command = (string)hni.ParameterList[1];
                    ras.Data = (string)hni.ParameterList[2];
                    // The byte array stored at index 3 is put back as NumBytes.
                    ras.NumBytes = (byte[])hni.ParameterList[3];
                    ras.Flags = Convert.ToInt32(hni.ParameterList[4]);
                    // The unbox to bool needs the bool that Determine stores for GetDataByAddress
                    // at index 5.
                    ras.IsIso14229 = (bool)hni.ParameterList[5];

                    break;
                // Disconnect has no fields, so only the control type is restored.
                case DebugObject.Disconnect:
                    UpdateUI("Disconnect");
                    break;
            }
        }

        /// <summary>
        /// Wired to btn_Clear's Click in the history tree's context menu, not to the menu's parent
        /// item.
        /// </summary>
        private void cms_HistoryAdv_Click(object sender, EventArgs e)
        {
            // This clears the history only. The log file and the controls keep their contents.
            HistoryTree.Nodes.Clear();
        }

        /// <summary>
        /// The Byte To Ascii tool is kept in AsciiToolFrm so that tb_log_MouseUp can send it the
        /// selected log text.
        /// </summary>
        private void btn_Byt2AsciiFrm_Click(object sender, EventArgs e)
        {
            // One instance is reused, and a new one is made only after the old one is closed and
            // disposed.
            if (AsciiToolFrm == null || AsciiToolFrm.IsDisposed)
                AsciiToolFrm = new BytToAsciiToolFrm();
            // Show is modeless, so the tool and this dialog can be used side by side.
            AsciiToolFrm.Show();
        }

        /// <summary>
        /// The width test decides the direction, so a form resized by hand above 838 collapses on
        /// the next click.
        /// </summary>
        private void btn_WindowTools_Click(object sender, EventArgs e)
        {
            // At 838 wide the Tools panel, which starts at x 822, is cut off. At 1014 all of it
            // (822 + 169 = 991) fits.
            if (Width > WIDTH_COLLAPSED)
            {
                btn_WindowTools.Text = "Tools >>";
                // Transition.run animates the form's Width property to the target, and the button
                // text shows the direction of the next click.
                Transition.run(this, "Width", WIDTH_COLLAPSED, new TransitionType_EaseInEaseOut(TM_TRANSITIONLN));
                // The wait of 1100 ms is 100 ms longer than the 1000 ms transition.
                Transition.SysWait(TM_TRANSITIONWAITLN);
            }
            else
            {
                btn_WindowTools.Text = "<< Tools";
                Transition.run(this, "Width", WIDTH_OPENED, new TransitionType_EaseInEaseOut(TM_TRANSITIONLN));
                Transition.SysWait(TM_TRANSITIONWAITLN);
            }
        }

        /// <summary>
        /// Runs after each mouse release in the log, so dragging a selection sends it as soon as
        /// the button comes up.
        /// </summary>
        private void tb_log_MouseUp(object sender, MouseEventArgs e)
        {
            if (tb_log.SelectedText != string.Empty)
            {
                // Selected log text is sent only to an open byte-to-ASCII tool. It is never opened
                // here.
                if (AsciiToolFrm != null)
                {
                    if (!AsciiToolFrm.IsDisposed)
                    {
                        AsciiToolFrm.SetString(tb_log.SelectedText);
                    }
                }
            }
        }



        /// <summary>
        /// Null until the first Byte To Ascii click. tb_log_MouseUp checks it before use.
        /// </summary>
        BytToAsciiToolFrm AsciiToolFrm;

        /// <summary>
        /// The scripting form comes from ScriptingSubSys and is the same one whose
        /// OnActionPerformed this dialog listens to.
        /// </summary>
        private void btn_ScriptingEngFrm_Click(object sender, EventArgs e)
        {
            ScriptingSubSys.Instance.ScriptingFrm.Show();
        }
        #endregion Methods 

        /// <summary>
        /// Follows the same reuse-until-disposed rule as AsciiToolFrm but receives nothing from the
        /// log.
        /// </summary>
        AsciiToByte Ascii2Byte;
        private void btn_AsciiFrm2Byte_Click(object sender, EventArgs e)
        {
            if (Ascii2Byte == null || Ascii2Byte.IsDisposed)
                Ascii2Byte = new AsciiToByte();
            Ascii2Byte.Show();
        }

        /// <summary>
        /// Removing with a new delegate works because delegates compare equal by target and method,
        /// so this unhooks the handler added at Load.
        /// </summary>
        private void ExecuteDrctCmd_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The scripting form outlives this dialog, so the subscription made at Load ends here.
            ScriptingSubSys.Instance.ScriptingFrm.OnActionPerformed -= new ActionCompleted(ScriptingFrm_OnActionPerformed);
        }

        /// <summary>
        /// components is disposed only when it is not null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. Execute starts disabled here, so Load or
        /// btn_LogDir_Click must enable it once a folder exists.
        /// </summary>
        private void InitializeComponent()
        {
            expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            btn_WindowTools = new DevComponents.DotNetBar.ButtonX();
            ctnlPnl = new DevComponents.DotNetBar.PanelEx();
            btn_LogDir = new DevComponents.DotNetBar.ButtonX();
            btn_Execute = new DevComponents.DotNetBar.ButtonX();
            cmb_InternalCmd = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            cmb_WriteCommand = new DevComponents.Editors.ComboItem();
            cmb_SetFilter = new DevComponents.Editors.ComboItem();
            cmb_ReadFromAddress = new DevComponents.Editors.ComboItem();
            cmb_Disconnect = new DevComponents.Editors.ComboItem();
            labelX1 = new DevComponents.DotNetBar.LabelX();
            tb_log = new DevComponents.DotNetBar.Controls.TextBoxX();
            folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            HistoryTree = new DevComponents.AdvTree.AdvTree();
            columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader3 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader4 = new DevComponents.AdvTree.ColumnHeader();
            columnHeader5 = new DevComponents.AdvTree.ColumnHeader();
            nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            cms_HistoryAdv = new DevComponents.DotNetBar.ButtonItem();
            btn_Clear = new DevComponents.DotNetBar.ButtonItem();
            expandablePanel3 = new DevComponents.DotNetBar.ExpandablePanel();
            btn_AsciiFrm2Byte = new DevComponents.DotNetBar.ButtonX();
            btn_ScriptingEngFrm = new DevComponents.DotNetBar.ButtonX();
            btn_Byt2AsciiFrm = new DevComponents.DotNetBar.ButtonX();
            expandablePanel1.SuspendLayout();
            expandablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)HistoryTree).BeginInit();
            ((System.ComponentModel.ISupportInitialize)contextMenuBar1).BeginInit();
            expandablePanel3.SuspendLayout();
            SuspendLayout();
            // 
            // expandablePanel1
            // 
            expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            expandablePanel1.Controls.Add(btn_WindowTools);
            expandablePanel1.Controls.Add(ctnlPnl);
            expandablePanel1.Controls.Add(btn_LogDir);
            expandablePanel1.Controls.Add(btn_Execute);
            expandablePanel1.Controls.Add(cmb_InternalCmd);
            expandablePanel1.Controls.Add(labelX1);
            expandablePanel1.ExpandButtonVisible = false;
            expandablePanel1.Location = new System.Drawing.Point(12, 12);
            expandablePanel1.Name = "expandablePanel1";
            expandablePanel1.Size = new System.Drawing.Size(800, 83);
            expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            expandablePanel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            expandablePanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            expandablePanel1.Style.GradientAngle = 90;
            expandablePanel1.TabIndex = 1;
            expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            expandablePanel1.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            expandablePanel1.TitleStyle.GradientAngle = 90;
            expandablePanel1.TitleText = "Testing Platform";
            // 
            // btn_WindowTools
            // 
            btn_WindowTools.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btn_WindowTools.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btn_WindowTools.CustomColorName = "DT";
            btn_WindowTools.FocusCuesEnabled = false;
            btn_WindowTools.Location = new System.Drawing.Point(699, 57);
            btn_WindowTools.Name = "btn_WindowTools";
            btn_WindowTools.Size = new System.Drawing.Size(85, 23);
            btn_WindowTools.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btn_WindowTools.TabIndex = 9;
            btn_WindowTools.Text = "Tools >>";
            btn_WindowTools.Click += new System.EventHandler(btn_WindowTools_Click);
            // 
            // ctnlPnl
            // 
            ctnlPnl.CanvasColor = System.Drawing.SystemColors.Control;
            ctnlPnl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            ctnlPnl.Location = new System.Drawing.Point(203, 33);
            ctnlPnl.Name = "ctnlPnl";
            ctnlPnl.Size = new System.Drawing.Size(490, 20);
            ctnlPnl.Style.Alignment = System.Drawing.StringAlignment.Center;
            ctnlPnl.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            ctnlPnl.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            ctnlPnl.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            ctnlPnl.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            ctnlPnl.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            ctnlPnl.Style.GradientAngle = 90;
            ctnlPnl.TabIndex = 8;
            // 
            // btn_LogDir
            // 
            btn_LogDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btn_LogDir.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btn_LogDir.CustomColorName = "DT";
            btn_LogDir.FocusCuesEnabled = false;
            btn_LogDir.Location = new System.Drawing.Point(699, 33);
            btn_LogDir.Name = "btn_LogDir";
            btn_LogDir.Size = new System.Drawing.Size(85, 20);
            btn_LogDir.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btn_LogDir.TabIndex = 4;
            btn_LogDir.Text = "Log Directory";
            btn_LogDir.Click += new System.EventHandler(btn_LogDir_Click);
            // 
            // btn_Execute
            // 
            btn_Execute.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btn_Execute.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btn_Execute.CustomColorName = "DT";
            btn_Execute.Enabled = false;
            btn_Execute.FocusCuesEnabled = false;
            btn_Execute.Location = new System.Drawing.Point(17, 57);
            btn_Execute.Name = "btn_Execute";
            btn_Execute.Size = new System.Drawing.Size(676, 23);
            btn_Execute.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btn_Execute.TabIndex = 5;
            btn_Execute.Text = "Execute";
            btn_Execute.Click += new System.EventHandler(btn_Execute_Click);
            // 
            // cmb_InternalCmd
            // 
            cmb_InternalCmd.DisplayMember = "Text";
            cmb_InternalCmd.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cmb_InternalCmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmb_InternalCmd.FormattingEnabled = true;
            cmb_InternalCmd.ItemHeight = 14;
            cmb_InternalCmd.Items.AddRange(new object[] {
            cmb_WriteCommand,
            cmb_SetFilter,
            cmb_ReadFromAddress,
            cmb_Disconnect});
            cmb_InternalCmd.Location = new System.Drawing.Point(56, 33);
            cmb_InternalCmd.Name = "cmb_InternalCmd";
            cmb_InternalCmd.Size = new System.Drawing.Size(141, 20);
            cmb_InternalCmd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            cmb_InternalCmd.TabIndex = 0;
            cmb_InternalCmd.SelectedIndexChanged += new System.EventHandler(cmb_InternalCmd_SelectedIndexChanged);
            // 
            // cmb_WriteCommand
            // 
            cmb_WriteCommand.Text = "Write Command";
            // 
            // cmb_SetFilter
            // 
            cmb_SetFilter.Text = "SetPassThruFilter";
            // 
            // cmb_ReadFromAddress
            // 
            cmb_ReadFromAddress.Text = "Read From Address";
            // 
            // cmb_Disconnect
            // 
            cmb_Disconnect.Text = "Disconnect";
            // 
            // labelX1
            // 
            labelX1.BackgroundStyle.Class = "";
            labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX1.Location = new System.Drawing.Point(17, 33);
            labelX1.Name = "labelX1";
            labelX1.Size = new System.Drawing.Size(33, 20);
            labelX1.TabIndex = 7;
            labelX1.Text = "CMD";
            labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // tb_log
            // 
            tb_log.Border.Class = "TextBoxBorder";
            tb_log.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            tb_log.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tb_log.Location = new System.Drawing.Point(12, 101);
            tb_log.Multiline = true;
            tb_log.Name = "tb_log";
            tb_log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            tb_log.Size = new System.Drawing.Size(800, 320);
            tb_log.TabIndex = 6;
            tb_log.MouseUp += new System.Windows.Forms.MouseEventHandler(tb_log_MouseUp);
            // 
            // expandablePanel2
            // 
            expandablePanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
            expandablePanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            expandablePanel2.Controls.Add(HistoryTree);
            expandablePanel2.Location = new System.Drawing.Point(12, 427);
            expandablePanel2.Name = "expandablePanel2";
            expandablePanel2.Size = new System.Drawing.Size(800, 100);
            expandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            expandablePanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            expandablePanel2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            expandablePanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            expandablePanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandablePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            expandablePanel2.Style.GradientAngle = 90;
            expandablePanel2.TabIndex = 7;
            expandablePanel2.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            expandablePanel2.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            expandablePanel2.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            expandablePanel2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            expandablePanel2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandablePanel2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            expandablePanel2.TitleStyle.GradientAngle = 90;
            expandablePanel2.TitleText = "History";
            // 
            // HistoryTree
            // 
            HistoryTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            HistoryTree.AllowDrop = true;
            HistoryTree.AlternateRowColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            HistoryTree.BackColor = System.Drawing.SystemColors.Window;
            HistoryTree.BackgroundStyle.Class = "TreeBorderKey";
            HistoryTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            HistoryTree.Columns.Add(columnHeader1);
            HistoryTree.Columns.Add(columnHeader2);
            HistoryTree.Columns.Add(columnHeader3);
            HistoryTree.Columns.Add(columnHeader4);
            HistoryTree.Columns.Add(columnHeader5);
            HistoryTree.Dock = System.Windows.Forms.DockStyle.Fill;
            HistoryTree.DragDropEnabled = false;
            HistoryTree.DropAsChildOffset = 16;
            HistoryTree.GridLinesColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            HistoryTree.GridRowLines = true;
            HistoryTree.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            HistoryTree.Location = new System.Drawing.Point(0, 26);
            HistoryTree.MultiNodeDragDropAllowed = false;
            HistoryTree.Name = "HistoryTree";
            HistoryTree.NodesConnector = nodeConnector1;
            HistoryTree.NodeStyle = elementStyle1;
            HistoryTree.PathSeparator = ";";
            HistoryTree.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
            HistoryTree.Size = new System.Drawing.Size(800, 74);
            HistoryTree.Styles.Add(elementStyle1);
            HistoryTree.TabIndex = 1;
            HistoryTree.Text = "advTree1";
            HistoryTree.DoubleClick += new System.EventHandler(HistoryTree_DoubleClick);
            // 
            // columnHeader1
            // 
            columnHeader1.Name = "columnHeader1";
            columnHeader1.Text = "CMD Type";
            columnHeader1.Width.Relative = 20;
            // 
            // columnHeader2
            // 
            columnHeader2.Name = "columnHeader2";
            columnHeader2.Text = "Add / P1";
            columnHeader2.Width.Relative = 20;
            // 
            // columnHeader3
            // 
            columnHeader3.Name = "columnHeader3";
            columnHeader3.Text = "CMD / P2";
            columnHeader3.Width.Relative = 20;
            // 
            // columnHeader4
            // 
            columnHeader4.Name = "columnHeader4";
            columnHeader4.Text = "Data / P3";
            columnHeader4.Width.Relative = 20;
            // 
            // columnHeader5
            // 
            columnHeader5.Name = "columnHeader5";
            columnHeader5.Text = "Flags / P4";
            columnHeader5.Width.Relative = 20;
            // 
            // nodeConnector1
            // 
            nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            elementStyle1.Class = "";
            elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            elementStyle1.Name = "elementStyle1";
            elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // contextMenuBar1
            // 
            contextMenuBar1.AntiAlias = true;
            contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            cms_HistoryAdv});
            contextMenuBar1.Location = new System.Drawing.Point(497, 154);
            contextMenuBar1.Name = "contextMenuBar1";
            contextMenuBar1.Size = new System.Drawing.Size(75, 25);
            contextMenuBar1.Stretch = true;
            contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            contextMenuBar1.TabIndex = 8;
            contextMenuBar1.TabStop = false;
            contextMenuBar1.Text = "contextMenuBar1";
            // 
            // cms_HistoryAdv
            // 
            cms_HistoryAdv.AutoExpandOnClick = true;
            cms_HistoryAdv.Name = "cms_HistoryAdv";
            cms_HistoryAdv.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            btn_Clear});
            cms_HistoryAdv.Text = "buttonItem1";
            contextMenuBar1.SetContextMenuEx(HistoryTree, cms_HistoryAdv);
            // 
            // btn_Clear
            // 
            btn_Clear.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.Clear;
            btn_Clear.Name = "btn_Clear";
            btn_Clear.Text = "Clear Contents";
            btn_Clear.Click += new System.EventHandler(cms_HistoryAdv_Click);
            // 
            // expandablePanel3
            // 
            expandablePanel3.CanvasColor = System.Drawing.SystemColors.Control;
            expandablePanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            expandablePanel3.Controls.Add(btn_AsciiFrm2Byte);
            expandablePanel3.Controls.Add(btn_ScriptingEngFrm);
            expandablePanel3.Controls.Add(btn_Byt2AsciiFrm);
            expandablePanel3.ExpandButtonVisible = false;
            expandablePanel3.Location = new System.Drawing.Point(822, 12);
            expandablePanel3.Name = "expandablePanel3";
            expandablePanel3.Size = new System.Drawing.Size(169, 515);
            expandablePanel3.Style.Alignment = System.Drawing.StringAlignment.Center;
            expandablePanel3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            expandablePanel3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            expandablePanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            expandablePanel3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            expandablePanel3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            expandablePanel3.Style.GradientAngle = 90;
            expandablePanel3.TabIndex = 9;
            expandablePanel3.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            expandablePanel3.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            expandablePanel3.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            expandablePanel3.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            expandablePanel3.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            expandablePanel3.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            expandablePanel3.TitleStyle.GradientAngle = 90;
            expandablePanel3.TitleText = "Tools";
            // 
            // btn_AsciiFrm2Byte
            // 
            btn_AsciiFrm2Byte.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btn_AsciiFrm2Byte.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btn_AsciiFrm2Byte.CustomColorName = "DT";
            btn_AsciiFrm2Byte.FocusCuesEnabled = false;
            btn_AsciiFrm2Byte.Location = new System.Drawing.Point(17, 91);
            btn_AsciiFrm2Byte.Name = "btn_AsciiFrm2Byte";
            btn_AsciiFrm2Byte.Size = new System.Drawing.Size(135, 23);
            btn_AsciiFrm2Byte.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btn_AsciiFrm2Byte.TabIndex = 8;
            btn_AsciiFrm2Byte.Text = "Ascii To Byte";
            btn_AsciiFrm2Byte.Click += new System.EventHandler(btn_AsciiFrm2Byte_Click);
            // 
            // btn_ScriptingEngFrm
            // 
            btn_ScriptingEngFrm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btn_ScriptingEngFrm.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btn_ScriptingEngFrm.CustomColorName = "DT";
            btn_ScriptingEngFrm.FocusCuesEnabled = false;
            btn_ScriptingEngFrm.Location = new System.Drawing.Point(17, 62);
            btn_ScriptingEngFrm.Name = "btn_ScriptingEngFrm";
            btn_ScriptingEngFrm.Size = new System.Drawing.Size(135, 23);
            btn_ScriptingEngFrm.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btn_ScriptingEngFrm.TabIndex = 7;
            btn_ScriptingEngFrm.Text = "Scripting Engine";
            btn_ScriptingEngFrm.Click += new System.EventHandler(btn_ScriptingEngFrm_Click);
            // 
            // btn_Byt2AsciiFrm
            // 
            btn_Byt2AsciiFrm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btn_Byt2AsciiFrm.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btn_Byt2AsciiFrm.CustomColorName = "DT";
            btn_Byt2AsciiFrm.FocusCuesEnabled = false;
            btn_Byt2AsciiFrm.Location = new System.Drawing.Point(17, 33);
            btn_Byt2AsciiFrm.Name = "btn_Byt2AsciiFrm";
            btn_Byt2AsciiFrm.Size = new System.Drawing.Size(135, 23);
            btn_Byt2AsciiFrm.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            btn_Byt2AsciiFrm.TabIndex = 6;
            btn_Byt2AsciiFrm.Text = "Byte To Ascii";
            btn_Byt2AsciiFrm.Click += new System.EventHandler(btn_Byt2AsciiFrm_Click);
            // 
            // ExecuteDrctCmd
            // 
            ClientSize = new System.Drawing.Size(996, 532);
            Controls.Add(expandablePanel3);
            Controls.Add(contextMenuBar1);
            Controls.Add(expandablePanel2);
            Controls.Add(tb_log);
            Controls.Add(expandablePanel1);
            DoubleBuffered = true;
            EnableGlass = false;
            MinimumSize = new System.Drawing.Size(WIDTH_COLLAPSED, 570);
            Name = "ExecuteDrctCmd";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "ExecuteDrctCmd";
            Load += new System.EventHandler(ExecuteDrctCmd_Load);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(ExecuteDrctCmd_FormClosed);
            expandablePanel1.ResumeLayout(false);
            expandablePanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)HistoryTree).EndInit();
            ((System.ComponentModel.ISupportInitialize)contextMenuBar1).EndInit();
            expandablePanel3.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}
