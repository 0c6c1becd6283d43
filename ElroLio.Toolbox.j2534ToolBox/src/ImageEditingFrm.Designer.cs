using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.j2534ToolBox.Properties;

namespace ElroLio.Toolbox.j2534ToolBox
{
	public class ImageEditingFrm : Form
	{
		public ImageEditingFrm()
		{
			InitializeComponent();
			CurrentFileName = string.Empty;
		}

		public string CurrentFileName { get; set; }

		private void ImageEditingFrm_Load(object sender, EventArgs e)
		{
			Microsoft.Win32.RegistryKey registryKey;
			try
			{
				textBoxX1.Text = CurrentFileName;
				registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(CURRENT_USER_PNG_OPENWITHLIST);
				var text = (string)registryKey.GetValue("MRUList", string.Empty);
				if (text == null)
				{
					return;
				}
				if (OpenWithApps == null)
				{
					OpenWithApps = new ArrayList();
				}
				string text2 = text;
				for (int i = 0; i < text2.Length; i++)
				{
					char c = text2[i];
					string text3 = (string)registryKey.GetValue(c.ToString(), string.Empty);
					var applicationEntry = new ApplicationEntry
					{
						ApplicationName = text3
					};
					if (!text3.Contains("DLLHost") && !text3.Contains("RunDLL"))
					{
						OpenWithApps.Add(applicationEntry);
					}
				}
				registryKey.Close();
				registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(LOCALMACHINE_APP_PATHS);
			}
			catch (Exception ex)
			{
				if (SystemInformationMgr.Instance.MainWindow.AppDebug)
				{
					MsgMgr.Instance.WriteBlockingMsgBox("Exception", "Exception Thrown", ex.Message + "<br/>" + ex.StackTrace + "<br/>", eTaskDialogIcon.Stop, eTaskDialogButton.Yes);
				}
				return;
			}
			try
			{
				foreach (ApplicationEntry applicationEntry2 in OpenWithApps)
				{
					var registryKey2 = registryKey.OpenSubKey(applicationEntry2.ApplicationName);
					if (registryKey2 == null)
					{
						applicationEntry2.Found = false;
					}
					else
					{
						applicationEntry2.ApplicationPath = (string)registryKey2.GetValue("", string.Empty);
						applicationEntry2.ApplicationExecutionPath = applicationEntry2.ApplicationPath;
						if (string.IsNullOrEmpty(applicationEntry2.ApplicationPath))
						{
							applicationEntry2.Found = false;
						}
						else
						{
							applicationEntry2.Found = true;
						}
						if (!File.Exists(applicationEntry2.ApplicationPath))
						{
							applicationEntry2.Found = false;
						}
					}
					if (registryKey2 != null)
					{
						registryKey2.Close();
					}
					if (!applicationEntry2.Found)
					{
						registryKey2 = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Applications\\" + applicationEntry2.ApplicationName + "\\shell\\open\\command");
						if (registryKey2 == null)
						{
							applicationEntry2.Found = false;
							registryKey2 = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Applications\\" + applicationEntry2.ApplicationName + "\\shell\\edit\\command");
							if (registryKey2 == null)
							{
								applicationEntry2.Found = false;
							}
						}
						if (registryKey2 != null)
						{
							applicationEntry2.ApplicationPath = (string)registryKey2.GetValue("", string.Empty);
							if (string.IsNullOrEmpty(applicationEntry2.ApplicationPath))
							{
								applicationEntry2.Found = false;
							}
							else
							{
								// The program is the quoted text when the command starts with a quote, otherwise
								// everything up to and including ".exe"; the placeholder and any switches are dropped.
								string cmd = applicationEntry2.ApplicationPath.Trim();
								if (cmd.StartsWith("\"") && cmd.IndexOf('"', 1) > 0)
								{
									cmd = cmd.Substring(1, cmd.IndexOf('"', 1) - 1);
								}
								else if (cmd.IndexOf(".exe", StringComparison.OrdinalIgnoreCase) >= 0)
								{
									cmd = cmd.Substring(0, cmd.IndexOf(".exe", StringComparison.OrdinalIgnoreCase) + 4);
								}
								applicationEntry2.ApplicationPath = cmd.Replace("\"%1\"", "");
								applicationEntry2.ApplicationPath = applicationEntry2.ApplicationPath.Replace("\"", "");
								applicationEntry2.Found = true;
							}
						}
						if (applicationEntry2.ApplicationPath == string.Empty)
						{
							if (File.Exists(applicationEntry2.ApplicationName))
							{
								applicationEntry2.ApplicationPath = applicationEntry2.ApplicationName;
								applicationEntry2.Found = true;
							}
							else if (BelteNia.ExtLib.Utilities.FileUtils.ExistsOnPath(applicationEntry2.ApplicationName))
							{
								applicationEntry2.ApplicationPath = applicationEntry2.ApplicationName;
								applicationEntry2.Found = true;
							}
						}
						if (registryKey2 != null)
						{
							registryKey2.Close();
						}
					}
				}
			}
			catch (Exception ex2)
			{
				if (SystemInformationMgr.Instance.MainWindow.AppDebug)
				{
					MsgMgr.Instance.WriteErrorMessageBox("Registry Failure", "Parsing the registry failed.<br/>Exception: " + ex2.Message);
				}
				else
				{
					MsgMgr.Instance.WriteErrorMessageBox("Registry Failure", "Parsing the registry failed.<br/>");
				}
				return;
			}
			try
			{
				bool flag = true;
				foreach (ApplicationEntry applicationEntry3 in from ApplicationEntry entry in OpenWithApps
																 where entry.Found
																 select entry)
				{
					applicationEntry3.ApplicationExecutionPath = applicationEntry3.ApplicationPath;
					bool flag2 = applicationEntry3.ApplicationPath.Contains(".exe");
					bool flag3 = applicationEntry3.ApplicationPath.Contains(".dll");
					if (flag2 && flag3)
					{
						int num = applicationEntry3.ApplicationPath.IndexOf(".exe");
						int num2 = applicationEntry3.ApplicationPath.IndexOf(".dll");
						if (num2 > num)
						{
							applicationEntry3.ApplicationPath = applicationEntry3.ApplicationPath.Substring(0, num2 + 4);
						}
						else
						{
							applicationEntry3.ApplicationPath = applicationEntry3.ApplicationPath.Substring(0, num + 4);
						}
					}
					var buttonItem = new ButtonItem
					{
						Icon = Icon.ExtractAssociatedIcon(applicationEntry3.ApplicationPath),
						Size = new Size(40, 38),
						Tag = applicationEntry3.ApplicationPath
					};
					buttonItem.Click += btn_Click;
					if (flag)
					{
						buttonItem.BeginGroup = true;
						flag = false;
					}
					itemPanel1.Items.Add(buttonItem);
				}
			}
			catch (Exception ex3)
			{
				if (SystemInformationMgr.Instance.MainWindow.AppDebug)
				{
					MsgMgr.Instance.WriteBlockingMsgBox("Exception", "Exception Thrown", ex3.Message + "<br/>" + ex3.StackTrace + "<br/>", eTaskDialogIcon.Stop, eTaskDialogButton.Yes);
				}
			}
		}

