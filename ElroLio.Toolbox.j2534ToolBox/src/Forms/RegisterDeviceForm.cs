/*
 * Registers a connected J2534 pass-through device to the signed-in user through a modal dialog.
 * The Validate button cleans up the typed serial, then ValidateProcess loads the chosen driver and
 * opens the device. It reads the version strings, closes the device and pulls a serial out of the
 * hardware string, or falls back to the USB PnP device ID. ValidateSerialNumber compares that
 * serial with the typed one and asks the server, on a BackgroundWorker polled with DoEvents,
 * whether the device is already taken; RegisterDev then submits it. DevInfo, DevID (uint.MaxValue
 * means no open handle), IsOpen, IsDevRegistered and CancelAsyncFlag are shared by these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Validator;
using BelteNia.ExtLib.Utilities;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.ExternalData;
using ElroLio.Shared;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Driver.J2534.Functions;
using CDevice = ElroLio.Driver.J2534.Objects.USBDeviceInfo;

using J2534TBAuth_CLIENT;
using DTSpec = ElroLio.Shared.DTSpec;

namespace ElroLio.Toolbox.j2534ToolBox.Forms
{
    public partial class RegisterDeviceForm : Form
    {
        /// <summary>
        /// Serial number and device type sent to both server calls; a serial of -1 means none has
        /// been read from the device yet, and ValidateSerialNumber then skips its first comparison.
        /// </summary>
        private j2534ToolBox.CustomObjects.DeviceInfo DevInfo;
        /// <summary>
        /// Written only by the worker's completion handler; null means no answer has arrived yet,
        /// and IsDeviceRegistered keeps pumping messages until it is set.
        /// </summary>
        private bool? IsDevRegistered = null;
        /// <summary>
        /// Minutes the registration poll waits for the worker before giving up.
        /// </summary>
        private const int MAX_ISREGISTERED = 2;
        private const int MAX_SLEEP_MS = 10;
        /// <summary>
        /// Set when the poll times out, so a late worker result is thrown away; the completion
        /// handler clears it again. While it is set, IsDeviceRegistered returns null at once.
        /// </summary>
        private bool CancelAsyncFlag = false;
        /// <summary>
        /// Template for the title label, with {0} replaced by the user name in the constructor.
        /// </summary>
        string StrPvt = "<b><font size=\"+6\">{0}'s Device <font color=\"#007CF9\">Registration</font></font></b>";
        /// <summary>
        /// uint.MaxValue marks "no open device"; OpenDevice fills it through PTOPEN, and a
        /// successful CloseDevice puts the marker back.
        /// </summary>
        private uint DevID = uint.MaxValue;
        private BackgroundWorker AsyncBGW_IsRegistered;
        /// <summary>
        /// Tracks a successful OpenDevice, so the next OpenDevice closes the earlier handle first.
        /// </summary>
        private bool IsOpen = false;

        /// <summary>
        /// IsOkToDisplay tells the caller whether to show the form; it becomes false only when the
        /// device still reads as registered after the permissions refresh.
        /// </summary>
        public RegisterDeviceForm(out bool IsOkToDisplay)
        {
            InitializeComponent();

            // Starts with serial -1 and type 0 until a device is queried.
            this.DevInfo = new j2534ToolBox.CustomObjects.DeviceInfo(-1, 0);
            IsOkToDisplay = true;

            this.reflectionLabel1.Text = String.Format(StrPvt, UserInformationMgr.Instance.UserName);

            // When the manager reports a registered device, the user's rights are cleared and
            // resynced and the permissions are refreshed for the selected driver, and then the
            // flag is checked again.
            if (DeviceInformationMgr.Instance.IsRegistered)
            {
                Core.ExternalData.ApplicationKeys _key = new Core.ExternalData.ApplicationKeys();
                _key.ClearUserRight(UserInformationMgr.Instance.UserName);
                _key.SyncUserInformation();

                ExternalFunctions.RefreshPermissions(J2534DLL.Instance.DriverIDSelected);

               if (DeviceInformationMgr.Instance.IsRegistered)
               {
                    var retVal =
                        MsgMgr.Instance.WriteBlockingMsgBox("Already Registered", "Device Registered", "This device is currently registered. You may only register devices "
                            + "that are not previously tied to a user.", eTaskDialogIcon.ProgressError, eTaskDialogButton.Ok);

                    // Close runs inside the constructor before the form is ever shown, so the
                    // caller must honour IsOkToDisplay rather than rely on the form's state.
                    IsOkToDisplay = false;
                    this.Close();
               }

            }
        }

        #region Form Events
        /// <summary>
        /// CloseDevice returns false without calling the driver when nothing is open; FormClosing
        /// calls it again, and after a successful close that second call sees the marker and does
        /// nothing.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            bool bRetVal = CloseDevice(ref DevID);

            this.Close();
        }

        /// <summary>
        /// Rescans for drivers and refills the combo box. With exactly one driver it selects it,
        /// locks the combo and shows the plug-in panel, whose button runs the auto-populate path.
        /// It runs on Load, and ValidateProcess runs it again when nothing is selected.
        /// </summary>
        private void SetupFormData()
        {
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.Items.Clear();

            J2534DLL.Instance.ScanForDrivers();
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.Items.AddRange(J2534DLL.Instance.DriverList);

            if (this.cmb_RegistrationForm_DeviceCurrentlyOwned.Items.Count == 1)
            {
                this.cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedIndex = 0;
                this.cmb_RegistrationForm_DeviceCurrentlyOwned.Enabled = false;
                this.pnl_PlugInDevice.Visible = true;
            }
        }
        #endregion

        #region Serial Number Finder
        /// <summary>
        /// Chooses an image showing where the serial sits on the selected device, matching the
        /// update code first and the product type second. The help panel is not shown for the CAN
        /// FD product types, for update code 0, or when neither switch finds a match.
        /// </summary>
        private void btn_SerialNumberFinder_Click(object sender, EventArgs e)
        {
            if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem == null) { return; }

            // Combo items come from J2534DLL.DriverList, so the selected item is cast to the
            // driver type to get its product name.
            DTSpec.VendorProduct _vp = DTSpec.DetermineVendorProductByProductName(((LanteNoDriver)cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem).Name);

            if (_vp.ProductType == DTSpec.ProductType.CAN_FD || _vp.ProductType == DTSpec.ProductType.CAN_FD_2002)
            {
                return;
            }

            // Clears any validation highlight left on the inputs before the help panel covers
            // them.
            superValidator1.Highlighter.SetHighlightColor(cmb_RegistrationForm_DeviceCurrentlyOwned, eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_SerialNumber, eHighlightColor.None);
            // The update code is tried first; any code not listed falls to the product-type switch
            // in the default branch.
            switch (_vp.UpdateCode)
            {
                case 0:
                    return;
                case DTSpec.UpdateCode.UC_AEZFLASHER:
                    lbl_SNImage.Image = Properties.Resources.AEZFlasherM;
                    break;
                case DTSpec.UpdateCode.UC_EaseURI:
                    lbl_SNImage.Image = Properties.Resources.EaseURIIM;
                    break;
                case DTSpec.UpdateCode.UC_FlashProPad:
                    lbl_SNImage.Image = Properties.Resources.BoschFlasherProM;
                    break;
                case DTSpec.UpdateCode.UC_CVD_Plus:
                    lbl_SNImage.Image = Properties.Resources.CarDAQPlusM;
                    break;
                case DTSpec.UpdateCode.UC_CVD_MSN:
                    lbl_SNImage.Image = Properties.Resources.CarDAQMSNM;
                    break;
                case DTSpec.UpdateCode.UC_PTPro_001:
                    lbl_SNImage.Image = Properties.Resources.PassThruProIIM;
                    break;
                case DTSpec.UpdateCode.UC_MB_005:
                case DTSpec.UpdateCode.UC_MB_006:
                case DTSpec.UpdateCode.UC_MB_007:
                case DTSpec.UpdateCode.UC_MB_008:
                case DTSpec.UpdateCode.UC_MB_009:
                case DTSpec.UpdateCode.UC_MB_010:
                case DTSpec.UpdateCode.UC_MB_011:
                case DTSpec.UpdateCode.UC_MB_012:
                case DTSpec.UpdateCode.UC_MB_013:
                    lbl_SNImage.Image = Properties.Resources.MongooseM;
                    break;
                case DTSpec.UpdateCode.UC_PM_001:
                case DTSpec.UpdateCode.UC_PM_002:
                case DTSpec.UpdateCode.UC_PM_002_T36:
                case DTSpec.UpdateCode.UC_PM_002_T37:
                case DTSpec.UpdateCode.UC_PM_002_T25:
                case DTSpec.UpdateCode.UC_PM_002_T28:
                    lbl_SNImage.Image = Properties.Resources.MongoosePROM;
                    break;
                case DTSpec.UpdateCode.UC_PPIII_001:
                case DTSpec.UpdateCode.UC_PPIII_002:
                case DTSpec.UpdateCode.UC_PPIII_005:
                case DTSpec.UpdateCode.UC_PPIII_006:
                    lbl_SNImage.Image = Properties.Resources.BoschFlasherLTM;
                    break;
                default:
                    // Fallback by product type; several types share a generic image.
                    switch(_vp.ProductType)
                    {
                        case DTSpec.ProductType.CDAQ_PRP:
                            lbl_SNImage.Image = Properties.Resources.CarDAQMUnk;
                            break;
                        case DTSpec.ProductType.CVD_PP2:
                        case DTSpec.ProductType.CVD_PLUS:
                            lbl_SNImage.Image = Properties.Resources.CarDAQPlusUnkn;
                            break;
                        case DTSpec.ProductType.MONGOOSE_PP2:
                            lbl_SNImage.Image = Properties.Resources.MongooseUnkn;
                            break;
                        case DTSpec.ProductType.CDAQ_PLUS32:
                        case DTSpec.ProductType.CDAQ_M32NS:
                        case DTSpec.ProductType.CDAQ_M32UC:
                            lbl_SNImage.Image = Properties.Resources.MongooseUnkn;
                            break;
                        // No image is known, so the method returns without showing an empty help
                        // panel.
                        default:
                            lbl_SNImage.Image = null;
                            return;
                    }

                    break;
            }

            // ShowHlpPnl disables the inputs until the panel's Close button turns them back on.
            ShowHlpPnl();
        }
        #endregion

        #region Validation Routines
        /// <summary>
        /// Disables the inputs, normalises the typed serial, and runs ValidateProcess. On success
        /// the form closes; on failure the inputs are turned back on so the user can retry.
        /// </summary>
        private void BtnValidateDevice_Click(object sender, EventArgs e)
        {
            SetUIState(false);
            if (btn_RegistrationForm_SerialNumber.Text != string.Empty)
            {
                // Keeps only the text after the first hyphen: "AB-123456" becomes "123456", and
                // "A-B-1" becomes "B-1".
                if (btn_RegistrationForm_SerialNumber.Text.Contains("-"))
                {
                    btn_RegistrationForm_SerialNumber.Text = btn_RegistrationForm_SerialNumber.Text.Substring(btn_RegistrationForm_SerialNumber.Text.IndexOf('-') + 1);
                }
            }

            if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem != null)
            {
                // For the item whose ToString is that exact name, a six-character serial beginning
                // with "50" loses those two digits, so "501234" becomes "1234". The text box
                // allows six characters at most.
                if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem.ToString() == "PassThruPro")
                {
                    if (btn_RegistrationForm_SerialNumber.Text.Length == 6)
                    {
                        if (btn_RegistrationForm_SerialNumber.Text.StartsWith("50"))
                        {
                            btn_RegistrationForm_SerialNumber.Text = btn_RegistrationForm_SerialNumber.Text.Substring(2);
                        }
                    }
                }
            }

            // Passes the text after both rewrites, so the box shows exactly what is validated.
            if (ValidateProcess(btn_RegistrationForm_SerialNumber.Text))
            {
                this.Close();
            }
            else
            {
                SetUIState(true);
            }
        }

        /// <summary>
        /// With no vendor/product ID, the three-argument overload skips the USB scan and only
        /// compares the serial and asks the server.
        /// </summary>
        private bool ValidateSerialNumber(string SerialNum)
        {
            return ValidateSerialNumber(SerialNum, string.Empty);
        }

        /// <summary>
        /// Starts the worker once, then pumps UI messages until the completion handler sets
        /// IsDevRegistered or two minutes pass. It returns true for registered, false for not
        /// registered or on an exception, and null on timeout or while a previous timeout's cancel
        /// flag is still set.
        /// </summary>
        private bool? IsDeviceRegistered()
        {
            if (CancelAsyncFlag) { return null; }
            // Cleared so the loop waits for a fresh answer, not a value left from an earlier call.
            IsDevRegistered = null;
            try
            {
                bool bRunWorker = true;
                DateTime StartedTime = DateTime.Now;
                while (!IsDevRegistered.HasValue)
                {
                    if (bRunWorker)
                    {
                        this.AsyncIsRegistered();
                        bRunWorker = false;
                    }

                    // Elapsed time since the poll began; after more than MAX_ISREGISTERED minutes
                    // the poll stops and returns null.
                    TimeSpan ts = new TimeSpan((DateTime.Now.Ticks) - StartedTime.Ticks);
                    if (ts.TotalMinutes > MAX_ISREGISTERED)
                    {
                        // Makes the completion handler ignore the result whenever it finally
                        // arrives.
                        this.CancelAsyncFlag = true;
                        eTaskDialogResult retVal =
                            MsgMgr.Instance.WriteBlockingMsgBox("Device is already registered", "Device Already Registered", "<font size=\"2\" color=\"black\">The device selected is already registered. Please use the username associated with that device.</font>",
                                eTaskDialogIcon.StatusBeta, eTaskDialogButton.Ok);

                        IsDevRegistered = null;
                        return null;
                    }

                    // RunWorkerCompleted is raised on this UI thread, so without DoEvents the
                    // handler could never run and IsDevRegistered would stay null until the
                    // timeout.
                    System.Windows.Forms.Application.DoEvents();
                }

                return IsDevRegistered;
            }
            catch (Exception)
            {
                // An exception returns false, which every caller reads as "not registered".
                IsDevRegistered = null;
                CancelAsyncFlag = false;
                return false;
            }
        }

        private bool ValidateSerialNumber(string SerialNum, string VpID) { return ValidateSerialNumber(SerialNum, VpID, false); }

        /// <summary>
        /// Parses the typed serial and checks it against any serial already read from the device.
        /// With no vendor/product ID, validity is simply "not registered on the server". Otherwise
        /// it scans the matching USB devices, reads each serial from its PnP ID, and compares and
        /// queries the server for the first one. If no device is found, it returns true without
        /// asking the server.
        /// </summary>
        private bool ValidateSerialNumber(string SerialNum, string VpID, bool BypassValidation)
        {
            int iSerialNum = 0;
            if (!int.TryParse(SerialNum, out iSerialNum))
            {
                MsgMgr.Instance.WriteBlockingMsgBox("Serial Number is Invalid", "Serial Number Failure", "<font size=\"2\" color=\"black\">The serial number entered can not be parsed. Please use the help button to determine what number to enter in the box.</font>",
                    eTaskDialogIcon.ProgressError, eTaskDialogButton.Ok);

                return false;
            }

            // If the device reported 1234, a typed "1234" passes, and so does "01234", since both
            // parse to 1234. While DevInfo.SerialNumber is still -1, any number passes this check.
            if (iSerialNum != this.DevInfo.SerialNumber)
            {
                if (this.DevInfo.SerialNumber != -1)
                {
                    MsgMgr.Instance.WriteBlockingMsgBox("Serial Number is Invalid", "Serial Number Failure", "<font size=\"2\" color=\"black\">Please enter the correct serial number affixed on the device selected.</font>",
                        eTaskDialogIcon.StatusBeta, eTaskDialogButton.Ok);

                    return false;
                }
            }

            bool? bRetVal = null;
            // Used when the serial came from the version string; the server answer is inverted, so
            // a registered device fails validation.
            if (VpID == string.Empty)
            {
                bRetVal = IsDeviceRegistered();
                if (bRetVal != null)
                {
                    return !((bool)bRetVal);
                }
                else
                {
                    MsgMgr.Instance.WriteBlockingMsgBox("Unknown Error", "Unknown Error", "<font size=\"2\" color=\"black\">An Unknown Registration Error Occured. Please try again later. Err: (IsReg is Null)</font>",
                        eTaskDialogIcon.StatusBeta, eTaskDialogButton.Ok);

                    return false;
                }
            }

            int iSerialNum_FrmUSB;
            // Every iteration ends in a return, so only the first enumerated device decides the
            // result.
            foreach (CDevice _cdevice in CustomObjects.RegistrationFunctions.GetUSBDevices(VpID))
            {
                // The serial is taken from the last backslash-separated segment of the PnP device
                // ID, six characters starting at index 9. For a segment "ABCDEFGHI123456" that
                // gives "123456". A segment shorter than 15 characters yields no serial and is
                // reported as invalid.
                string idSegment = _cdevice.PnpDeviceID.Substring(_cdevice.PnpDeviceID.LastIndexOf('\\') + 1);
                string deviceID = idSegment.Length >= 15 ? idSegment.Substring(9, 6) : string.Empty;
                // Starts at -1 so the parse below writes a fresh value for each device.
                iSerialNum_FrmUSB = -1;
                if (!int.TryParse(deviceID, out iSerialNum_FrmUSB))
                {
                    MsgMgr.Instance.WriteBlockingMsgBox("Serial Number is Invalid", "Serial Number Failure", "<font size=\"2\" color=\"black\">The serial number returned from the device is invalid. Please call support.</font>",
                        eTaskDialogIcon.StatusBeta, eTaskDialogButton.Ok);

                    return false;
                }

                // Overwrites DevInfo with the serial read over USB, so the comparison and the
                // later server calls use the hardware's value.
                this.DevInfo.SerialNumber = iSerialNum_FrmUSB;
                if (!int.TryParse(SerialNum, out iSerialNum))
                {
                    MsgMgr.Instance.WriteBlockingMsgBox("Serial Number is Invalid", "Serial Number Failure", "<font size=\"2\" color=\"black\">The serial number entered can not be parsed. Please use the help button to determine what number to enter in the box.</font>",
                        eTaskDialogIcon.StatusBeta, eTaskDialogButton.Ok);

                    return false;
                }

                if (iSerialNum != this.DevInfo.SerialNumber)
                {
                    MsgMgr.Instance.WriteBlockingMsgBox("Serial Number is Invalid", "Serial Number Failure", "<font size=\"2\" color=\"black\">Please enter the correct serial number affixed on the device selected.</font>",
                        eTaskDialogIcon.StatusBeta, eTaskDialogButton.Ok);

                    return false;
                }

                // Same server check as the string path, now using the serial read over USB.
                bRetVal = IsDeviceRegistered();
                if (bRetVal != null)
                {
                    return !((bool)bRetVal);
                }
                else
                {
                    MsgMgr.Instance.WriteBlockingMsgBox("Unknown Error", "Unknown Error", "<font size=\"2\" color=\"black\">An Unknown Registration Error Occured. Please try again later. Err: (IsReg_2 is Null)</font>",
                        eTaskDialogIcon.StatusBeta, eTaskDialogButton.Ok);

                    return false;
                }
            }

            // Reached only when GetUSBDevices yields no device for the ID; the caller then goes on
            // to RegisterDev.
            return true;
        }

        /// <summary>
        /// Runs the validator on both controls before combining the results, so both are checked
        /// and highlighted even when the first fails.
        /// </summary>
        private bool ValidateEntry()
        {
            bool Status = true;

            superValidator1.Highlighter.SetHighlightColor(cmb_RegistrationForm_DeviceCurrentlyOwned, eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_SerialNumber, eHighlightColor.None);


            if (!this.superValidator1.Validate(cmb_RegistrationForm_DeviceCurrentlyOwned))
            { Status = false; }

            if (!this.superValidator1.Validate(btn_RegistrationForm_SerialNumber))
            { Status = false; }

            if (!Status) { return false; }

            return true;
        }

        /// <summary>
        /// Steps in order: field validation, blank check, DevInfo reset, selection check, driver
        /// reload, open, version read, close and unload, product lookup, serial extraction, serial
        /// validation and registration. Every failure shows a message and returns false.
        /// </summary>
        private bool ValidateProcess(string ayStr_SerialNum)
        {
            if (!ValidateEntry()) { return false; }

            if (ayStr_SerialNum.Trim() == string.Empty)
            {
                eTaskDialogResult retVal =
                    MsgMgr.Instance.WriteBlockingMsgBox("Serial Number Failure", "Incorrect Serial Number", "The serial was not entered in correctly. Please try again with the correct serial number. "
                        + "If you need help finding it, please hit the blue info button on the previous screen", eTaskDialogIcon.ProgressError, eTaskDialogButton.Ok);

                return false;
            }

            bool _chkVID = true;
            // Reset so a serial or type from an earlier attempt is not reused.
            this.DevInfo = new j2534ToolBox.CustomObjects.DeviceInfo(-1, 0);

            if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem == null)
            {
                SetupFormData();

                eTaskDialogResult retVal =
                    MsgMgr.Instance.WriteBlockingMsgBox("No device selected", "Missing Device", "The Toolbox needs a device to be "
                        + "selected before it attempts to validate the serial number on that device. Please choose a device from the top right "
                        + "corner of the application. Then try and register again.", eTaskDialogIcon.ProgressError, eTaskDialogButton.Ok);

                return false;
            }

            // Unloads any driver loaded before, so the selected one is loaded fresh.
            J2534DLL.Instance.UnLoadDriver();
            if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedIndex == -1) { return false; }

            try { J2534DLL.Instance.LoadDriver(((LanteNoDriver)cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem)); }
            catch (Exception) 
            {
                eTaskDialogResult retVal =
                    MsgMgr.Instance.WriteBlockingMsgBox("Critical Failure", "Driver Failed Loading", "The Driver failed loading. This could mean a corrupted driver, a system hangup, or more.",
                        eTaskDialogIcon.StatusBeta, eTaskDialogButton.Ok, eTaskDialogBackgroundColor.Red);

                return false; 
            }

            // Fixed 80-byte buffers; PTREADVERSION writes each string through a ref to the first
            // element.
            byte[] arHWString = new byte[80];
            byte[] arFWString = new byte[80];
            byte[] arAPIString = new byte[80];
            uint iStatus = 0;

            // OpenDevice fills DevID and shows its own message on failure.
            if (!OpenDevice(ref DevID)) { return false; }

            // A non-zero status is a driver error; the handle is closed and the driver unloaded
            // before returning.
            iStatus = (uint)J2534DLL.Instance.PTREADVERSION(DevID, ref arHWString[0], ref arFWString[0], ref arAPIString[0]);

            if (iStatus != 0)
            {
                MsgMgr.Instance.WriteBlockingMsgBox("Query Failed", "Query Failed", "<font size=\"2\" color=\"black\">Driver Error. Querying the device has failed. Please try again in a few moments.</font>",
                    eTaskDialogIcon.ProgressError, eTaskDialogButton.Ok);

                iStatus = (uint)J2534DLL.Instance.PTCLOSE(DevID);
                J2534DLL.Instance.UnLoadDriver();
                return false;
            }

            // The device is closed and the driver unloaded here, so the serial parsing below works
            // only from the buffered hardware string, and the server calls run with no open
            // handle.
            bool bRetVal = CloseDevice(ref DevID);
            J2534DLL.Instance.UnLoadDriver();

            if (iStatus != 0)
            {
                eTaskDialogResult retVal =
                    MsgMgr.Instance.WriteBlockingMsgBox("Echo Echo...", "Not Responding", "The Toolbox keeps calling, but the device won't pick up. This can happen if there is another application "
                        + "on the computer that is currently using your device. Ensure nothing is using it and please try again.", eTaskDialogIcon.ProgressError, eTaskDialogButton.Ok);

                J2534DLL.Instance.UnLoadDriver();
                return false;
            }

            DTSpec.VendorProduct _vp = DTSpec.DetermineVendorProductByProductName(((LanteNoDriver)cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem).Name);

            if (_vp == null)
            {
                eTaskDialogResult retVal =
                    MsgMgr.Instance.WriteBlockingMsgBox("Very Interesting...", "Unknown Device", "The Toolbox isn't really sure what device this is. If this is a valid device, please call support for help "
                        + "on registering it.", eTaskDialogIcon.ProgressError, eTaskDialogButton.Ok);

                return false;
            }

            // The device type comes from the update code; the serial stays -1 until it is parsed
            // or read over USB.
            this.DevInfo = new j2534ToolBox.CustomObjects.DeviceInfo(-1, (int)_vp.UpdateCode);

            string sByteOne = Utility.AsciiByteToString(arHWString);
            // "Serial#:" format: the serial is the text after the 8-character marker, cut at the
            // first '(' and trimmed. "HW Serial#: 123456 (A)" gives "123456".
            if (sByteOne.Contains("Serial#:"))
            {
                string sRestMessage = sByteOne.Substring(0, sByteOne.IndexOf("Serial#:"));

                string sSNumber = sByteOne.Substring(sRestMessage.Length + 8, sByteOne.Length - (sRestMessage.Length + 8));
                int iParen = sSNumber.IndexOf('(');
                sSNumber = (iParen >= 0 ? sSNumber.Substring(0, iParen) : sSNumber).Trim();

                try
                {
                    int iTemp;
                    // Text that is not a number sends the flow to the USB-ID fallback below
                    // instead of failing.
                    if (!int.TryParse(sSNumber, out iTemp))
                    {
                        _chkVID = true;
                    }
                    else
                    {
                        this.DevInfo.SerialNumber = iTemp;
                        if (!this.ValidateSerialNumber(ayStr_SerialNum)) { return false; }
                        return this.RegisterDev();
                    }
                }
                catch (Exception)
                {
                    eTaskDialogResult retVal =
                        MsgMgr.Instance.WriteBlockingMsgBox("Error Timeout", "Referree Calls Timeout!", "Communication was interrupted. Blast those bytes! Someone must have unplugged the ineternet. Please try "
                            + "again in a moment.", eTaskDialogIcon.ProgressError, eTaskDialogButton.Ok); 

                    return false;
                }
            }
            else if (sByteOne.Contains("SN:"))
            {
                string sRestMessage = sByteOne.Substring(0, sByteOne.IndexOf("SN:"));

                string ayStr_SNumber = sByteOne.Substring(sRestMessage.Length + 3, sByteOne.Length - (sRestMessage.Length + 3));
                int iTemp = 0;
                try
                {
                    ayStr_SNumber = ayStr_SNumber.Substring(10, 6).Trim();
                    if (!int.TryParse(ayStr_SNumber, out iTemp))
                    {
                        _chkVID = true;
                    }
                    else
                    {
                        this.DevInfo.SerialNumber = iTemp;
                        if (!this.ValidateSerialNumber(ayStr_SerialNum)) { return false; }
                        return this.RegisterDev();
                    }
                }
                catch (Exception)
                {
                    MsgMgr.Instance.WriteBlockingMsgBox("Unknown Exception", "Exception Hit", "<font size=\"2\" color=\"black\">Driver Error. Accessing the device has failed. Please restart the toolbox and try again. If "
                        + "this error is repeatable please upgrade your drivers and call support.</font>", eTaskDialogIcon.StatusBeta, eTaskDialogButton.Ok);

                    return false;
                }
            }
            else
            {
                _chkVID = true;
            }

            // _chkVID is true on every path that reaches this line.
            if (_chkVID)
            {
                // USB fallback: DevInfo.SerialNumber is -1 here, so the serial check is skipped
                // and the serial is read from the device's PnP ID matching the product's device ID
                // code.
                if (ValidateSerialNumber(ayStr_SerialNum, _vp.DeviceIDCode))
                {
                    return this.RegisterDev();
                }
            }

            return false;
         }

        /// <summary>
        /// Closes a handle left open by an earlier call and refuses when the driver reports it is
        /// in use. It then opens the device with no name, unloading the driver if that fails.
        /// IsOpen is set only after a successful open.
        /// </summary>
        private bool OpenDevice(ref uint DevID)
        {
             if (IsOpen)
             {
                 bool bRetVal = CloseDevice(ref DevID);
                 IsOpen = false;
             }

            if (J2534DLL.Instance.InUse)
             {
                 eTaskDialogResult retVal =
                     MsgMgr.Instance.WriteBlockingMsgBox("In Use", "Device is In Use", "The devcie is currently in use by another operation of the Toolbox. Please wait until that completes before continuing. ",
                         eTaskDialogIcon.ProgressError, eTaskDialogButton.Ok);

                 return false;
             }

             if (J2534DLL.Instance.PTOPEN(IntPtr.Zero, ref DevID) != (uint)J2534Err.STATUS_NOERROR)
             {
                 eTaskDialogResult retVal =
                     MsgMgr.Instance.WriteBlockingMsgBox("Connect Failed", "Connection Failed", "<font size=\"2\" color=\"black\"><div padding=\"20,0,5,0\">1. Ensure vehicle power is being provided to the J2534 tool.</div>"
                        + "<div padding=\"20,0,0,0\">2. No other J2534 Application is running on this PC.</div>"
                        + "<div padding=\"20,0,0,0\">3. Retry.</div></font>", eTaskDialogIcon.ProgressError, eTaskDialogButton.Ok);

                 J2534DLL.Instance.UnLoadDriver();
                 return false;
             }

             IsOpen = true;
             return true;
         }

        /// <summary>
        /// Registers with the DevInfo built during validation.
        /// </summary>
        private bool RegisterDev() { return RegisterDev(this.DevInfo); }

        /// <summary>
        /// Builds an auth object from freshly generated seed and key values and sends the user
        /// name, serial and device type. Only the "OK" result string returns true; any other result
        /// shows a message, and unknown strings are shown to the user verbatim.
        /// </summary>
        private bool RegisterDev(j2534ToolBox.CustomObjects.DeviceInfo DevInfo)
        {
            LoginAuth auth = new LoginAuth(SystemInformationMgr.Instance.MainWindow.AppDebug);
            string Results = string.Empty;

            DTSecObject _loginKeys = DTSpec.GenerateVCode();
            J2534TBAuth_CLIENT.J2534Auth.SysObject _obj = new J2534TBAuth_CLIENT.J2534Auth.SysObject() { CKey = _loginKeys.CKey, Seed = _loginKeys.Seed };

            auth.RegisterDevice(UserInformationMgr.Instance.UserName, DevInfo.SerialNumber, DevInfo.DeviceType, out Results, _obj);
            switch (Results)
            {
                case "OK":
                    eTaskDialogResult retVal =
                        MsgMgr.Instance.WriteBlockingMsgBox("Process Complete", "Device Registered", "Looks like everything is a go! The device registered successfully. Select the device you would "
                            + "like to use from the top right bar when this window closes.", eTaskDialogIcon.SecurityOk, eTaskDialogButton.Ok);

                    return true;
                case "E_NO_RESULTS":
                    MsgMgr.Instance.WriteBlockingMsgBox("Device Failure", "Device Does Not Exist", "Unfortunately we don't seem to have this device in our database. Please call support "
                        + "so that we may trace how this happened.", eTaskDialogIcon.ProgressError, eTaskDialogButton.Ok);

                    return false;
                case "E_ALREADY_REGISTERED":
                    MsgMgr.Instance.WriteBlockingMsgBox("Registration Failed", "Already Registered", "This device has already been registered. Please use the credentials for the username that has registered "
                        + "this device. ", eTaskDialogIcon.ProgressError, eTaskDialogButton.Ok);

                    return false;
                default:
                    eTaskDialogResult retVal3 =
                        MsgMgr.Instance.WriteBlockingMsgBox("Error", "Unexpected Error", "An unexpected erorr has occured please call support for help regarding this issue: " + Results, eTaskDialogIcon.ProgressError,
                        eTaskDialogButton.Ok);

                    return false;
            }
        }

        /// <summary>
        /// With the marker in DevID it returns false without calling the driver. A failed PTCLOSE
        /// shows a message and keeps DevID. A successful close puts the marker back and unloads the
        /// driver, so repeated calls afterwards do nothing.
        /// </summary>
        private bool CloseDevice(ref uint DevID)
        {
            if (DevID == uint.MaxValue) { return false; }

            if (J2534DLL.Instance.PTCLOSE(DevID) != (int)J2534Err.STATUS_NOERROR)
            {
                eTaskDialogResult retVal =
                    MsgMgr.Instance.WriteBlockingMsgBox("Communication Failed", "Device Communication Failed", "Communication between the Toolbox and your device has failed. Please restart the Toolbox, and try"
                        + " again.", eTaskDialogIcon.ProgressError, eTaskDialogButton.Ok);

                return false;
            }

            DevID = uint.MaxValue;

            J2534DLL.Instance.UnLoadDriver();
            return true;
        }
        #endregion

        /// <summary>
        /// The panel is designed off the visible area and moved into place here; the close handler
        /// moves it back out to 2000, 2000.
        /// </summary>
        private void ShowHlpPnl()
        {
            SetUIState(false);
            this.hlpPnl.Location = new Point(43, 33);
            this.hlpPnl.Visible = true;
            this.hlpPnl.BringToFront();
        }

        private void btn_closehlp_Click(object sender, EventArgs e)
        {
            this.hlpPnl.Visible = false;
            this.hlpPnl.Location = new Point(2000, 2000);
            SetUIState(true);
        }

        /// <summary>
        /// Enables or disables the five input controls together; the auto-populate button is not
        /// among them.
        /// </summary>
        private void SetUIState(bool UIState)
        {
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.Enabled = UIState;
            this.btn_RegistrationForm_SerialNumber.Enabled = UIState;
            this.BtnValidateDevice.Enabled = UIState;
            this.btn_Cancel.Enabled = UIState;
            this.btn_SerialNumberFinder.Enabled = UIState;
        }

        /// <summary>
        /// Fills the driver list once the form loads.
        /// </summary>
        private void RegisterDeviceForm_Load(object sender, EventArgs e)
        {
            SetupFormData();
        }

        #region Asynchronous Programming
        /// <summary>
        /// Creates a new worker on each call, so handlers are never added twice to the same worker.
        /// DoWork queries the server on a pool thread, and the completion handler stores the answer
        /// in IsDevRegistered.
        /// </summary>
        private void AsyncIsRegistered()
        {
            this.AsyncBGW_IsRegistered = new BackgroundWorker();

            this.AsyncBGW_IsRegistered.DoWork += new DoWorkEventHandler(AsyncBGW_Login_DoWork);

            this.AsyncBGW_IsRegistered.WorkerSupportsCancellation = true;

            this.AsyncBGW_IsRegistered.RunWorkerAsync();

            this.AsyncBGW_IsRegistered.RunWorkerCompleted += new RunWorkerCompletedEventHandler(AsyncBGW_Login_RunWorkerCompleted);
        }

        void AsyncBGW_Login_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool bOK = true;

            // A result arriving after a timeout is dropped, and the flag is cleared so the next
            // poll can run.
            if (CancelAsyncFlag)
            {
                CancelAsyncFlag = false;
                return;
            }

            // A missing result is read as "not registered".
            if (e.Result == null)
            {
                this.IsDevRegistered = false;
                return;
            }

            bool bRet = (bool)e.Result;
            if (bRet)
            {
                // bOK is always true, so this repeats the outer check.
                if (bRet == bOK)
                {
                    this.IsDevRegistered = true;
                }
            }
            else
            {
                this.IsDevRegistered = false;
            }
        }

        /// <summary>
        /// Runs on a pool thread. When the server reports the device registered, the result is true
        /// and a message box is shown from this thread; a result string starting with "Exception"
        /// shows a database error instead but still leaves the result true. Otherwise the result is
        /// false.
        /// </summary>
        void AsyncBGW_Login_DoWork(object sender, DoWorkEventArgs e)
        {
            string Results = string.Empty;
            LoginAuth auth = new LoginAuth(SystemInformationMgr.Instance.MainWindow.AppDebug);

            if (auth.IsDeviceRegistered(this.DevInfo.SerialNumber, this.DevInfo.DeviceType, out Results))
            {
                e.Result = true;
                if (Results.StartsWith("Exception"))
                {
                        MsgMgr.Instance.WriteBlockingMsgBox("Unknown Exception", "Exception Hit", "<font size=\"2\" color=\"black\">Error the database has thrown an exception. "
                            + "Please restart the Toolbox. If this procedure does not work, try again in a couple hours. Finally a reinstallation may be necessary.</font>",
                            eTaskDialogIcon.StatusBeta, eTaskDialogButton.Ok);

                        return;
                }
                else
                {
                    eTaskDialogResult retVal =
                        MsgMgr.Instance.WriteBlockingMsgBox("Device is already registered", "Device Already Registered", "<font size=\"2\" color=\"black\">The device selected is already registered. Please use the username associated with that device.</font>",
                            eTaskDialogIcon.StatusBeta, eTaskDialogButton.Ok);

                    return;
                }
            }

            e.Result = false;
        }
        #endregion

        /// <summary>
        /// Releases any open device handle however the form is closed; this does nothing when DevID
        /// holds the marker.
        /// </summary>
        private void RegisterDeviceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool bRetVal = CloseDevice(ref DevID);
        }

        /// <summary>
        /// Hides the plug-in panel and makes sure a driver is selected. It reads the serial from
        /// the device, fills the text box, and then runs the same validation as the Validate
        /// button.
        /// </summary>
        private void btn_AutoPopulate_Click(object sender, EventArgs e)
        {
            this.pnl_PlugInDevice.Visible = false;
            GetSerialNumber _getsn = new GetSerialNumber();

            if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem == null)
            {
                if (cmb_RegistrationForm_DeviceCurrentlyOwned.Items.Count == 1)
                {
                    this.cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedIndex = 0;
                }
                else
                {
                    // With several drivers and none selected, nothing more happens, and the
                    // plug-in panel stays hidden.
                    return;
                }
            }

            ElroLio.Driver.J2534.Objects.DeviceInfo _DevInfo = _getsn.GetSerialNum(((LanteNoDriver)cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem));
            if (_DevInfo != null)
            {
                this.btn_RegistrationForm_SerialNumber.Text = _DevInfo.SerialNumber.ToString();
                this.btn_RegistrationForm_SerialNumber.Enabled = true;
            }

            // Runs even when no serial was read, validating whatever text is already in the box.
            BtnValidateDevice_Click(null, EventArgs.Empty);
        }
    }
}
