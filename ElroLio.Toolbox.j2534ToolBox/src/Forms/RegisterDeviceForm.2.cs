/*
 * Runs a borderless Windows Forms dialog that ties a J2534 pass-through device to the signed-in
 * user. On load it scans installed drivers into a list. On Validate it normalizes the typed
 * serial, loads the chosen driver, opens the device and reads its version text, then closes the
 * device and unloads the driver before parsing a serial from that text. It then compares the
 * serial, asks the service whether the device is taken, and sends the registration. The
 * registration query runs on a BackgroundWorker while the UI thread polls a nullable field and
 * pumps messages. The fields DevInfo, DevID, IsOpen and the two query flags carry state between
 * these steps, and every close path goes through CloseDevice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Validator;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.j2534ToolBox.CustomObjects;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Functions;
using ElroLio.Driver.J2534.Functions.GetUsbObjects;
using ElroLio.Shared;
using ElroLio.Toolbox.Core.ExternalData;
using ElroLio.Driver.J2534.Objects;
using DeviceInfo = ElroLio.Toolbox.j2534ToolBox.CustomObjects.DeviceInfo;
using ProductType = ElroLio.Shared.DTSpec.ProductType;

namespace ElroLio.Toolbox.j2534ToolBox.Forms
{
	/// <summary>
	/// Holds one device record and at most one device handle at a time. Each validation attempt
	/// starts by resetting DevInfo.
	/// </summary>
	public class RegisterDeviceForm : Form
	{
		#region Constants

		/// <summary>
		/// Limit, in minutes, for the wait loop in IsDeviceRegistered.
		/// </summary>
		private const int MAX_ISREGISTERED = 2;
		/// <summary>
		/// No code here sleeps on this value. Its only use is as a character offset in
		/// ValidateProcess.
		/// </summary>
		private const int MAX_SLEEP_MS = 10;

		#endregion

		#region Private Declarations

		/// <summary>
		/// {0} is replaced with the signed-in user's name in the title label.
		/// </summary>
		private string StrPvt = "<b><font size=\"+6\">{0}'s Device <font color=\"#007CF9\">Registration</font></font></b>";
		/// <summary>
		/// Holds the serial and the type code that the service calls send. A serial of -1 means no
		/// device serial has been read yet. The query worker reads this field on its own thread.
		/// </summary>
		private DeviceInfo DevInfo;
		/// <summary>
		/// Null means the registration query has not answered yet. The polling loop waits on this
		/// value.
		/// </summary>
		private bool? IsDevRegistered = null;
		/// <summary>
		/// Set when a query times out. It is cleared either by the late completion handler or by
		/// the exception path in IsDeviceRegistered.
		/// </summary>
		private bool CancelAsyncFlag = false;
		/// <summary>
		/// A new worker is created for each query, and only the latest one is referenced here.
		/// </summary>
		private BackgroundWorker AsyncBGW_IsRegistered;
		/// <summary>
		/// Becomes true after a successful PTOPEN. OpenDevice checks it to close a handle left open
		/// by an earlier attempt.
		/// </summary>
		private bool IsOpen = false;
		/// <summary>
		/// uint.MaxValue marks that no device is open. CloseDevice treats it as a no-op.
		/// </summary>
		private uint DevID = uint.MaxValue;

		#endregion

		#region Constructor

		/// <summary>
		/// Builds the controls and fills the title. Through IsOkToDisplay it tells the caller
		/// whether to show the form. The driver list is filled later, in the Load handler.
		/// </summary>
		public RegisterDeviceForm(out bool IsOkToDisplay)
		{
			InitializeComponent();

			// Serial -1 with a second argument of 0 is the empty record. ValidateProcess resets
			// DevInfo to the same values at the start of each attempt.
			DevInfo = new DeviceInfo(-1, 0);
			IsOkToDisplay = true;

			// The designer sets this label to the same template with a literal {0}. Here {0} is
			// replaced with the user name.
			reflectionLabel1.Text = string.Format(StrPvt, UserInformationMgr.Instance.UserName);

			if (DeviceInformationMgr.Instance.IsRegistered) //To Cover the Instance that the User Is Logged in (By Device) as a Different User
			{

				// User rights are cleared and resynced so that IsRegistered reflects the signed-in
				// user rather than rights cached from a device login.
				ApplicationKeys ToolboxPerms = new ApplicationKeys();
				ToolboxPerms.ClearUserRight(UserInformationMgr.Instance.UserName);
				bool TempValue = ToolboxPerms.SyncUserInformation();
				ExternalFunctions.RefreshPermissions(ElroLio.Driver.J2534.J2534DLL.Instance.DriverIDSelected);

				if (DeviceInformationMgr.Instance.IsRegistered) //Recheck after the Permissions Have Been Cleared Out.
				{
					MsgMgr.Instance.WriteBlockingMsgBox("Already Registered", "Device Registered", "This device is currently registered. You may only register devices that are not previously tied to a user.",
														eTaskDialogIcon.Stop, eTaskDialogButton.OK);
					// The caller must check IsOkToDisplay and must not show the form when it is
					// false.
					IsOkToDisplay = false;
					this.Close();
				}
			}

		}

		#endregion

		#region Common Events Methods

		private void btn_Cancel_Click(object sender, EventArgs e)
		{

			CloseDevice(ref DevID);
			this.Close();
		}

		#endregion

		#region Cosmetic Methods

		/// <summary>
		/// Rescans the installed J2534 drivers and refills the device list. It runs on Load and
		/// again when validation finds no device selected.
		/// </summary>
		private void SetupFormData()
		{
			cmb_RegistrationForm_DeviceCurrentlyOwned.Items.Clear();
			// The scan runs before DriverList is read, so the list shows the drivers installed at
			// this moment.
			J2534DLL.Instance.ScanForDrivers();
			cmb_RegistrationForm_DeviceCurrentlyOwned.Items.AddRange(ElroLio.Driver.J2534.J2534DLL.Instance.DriverList);

			// With exactly one driver installed it is selected and locked, and the plug-in panel
			// offers automatic reading of the serial.
			if (cmb_RegistrationForm_DeviceCurrentlyOwned.Items.Count == 1)
			{
				cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedIndex = 0;
				cmb_RegistrationForm_DeviceCurrentlyOwned.Enabled = false;
				pnl_PlugInDevice.Visible = true;
			}
		}

		#endregion

		#region Serial Number Finder

		/// <summary>
		/// Opens the serial-number help panel with a picture chosen by the selected driver's update
		/// code. When the code is not listed, it falls back to the product type.
		/// </summary>
		private void btn_SerialNumberFinder_Click(object sender, EventArgs e)
		{
			
			if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem == null)
				return;

			// The selected item is cast to LanteNoDriver, and its Name is what maps to the vendor
			// and product data.
			var VendorProduct = DTSpec.DetermineVendorProductByProductName(((LanteNoDriver)cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem).Name);

			// No serial-location help is shown for these product types.
			if(VendorProduct.ProductType == ProductType.VehicleInterface || VendorProduct.ProductType == ProductType.ThermalPrinter)
				return;

			// Validation highlights on both inputs are cleared before the help panel opens over
			// them.
			superValidator1.Highlighter.SetHighlightColor(cmb_RegistrationForm_DeviceCurrentlyOwned, eHighlightColor.None);
			superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_SerialNumber, eHighlightColor.None);

			// Several update codes share one picture, so the grouped case labels below map a run
			// of codes to the same image.
			switch (VendorProduct.UpdateCode)
			{

				// Update code 0 has no help image, so the panel is not shown.
				case 0:
					return;

				case 4101:
					lbl_SNImage.Image = Properties.Resources.AEZFlasherM;
					break;

				case 4102:
					lbl_SNImage.Image = Properties.Resources.EaseURIIM;
					break;

				case 4099:
					lbl_SNImage.Image = Properties.Resources.IxdalinFlasherProM;
					break;

				case 4097:
					lbl_SNImage.Image = Properties.Resources.CarDAQPlusM;
					break;

				case 4117:
					lbl_SNImage.Image = Properties.Resources.CarDAQMSNM;
					break;

				case 4100:
					lbl_SNImage.Image = Properties.Resources.PassThruProIIM;
					break;

				case 4103:
				case 4104:
				case 4105:
				case 4106:
				case 4107:
				case 4108:
				case 4109:
				case 4110:
				case 4111:

					lbl_SNImage.Image = Properties.Resources.MongooseM;
					break;

				case 4118:
				case 4119:
				case 4120:
				case 4121:
				case 4122:
				case 4123:

					lbl_SNImage.Image = Properties.Resources.MongoosePROM;
					break;


				case 4113:
				case 4114:
				case 4115:
				case 4116:
					lbl_SNImage.Image = Properties.Resources.IxdalinFlasherLTM;
					break;

				// Codes not listed above pick an image by product type. An unknown type clears the
				// image and leaves the panel hidden.
				default:

					if (VendorProduct.ProductType == ProductType.CarDAQPlusMinus)
					{
						lbl_SNImage.Image = Properties.Resources.CarDAQMUnk;
					}
					else if (VendorProduct.ProductType == ProductType.CarDAQPlusMinusVxU || VendorProduct.ProductType == ProductType.CarDAQPlus_GM)
					{
						lbl_SNImage.Image = Properties.Resources.CarDAQPlusUnkn;
					}
					else if (VendorProduct.ProductType == ProductType.Mongoose)
					{
						lbl_SNImage.Image = Properties.Resources.MongooseUnkn;
					}
					else if (VendorProduct.ProductType == ProductType.Mongoose_Pro || VendorProduct.ProductType == ProductType.Mongoose_Wifi || VendorProduct.ProductType == ProductType.Mongoose_Neo)
					{
						lbl_SNImage.Image = Properties.Resources.MongooseUnkn;
					}
					else
					{
						lbl_SNImage.Image = null;
						return;
					}
					break;
			}

			// Reached only after an image was set, because every path that leaves the image unset
			// returns earlier.
			ShowHlpPnl();

		}

		#endregion

		#region Validation Methods

		/// <summary>
		/// Disables the inputs, cleans up the serial in the text box itself, and runs
		/// ValidateProcess. The form closes on success, and the inputs are enabled again on
		/// failure. btn_AutoPopulate_Click also calls this directly with null arguments.
		/// </summary>
		private void BtnValidateDevice_Click(object sender, EventArgs e)
		{
			// Disabling comes first because IsDeviceRegistered pumps messages later. Without it,
			// the buttons could be clicked again in the middle of a validation.
			SetUIState(false);

			if (btn_RegistrationForm_SerialNumber.Text != string.Empty)
			{
				if (btn_RegistrationForm_SerialNumber.Text.Contains("-"))
				{
					// Everything up to and including the first '-' is dropped. For example,
					// "AB-123456" becomes "123456".
					btn_RegistrationForm_SerialNumber.Text = btn_RegistrationForm_SerialNumber.Text.Substring(btn_RegistrationForm_SerialNumber.Text.IndexOf('-') + 1);
				}
			}

			if(cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem != null)
			{
				// This check compares the item's ToString text, whereas the other lookups use
				// LanteNoDriver.Name.
				if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem.ToString() == "PassThruPro")
				{
					if (btn_RegistrationForm_SerialNumber.Text.Length == 6)
					{
						// A 6-character PassThruPro serial starting with "50" keeps only its last
						// four digits. For example, "501234" becomes "1234".
						if (btn_RegistrationForm_SerialNumber.Text.StartsWith("50"))
							btn_RegistrationForm_SerialNumber.Text = btn_RegistrationForm_SerialNumber.Text.Substring(2, 4);
					}
				}
			}

			// The cleaned-up text, not the original entry, is what gets validated.
			if (ValidateProcess(btn_RegistrationForm_SerialNumber.Text))
				this.Close();
			else
			{
				SetUIState(true);
			}

		}

		/// <summary>
		/// Validates with no USB lookup ID and ends in the three-argument overload.
		/// </summary>
		private bool ValidateSerialNumber(string SerialNum)
		{
			return ValidateSerialNumber(SerialNum, string.Empty);
		}

		/// <summary>
		/// Starts the background query once, then keeps the caller waiting while messages are
		/// pumped. The wait ends when the completion handler sets IsDevRegistered or the time limit
		/// passes. It returns true when registered, false when not, and null on timeout or while a
		/// timed-out query is still pending.
		/// </summary>
		private bool? IsDeviceRegistered()
		{
			// A previous query timed out and its worker has not completed yet, so no new query is
			// started.
			if (CancelAsyncFlag)
				return null;

			// Cleared first so a result left over from an earlier query cannot end the loop at
			// once.
			IsDevRegistered = null;
			bool ByPassRun = true;
			DateTime DevIRStart;

			try
			{

				ByPassRun = true;

				DevIRStart = DateTime.Now;
				while(IsDevRegistered == null)
				{
				

					// ByPassRun ensures the worker starts only on the first pass of the loop.
					if (ByPassRun)
					{
						AsyncIsRegistered();
						ByPassRun = false;
					}

					// The time since DevIRStart is compared in minutes, so the service gets
					// MAX_ISREGISTERED (2) minutes to answer.
					if((new TimeSpan(DateTime.Now.Ticks - DevIRStart.Ticks).TotalMinutes) > MAX_ISREGISTERED)
					{
						// The flag makes the late completion handler discard its result and clear
						// the flag. Until then, IsDeviceRegistered returns null at once.
						CancelAsyncFlag = true;
						MsgMgr.Instance.WriteBlockingMsgBox("Device is already registered", "Device Already Registered", "<font size=\"2\" color=\"black\">The device selected is already registered. Please use the username associated with that device.</font>", eTaskDialogIcon.CommunicationsChannelError, eTaskDialogButton.OK);
						IsDevRegistered = null;
						return null;
					}

					// Pumping messages here is what lets the worker's completion handler run on
					// this UI thread and set IsDevRegistered. Without it the loop spins until the
					// timeout.
					Application.DoEvents();
				}

				return IsDevRegistered;
			}
			catch (Exception)
			{
				// An exception while waiting counts as not registered, and the cancel flag is
				// cleared so the next query can run.
				IsDevRegistered = null;
				CancelAsyncFlag = false;
				return false;
			}

		}

		/// <summary>
		/// Same as the one-argument form, but with a lookup ID. A non-empty VpID makes the serial
		/// come from the USB device list instead.
		/// </summary>
		private bool ValidateSerialNumber(string SerialNum, string VpID)
		{
			return ValidateSerialNumber(SerialNum, VpID, false);
		}

		/// <summary>
		/// Checks that the entered serial parses and matches the known device serial, then asks the
		/// service whether the device is registered. It returns true only when the device is free
		/// to register.
		/// </summary>
		private bool ValidateSerialNumber(string SerialNum, string VpID, bool BypassValidation)
		{

			int SNumInt = 0;

			// The entry must parse as an int. For example, "12A456" fails here, before any service
			// call.
			if (!int.TryParse(SerialNum, out SNumInt))
			{
				MsgMgr.Instance.WriteBlockingMsgBox("Serial Number is Invalid", "Serial Number Failure", "<font size=\"2\" color=\"black\">The serial number entered can not be parsed. Please use the help button to determine what number to enter in the box.</font>", eTaskDialogIcon.Stop, eTaskDialogButton.OK);
				return false;
			}

			// With a device serial of 123456, the entry "123456" passes and "654321" fails. The
			// one exception is a device serial still at -1.
			if (SNumInt != DevInfo.SerialNumber)
			{
				// -1 means the device gave no serial, so any parseable entry passes this step.
				if (DevInfo.SerialNumber != -1)
				{
					MsgMgr.Instance.WriteBlockingMsgBox("Serial Number is Invalid", "Serial Number Failure", "<font size=\"2\" color=\"black\">Please enter the correct serial number affixed on the device selected.</font>", eTaskDialogIcon.CommunicationsChannelError, eTaskDialogButton.OK);
					return false;
				}

			}

			bool? IsRegistered;
           
			// An empty VpID is the path taken when the device's version text held a numeric
			// serial.
			if (VpID == string.Empty)
			{
				IsRegistered = IsDeviceRegistered();

				if (IsRegistered != null)
					return !IsRegistered.Value;
				else
				{
					MsgMgr.Instance.WriteBlockingMsgBox("Unknown Error", "Unknown Error", "<font size=\"2\" color=\"black\">An Unknown Registration Error Occured. Please try again later. Err: (IsReg is Null)</font>", eTaskDialogIcon.CommunicationsChannelError, eTaskDialogButton.OK);
					return false;
				}
			}
			else
			{
				string PnpDeviceID = string.Empty;
				string ActDevSerNum = string.Empty;

				// VpID is the DeviceIDCode of the selected product, passed in from the bypass path
				// of ValidateProcess.
				List<USBDeviceInfo> UsbDevObjList = RegistrationFunctions.GetUSBDevices(VpID);
				// Every branch inside the loop returns, so only the first USB device is checked.
				// An empty list falls through to return true without a registration query.
				foreach (USBDeviceInfo UsbDevObj in UsbDevObjList)
				{
					// Only the text after the last backslash of the PnP device ID is used. The
					// serial is the 6 characters starting at index 9, so this segment must be at
					// least 15 characters long. For example, with "ABCDEFGHI123456" the serial is
					// "123456". A shorter segment yields no serial and is reported as invalid.
					PnpDeviceID = UsbDevObj.PnpDeviceID.Substring(UsbDevObj.PnpDeviceID.LastIndexOf('\\') + 1);

					ActDevSerNum = PnpDeviceID.Length >= 15 ? PnpDeviceID.Substring(9, 6) : string.Empty;
					int ActDevSerNumInt = -1;
					if (!int.TryParse(ActDevSerNum, out ActDevSerNumInt))
					{
						MsgMgr.Instance.WriteBlockingMsgBox("Serial Number is Invalid", "Serial Number Failure", "<font size=\"2\" color=\"black\">The serial number returned from the device is invalid. Please call support.</font>", eTaskDialogIcon.CommunicationsChannelError, eTaskDialogButton.OK);
						return false;
					}

					// The USB serial replaces DevInfo's serial, so the comparison below and the
					// worker's service query both use it.
					DevInfo.SerialNumber = ActDevSerNumInt;

					if (!int.TryParse(SerialNum, out SNumInt))
					{
						MsgMgr.Instance.WriteBlockingMsgBox("Serial Number is Invalid", "Serial Number Failure", "<font size=\"2\" color=\"black\">The serial number entered can not be parsed. Please use the help button to determine what number to enter in the box.</font>", eTaskDialogIcon.CommunicationsChannelError, eTaskDialogButton.OK);
						return false;
					}

					if (SNumInt != DevInfo.SerialNumber)
					{
						MsgMgr.Instance.WriteBlockingMsgBox("Serial Number is Invalid", "Serial Number Failure", "<font size=\"2\" color=\"black\">Please enter the correct serial number affixed on the device selected.</font>", eTaskDialogIcon.CommunicationsChannelError, eTaskDialogButton.OK);
						return false;
					}

					IsRegistered = IsDeviceRegistered();

					if (IsRegistered != null)
						return !IsRegistered.Value;
					else
					{
						MsgMgr.Instance.WriteBlockingMsgBox("Unknown Error", "Unknown Error", "<font size=\"2\" color=\"black\">An Unknown Registration Error Occured. Please try again later. Err: (IsReg_2 is Null)</font>", eTaskDialogIcon.CommunicationsChannelError, eTaskDialogButton.OK);
						return false;
					}

				}

				return true;
			}
		}

		 /// <summary>
		 /// Returns false if either the device list or the serial box fails its validator rule.
		 /// </summary>
		 private bool ValidateEntry()
		{
			 bool ValidationPassed = true;

			 // Old highlights are cleared first. Both fields are validated, with no short-circuit,
			 // so each invalid field gets highlighted.
			 superValidator1.Highlighter.SetHighlightColor(cmb_RegistrationForm_DeviceCurrentlyOwned, eHighlightColor.None);
             superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_SerialNumber, eHighlightColor.None);

			if (!superValidator1.Validate(cmb_RegistrationForm_DeviceCurrentlyOwned))
				ValidationPassed = false;

			if (!superValidator1.Validate(btn_RegistrationForm_SerialNumber))
				ValidationPassed = false;

			if (!ValidationPassed)
				return false;

			 return true;
		}

		/// <summary>
		/// Runs the main sequence: field checks, driver load, device open and version read. Next it
		/// closes the device and unloads the driver, then parses the serial and makes the service
		/// calls. It returns true only when RegisterDev reports success.
		/// </summary>
		private bool ValidateProcess(string ayStr_SerialNum)
		{


			if (!ValidateEntry())
				return false;

			// A blank or whitespace-only entry stops here, before any driver is touched.
			if (ayStr_SerialNum.Trim() == string.Empty)
			{
				MsgMgr.Instance.WriteBlockingMsgBox("Serial Number Failure", "Incorrect Serial Number", "The serial was not entered in correctly. Please try again with the correct serial number. If you need help finding it, please hit the blue info button on the previous screen",
										eTaskDialogIcon.Stop, eTaskDialogButton.OK);
				return false;
			}

			bool SerNumBypass = false;
			// The device record is reset so a serial read in an earlier attempt cannot satisfy
			// this one.
			DevInfo = new DeviceInfo(-1, 0);

			if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem == null)
			{
				// The list is refilled so a driver installed since the form opened can be chosen
				// on the next try.
				SetupFormData();
				MsgMgr.Instance.WriteBlockingMsgBox("No device selected", "Missing Device", "The Toolbox needs a device to be selected before it attempts to validate the serial number on that device. Please choose a device from the top right corner of the application. Then try and register again.",
										eTaskDialogIcon.Stop, eTaskDialogButton.OK);
				return false;
			}

			// Any previously loaded driver is unloaded before the selected one is loaded.
			ElroLio.Driver.J2534.J2534DLL.Instance.UnLoadDriver();

			if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedIndex == -1)
				return false;

			try
			{
				// Any exception from loading the driver is shown in a red dialog and ends the
				// attempt with no device open.
				J2534DLL.Instance.LoadDriver((LanteNoDriver)cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem);
			}
			catch (Exception)
			{

				MsgMgr.Instance.WriteBlockingMsgBox("Critical Failure", "Driver Failed Loading", "The Driver failed loading. This could mean a corrupted driver, a system hangup, or more.",
					eTaskDialogIcon.CommunicationsChannelError, eTaskDialogButton.OK, eTaskDialogBackgroundColor.Red);
				return false;
			}



			// Each buffer is 80 bytes, the size the J2534 read-version call writes into. Only the
			// first element is passed, as the start of its buffer.
			byte[] SerialNumberByte = new byte[80];
			byte[] ApiVersionByte = new byte[80];
			byte[] DLLVersionByte = new byte[80];
			uint lUint_GetVersionRetVal = 0;


			// On failure, OpenDevice has already shown its own message and unloaded the driver.
			if (!OpenDevice(ref DevID))
				return false;

			// PTREADVERSION fills the three buffers with ASCII text. Only the serial buffer is
			// parsed below.
			lUint_GetVersionRetVal = (uint)J2534DLL.Instance.PTREADVERSION(DevID, ref SerialNumberByte[0], ref ApiVersionByte[0], ref DLLVersionByte[0]);
			if (lUint_GetVersionRetVal != J2534Err.STATUS_NOERROR)
			{

				MsgMgr.Instance.WriteBlockingMsgBox("Query Failed", "Query Failed", "<font size=\"2\" color=\"black\">Driver Error. Querying the device has failed. Please try again in a few moments.</font>", eTaskDialogIcon.Stop, eTaskDialogButton.OK);
				// After a failed read, the handle is closed and the driver unloaded before
				// returning.
				lUint_GetVersionRetVal = (uint)J2534DLL.Instance.PTCLOSE(DevID);
                J2534DLL.Instance.UnLoadDriver();
				return false;
			}

			// The device is closed and the driver unloaded before any service call, so the device
			// is not held while waiting on the network.
			CloseDevice(ref DevID);
			J2534DLL.Instance.UnLoadDriver();

			if (lUint_GetVersionRetVal != J2534Err.STATUS_NOERROR)
			{
                MsgMgr.Instance.WriteBlockingMsgBox("Echo Echo...", "Not Responding", "The Toolbox keeps calling, but the device won't pick up. This can happen if there is another application on the computer that is currently using your device. Ensure nothing is using it and please try again.", eTaskDialogIcon.Stop, eTaskDialogButton.OK);
                J2534DLL.Instance.UnLoadDriver();
				return false;
			}

			// The product data comes from the selected driver's name, not from anything the device
			// reported.
			var DevTypFrmDrv = DTSpec.DetermineVendorProductByProductName(((LanteNoDriver)cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem).Name);

			if (DevTypFrmDrv == null)
			{
				MsgMgr.Instance.WriteBlockingMsgBox("Very Interesting...", "Unknown Device", "The Toolbox isn't really sure what device this is. If this is a valid device, please call support for help on registering it.", 
					eTaskDialogIcon.Stop, eTaskDialogButton.OK);
				return false;
			}


			// The update code from the driver's product entry is passed as the second argument,
			// and the serial stays -1 until it has been parsed.
			DevInfo = new DeviceInfo(-1, DevTypFrmDrv.UpdateCode);
			
			string Temp;
			string DevSerialNum;
			int ayInt;
			// Two layouts of the version text are handled below, one marked "Serial#:" and one
			// marked "SN:". Any other text goes to the USB lookup.
			string StringTRetVal = BelteNia.ExtLib.Utilities.Utility.AsciiByteToString(SerialNumberByte);

			if (StringTRetVal.Contains("Serial#:"))
			{
				// The serial is the text after "Serial#:" up to the first '(' with spaces trimmed.
				// For example, "... Serial#: 123456 (x)" gives "123456"; without a '(' the whole text is kept.
				Temp = StringTRetVal.Substring(0, StringTRetVal.IndexOf("Serial#:"));
				// 8 is the length of "Serial#:", so the serial text starts right after the marker.
				DevSerialNum = StringTRetVal.Substring(Temp.Length + 8, StringTRetVal.Length - (Temp.Length + 8));
				int iParen = DevSerialNum.IndexOf('(');
				DevSerialNum = (iParen >= 0 ? DevSerialNum.Substring(0, iParen) : DevSerialNum).Trim();

				try
				{

					// A non-numeric serial from the device is not an error. It switches to the USB
					// lookup below, which still requires the entered serial to match.
					if (!int.TryParse(DevSerialNum, out ayInt))
						SerNumBypass = true;
					else
					{
						DevInfo.SerialNumber = ayInt;
						// The entered serial must match the parsed one, and the service must
						// report the device free, before registration is sent.
						if (!ValidateSerialNumber(ayStr_SerialNum))
							return false;

						return RegisterDev();
					}

				}
				catch (Exception)
				{
					MsgMgr.Instance.WriteBlockingMsgBox("Error Timeout", "Referree Calls Timeout!", "Communication was interrupted. Blast those bytes! Someone must have unplugged the ineternet. Please try again in a moment.", eTaskDialogIcon.Stop, eTaskDialogButton.OK);
					return false;
				}
			}
			else if (StringTRetVal.Contains("SN:"))
			{
				Temp = StringTRetVal.Substring(0, StringTRetVal.IndexOf("SN:"));
				// 3 is the length of "SN:", so DevSerialNum starts right after the marker.
				DevSerialNum = StringTRetVal.Substring(Temp.Length + 3, StringTRetVal.Length - (Temp.Length + 3));
				// MAX_SLEEP_MS serves here as a character offset. The 10 characters after "SN:"
				// are skipped and the next 6 are taken as the serial.
				ayInt = 0;

				try
				{
					// For example, "0123456789654321" after the marker gives "654321". Text
					// shorter than 16 characters throws and is caught below.
					DevSerialNum = DevSerialNum.Substring(MAX_SLEEP_MS, 6).Trim();

					if (!int.TryParse(DevSerialNum, out ayInt))
						SerNumBypass = true;
					else
					{
						DevInfo.SerialNumber = ayInt;
						if (!ValidateSerialNumber(ayStr_SerialNum))
							return false;

						return RegisterDev();
					}

				}
				catch (Exception)
				{
					MsgMgr.Instance.WriteBlockingMsgBox("Unknown Exception", "Exception Hit", "<font size=\"2\" color=\"black\">Driver Error. Accessing the device has failed. Please restart the toolbox and try again. If this error is repeatable please upgrade your drivers and call support.</font>", eTaskDialogIcon.CommunicationsChannelError, eTaskDialogButton.OK);
					return false;
				}
			}
			else
			{
				SerNumBypass = true;
			}

			#region Incorporates the Bypass Sytem into the System (Requires the User to Enter in the Correct Serial Number.
			if (SerNumBypass)
			{

				// DeviceIDCode drives the USB lookup, and RegisterDev runs only if that lookup
				// accepts the entered serial.
				if (ValidateSerialNumber(ayStr_SerialNum, DevTypFrmDrv.DeviceIDCode))
				{
					return RegisterDev();
				}
				else
					return false;
			}
			#endregion Incorporates the Bypass Sytem into the System (Requires the User to Enter in the Correct Serial Number.)

			return false;
		}

		/// <summary>
		/// Opens the device through the loaded driver with IntPtr.Zero as the name and stores the
		/// handle in DevID. It returns true on success.
		/// </summary>
		private bool OpenDevice(ref uint DevID)
		{
			// A handle left open by an earlier attempt is closed first so that only one device
			// handle is held.
			if (IsOpen)
			{
				bool TempReturn = CloseDevice(ref DevID);
				IsOpen = false;
			}

			uint lUint_OpenRetVal = J2534Err.STATUS_NOERROR;

			// The open is refused while another Toolbox operation is using the driver.
			if (ElroLio.Driver.J2534.J2534DLL.Instance.InUse)
			{
				MsgMgr.Instance.WriteBlockingMsgBox("In Use", "Device is In Use", "The devcie is currently in use by another operation of the Toolbox. Please wait until that completes before continuing. ",
					eTaskDialogIcon.Stop, eTaskDialogButton.OK);
				return false;
			}
			
			// PTOPEN writes the new handle through the ref parameter. Every caller here passes the
			// form's DevID field.
			lUint_OpenRetVal = (uint)J2534DLL.Instance.PTOPEN(IntPtr.Zero, ref DevID);
			if (lUint_OpenRetVal != J2534Err.STATUS_NOERROR)
			{
				MsgMgr.Instance.WriteBlockingMsgBox("Connect Failed", "Connection Failed", "<font size=\"2\" color=\"black\"><div padding=\"20,0,5,0\">1. Ensure vehicle power is being provided to the J2534 tool.</div><div padding=\"20,0,0,0\">2. No other J2534 Application is running on this PC.</div><div padding=\"20,0,0,0\">3. Retry.</div></font>",
										eTaskDialogIcon.Stop, eTaskDialogButton.OK);

				// After a failed open the driver is unloaded, so the next attempt loads it fresh.
				J2534DLL.Instance.UnLoadDriver();
				return false;
			}

			IsOpen = true;
			return true;
		}

		#endregion Validation

		#region Register Device

		/// <summary>
		/// Registers using the form's DevInfo, as filled in during validation.
		/// </summary>
		private bool RegisterDev()
		{
			return RegisterDev(DevInfo);
		}

		/// <summary>
		/// Sends the user name, serial and device type with a fresh CKey and Seed, then shows a
		/// dialog for the reply string. The reply string alone decides the return value.
		/// </summary>
		private bool RegisterDev(DeviceInfo DevInfo)
		{

			string ServerResult;

			// AppDebug from the main window is passed to the client, the same as in the query
			// worker.
			J2534TBAuth_CLIENT.LoginAuth TmpClient = new J2534TBAuth_CLIENT.LoginAuth(SystemInformationMgr.Instance.MainWindow.AppDebug);
			// A fresh CKey and Seed pair is generated and sent with each registration request.
			DTSecObject VCodeGen = DTSpec.GenerateVCode();
			bool DevRegResult = TmpClient.RegisterDevice(UserInformationMgr.Instance.UserName, DevInfo.SerialNumber, DevInfo.DeviceType,
                out ServerResult, new J2534TBAuth_CLIENT.J2534Auth.SysObject { CKey = VCodeGen.CKey, Seed = VCodeGen.Seed });

			// Only "OK" counts as success. Any other reply is shown to the user and fails the
			// registration.
			switch(ServerResult)
			{
				case "OK":

					MsgMgr.Instance.WriteBlockingMsgBox("Process Complete", "Device Registered", "Looks like everything is a go! The device registered successfully. Select the device you would like to use from the top right bar when this window closes.", eTaskDialogIcon.Info, eTaskDialogButton.OK);
				
					return true;

				case "E_NO_RESULTS":

					MsgMgr.Instance.WriteBlockingMsgBox("Device Failure", "Device Does Not Exist", "Unfortunately we don't seem to have this device in our database. Please call support so that we may trace how this happened.",
										eTaskDialogIcon.Stop, eTaskDialogButton.OK);
					return false;


				case "E_ALREADY_REGISTERED":

					MsgMgr.Instance.WriteBlockingMsgBox("Registration Failed", "Already Registered", "This device has already been registered. Please use the credentials for the username that has registered this device. ",
										eTaskDialogIcon.Stop, eTaskDialogButton.OK);
					return false;


				default:
					MsgMgr.Instance.WriteBlockingMsgBox("Error", "Unexpected Error", "An unexpected erorr has occured please call support for help regarding this issue: " + ServerResult,
										eTaskDialogIcon.Stop, eTaskDialogButton.OK);
		            return false;
			}
           
		}

		#endregion

		#region Close Current Connection

		/// <summary>
		/// The driver is unloaded only after a successful close. If the close fails, DevID keeps
		/// its value so a later close can try again.
		/// </summary>
		private bool CloseDevice(ref uint DevID)
		{

            // uint.MaxValue means nothing is open, so false is returned with no driver call.
            if (DevID == uint.MaxValue)
                return false;

			// Any nonzero status from PTCLOSE counts as a failed close.
			if (J2534DLL.Instance.PTCLOSE(DevID) != 0)
			{
			    MsgMgr.Instance.WriteBlockingMsgBox("Communication Failed", "Device Communication Failed", "Communication between the Toolbox and your device has failed. Please restart the Toolbox, and try again.",
									   eTaskDialogIcon.Stop, eTaskDialogButton.OK);
			    return false;
			}
	
			DevID = uint.MaxValue;
			J2534DLL.Instance.UnLoadDriver();
			return true;

		}

		#endregion

		#region Help System

		/// <summary>
		/// The rest of the form is disabled while the help panel covers it. Closing the panel
		/// enables it again.
		/// </summary>
		private void ShowHlpPnl()
		{

			SetUIState(false);

			// The point (43, 33) places the panel over the form's inputs.
			hlpPnl.Location = new System.Drawing.Point(43, 33);
			hlpPnl.Visible = true;
			hlpPnl.BringToFront();
		}

		private void btn_closehlp_Click(object sender, EventArgs e)
		{
			hlpPnl.Visible = false;
			// When hidden, the panel is parked off-screen so it cannot overlap the form's
			// controls.
			hlpPnl.Location = new System.Drawing.Point(2000, 2000);
			SetUIState(true);
		}

		#endregion

		#region UI State

		private void SetUIState(bool UIState)
		{
			cmb_RegistrationForm_DeviceCurrentlyOwned.Enabled = UIState;
			btn_RegistrationForm_SerialNumber.Enabled = UIState;
			BtnValidateDevice.Enabled = UIState;
			btn_Cancel.Enabled = UIState;
			btn_SerialNumberFinder.Enabled = UIState;
		}

		#endregion

		#region Async Routines

		/// <summary>
		/// Scanning for drivers happens here, when the form loads, not in the constructor.
		/// </summary>
		private void RegisterDeviceForm_Load(object sender, EventArgs e)
		{
			SetupFormData();
		}

		/// <summary>
		/// Each call creates a new worker whose DoWork reads DevInfo on a thread-pool thread.
		/// </summary>
		private void AsyncIsRegistered()
		{

			AsyncBGW_IsRegistered = new BackgroundWorker();
			AsyncBGW_IsRegistered.DoWork += new DoWorkEventHandler(AsyncBGW_Login_DoWork);
			AsyncBGW_IsRegistered.WorkerSupportsCancellation = true;
			// The completion handler is attached after the worker starts. It still runs because
			// completion is marshalled to this UI thread, which cannot process it until the
			// polling loop pumps messages.
			AsyncBGW_IsRegistered.RunWorkerAsync();
			AsyncBGW_IsRegistered.RunWorkerCompleted += new RunWorkerCompletedEventHandler(AsyncBGW_Login_RunWorkerCompleted);

		}

		/// <summary>
		/// Runs on the UI thread. It is the only code that sets IsDevRegistered to a non-null
		/// value, and doing so ends the wait loop in IsDeviceRegistered.
		/// </summary>
		private void AsyncBGW_Login_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			bool Connection = true;

			if(CancelAsyncFlag)
			{
				CancelAsyncFlag = false;
				return;
			}

			// A null result counts as not registered. A true result means registered, since
			// Connection is always true.
			if (e.Result == null)
				IsDevRegistered = false;
			else
			{
				bool Auth = (bool)e.Result;
				if (Auth == false)
					IsDevRegistered = false;
				else if (Auth == Connection)
					IsDevRegistered = true;
			}
		}

		/// <summary>
		/// Runs off the UI thread. It asks the service about DevInfo's serial and type, and sets
		/// e.Result to true when the device is registered and false otherwise.
		/// </summary>
		private void AsyncBGW_Login_DoWork(object sender, DoWorkEventArgs e)
		{

			string ReturnValue = string.Empty;

			J2534TBAuth_CLIENT.LoginAuth TmpClient = new J2534TBAuth_CLIENT.LoginAuth(SystemInformationMgr.Instance.MainWindow.AppDebug);
			if (TmpClient.IsDeviceRegistered(DevInfo.SerialNumber, DevInfo.DeviceType, out ReturnValue))
			{
				// True is set before the exception-text check, so a service reply starting with
				// "Exception" still counts as registered.
				e.Result = true;

				if (ReturnValue.StartsWith("Exception"))
				{
					MsgMgr.Instance.WriteBlockingMsgBox("Unknown Exception", "Exception Hit", "<font size=\"2\" color=\"black\">Error the database has thrown an exception. Please restart the Toolbox. If this procedure does not work, try again in a couple hours. Finally a reinstallation may be necessary.</font>", eTaskDialogIcon.CommunicationsChannelError, eTaskDialogButton.OK);
					return;
				}

				MsgMgr.Instance.WriteBlockingMsgBox("Device is already registered", "Device Already Registered", "<font size=\"2\" color=\"black\">The device selected is already registered. Please use the username associated with that device.</font>", eTaskDialogIcon.CommunicationsChannelError, eTaskDialogButton.OK);

			}
			else
			{
				e.Result = false;
			}
		}

		/// <summary>
		/// The device is closed on every close path. After Cancel has already closed it, DevID is
		/// back to uint.MaxValue and this call does nothing.
		/// </summary>
		private void RegisterDeviceForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			bool TmpBool = CloseDevice(ref DevID);
		}

		#endregion

		/// <summary>
		/// Hides the plug-in panel, reads the serial from the selected driver's device through
		/// GetSerialNumber, and fills the box. It then runs validation as if Validate had been
		/// clicked.
		/// </summary>
		private void btn_AutoPopulate_Click(object sender, EventArgs e)
		{
			pnl_PlugInDevice.Visible = false;

			GetSerialNumber SerialNumGetter = new GetSerialNumber();

            // With nothing selected, the only driver is used if exactly one exists. Otherwise
            // nothing happens.
            if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem == null)
			{
				if (cmb_RegistrationForm_DeviceCurrentlyOwned.Items.Count == 1)
				{
					cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedIndex = 0;
				}
				else
				{
					return;
				}
			}

			var SerialNum = SerialNumGetter.GetSerialNum((LanteNoDriver)cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem);

			// When no serial is read, the current text is kept and validation still runs, so an
			// empty box is reported there.
			if (SerialNum != null)
			{
				btn_RegistrationForm_SerialNumber.Text = SerialNum.SerialNumber.ToString();
				btn_RegistrationForm_SerialNumber.Enabled = true;
			}

			// Null sender and event arguments are passed because BtnValidateDevice_Click does not
			// read them.
			BtnValidateDevice_Click(null, null);
		}

		#region Disposal Code

		/// <summary>
		/// Disposes the components container, which holds errorProvider1, before the base form
		/// disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.PanelEx hlpPnl;
		private DevComponents.DotNetBar.ButtonX btn_closehlp;
		private DevComponents.DotNetBar.LabelX lbl_SNImage;
		private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel3;
		private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_SerialNumber;
		private DevComponents.DotNetBar.ButtonX btn_SerialNumberFinder;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.ButtonX BtnValidateDevice;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_RegistrationForm_DeviceCurrentlyOwned;
		private DevComponents.DotNetBar.LabelX labelX20;
		private DevComponents.DotNetBar.ButtonX btn_Cancel;
		private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel1;
		private DevComponents.DotNetBar.Validator.SuperValidator superValidator1;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
		private DevComponents.DotNetBar.PanelEx pnl_PlugInDevice;
		private DevComponents.DotNetBar.ButtonX btn_AutoPopulate;

		/// <summary>
		/// Builds the designer layout. The help panel starts hidden and off to the right at (609,
		/// 29), and the plug-in panel also starts hidden. Code elsewhere in the form moves and
		/// shows them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterDeviceForm));
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.pnl_PlugInDevice = new DevComponents.DotNetBar.PanelEx();
			this.btn_AutoPopulate = new DevComponents.DotNetBar.ButtonX();
			this.hlpPnl = new DevComponents.DotNetBar.PanelEx();
			this.btn_closehlp = new DevComponents.DotNetBar.ButtonX();
			this.lbl_SNImage = new DevComponents.DotNetBar.LabelX();
			this.reflectionLabel3 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
			this.btn_RegistrationForm_SerialNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btn_SerialNumberFinder = new DevComponents.DotNetBar.ButtonX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.BtnValidateDevice = new DevComponents.DotNetBar.ButtonX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.cmb_RegistrationForm_DeviceCurrentlyOwned = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX20 = new DevComponents.DotNetBar.LabelX();
			this.btn_Cancel = new DevComponents.DotNetBar.ButtonX();
			this.reflectionLabel1 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
			this.superValidator1 = new DevComponents.DotNetBar.Validator.SuperValidator();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
			this.panelEx1.SuspendLayout();
			this.pnl_PlugInDevice.SuspendLayout();
			this.hlpPnl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.Color.Silver;
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
			this.panelEx1.Controls.Add(this.pnl_PlugInDevice);
			this.panelEx1.Controls.Add(this.hlpPnl);
			this.panelEx1.Controls.Add(this.btn_RegistrationForm_SerialNumber);
			this.panelEx1.Controls.Add(this.btn_SerialNumberFinder);
			this.panelEx1.Controls.Add(this.labelX2);
			this.panelEx1.Controls.Add(this.BtnValidateDevice);
			this.panelEx1.Controls.Add(this.labelX1);
			this.panelEx1.Controls.Add(this.cmb_RegistrationForm_DeviceCurrentlyOwned);
			this.panelEx1.Controls.Add(this.labelX20);
			this.panelEx1.Controls.Add(this.btn_Cancel);
			this.panelEx1.Controls.Add(this.reflectionLabel1);
			this.panelEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(629, 269);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(220, 230, 237);
			this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.InactiveBorder;
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.DoubleLine;
			this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.SlateGray;
			this.panelEx1.Style.BorderWidth = 2;
			this.panelEx1.Style.CornerDiameter = 24;
			this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 1;
			// 
			// pnl_PlugInDevice
			// 
			this.pnl_PlugInDevice.CanvasColor = System.Drawing.SystemColors.Control;
			this.pnl_PlugInDevice.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.pnl_PlugInDevice.Controls.Add(this.btn_AutoPopulate);
			this.pnl_PlugInDevice.Location = new System.Drawing.Point(151, 63);
			this.pnl_PlugInDevice.Name = "pnl_PlugInDevice";
			this.pnl_PlugInDevice.Size = new System.Drawing.Size(316, 151);
			this.pnl_PlugInDevice.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.pnl_PlugInDevice.Style.BackColor1.Color = System.Drawing.Color.White;
			this.pnl_PlugInDevice.Style.BackColor2.Color = System.Drawing.Color.FromArgb(240, 240, 240);
			this.pnl_PlugInDevice.Style.Border = DevComponents.DotNetBar.eBorderType.DoubleLine;
			this.pnl_PlugInDevice.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.pnl_PlugInDevice.Style.BorderWidth = 4;
			this.pnl_PlugInDevice.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnl_PlugInDevice.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.pnl_PlugInDevice.Style.GradientAngle = 90;
			this.pnl_PlugInDevice.TabIndex = 46;
			this.pnl_PlugInDevice.Text = "<div align=\"center\"><br/><br/><br/><h3>Plug In Your Device</h3></div>";
			this.pnl_PlugInDevice.Visible = false;
			// 
			// btn_AutoPopulate
			// 
			this.btn_AutoPopulate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_AutoPopulate.CausesValidation = false;
			this.btn_AutoPopulate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btn_AutoPopulate.Location = new System.Drawing.Point(86, 87);
			this.btn_AutoPopulate.Name = "btn_AutoPopulate";
			this.btn_AutoPopulate.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
			this.btn_AutoPopulate.Size = new System.Drawing.Size(145, 23);
			this.btn_AutoPopulate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btn_AutoPopulate.TabIndex = 35;
			this.btn_AutoPopulate.Text = "I'm Ready";
			this.btn_AutoPopulate.Click += new System.EventHandler(this.btn_AutoPopulate_Click);
			// 
			// hlpPnl
			// 
			this.hlpPnl.CanvasColor = System.Drawing.SystemColors.Control;
			this.hlpPnl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.hlpPnl.Controls.Add(this.btn_closehlp);
			this.hlpPnl.Controls.Add(this.lbl_SNImage);
			this.hlpPnl.Controls.Add(this.reflectionLabel3);
			this.hlpPnl.Location = new System.Drawing.Point(609, 29);
			this.hlpPnl.Name = "hlpPnl";
			this.hlpPnl.Size = new System.Drawing.Size(543, 202);
			this.hlpPnl.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.hlpPnl.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.hlpPnl.Style.BackColor2.Color = System.Drawing.Color.Honeydew;
			this.hlpPnl.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.hlpPnl.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.hlpPnl.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.hlpPnl.Style.GradientAngle = 90;
			this.hlpPnl.TabIndex = 45;
			this.hlpPnl.Visible = false;
			// 
			// btn_closehlp
			// 
			this.btn_closehlp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_closehlp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btn_closehlp.Location = new System.Drawing.Point(77, 173);
			this.btn_closehlp.Name = "btn_closehlp";
			this.btn_closehlp.Size = new System.Drawing.Size(389, 23);
			this.btn_closehlp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btn_closehlp.TabIndex = 35;
			this.btn_closehlp.Text = "Close";
			this.btn_closehlp.Click += new System.EventHandler(this.btn_closehlp_Click);
			// 
			// lbl_SNImage
			// 
			this.lbl_SNImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.lbl_SNImage.BackgroundStyle.Class = "";
			this.lbl_SNImage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbl_SNImage.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.lbl_SNImage.Location = new System.Drawing.Point(91, 52);
			this.lbl_SNImage.Name = "lbl_SNImage";
			this.lbl_SNImage.Size = new System.Drawing.Size(360, 105);
			this.lbl_SNImage.TabIndex = 33;
			// 
			// reflectionLabel3
			// 
			this.reflectionLabel3.BackgroundStyle.Class = "";
			this.reflectionLabel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.reflectionLabel3.Location = new System.Drawing.Point(12, 8);
			this.reflectionLabel3.Name = "reflectionLabel3";
			this.reflectionLabel3.Size = new System.Drawing.Size(348, 43);
			this.reflectionLabel3.TabIndex = 32;
			this.reflectionLabel3.Text = "<b><font size=\"+6\">Serial Number <font color=\"#007CF9\">Location.</font></font></b>";
			// 
			// btn_RegistrationForm_SerialNumber
			// 
			this.btn_RegistrationForm_SerialNumber.BackColor = System.Drawing.SystemColors.Control;
			this.btn_RegistrationForm_SerialNumber.Border.Class = "TextBoxBorder";
			this.btn_RegistrationForm_SerialNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btn_RegistrationForm_SerialNumber.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_RegistrationForm_SerialNumber.Location = new System.Drawing.Point(63, 141);
			this.btn_RegistrationForm_SerialNumber.MaxLength = 6;
			this.btn_RegistrationForm_SerialNumber.Name = "btn_RegistrationForm_SerialNumber";
			this.btn_RegistrationForm_SerialNumber.Size = new System.Drawing.Size(519, 22);
			this.btn_RegistrationForm_SerialNumber.TabIndex = 39;
			this.btn_RegistrationForm_SerialNumber.WatermarkText = "Enter Serial Number";
			// 
			// btn_SerialNumberFinder
			// 
			this.btn_SerialNumberFinder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_SerialNumberFinder.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.btn_SerialNumberFinder.FocusCuesEnabled = false;
			this.btn_SerialNumberFinder.Image = Properties.Resources.exclamation;
			this.btn_SerialNumberFinder.Location = new System.Drawing.Point(562, 118);
			this.btn_SerialNumberFinder.Name = "btn_SerialNumberFinder";
			this.btn_SerialNumberFinder.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
			this.btn_SerialNumberFinder.Size = new System.Drawing.Size(20, 20);
			this.btn_SerialNumberFinder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btn_SerialNumberFinder.TabIndex = 43;
			this.btn_SerialNumberFinder.Tooltip = "Help Finding Serial Number";
			this.btn_SerialNumberFinder.Click += new System.EventHandler(this.btn_SerialNumberFinder_Click);
			// 
			// labelX2
			// 
			this.labelX2.BackgroundStyle.Class = "";
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Image = Properties.Resources.error;
			this.labelX2.Location = new System.Drawing.Point(63, 195);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(483, 20);
			this.labelX2.TabIndex = 41;
			this.labelX2.Text = "Warning: The drivers must be installed and your device must be plugged in.";
			// 
			// BtnValidateDevice
			// 
			this.BtnValidateDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BtnValidateDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.BtnValidateDevice.CustomColorName = "DT";
			this.BtnValidateDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnValidateDevice.Location = new System.Drawing.Point(63, 169);
			this.BtnValidateDevice.Name = "BtnValidateDevice";
			this.BtnValidateDevice.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
			this.BtnValidateDevice.Size = new System.Drawing.Size(519, 23);
			this.BtnValidateDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.BtnValidateDevice.TabIndex = 40;
			this.BtnValidateDevice.Text = "Validate Device";
			this.BtnValidateDevice.Click += new System.EventHandler(this.BtnValidateDevice_Click);
			// 
			// labelX1
			// 
			this.labelX1.BackgroundStyle.Class = "";
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(17, 119);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(254, 20);
			this.labelX1.TabIndex = 38;
			this.labelX1.Text = "Please Enter In The Serial Number:";
			// 
			// cmb_RegistrationForm_DeviceCurrentlyOwned
			// 
			this.cmb_RegistrationForm_DeviceCurrentlyOwned.DisplayMember = "Text";
			this.cmb_RegistrationForm_DeviceCurrentlyOwned.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmb_RegistrationForm_DeviceCurrentlyOwned.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_RegistrationForm_DeviceCurrentlyOwned.FormattingEnabled = true;
			this.cmb_RegistrationForm_DeviceCurrentlyOwned.ItemHeight = 16;
			this.cmb_RegistrationForm_DeviceCurrentlyOwned.Location = new System.Drawing.Point(63, 87);
			this.cmb_RegistrationForm_DeviceCurrentlyOwned.Name = "cmb_RegistrationForm_DeviceCurrentlyOwned";
			this.cmb_RegistrationForm_DeviceCurrentlyOwned.Size = new System.Drawing.Size(519, 22);
			this.cmb_RegistrationForm_DeviceCurrentlyOwned.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.cmb_RegistrationForm_DeviceCurrentlyOwned.TabIndex = 37;
			this.cmb_RegistrationForm_DeviceCurrentlyOwned.WatermarkText = "Device Name";
			// 
			// labelX20
			// 
			this.labelX20.BackgroundStyle.Class = "";
			this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX20.Location = new System.Drawing.Point(17, 65);
			this.labelX20.Name = "labelX20";
			this.labelX20.Size = new System.Drawing.Size(254, 20);
			this.labelX20.TabIndex = 36;
			this.labelX20.Text = "Which Device Do You Currently Own:";
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_Cancel.CausesValidation = false;
			this.btn_Cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btn_Cancel.Location = new System.Drawing.Point(467, 237);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
			this.btn_Cancel.Size = new System.Drawing.Size(145, 23);
			this.btn_Cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btn_Cancel.TabIndex = 34;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// reflectionLabel1
			// 
			this.reflectionLabel1.BackgroundStyle.Class = "";
			this.reflectionLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.reflectionLabel1.Location = new System.Drawing.Point(17, 9);
			this.reflectionLabel1.Name = "reflectionLabel1";
			this.reflectionLabel1.Size = new System.Drawing.Size(595, 43);
			this.reflectionLabel1.TabIndex = 31;
			this.reflectionLabel1.Text = "<b><font size=\"+6\">{0}'s Device <font color=\"#007CF9\">Registration</font></font></b>";
			// 
			// superValidator1
			// 
			this.superValidator1.ContainerControl = this;
			this.superValidator1.ErrorProvider = this.errorProvider1;
			this.superValidator1.Highlighter = this.highlighter1;
			this.superValidator1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// highlighter1
			// 
			this.highlighter1.ContainerControl = this;
			this.highlighter1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			// 
			// RegisterDeviceForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Magenta;
			this.ClientSize = new System.Drawing.Size(629, 269);
			this.Controls.Add(this.panelEx1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegisterDeviceForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Register Your Device";
			this.TransparencyKey = System.Drawing.Color.Magenta;
			this.Load += new System.EventHandler(this.RegisterDeviceForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegisterDeviceForm_FormClosing);
			this.panelEx1.ResumeLayout(false);
			this.pnl_PlugInDevice.ResumeLayout(false);
			this.hlpPnl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