		private void btn_Click(object sender, EventArgs e)
		{
			try
			{
				Process.Start((string) ((ButtonItem) sender).Tag, "\"" + CurrentFileName + "\"");
			}
			catch (Exception ex)
			{
				if (SystemInformationMgr.Instance.MainWindow.AppDebug)
				{
					MsgMgr.Instance.WriteErrorMessageBox("Open Failed", "Could not open the program associated with this extension.<br/>Exception: " + ex.Message);
				}
				else
				{
					MsgMgr.Instance.WriteErrorMessageBox("Open Failed", "Could not open the program associated with this extension.<br/>");
				}
			}
		}

		private void btn_DefaultHandlers_Click(object sender, EventArgs e)
		{
			Process.Start(CurrentFileName);
		}

		private void btn_CopyToClipboard_Click(object sender, EventArgs e)
		{
			using (var bitmap = new Bitmap(CurrentFileName))
			{
				Clipboard.SetImage(new Bitmap(bitmap));
			}
		}

		private void btn_Delete_Click(object sender, EventArgs e)
		{
			if (MsgMgr.Instance.WriteBlockingMsgBox("Confirmation Needed", "Are You Sure?", "Are you sure you would like to delete this file?", eTaskDialogIcon.Question, eTaskDialogButton.No | eTaskDialogButton.Yes) == eTaskDialogResult.Yes)
			{
				File.Delete(CurrentFileName);
			}
			Close();
		}

