/*
 * Provides a debug window that sends one command at a time through the J2534/OBD2 driver and shows
 * the driver's log file. The command type comes from a combo box. UpdateUI swaps the matching
 * input control into ctnlPnl and keeps it in m_CntrlObject. On Execute, Determine reads that
 * control and connects by auto-detection if no device is open. It then sends the command, reloads
 * the newest file from the log folder, and appends a history node whose Tag holds the raw input
 * strings. Double-clicking a history node selects the same command type again and writes the
 * stored values back into the control. Execute stays disabled until a log folder exists, whether
 * from saved settings, the folder dialog or the vendor default for the selected driver.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using ElroLio.Driver.J2534;
using ElroLio.Driver.OBD2;
using ElroLio.Driver.OBD2.Managers;
using ElroLio.Driver.OBD2.Protocols;
using ElroLio.Driver.OBD2.VehUtils;
using ElroLio.Shared;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.j2534ToolBox.Controls;
using ElroLio.Toolbox.Debug.Managers;
using ElroLio.Toolbox.Debug;
using ElroLio.Toolbox.j2534ToolBox.Properties;
using BelteNia.ExtLib.Transitions;

namespace ElroLio.Toolbox.j2534ToolBox.Debug
{
	public class ExecuteDrctCmd : Office2007Form
	{
		/// <summary>
		/// These values match the literals used in the constructor, MinimumSize and
		/// btn_WindowTools_Click, which do not reference the constants; a new width has to be
		/// changed in both places.
		/// </summary>
		internal const int WIDTH_COLLAPSED = 838;
		internal const int WIDTH_OPENED = 1014;
		/// <summary>
		/// The wait is longer than the transition (1100 against 1000 ms), and the same literals
		/// appear in btn_WindowTools_Click.
		/// </summary>
		internal const int TM_TRANSITIONLN = 1000;
		internal const int TM_TRANSITIONWAITLN = 1100;
		/// <summary>
		/// Holds the input control for the selected command type. Determine switches on its Type,
		/// and UpdateUI compares against it to avoid rebuilding. Load selects index 0, so it is a
		/// WriteMsg before the user can press Execute.
		/// </summary>
		private _IDebugSubControl m_CntrlObject;
		/// <summary>
		/// Created lazily and made again after it has been disposed; tb_log_MouseUp sends selected
		/// text to it only while it is alive.
		/// </summary>
		private BytToAsciiToolFrm AsciiToolFrm;
		private IContainer components;
		private ExpandablePanel expandablePanel1;
		private ComboBoxEx cmb_InternalCmd;
		private LabelX labelX1;
		private TextBoxX tb_log;
		private ComboItem cmb_WriteCommand;
		private ButtonX btn_Execute;
		private ButtonX btn_LogDir;
		private FolderBrowserDialog folderBrowserDialog1;
		private ComboItem cmb_SetFilter;
		private PanelEx ctnlPnl;
		private ExpandablePanel expandablePanel2;
		/// <summary>
		/// An empty string means no log file has been chosen. RefreshLogWindow then does nothing,
		/// and ExternalRefreshWindow goes looking for one.
		/// </summary>
		internal string CurrentFileName = string.Empty;
		private AdvTree HistoryTree;
		private DevComponents.AdvTree.NodeConnector nodeConnector1;
		private ElementStyle elementStyle1;
		private DevComponents.AdvTree.ColumnHeader columnHeader1;
		private DevComponents.AdvTree.ColumnHeader columnHeader2;
		private DevComponents.AdvTree.ColumnHeader columnHeader3;
		private DevComponents.AdvTree.ColumnHeader columnHeader4;
		private DevComponents.AdvTree.ColumnHeader columnHeader5;
		private ContextMenuBar contextMenuBar1;
		private ButtonItem cms_HistoryAdv;
		private ButtonItem btn_Clear;
		private AsciiToByte Ascii2Byte;
		private ComboItem cmb_Disconnect;
		private ComboItem cmb_ReadFromAddress;
		private ExpandablePanel expandablePanel3;
		private ButtonX btn_Byt2AsciiFrm;
		private ButtonX btn_WindowTools;
		private ButtonX btn_ScriptingEngFrm;
		private ButtonX btn_AsciiFrm2Byte;

		/// <summary>
		/// Used only to send one message to tb_log's window handle after the log text is reloaded.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern int SendMessage(IntPtr hWnd, uint wMsg, UIntPtr wParam, IntPtr lParam);

		public ExecuteDrctCmd()
		{
			this.InitializeComponent();
			// Setting the size after InitializeComponent overrides its wider ClientSize, so the
			// window opens at the collapsed width and the Tools panel at x=822 is off the right
			// edge.
			base.Size = new Size(838, 570);
		}

		private void btn_Execute_Click(object sender, EventArgs e)
		{
			// Exceptions from Determine, such as hex parse errors in StrToByteArray or driver
			// errors, are shown with their stack trace in a modal dialog. The ReadByAddress branch
			// catches its own errors and never gets here.
			try
			{
				var oBD2_MSG_ARRAY = this.Determine();
			}
			catch (Exception ex)
			{
				TaskDialogInfo taskDialogInfo = default(TaskDialogInfo);
				taskDialogInfo.Title = "Exception Thrown";
				taskDialogInfo.Text = ex.Message + "\r\n\r\n" + ex.StackTrace + "\r\n";
				taskDialogInfo.Header = "Exception:";
				taskDialogInfo.TaskDialogIcon = eTaskDialogIcon.ErrorXP;
				taskDialogInfo.DialogButtons = eTaskDialogButton.Ok;
				TaskDialog.Show(taskDialogInfo);
			}
		}

		/// <summary>
		/// Returns null when no folder is usable or there is no protocol object, and also for
		/// Disconnect. It returns an empty array when ReadByAddress fails, and otherwise whatever
		/// ReadUntilEndCommand gathered.
		/// </summary>
		private OBD2_MSG_ARRAY Determine()
		{
			// If no usable log folder is set, Execute is disabled and nothing is sent. Either
			// btn_LogDir_Click or a vendor log directory found at load enables it again.
			bool flag = this.folderBrowserDialog1.SelectedPath == null;
			OBD2_MSG_ARRAY result;
			if (flag)
			{
				this.btn_Execute.Enabled = false;
				result = null;
			}
			else
			{
				bool flag2 = !Directory.Exists(this.folderBrowserDialog1.SelectedPath);
				if (flag2)
				{
					this.btn_Execute.Enabled = false;
					result = null;
				}
				else
				{
					DirectoryInfo directoryInfo = new DirectoryInfo(this.folderBrowserDialog1.SelectedPath);
					// The newest file by LastWriteTime is taken as the current log. FirstOrDefault
					// yields null for an empty folder, and the current log is then left as it was.
					FileInfo fileInfo = directoryInfo.GetFiles().OrderByDescending(f => f.LastWriteTime).FirstOrDefault();
					bool flag3 = !J2534DLL.Instance.DeviceOpen;
					if (flag3)
					{
						// Auto-detection runs only when no device is open. Its result code is not
						// checked here; a failed connect shows up below as a null protocol object.
						uint num = OBD2_C.Instance.OBD2AutoDetectProtocol(ref Globals.ulChannelID, ref Globals.ulProtoID);
						// The folder is listed again because connecting can create or touch a log
						// file. The newest file may therefore differ from the one found before the
						// call.
						directoryInfo = new DirectoryInfo(this.folderBrowserDialog1.SelectedPath);
						fileInfo = directoryInfo.GetFiles().OrderByDescending(f => f.LastWriteTime).FirstOrDefault();
					}
					// This is set before the protocol check, so RefreshLogWindow and
					// ExternalRefreshWindow keep this file even when the command below is never
					// sent.
					if (fileInfo != null)
					{
						this.CurrentFileName = fileInfo.FullName;
					}
					OBD2_MSG_ARRAY oBD2_MSG_ARRAY = null;
					// The protocol object is fetched after any auto-detection above, so a
					// connection made in this call is picked up.
					ProtocolBase protocolObject = OBD2_FUNCTIONS.Instance.GetProtocolObject();
					bool flag5 = protocolObject == null;
					if (flag5)
					{
						MsgMgr.Instance.WriteSystemMsg("Either the device could not be connected to, or, the protocol could not be autodetected.", ElroLio.Toolbox.Core.Managers.MsgMgr.WarningIcon.Warning);
						result = null;
					}
					else
					{
						// Each case casts m_CntrlObject to the control type that UpdateUI installs
						// for that DebugObject. No case matches other types, so they send nothing
						// and return null after the log refresh.
						switch (this.m_CntrlObject.Type)
						{
							case DebugObject.SendRawCommand:
								// Command keeps only the first parsed byte: "22 F1" sends 0x22. An
								// empty Command text gives an empty array, and indexing it throws,
								// which ends in the dialog.
								var writeMsg = (WriteMsg)this.m_CntrlObject;
								var protocolCommandObject = new ProtocolCommandObject
								{
									ayAddress = this.StrToByteArray(writeMsg.Address),
									Command = this.StrToByteArray(writeMsg.Command)[0],
									Data = this.StrToByteArray(writeMsg.Data),
									Flags = (uint)writeMsg.Flags
								};
								// The raw write and the read that follows must stay in this order.
								// ReadUntilEndCommand gathers the replies produced by the write
								// just sent.
								var retrycount = protocolObject.WriteCommand(protocolCommandObject);
								oBD2_MSG_ARRAY = protocolObject.ReadUntilEndCommand();
								// History is added only after the write and read return. A throw
								// from either skips the entry, and the exception reaches the
								// dialog in btn_Execute_Click.
								HistoryTree.Nodes.Add(this.CreateHistoryNode(DebugObject.SendRawCommand, writeMsg.Address, writeMsg.Command, writeMsg.Data, (uint)writeMsg.Flags)); //add write history command
								writeMsg = null;
								break;
							case DebugObject.SetFilter:
								var writepassThruFilter = (WritePTFilter)this.m_CntrlObject;
								var patternAddress = this.StrToByteArray(writepassThruFilter.PatternAddress);
								var flowAddress = this.StrToByteArray(writepassThruFilter.FlowAddress);
								// Arguments go in the order flags, pattern bytes, flow bytes,
								// filter type. The history entry stores PatternAddress,
								// FlowAddress, Flags and Filter, which is the order
								// HistoryTree_DoubleClick reads at indices 0 to 3.
								protocolObject.SetMsgFilter((uint)writepassThruFilter.Flags, patternAddress, flowAddress, (uint)writepassThruFilter.Filter);
								oBD2_MSG_ARRAY = protocolObject.ReadUntilEndCommand();
								int indx = HistoryTree.Nodes.Add(this.CreateHistoryNode(DebugObject.SetFilter, writepassThruFilter.PatternAddress, writepassThruFilter.FlowAddress, (uint)writepassThruFilter.Flags, (uint)writepassThruFilter.Filter)); //add filter history command
								writepassThruFilter = null;
								break;
							case DebugObject.GetDataByAddress:
								var readByAddress = (ReadByAddress)this.m_CntrlObject;
								// The address text is parsed to bytes first and then converted to
								// an integer by VehicleUtils.ayByteToInt.
								var intAddr = VehicleUtils.ayByteToInt(this.StrToByteArray(readByAddress.Address));
								var bytCommand = this.StrToByteArray(readByAddress.Command)[0];
								var ayData = this.StrToByteArray(readByAddress.Data);
								// NumBytes is passed through as-is and stored in history as the
								// same value, not re-parsed from text.
								var ayBytCnt = readByAddress.NumBytes;
								try
								{
									// A failure here is reported as a warning rather than through
									// the dialog. The early return also skips the history entry
									// and the log refresh.
									uint retVal = OBD2_C.Instance.FUNCTIONS.ReadByAddress(intAddr, bytCommand, ayData, ayBytCnt, (uint)readByAddress.Flags, readByAddress.IsIso14229);
									oBD2_MSG_ARRAY = protocolObject.ReadUntilEndCommand();
								}
								catch (Exception excep)
								{
									MsgMgr.Instance.WriteSystemMsg(excep.Message, MsgMgr.WarningIcon.Warning);
									return new OBD2_MSG_ARRAY();
								}
								// Parameter order here must match HistoryTree_DoubleClick:
								// Address, Command, Data, byte count, Flags, IsIso14229. The Flags
								// cell reads index 5 (p5), and p6 picks the node title.
								int indx2 = HistoryTree.Nodes.Add(this.CreateHistoryNode(DebugObject.GetDataByAddress, readByAddress.Address, readByAddress.Command, readByAddress.Data, ayBytCnt, (uint)readByAddress.Flags, readByAddress.IsIso14229)); //add read history command
								readByAddress = null;
								break;
							case DebugObject.Disconnect:
								// No reply read follows a disconnect, so the returned array stays
								// null.
								OBD2_C.Instance.OBD2Disconnect();
								// All parameters are null, so ParameterList stays empty. Replaying
								// this entry reads no parameters.
								HistoryTree.Nodes.Add(this.CreateHistoryNode(DebugObject.Disconnect, null, null, null, null)); //add disconnect history command
								break;
						}
						// The log is reloaded for every command type, Disconnect included, so the
						// text box shows what the driver just wrote.
						this.RefreshLogWindow();
						result = oBD2_MSG_ARRAY;
					}
				}
			}
			return result;
		}

		private void RefreshLogWindow()
		{
			// If the chosen file has been deleted since it was picked, FileMode.Open throws; when
			// called from Determine, that reaches the exception dialog.
			bool flag = this.CurrentFileName == string.Empty;
			if (!flag)
			{
				// ReadWrite sharing lets this read succeed while the driver holds the log open.
				// The StreamReader disposes the stream with it.
				FileStream stream = new FileStream(path: this.CurrentFileName, mode: FileMode.Open, access: FileAccess.Read, share: FileShare.ReadWrite);
				using (var writelog = new StreamReader(stream))
				{
					this.tb_log.Text = writelog.ReadToEnd();
					// The message goes straight to the text box's window handle after the text is
					// replaced. Keep it after the Text assignment so it acts on the freshly loaded
					// log.
					ExecuteDrctCmd.SendMessage(this.tb_log.Handle, 277u, new UIntPtr(7u), IntPtr.Zero);
					writelog.Close();
				}
			}
		}

		/// <summary>
		/// Called when the scripting form reports an action. If no log is chosen yet, it first
		/// tries the vendor's log directory for the selected driver, then takes the newest file
		/// there.
		/// </summary>
		private void ExternalRefreshWindow()
		{
			// The lookup runs only while no file is chosen. Once CurrentFileName is set, later
			// calls keep rereading that same file even if newer logs appear.
			bool flag = this.CurrentFileName == string.Empty;
			if (flag)
			{
				DTSpec.VendorProduct vendorProduct = DTSpec.DetermineVendorProductByProductName(J2534DLL.Instance.DriverSelected);
				bool flag2 = vendorProduct != null;
				if (flag2)
				{
					// A known vendor product replaces any folder already in the dialog, and this
					// choice is not written back to the saved settings.
					this.folderBrowserDialog1.SelectedPath = vendorProduct.LogDirectory;
					this.btn_Execute.Enabled = true;
				}
				if (string.IsNullOrEmpty(this.folderBrowserDialog1.SelectedPath) || !Directory.Exists(this.folderBrowserDialog1.SelectedPath))
				{
					return;
				}
				DirectoryInfo directoryInfo = new DirectoryInfo(this.folderBrowserDialog1.SelectedPath);
				FileInfo fileInfo = directoryInfo.GetFiles().OrderByDescending(f => f.LastWriteTime).FirstOrDefault();
				if (fileInfo == null)
				{
					return;
				}
				this.CurrentFileName = fileInfo.FullName;
			}
			// The file is opened with FileShare.ReadWrite so it can still be read while the driver
			// keeps it open for writing.
			using (var fileStream = new FileStream(this.CurrentFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				using (var streamReader = new StreamReader(fileStream))
				{
					this.tb_log.Text = streamReader.ReadToEnd();
					// The same window message is sent as in RefreshLogWindow, so both refresh
					// paths leave tb_log in the same state.
					int num = ExecuteDrctCmd.SendMessage(this.tb_log.Handle, 277u, new UIntPtr(7u), IntPtr.Zero);
					streamReader.Close();
				}
			}
		}

		private DevComponents.AdvTree.Node CreateHistoryNode(DebugObject debugObject, object p1, object p2, object p3, object p4)
		{
			// Missing trailing arguments are passed as null, and the full overload drops nulls, so
			// the stored list only holds what was given.
			return this.CreateHistoryNode(debugObject, p1, p2, p3, p4, null, null);
		}

		private DevComponents.AdvTree.Node CreateHistoryNode(DebugObject debugObject, object p1, object p2, object p3, object p4, object p5)
		{
			return this.CreateHistoryNode(debugObject, p1, p2, p3, p4, p5, null);
		}

		/// <summary>
		/// Null parameters are skipped rather than stored. ParameterList indices therefore line up
		/// with the replay code only while every non-trailing argument is non-null.
		/// </summary>
		private DevComponents.AdvTree.Node CreateHistoryNode(DebugObject debugObject, object p1, object p2, object p3, object p4, object p5, object p6)
		{
			// Arguments are stored in call order. For example, SendRawCommand with ("7E0", "22",
			// "F1 90", 0u) stores four entries; flags of 0 are a boxed uint rather than null, so
			// they are kept.
			var historyNodeInformation = new HistoryNodeInformation();
			bool flag = p1 != null;
			if (flag)
			{
				historyNodeInformation.ParameterList.Add(p1);
			}
			bool flag2 = p2 != null;
			if (flag2)
			{
				historyNodeInformation.ParameterList.Add(p2);
			}
			bool flag3 = p3 != null;
			if (flag3)
			{
				historyNodeInformation.ParameterList.Add(p3);
			}
			bool flag4 = p4 != null;
			if (flag4)
			{
				historyNodeInformation.ParameterList.Add(p4);
			}
			bool flag5 = p5 != null;
			if (flag5)
			{
				historyNodeInformation.ParameterList.Add(p5);
			}
			bool flag6 = p6 != null;
			if (flag6)
			{
				historyNodeInformation.ParameterList.Add(p6);
			}
			historyNodeInformation.ObjectType = debugObject;
			// Each branch adds four cells after the node text to fill the five columns: CMD Type,
			// then Add/P1 to Flags/P4.
			switch (debugObject)
			{
				case DebugObject.SendRawCommand:
					var writeMsgNode = new DevComponents.AdvTree.Node();
					writeMsgNode.Text = historyNodeInformation.ObjectType.ToString();
					writeMsgNode.Tag = historyNodeInformation;
					var writeMsgNodeCell = new Cell();
					// The cells follow the columns "Add / P1" to "Flags / P4". The command byte
					// gets a "0x" prefix, and flags are shown in hex, so 255 appears as "0xFF".
					writeMsgNodeCell.Text = (string)p1;
					var writeMsgNodeCell2 = new Cell();
					writeMsgNodeCell2.Text = "0x" + (string)p2;
					var writeMsgNodeCell3 = new Cell();
					// p3 must be a string here; a null Data text would make the cast give null,
					// and the call on it would throw.
					writeMsgNodeCell3.Text = ((string)p3).ToString();
					var writeMsgNodeCell4 = new Cell();
					writeMsgNodeCell4.Text = "0x" + ((uint)p4).ToString("X");
					int num9 = writeMsgNode.Cells.Add(writeMsgNodeCell);
					int num10 = writeMsgNode.Cells.Add(writeMsgNodeCell2);
					int num11 = writeMsgNode.Cells.Add(writeMsgNodeCell3);
					int num12 = writeMsgNode.Cells.Add(writeMsgNodeCell4);
					return writeMsgNode;
				case DebugObject.SetFilter:
					var writepassThruFilterNode = new DevComponents.AdvTree.Node();
					writepassThruFilterNode.Text = historyNodeInformation.ObjectType.ToString();
					writepassThruFilterNode.Tag = historyNodeInformation;
					var writepassThruFilterNodeCell = new Cell();
					writepassThruFilterNodeCell.Text = (string)p1;
					var writepassThruFilterNodeCell2 = new Cell();
					writepassThruFilterNodeCell2.Text = (string)p2;
					var writepassThruFilterNodeCell3 = new Cell();
					writepassThruFilterNodeCell3.Text = "0x" + ((uint)p3).ToString("X");
					var writepassThruFilterNodeCell4 = new Cell();
					writepassThruFilterNodeCell4.Text = "0x" + ((uint)p4).ToString("X");
					var num13 = writepassThruFilterNode.Cells.Add(writepassThruFilterNodeCell);
					var num14 = writepassThruFilterNode.Cells.Add(writepassThruFilterNodeCell2);
					var num15 = writepassThruFilterNode.Cells.Add(writepassThruFilterNodeCell3);
					var num16 = writepassThruFilterNode.Cells.Add(writepassThruFilterNodeCell4);
					return writepassThruFilterNode;
				case DebugObject.Disconnect:
					var disconnectNode = new DevComponents.AdvTree.Node();
					disconnectNode.Text = debugObject.ToString();
					disconnectNode.Tag = historyNodeInformation;
					return disconnectNode;
				case DebugObject.GetDataByAddress:
					var readByAddressNode = new DevComponents.AdvTree.Node();
					// p6 is unboxed straight to bool. This branch needs a non-null boolean in the
					// sixth slot.
					if ((bool)p6)
					{
						readByAddressNode.Text = historyNodeInformation.ObjectType.ToString() + "(ISO 14229)";
					}
					else
					{
						readByAddressNode.Text = historyNodeInformation.ObjectType.ToString();
					}
					readByAddressNode.Tag = historyNodeInformation;
					var readByAddressNodeCell = new Cell();
					readByAddressNodeCell.Text = (string)p1;
					var readByAddressNodeCell2 = new Cell();
					readByAddressNodeCell2.Text = "0x" + (string)p2;
					var readByAddressNodeCell3 = new Cell();
					readByAddressNodeCell3.Text = ((string)p3).ToString();
					var readByAddressNodeCell4 = new Cell();
					// For reads the fourth cell shows the flags from p5, and the byte count in p4
					// is stored but not displayed.
					readByAddressNodeCell4.Text = "0x" + ((uint)p5).ToString("X");
					var num18 = readByAddressNode.Cells.Add(readByAddressNodeCell);
					var num19 = readByAddressNode.Cells.Add(readByAddressNodeCell2);
					var num20 = readByAddressNode.Cells.Add(readByAddressNodeCell3);
					var num21 = readByAddressNode.Cells.Add(readByAddressNodeCell4);
					return readByAddressNode;
				// Any DebugObject not listed gets a node with no Tag. HistoryTree_DoubleClick
				// would then fail when it casts the null Tag.
				default:
					var defaultNode = new DevComponents.AdvTree.Node();
					defaultNode.Text = "Default: Invalid CMD Type";
					return defaultNode;
			}
		}


		/// <summary>
		/// Splits on spaces after turning dashes into spaces, so "01-02 03" and "01 02 03" both
		/// give {0x01,0x02,0x03}. Each token keeps only its first byte: "0102" yields 0x01.
		/// </summary>
		private byte[] StrToByteArray(string Str)
		{
			// Str must not be null, because Replace is called on it directly. Empty tokens from
			// repeated separators are skipped below.
			var newStrmsg = Str.Replace("-", " ");
			var strArray = newStrmsg.Split(new char[] { ' ' });
			ArrayList arrayList = new ArrayList();
			new StringBuilder();
			for (int i = 0; i < strArray.Length; i++)
			{
				bool flag = !string.IsNullOrEmpty(strArray[i]);
				if (flag)
				{
					// Each token must have an even number of hex digits: a one-digit token such as
					// "F" makes the inner Substring run past the end and throw. Only array[0] is
					// kept, so extra digit pairs in a token are ignored.
					byte[] array = ExecuteDrctCmd.StringToByteArray(strArray[i].Trim(), false);
					arrayList.Add(array[0]);
				}
			}
			return (byte[])arrayList.ToArray(typeof(byte));
		}

		/// <summary>
		/// Reads the hex text two characters at a time, e.g. "0A1B" gives {0x0A,0x1B}. An odd
		/// length throws at the last Substring, because the final pair runs past the end. A non-hex
		/// pair throws a FormatException.
		/// </summary>
		public static byte[] StringToByteArray(string ahex, bool RemoveHeader)
		{
			string value;
			bool flag = RemoveHeader;
			if (flag)
			{
				// Every "0x" in the text is removed, not only a leading one.
				value = ahex.Replace("0x", "");
			}
			else
			{
				value = ahex;
			}
			int length = value.Length;
			// Integer division drops the odd character from the size, but the loop still reaches
			// it and throws.
			byte[] array = new byte[length / 2];
			for (int i = 0; i < length; i += 2)
			{
				array[i / 2] = Convert.ToByte(value.Substring(i, 2), 16);
			}
			return array;
		}

		private void btn_LogDir_Click(object sender, EventArgs e)
		{
			// A chosen folder is saved as T_EXE_F and restored by Load next time. CurrentFileName
			// is not reset, so the old file stays shown until Determine finds a file in the new
			// folder.
			bool flag = this.folderBrowserDialog1.ShowDialog() == DialogResult.OK;
			if (flag)
			{
				this.btn_Execute.Enabled = true;
				Settings.Default.T_EXE_F = this.folderBrowserDialog1.SelectedPath;
				Settings.Default.Save();
			}
		}

		private void ExecuteDrctCmd_Load(object sender, EventArgs e)
		{
			// Setting index 0 raises SelectedIndexChanged, which runs UpdateUI("Write Command")
			// and creates the first input control.
			this.cmb_InternalCmd.SelectedIndex = 0;
			// The handler is attached to a shared scripting form and is removed when this window closes.
			ScriptingSubSys.Instance.ScriptingFrm.OnActionPerformed += this.ScriptingFrm_OnActionPerformed;
			// A saved folder wins. The vendor default is used only when that folder no longer
			// exists.
			this.folderBrowserDialog1.SelectedPath = Settings.Default.T_EXE_F;
			// Directory.Exists returns false for a null or empty path, so a setting that was never
			// saved falls through to the vendor default.
			bool flag = Directory.Exists(this.folderBrowserDialog1.SelectedPath);
			if (flag)
			{
				this.btn_Execute.Enabled = true;
			}
			else
			{
				DTSpec.VendorProduct vendorProduct = DTSpec.DetermineVendorProductByProductName(J2534DLL.Instance.DriverSelected);
				bool flag2 = vendorProduct != null;
				if (flag2)
				{
					this.folderBrowserDialog1.SelectedPath = vendorProduct.LogDirectory;
					this.btn_Execute.Enabled = true;
				}
			}
		}

		private void ScriptingFrm_OnActionPerformed()
		{
			this.ExternalRefreshWindow();
		}

		private void cmb_InternalCmd_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Every item in the combo box is a ComboItem, so the cast holds; its Text is the key
			// UpdateUI matches on.
			this.UpdateUI(((ComboItem)this.cmb_InternalCmd.SelectedItem).Text);
		}

		/// <summary>
		/// The strings compared here must match the ComboItem texts set in InitializeComponent
		/// exactly. Unknown text leaves the panel unchanged.
		/// </summary>
		private void UpdateUI(string txt)
		{
			// The nested checks amount to matching one of four exact labels; any other text, or
			// null, returns without touching the panel.
			string text = txt;
			if (text != null)
			{
				if (text != "Write Command")
				{
					if (text != "SetPassThruFilter")
					{
						if (text != "Read From Address")
						{
							if (text != "Disconnect")
							{
								return;
							}
							// The panel is rebuilt only when the type changes, so reselecting the
							// same command keeps what the user typed.
							bool flag4 = this.m_CntrlObject != null && this.m_CntrlObject.Type == DebugObject.Disconnect;
							if (!flag4)
							{
								// Disconnect needs no inputs, so its control is not added to the
								// panel.
								this.ctnlPnl.Controls.Clear();
								var disconnectMsg = new ElroLio.Toolbox.j2534ToolBox.Controls.Disconnect();
								this.m_CntrlObject = disconnectMsg;
							}
						}
						else
						{
							bool flag5 = this.m_CntrlObject != null && this.m_CntrlObject.Type == DebugObject.GetDataByAddress;
							if (!flag5)
							{
								this.ctnlPnl.Controls.Clear();
								var readByAddressMsg = new ReadByAddress();
								readByAddressMsg.Dock = DockStyle.Fill;
								this.m_CntrlObject = readByAddressMsg;
								this.ctnlPnl.Controls.Add(readByAddressMsg);
							}
						}
					}
					else
					{
						bool flag6 = this.m_CntrlObject != null && this.m_CntrlObject.Type == DebugObject.SetFilter;
						if (!flag6)
						{
							this.ctnlPnl.Controls.Clear();
							var writepassThruFilterMsg = new WritePTFilter();
							this.m_CntrlObject = writepassThruFilterMsg;
							writepassThruFilterMsg.Dock = DockStyle.Fill;
							this.ctnlPnl.Controls.Add(writepassThruFilterMsg);
						}
					}
				}
				else
				{
					bool flag7 = this.m_CntrlObject != null && this.m_CntrlObject.Type == DebugObject.SendRawCommand;
					if (!flag7)
					{
						this.ctnlPnl.Controls.Clear();
						var writeMsg = new WriteMsg();
						writeMsg.Dock = DockStyle.Fill;
						this.m_CntrlObject = writeMsg;
						this.ctnlPnl.Controls.Add(writeMsg);
					}
				}
			}
		}

		/// <summary>
		/// Replay depends on UpdateUI leaving m_CntrlObject as the control matching the node type;
		/// the casts below rely on that.
		/// </summary>
		private void HistoryTree_DoubleClick(object sender, EventArgs e)
		{
			// A negative SelectedIndex means no node is selected, so a double-click on empty space
			// does nothing.
			bool flag = this.HistoryTree.SelectedIndex < 0;
			if (!flag)
			{
				var node = this.HistoryTree.SelectedNode;
				var historyNodeInformation = (HistoryNodeInformation)node.Tag;
				switch (historyNodeInformation.ObjectType)
				{
					case DebugObject.SendRawCommand:
						this.UpdateUI("Write Command");
						var writeMsg = (WriteMsg)this.m_CntrlObject;
						writeMsg.Address = (string)historyNodeInformation.ParameterList[0];
						writeMsg.Command = (string)historyNodeInformation.ParameterList[1];
						writeMsg.Data = (string)historyNodeInformation.ParameterList[2];
						// The flags were boxed as uint, and Convert.ToInt32 throws
						// OverflowException for values above int.MaxValue.
						writeMsg.Flags = System.Convert.ToInt32(historyNodeInformation.ParameterList[3]);
						break;
					case DebugObject.SetFilter:
						this.UpdateUI("SetPassThruFilter");
						var writepassThruFilter = (WritePTFilter)this.m_CntrlObject;
						writepassThruFilter.PatternAddress = (string)historyNodeInformation.ParameterList[0];
						writepassThruFilter.FlowAddress = (string)historyNodeInformation.ParameterList[1];
						writepassThruFilter.Flags = System.Convert.ToInt32(historyNodeInformation.ParameterList[2]);
						writepassThruFilter.Filter = Convert.ToInt32(historyNodeInformation.ParameterList[3]);
						break;
					case DebugObject.GetDataByAddress:
						this.UpdateUI("Read From Address");
						var readByAddress = (ReadByAddress)this.m_CntrlObject;
						readByAddress.Address = (string)historyNodeInformation.ParameterList[0];
						readByAddress.Command = (string)historyNodeInformation.ParameterList[1];
						readByAddress.Data = (string)historyNodeInformation.ParameterList[2];
						// The byte count is stored as given by NumBytes and is cast back to
						// byte[] here. It must stay an array through CreateHistoryNode.
						readByAddress.NumBytes =  (byte[])historyNodeInformation.ParameterList[3];
						readByAddress.Flags = System.Convert.ToInt32(historyNodeInformation.ParameterList[4]);
						readByAddress.IsIso14229 = (bool)historyNodeInformation.ParameterList[5];
						break;
					case DebugObject.Disconnect:
						// Disconnect has no stored inputs, so replaying it only switches the
						// command type.
						this.UpdateUI("Disconnect");
						break;
				}
			}
		}

		private void cms_HistoryAdv_Click(object sender, EventArgs e)
		{
			// Clears every history entry at once; there is no per-node removal.
			this.HistoryTree.Nodes.Clear();
		}

		private void btn_Byt2AsciiFrm_Click(object sender, EventArgs e)
		{
			// One tool window is reused until it is closed. A disposed form cannot be shown again,
			// so a new one is made.
			bool flag = this.AsciiToolFrm == null || this.AsciiToolFrm.IsDisposed;
			if (flag)
			{
				this.AsciiToolFrm = new BytToAsciiToolFrm();
			}
			// Calling Show on a form that is already visible just leaves it open.
			this.AsciiToolFrm.Show();
		}

		private void btn_WindowTools_Click(object sender, EventArgs e)
		{
			// Any width above the collapsed width counts as open, so a window resized by hand
			// collapses on the next click.
			bool flag = this.Width > 838;
			if (flag)
			{
				this.btn_WindowTools.Text = "Tools >>";
				Transition.run(this, "Width", 838, new TransitionType_EaseInEaseOut(1000));
				// SysWait runs longer than the transition (1100 against 1000 ms) so the animation
				// finishes before the handler returns.
				Transition.SysWait(1100);
			}
			else
			{
				this.btn_WindowTools.Text = "<< Tools";
				Transition.run(this, "Width", 1014, new TransitionType_EaseInEaseOut(1000));
				Transition.SysWait(1100);
			}
		}

		private void tb_log_MouseUp(object sender, MouseEventArgs e)
		{
			// Text is passed on only when the byte-to-ASCII tool is already open. Selecting text
			// does not open the tool.
			bool flag = this.tb_log.SelectedText == string.Empty;
			if (!flag)
			{
				bool flag2 = this.AsciiToolFrm != null;
				if (flag2)
				{
					bool flag3 = !this.AsciiToolFrm.IsDisposed;
					if (flag3)
					{
						this.AsciiToolFrm.SetString(this.tb_log.SelectedText);
					}
				}
			}
		}

		private void btn_ScriptingEngFrm_Click(object sender, EventArgs e)
		{
			// This is the shared scripting form whose OnActionPerformed event triggers
			// ExternalRefreshWindow here.
			ScriptingSubSys.Instance.ScriptingFrm.Show();
		}

		private void btn_AsciiFrm2Byte_Click(object sender, EventArgs e)
		{
			// The same lazy create-or-recreate pattern as btn_Byt2AsciiFrm_Click, kept in its own
			// field.
			bool flag = this.Ascii2Byte == null || this.Ascii2Byte.IsDisposed;
			if (flag)
			{
				this.Ascii2Byte = new AsciiToByte();
			}
			this.Ascii2Byte.Show();
		}

		private void ExecuteDrctCmd_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Without this, the shared scripting form would keep a delegate to this closed window
			// and keep calling ExternalRefreshWindow on it.
			ScriptingSubSys.Instance.ScriptingFrm.OnActionPerformed -= this.ScriptingFrm_OnActionPerformed;
		}

		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed here; child controls are disposed through
			// the base class.
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the handlers. The ComboItem texts set here are the keys
		/// UpdateUI compares, and btn_Execute starts disabled until a log folder is found.
		/// </summary>
		private void InitializeComponent()
		{
			this.expandablePanel1 = new ExpandablePanel();
			this.btn_WindowTools = new ButtonX();
			this.ctnlPnl = new PanelEx();
			this.btn_LogDir = new ButtonX();
			this.btn_Execute = new ButtonX();
			this.cmb_InternalCmd = new ComboBoxEx();
			this.cmb_WriteCommand = new ComboItem();
			this.cmb_SetFilter = new ComboItem();
			this.cmb_ReadFromAddress = new ComboItem();
			this.cmb_Disconnect = new ComboItem();
			this.labelX1 = new LabelX();
			this.tb_log = new TextBoxX();
			this.folderBrowserDialog1 = new FolderBrowserDialog();
			this.expandablePanel2 = new ExpandablePanel();
			this.HistoryTree = new AdvTree();
			this.columnHeader1 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader3 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader4 = new DevComponents.AdvTree.ColumnHeader();
			this.columnHeader5 = new DevComponents.AdvTree.ColumnHeader();
			this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
			this.elementStyle1 = new ElementStyle();
			this.contextMenuBar1 = new ContextMenuBar();
			this.cms_HistoryAdv = new ButtonItem();
			this.btn_Clear = new ButtonItem();
			this.expandablePanel3 = new ExpandablePanel();
			this.btn_AsciiFrm2Byte = new ButtonX();
			this.btn_ScriptingEngFrm = new ButtonX();
			this.btn_Byt2AsciiFrm = new ButtonX();
			this.expandablePanel1.SuspendLayout();
			this.expandablePanel2.SuspendLayout();
			((ISupportInitialize)this.HistoryTree).BeginInit();
			((ISupportInitialize)this.contextMenuBar1).BeginInit();
			this.expandablePanel3.SuspendLayout();
			base.SuspendLayout();
			this.expandablePanel1.CanvasColor = SystemColors.Control;
			this.expandablePanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this.expandablePanel1.Controls.Add(this.btn_WindowTools);
			this.expandablePanel1.Controls.Add(this.ctnlPnl);
			this.expandablePanel1.Controls.Add(this.btn_LogDir);
			this.expandablePanel1.Controls.Add(this.btn_Execute);
			this.expandablePanel1.Controls.Add(this.cmb_InternalCmd);
			this.expandablePanel1.Controls.Add(this.labelX1);
			this.expandablePanel1.ExpandButtonVisible = false;
			this.expandablePanel1.Location = new Point(12, 12);
			this.expandablePanel1.Name = "expandablePanel1";
			this.expandablePanel1.Size = new Size(800, 83);
			this.expandablePanel1.Style.Alignment = StringAlignment.Center;
			this.expandablePanel1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.expandablePanel1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.expandablePanel1.Style.Border = eBorderType.SingleLine;
			this.expandablePanel1.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarDockedBorder;
			this.expandablePanel1.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
			this.expandablePanel1.Style.GradientAngle = 90;
			this.expandablePanel1.TabIndex = 1;
			this.expandablePanel1.TitleStyle.Alignment = StringAlignment.Center;
			this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.expandablePanel1.TitleStyle.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.expandablePanel1.TitleStyle.Border = eBorderType.RaisedInner;
			this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.expandablePanel1.TitleStyle.GradientAngle = 90;
			this.expandablePanel1.TitleText = "Testing Platform";
			this.btn_WindowTools.AccessibleRole = AccessibleRole.PushButton;
			this.btn_WindowTools.ColorTable = eButtonColor.Brown;
			this.btn_WindowTools.CustomColorName = "DT";
			this.btn_WindowTools.FocusCuesEnabled = false;
			this.btn_WindowTools.Location = new Point(699, 57);
			this.btn_WindowTools.Name = "btn_WindowTools";
			this.btn_WindowTools.Size = new Size(85, 23);
			this.btn_WindowTools.Style = eDotNetBarStyle.Office2007;
			this.btn_WindowTools.TabIndex = 9;
			this.btn_WindowTools.Text = "Tools >>";
			this.btn_WindowTools.Click += this.btn_WindowTools_Click;
			this.ctnlPnl.CanvasColor = SystemColors.Control;
			this.ctnlPnl.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this.ctnlPnl.Location = new Point(203, 33);
			this.ctnlPnl.Name = "ctnlPnl";
			this.ctnlPnl.Size = new Size(490, 20);
			this.ctnlPnl.Style.Alignment = StringAlignment.Center;
			this.ctnlPnl.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.ctnlPnl.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.ctnlPnl.Style.Border = eBorderType.SingleLine;
			this.ctnlPnl.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.ctnlPnl.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.ctnlPnl.Style.GradientAngle = 90;
			this.ctnlPnl.TabIndex = 8;
			this.btn_LogDir.AccessibleRole = AccessibleRole.PushButton;
			this.btn_LogDir.ColorTable = eButtonColor.Brown;
			this.btn_LogDir.CustomColorName = "DT";
			this.btn_LogDir.FocusCuesEnabled = false;
			this.btn_LogDir.Location = new Point(699, 33);
			this.btn_LogDir.Name = "btn_LogDir";
			this.btn_LogDir.Size = new Size(85, 20);
			this.btn_LogDir.Style = eDotNetBarStyle.Office2007;
			this.btn_LogDir.TabIndex = 4;
			this.btn_LogDir.Text = "Log Directory";
			this.btn_LogDir.Click += this.btn_LogDir_Click;
			this.btn_Execute.AccessibleRole = AccessibleRole.PushButton;
			this.btn_Execute.ColorTable = eButtonColor.Brown;
			this.btn_Execute.CustomColorName = "DT";
			this.btn_Execute.Enabled = false;
			this.btn_Execute.FocusCuesEnabled = false;
			this.btn_Execute.Location = new Point(17, 57);
			this.btn_Execute.Name = "btn_Execute";
			this.btn_Execute.Size = new Size(676, 23);
			this.btn_Execute.Style = eDotNetBarStyle.Office2007;
			this.btn_Execute.TabIndex = 5;
			this.btn_Execute.Text = "Execute";
			this.btn_Execute.Click += this.btn_Execute_Click;
			this.cmb_InternalCmd.DisplayMember = "Text";
			this.cmb_InternalCmd.DrawMode = DrawMode.OwnerDrawFixed;
			this.cmb_InternalCmd.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb_InternalCmd.FormattingEnabled = true;
			this.cmb_InternalCmd.ItemHeight = 14;
			this.cmb_InternalCmd.Items.AddRange(new object[]
			{
				this.cmb_WriteCommand,
				this.cmb_SetFilter,
				this.cmb_ReadFromAddress,
				this.cmb_Disconnect
			});
			this.cmb_InternalCmd.Location = new Point(56, 33);
			this.cmb_InternalCmd.Name = "cmb_InternalCmd";
			this.cmb_InternalCmd.Size = new Size(141, 20);
			this.cmb_InternalCmd.Style = eDotNetBarStyle.Office2007;
			this.cmb_InternalCmd.TabIndex = 0;
			this.cmb_InternalCmd.SelectedIndexChanged += this.cmb_InternalCmd_SelectedIndexChanged;
			this.cmb_WriteCommand.Text = "Write Command";
			this.cmb_SetFilter.Text = "SetPassThruFilter";
			this.cmb_ReadFromAddress.Text = "Read From Address";
			this.cmb_Disconnect.Text = "Disconnect";
			this.labelX1.BackgroundStyle.Class = "";
			this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX1.Location = new Point(17, 33);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new Size(33, 20);
			this.labelX1.TabIndex = 7;
			this.labelX1.Text = "CMD";
			this.labelX1.TextAlignment = StringAlignment.Center;
			this.tb_log.Border.Class = "TextBoxBorder";
			this.tb_log.Border.CornerType = eCornerType.Square;
			this.tb_log.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.tb_log.Location = new Point(12, 101);
			this.tb_log.Multiline = true;
			this.tb_log.Name = "tb_log";
			this.tb_log.ScrollBars = ScrollBars.Both;
			this.tb_log.Size = new Size(800, 320);
			this.tb_log.TabIndex = 6;
			this.tb_log.MouseUp += this.tb_log_MouseUp;
			this.expandablePanel2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			this.expandablePanel2.CanvasColor = SystemColors.Control;
			this.expandablePanel2.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this.expandablePanel2.Controls.Add(this.HistoryTree);
			this.expandablePanel2.Location = new Point(12, 427);
			this.expandablePanel2.Name = "expandablePanel2";
			this.expandablePanel2.Size = new Size(800, 100);
			this.expandablePanel2.Style.Alignment = StringAlignment.Center;
			this.expandablePanel2.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.expandablePanel2.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.expandablePanel2.Style.Border = eBorderType.SingleLine;
			this.expandablePanel2.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.expandablePanel2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.expandablePanel2.Style.GradientAngle = 90;
			this.expandablePanel2.TabIndex = 7;
			this.expandablePanel2.TitleStyle.Alignment = StringAlignment.Center;
			this.expandablePanel2.TitleStyle.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.expandablePanel2.TitleStyle.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.expandablePanel2.TitleStyle.Border = eBorderType.RaisedInner;
			this.expandablePanel2.TitleStyle.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.expandablePanel2.TitleStyle.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.expandablePanel2.TitleStyle.GradientAngle = 90;
			this.expandablePanel2.TitleText = "History";
			this.HistoryTree.AccessibleRole = AccessibleRole.Outline;
			this.HistoryTree.AllowDrop = true;
			this.HistoryTree.AlternateRowColor = Color.FromArgb(200, 224, 224, 224);
			this.HistoryTree.BackColor = SystemColors.Window;
			this.HistoryTree.BackgroundStyle.Class = "TreeBorderKey";
			this.HistoryTree.BackgroundStyle.CornerType = eCornerType.Square;
			this.HistoryTree.Columns.Add(this.columnHeader1);
			this.HistoryTree.Columns.Add(this.columnHeader2);
			this.HistoryTree.Columns.Add(this.columnHeader3);
			this.HistoryTree.Columns.Add(this.columnHeader4);
			this.HistoryTree.Columns.Add(this.columnHeader5);
			this.HistoryTree.Dock = DockStyle.Fill;
			this.HistoryTree.DragDropEnabled = false;
			this.HistoryTree.DropAsChildOffset = 16;
			this.HistoryTree.GridLinesColor = Color.FromArgb(224, 224, 224);
			this.HistoryTree.GridRowLines = true;
			this.HistoryTree.LicenseKey = "YOUR-ADVTREE-LICENSE-KEY";
			this.HistoryTree.Location = new Point(0, 26);
			this.HistoryTree.MultiNodeDragDropAllowed = false;
			this.HistoryTree.Name = "HistoryTree";
			this.HistoryTree.NodesConnector = this.nodeConnector1;
			this.HistoryTree.NodeStyle = this.elementStyle1;
			this.HistoryTree.PathSeparator = ";";
			this.HistoryTree.SelectionBoxStyle = eSelectionStyle.FullRowSelect;
			this.HistoryTree.Size = new Size(800, 74);
			this.HistoryTree.Styles.Add(this.elementStyle1);
			this.HistoryTree.TabIndex = 1;
			this.HistoryTree.Text = "advTree1";
			this.HistoryTree.DoubleClick += this.HistoryTree_DoubleClick;
			this.columnHeader1.Name = "columnHeader1";
			this.columnHeader1.Text = "CMD Type";
			this.columnHeader1.Width.Relative = 20;
			this.columnHeader2.Name = "columnHeader2";
			this.columnHeader2.Text = "Add / P1";
			this.columnHeader2.Width.Relative = 20;
			this.columnHeader3.Name = "columnHeader3";
			this.columnHeader3.Text = "CMD / P2";
			this.columnHeader3.Width.Relative = 20;
			this.columnHeader4.Name = "columnHeader4";
			this.columnHeader4.Text = "Data / P3";
			this.columnHeader4.Width.Relative = 20;
			this.columnHeader5.Name = "columnHeader5";
			this.columnHeader5.Text = "Flags / P4";
			this.columnHeader5.Width.Relative = 20;
			this.nodeConnector1.LineColor = SystemColors.ControlText;
			this.elementStyle1.Class = "";
			this.elementStyle1.CornerType = eCornerType.Square;
			this.elementStyle1.Name = "elementStyle1";
			this.elementStyle1.TextColor = SystemColors.ControlText;
			this.contextMenuBar1.AntiAlias = true;
			this.contextMenuBar1.Items.AddRange(new BaseItem[]
			{
				this.cms_HistoryAdv
			});
			this.contextMenuBar1.Location = new Point(497, 154);
			this.contextMenuBar1.Name = "contextMenuBar1";
			this.contextMenuBar1.Size = new Size(75, 25);
			this.contextMenuBar1.Stretch = true;
			this.contextMenuBar1.Style = eDotNetBarStyle.Office2007;
			this.contextMenuBar1.TabIndex = 8;
			this.contextMenuBar1.TabStop = false;
			this.contextMenuBar1.Text = "contextMenuBar1";
			this.cms_HistoryAdv.AutoExpandOnClick = true;
			this.cms_HistoryAdv.Name = "cms_HistoryAdv";
			this.cms_HistoryAdv.SubItems.AddRange(new BaseItem[]
			{
				this.btn_Clear
			});
			this.cms_HistoryAdv.Text = "buttonItem1";
			this.cms_HistoryAdv.Click += this.cms_HistoryAdv_Click;
			this.btn_Clear.Image = Resources.Clear;
			this.btn_Clear.Name = "btn_Clear";
			this.btn_Clear.Text = "Clear Contents";
			this.expandablePanel3.CanvasColor = SystemColors.Control;
			this.expandablePanel3.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this.expandablePanel3.Controls.Add(this.btn_AsciiFrm2Byte);
			this.expandablePanel3.Controls.Add(this.btn_ScriptingEngFrm);
			this.expandablePanel3.Controls.Add(this.btn_Byt2AsciiFrm);
			this.expandablePanel3.ExpandButtonVisible = false;
			this.expandablePanel3.Location = new Point(822, 12);
			this.expandablePanel3.Name = "expandablePanel3";
			this.expandablePanel3.Size = new Size(169, 515);
			this.expandablePanel3.Style.Alignment = StringAlignment.Center;
			this.expandablePanel3.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.expandablePanel3.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.expandablePanel3.Style.Border = eBorderType.SingleLine;
			this.expandablePanel3.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarDockedBorder;
			this.expandablePanel3.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
			this.expandablePanel3.Style.GradientAngle = 90;
			this.expandablePanel3.TabIndex = 9;
			this.expandablePanel3.TitleStyle.Alignment = StringAlignment.Center;
			this.expandablePanel3.TitleStyle.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.expandablePanel3.TitleStyle.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.expandablePanel3.TitleStyle.Border = eBorderType.RaisedInner;
			this.expandablePanel3.TitleStyle.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.expandablePanel3.TitleStyle.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.expandablePanel3.TitleStyle.GradientAngle = 90;
			this.expandablePanel3.TitleText = "Tools";
			this.btn_AsciiFrm2Byte.AccessibleRole = AccessibleRole.PushButton;
			this.btn_AsciiFrm2Byte.ColorTable = eButtonColor.Brown;
			this.btn_AsciiFrm2Byte.CustomColorName = "DT";
			this.btn_AsciiFrm2Byte.FocusCuesEnabled = false;
			this.btn_AsciiFrm2Byte.Location = new Point(17, 91);
			this.btn_AsciiFrm2Byte.Name = "btn_AsciiFrm2Byte";
			this.btn_AsciiFrm2Byte.Size = new Size(135, 23);
			this.btn_AsciiFrm2Byte.Style = eDotNetBarStyle.Office2007;
			this.btn_AsciiFrm2Byte.TabIndex = 8;
			this.btn_AsciiFrm2Byte.Text = "Ascii To Byte";
			this.btn_AsciiFrm2Byte.Click += this.btn_AsciiFrm2Byte_Click;
			this.btn_ScriptingEngFrm.AccessibleRole = AccessibleRole.PushButton;
			this.btn_ScriptingEngFrm.ColorTable = eButtonColor.Brown;
			this.btn_ScriptingEngFrm.CustomColorName = "DT";
			this.btn_ScriptingEngFrm.FocusCuesEnabled = false;
			this.btn_ScriptingEngFrm.Location = new Point(17, 62);
			this.btn_ScriptingEngFrm.Name = "btn_ScriptingEngFrm";
			this.btn_ScriptingEngFrm.Size = new Size(135, 23);
			this.btn_ScriptingEngFrm.Style = eDotNetBarStyle.Office2007;
			this.btn_ScriptingEngFrm.TabIndex = 7;
			this.btn_ScriptingEngFrm.Text = "Scripting Engine";
			this.btn_ScriptingEngFrm.Click += this.btn_ScriptingEngFrm_Click;
			this.btn_Byt2AsciiFrm.AccessibleRole = AccessibleRole.PushButton;
			this.btn_Byt2AsciiFrm.ColorTable = eButtonColor.Brown;
			this.btn_Byt2AsciiFrm.CustomColorName = "DT";
			this.btn_Byt2AsciiFrm.FocusCuesEnabled = false;
			this.btn_Byt2AsciiFrm.Location = new Point(17, 33);
			this.btn_Byt2AsciiFrm.Name = "btn_Byt2AsciiFrm";
			this.btn_Byt2AsciiFrm.Size = new Size(135, 23);
			this.btn_Byt2AsciiFrm.Style = eDotNetBarStyle.Office2007;
			this.btn_Byt2AsciiFrm.TabIndex = 6;
			this.btn_Byt2AsciiFrm.Text = "Byte To Ascii";
			this.btn_Byt2AsciiFrm.Click += this.btn_Byt2AsciiFrm_Click;
			base.ClientSize = new Size(996, 532);
			base.Controls.Add(this.expandablePanel3);
			base.Controls.Add(this.contextMenuBar1);
			base.Controls.Add(this.expandablePanel2);
			base.Controls.Add(this.tb_log);
			base.Controls.Add(this.expandablePanel1);
			base.DoubleBuffered = true;
			base.EnableGlass = false;
			base.MinimumSize = new Size(838, 570);
			base.Name = "ExecuteDrctCmd";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "ExecuteDrctCmd";
			base.Load += this.ExecuteDrctCmd_Load;
			base.FormClosed += this.ExecuteDrctCmd_FormClosed;
			this.expandablePanel1.ResumeLayout(false);
			this.expandablePanel2.ResumeLayout(false);
			((ISupportInitialize)this.HistoryTree).EndInit();
			((ISupportInitialize)this.contextMenuBar1).EndInit();
			this.expandablePanel3.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