		private void btn_SaveAs_Click(object sender, EventArgs e)
		{
			var saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "PNG files (*.png)|*.png";
			int startIndex = CurrentFileName.LastIndexOf("\\");
			saveFileDialog.FileName = CurrentFileName.Substring(startIndex + 1, CurrentFileName.Length - (startIndex + 1));
			saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					File.Copy(CurrentFileName, saveFileDialog.FileName);
					CurrentFileName = saveFileDialog.FileName;
					textBoxX1.Text = CurrentFileName;
				}
				catch (Exception ex)
				{
					if (SystemInformationMgr.Instance.MainWindow.AppDebug)
					{
						MsgMgr.Instance.WriteErrorMessageBox("Copy Failed", "Could not copy the file to the directory / location requested.<br/>Exception: " + ex.Message);
					}
					else
					{
						MsgMgr.Instance.WriteErrorMessageBox("Copy Failed", "Could not copy the file to the directory / location requested.");
					}
				}
			}
		}

		private void btn_Close_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var componentResourceManager = new ComponentResourceManager(typeof(ImageEditingFrm));
			labelX1 = new LabelX();
			textBoxX1 = new TextBoxX();
			btn_SaveAs = new ButtonX();
			itemPanel1 = new ItemPanel();
			btn_DefaultHandlers = new ButtonItem();
			btn_Close = new ButtonX();
			btn_Delete = new ButtonX();
			btn_CopyToClipboard = new ButtonX();
			labelX2 = new LabelX();
			SuspendLayout();
			((BaseItemControl) labelX1).BackgroundStyle.Class = "";
			((BaseItemControl) labelX1).BackgroundStyle.CornerType = eCornerType.Square;
			labelX1.Location = new Point(70, 18);
			labelX1.Name = "labelX1";
			labelX1.Size = new Size(104, 20);
			labelX1.TabIndex = 0;
			labelX1.Text = "Current File Name:";
			textBoxX1.Border.Class = "TextBoxBorder";
			textBoxX1.Border.CornerType = eCornerType.Square;
			textBoxX1.Location = new Point(70, 36);
			textBoxX1.Name = "textBoxX1";
			textBoxX1.ReadOnly = true;
			textBoxX1.Size = new Size(421, 20);
			textBoxX1.TabIndex = 1;
			btn_SaveAs.AccessibleRole = AccessibleRole.PushButton;
			btn_SaveAs.ColorTable = eButtonColor.BlueWithBackground;
			btn_SaveAs.CustomColorName = "DT";
			btn_SaveAs.Location = new Point(70, 62);
			btn_SaveAs.Name = "btn_SaveAs";
			btn_SaveAs.Size = new Size(153, 23);
			btn_SaveAs.Style = eDotNetBarStyle.StyleManagerControlled;
			btn_SaveAs.TabIndex = 2;
			btn_SaveAs.Text = "Save As";
			btn_SaveAs.Click += btn_SaveAs_Click;
			itemPanel1.BackColor = SystemColors.Control;
			((ItemControl) itemPanel1).BackgroundStyle.Class = "ItemPanel";
			((ItemControl) itemPanel1).BackgroundStyle.CornerType = eCornerType.Square;
			((ItemControl) itemPanel1).ContainerControlProcessDialogKey = true;
			itemPanel1.Items.AddRange(new BaseItem[]
			{
				btn_DefaultHandlers
			});
			((ItemPanelBase) itemPanel1).LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			itemPanel1.Location = new Point(12, 94);
			itemPanel1.Name = "itemPanel1";
			itemPanel1.ResizeItemsToFit = false;
			itemPanel1.Size = new Size(479, 41);
			itemPanel1.TabIndex = 3;
			itemPanel1.Text = "itemPanel1";
			btn_DefaultHandlers.Image = (Image) Resources.picture_edit;
			btn_DefaultHandlers.Name = "btn_DefaultHandlers";
			btn_DefaultHandlers.Text = "buttonItem1";
			btn_DefaultHandlers.Click += btn_DefaultHandlers_Click;
			btn_Close.AccessibleRole = AccessibleRole.PushButton;
			btn_Close.ColorTable = eButtonColor.BlueWithBackground;
			btn_Close.CustomColorName = "DT";
			btn_Close.Location = new Point(12, 142);
			btn_Close.Name = "btn_Close";
			btn_Close.Size = new Size(479, 23);
			btn_Close.Style = eDotNetBarStyle.StyleManagerControlled;
			btn_Close.TabIndex = 4;
			btn_Close.Text = "Close";
			btn_Close.Click += btn_Close_Click;
			btn_Delete.AccessibleRole = AccessibleRole.PushButton;
			btn_Delete.ColorTable = eButtonColor.BlueWithBackground;
			btn_Delete.CustomColorName = "DT";
			btn_Delete.Location = new Point(363, 62);
			btn_Delete.Name = "btn_Delete";
			btn_Delete.Size = new Size(128, 23);
			btn_Delete.Style = eDotNetBarStyle.StyleManagerControlled;
			btn_Delete.TabIndex = 5;
			btn_Delete.Text = "Delete";
			btn_Delete.Click += btn_Delete_Click;
			btn_CopyToClipboard.AccessibleRole = AccessibleRole.PushButton;
			btn_CopyToClipboard.ColorTable = eButtonColor.BlueWithBackground;
			btn_CopyToClipboard.CustomColorName = "DT";
			btn_CopyToClipboard.Location = new Point(229, 62);
			btn_CopyToClipboard.Name = "btn_CopyToClipboard";
			btn_CopyToClipboard.Size = new Size(128, 23);
			btn_CopyToClipboard.Style = eDotNetBarStyle.StyleManagerControlled;
			btn_CopyToClipboard.TabIndex = 6;
			btn_CopyToClipboard.Text = "Copy To Clipboard";
			btn_CopyToClipboard.Click += btn_CopyToClipboard_Click;
			((BaseItemControl) labelX2).BackgroundStyle.Class = "";
			((BaseItemControl) labelX2).BackgroundStyle.CornerType = eCornerType.Square;
			labelX2.Image = (Image) Resources.frame_image_add;
			labelX2.Location = new Point(12, 18);
			labelX2.Name = "labelX2";
			labelX2.Size = new Size(52, 50);
			labelX2.TabIndex = 7;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(503, 171);
			ControlBox = false;
			Controls.Add(textBoxX1);
			Controls.Add(labelX2);
			Controls.Add(btn_CopyToClipboard);
			Controls.Add(btn_Delete);
			Controls.Add(btn_Close);
			Controls.Add(itemPanel1);
			Controls.Add(btn_SaveAs);
			Controls.Add(labelX1);
			Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
			Name = "ImageEditingFrm";
			StartPosition = FormStartPosition.Manual;
			Text = "Advanced Image Support";
			Load += ImageEditingFrm_Load;
			ResumeLayout(false);
		}

		private ArrayList OpenWithApps;

		private const string LOCALMACHINE_APP_PATHS = "Software\\Microsoft\\Windows\\CurrentVersion\\App Paths";

		private const string CURRENT_USER_PNG_OPENWITHLIST = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FileExts\\.png\\OpenWithList";

		private const string CLASSES_ROOT_APPLICATIONS = "Applications";

		private const string CLASSES_ROOT_APPLICATIONS_OPEN_CMD = "shell\\open\\command";

		private const string CLASSES_ROOT_APPLICATIONS_EDIT_CMD = "shell\\edit\\command";

		private IContainer components;

		private LabelX labelX1;

		private TextBoxX textBoxX1;

		private ButtonX btn_SaveAs;

		private ItemPanel itemPanel1;

		private ButtonX btn_Close;

		private ButtonX btn_Delete;

		private ButtonX btn_CopyToClipboard;

		private ButtonItem btn_DefaultHandlers;

		private LabelX labelX2;
	}
}
