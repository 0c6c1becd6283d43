/*
 * Runs the third page of a four-page registration wizard, where the user picks an installed J2534
 * pass-thru driver and types the serial number printed on the device. Validation loads the chosen
 * driver, opens the device, reads its version strings and takes a serial from the module text.
 * When that text has no usable serial, it uses the USB Plug and Play ID instead. A serial that
 * matches the entry is then sent to the online authorization client on a BackgroundWorker, while
 * the UI thread pumps messages until the answer arrives or two minutes pass. Entries are kept in
 * the shared UserInformationMgr slot through WriteData and restored by ReadData when the page is
 * loaded again.
 */
namespace ElroLio.Toolbox.j2534ToolBox.Pages.LoginScreen
{
    // System
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using System.ComponentModel;

    using ElroLio.Toolbox.Core.Managers;
    using ElroLio.Toolbox.Core.Managers.Objects;

    using ElroLio.Driver.J2534;

    using J2534TBAuth_CLIENT;

    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.Validator;

    using ElroLio.Driver.J2534.Objects;

    using ElroLio.Toolbox.j2534ToolBox.CustomObjects;
    using ElroLio.Toolbox.j2534ToolBox.Forms;

    using BaseForm = ElroLio.Toolbox.j2534ToolBox.Forms.LoginScreen;
    using DeviceInfo = ElroLio.Toolbox.j2534ToolBox.CustomObjects.DeviceInfo;

    using ElroLio.Shared;
    using ElroLio.Driver.J2534.Functions;

    using BelteNia.ExtLib.Utilities;

    /// <summary>
    /// Works as one page hosted by the login form. Navigation and status text go through static
    /// members of the LoginScreen form type, aliased here as BaseForm, while the instance passed to
    /// the constructor is stored in m_LoginMain.
    /// </summary>
    public class RegistrationScreen3 : _LoginPageBase, _IPage
    {
        // Constructor
        public RegistrationScreen3(j2534ToolBox.Forms.LoginScreen MaF)
        {
            // Starts with no answer. Null is the state IsDeviceRegistered waits on, so it must be
            // null before a query begins.
            IsDevRegistered = null;

            // -1 marks a serial not yet read from a device.
            DevInfo = new DeviceInfo(-1, 0);

            // The host form passed in by the caller is kept for the page, but the page's own
            // handlers reach the host through the BaseForm alias instead.
            m_LoginMain = MaF;

            // Only builds the controls. The driver list is filled later by the Load handler and by
            // LoadControl, not here.
            InitializeComponent();
        }

        // Constants
        private const int MAX_ISREGISTERED = 2;
        private const int MAX_SLEEP_MS = 10;

        // Data
        private DeviceInfo DevInfo;
        /// <summary>
        /// Answer of the registration query. It is null while waiting or after a timeout, true when
        /// the server reports the device as registered, and false otherwise. The completion handler
        /// writes it on the UI thread and IsDeviceRegistered polls it.
        /// </summary>
        private bool? IsDevRegistered;
        /// <summary>
        /// Set when a wait times out, so that the next completion is ignored. While it stays set,
        /// new registration checks return null without querying.
        /// </summary>
        private bool CancelAsyncFlag;
        /// <summary>
        /// Holds the worker of the latest query. AsyncIsRegistered replaces it on each call.
        /// </summary>
        private BackgroundWorker AsyncBGW_IsRegistered;

        /// <summary>
        /// Reads and writes the wizard's shared record for this page, so the values survive
        /// switching between pages. WriteData assigns a new record through this setter when none
        /// exists yet.
        /// </summary>
        public RegistrationScreen3Data Data
        {
            get
            {
                // Returns the shared screen-3 data. This is null until WriteData first runs.
                if (UserInformationMgr.Instance.RegScreen.Data3 != null)
                {
                    return UserInformationMgr.Instance.RegScreen.Data3;
                }
                else
                {
                    return null;
                }
            }
            set
            { 
                UserInformationMgr.Instance.RegScreen.Data3 = value; 
            }
        }

        // Properties
        public override LoginPagesTable CtrlName { get { return LoginPagesTable.RegistrationScreen3; } }

        // Handlers       
        private void btn_Cancel_Click_1(object sender, EventArgs e)
        {
            // All three navigation buttons are turned off first, so no further click on this page
            // can start another action while the form switches pages.
            this.btn_Back.Enabled = this.btn_Cancel.Enabled = this.btn_Next.Enabled = false;

            // Saved wizard data is discarded before returning to the login page.
            BaseForm.DestroyData();
            BaseForm.SwitchForm(LoginPagesTable.LoginScreen_Login);
        }
        private void btn_Next_Click(object sender, EventArgs e)
        {
            // The controls are disabled for the whole check, because validation pumps messages
            // while it waits for the server.
            SetUIState(false);

            this.btn_Back.Enabled = this.btn_Cancel.Enabled = this.btn_Next.Enabled = false;

            // Get rid of CarDaq-Plus if the user entered it
            if (this.btn_RegistrationForm_SerialNumber.Text != String.Empty)
            {
                // Keeps only the text after the first '-'. For example, "CDP-12345" becomes
                // "12345".
                if (this.btn_RegistrationForm_SerialNumber.Text.Contains("-"))
                {
                    this.btn_RegistrationForm_SerialNumber.Text = this.btn_RegistrationForm_SerialNumber.Text.Substring(this.btn_RegistrationForm_SerialNumber.Text.IndexOf('-') + 1);
                }
            }

            // Remove PassThruPro specified number
            if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem != null)
            {
                if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem.ToString() == "PassThruPro")
                {
                    // For this driver, a six-digit entry that starts with "50" keeps its last four
                    // digits. For example, "501234" becomes "1234".
                    if (this.btn_RegistrationForm_SerialNumber.Text.Length == 6)
                    {
                        if (this.btn_RegistrationForm_SerialNumber.Text.StartsWith("50"))
                        {
                            this.btn_RegistrationForm_SerialNumber.Text = this.btn_RegistrationForm_SerialNumber.Text.Substring(2);
                        }
                    }
                }
            }

            // On success the wizard moves on to screen 4. On failure the buttons are re-enabled
            // and the corrected text is still saved.
            if (ValidateProcess(this.btn_RegistrationForm_SerialNumber.Text))
            {
                WriteData();

                BaseForm.SwitchForm(LoginPagesTable.RegistrationScreen4, eSlideSide.Left);
                BaseForm.SetMessage("Device Validated Ok; Continuing.", false, false);
            }
            else
            {
                this.btn_Back.Enabled = this.btn_Cancel.Enabled = this.btn_Next.Enabled = true;

                WriteData();
                SetUIState(true);
            }
        }
        /// <summary>
        /// Copies the page's current state into Data: the selected driver's display text, the
        /// vendor and product fields found for its name, the raw serial entry and its integer
        /// value. Back, Next and Validate Device call it on both success and failure, so the typed
        /// text is kept either way.
        /// </summary>
        private void WriteData()
        {
            if (Data == null)
            {
                Data = new Core.Managers.Objects.RegistrationScreen3Data();
            }

            if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem != null)
            {
                // The driver's display text is saved so that ReadData can select the same driver
                // again after a rescan.
                Data.LanteNoDriverName = ((LanteNoDriver)cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem).ToString();
            }
            // The product lookup uses the driver's Name, not its display text. When no product
            // matches, DeviceName, ManufacturerName and DeviceID keep whatever values they already
            // had.
            if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem != null)
            {
                var vp = DTSpec.DetermineVendorProductByProductName(((LanteNoDriver)cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem).Name);

                if (vp != null)
                {
                    Data.DeviceName = vp.DeviceName;
                    Data.ManufacturerName = vp.Vendor;
                    Data.DeviceID = vp.UpdateCode;
                }
            }

            int temp = 0;

            // The text is stored as it stands after the click handlers' trimming, even when it
            // fails validation.
            Data.SerialEntered = btn_RegistrationForm_SerialNumber.Text;

            // Entries that do not parse are stored as -1, so later screens can tell that the entry
            // was not numeric.
            if (Int32.TryParse(Data.SerialEntered, out temp))
            {
                Data.SerialEnteredInt = temp;
            }
            else
            {
                Data.SerialEnteredInt = -1;
            }
        }
        /// <summary>
        /// Restores a saved entry and selection. It does nothing when no record exists, leaving the
        /// list as it was.
        /// </summary>
        private void ReadData()
        {
            if (Data != null)
            {
                // The saved text is restored before the list is rebuilt, and it stays in the box
                // even when no driver matches.
                btn_RegistrationForm_SerialNumber.Text = Data.SerialEntered;

                // The list is rebuilt from a fresh driver scan, and the saved driver is matched by
                // display text. If no driver matches, nothing is selected.
                this.cmb_RegistrationForm_DeviceCurrentlyOwned.Items.Clear();

                // The scan has to run before AddRange so that DriverList reflects the drivers
                // installed now.
                J2534DLL.Instance.ScanForDrivers();
                this.cmb_RegistrationForm_DeviceCurrentlyOwned.Items.AddRange(J2534DLL.Instance.DriverList);

                for (int i = 0; i < this.cmb_RegistrationForm_DeviceCurrentlyOwned.Items.Count; i++)
                {
                    // List items are the driver objects added from DriverList, so the cast holds
                    // for each entry.
                    var item = (LanteNoDriver)this.cmb_RegistrationForm_DeviceCurrentlyOwned.Items[i];

                    if (item.ToString() == Data.LanteNoDriverName)
                    {
                        cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only the validator is touched here. Field values are saved by WriteData in the click
        /// handlers, not on unload.
        /// </summary>
        public void Unload()
        {
            // Validation is turned off when leaving the page so that hidden fields do not raise
            // errors.
            this.superValidator1.Enabled = false;
        }
        /// <summary>
        /// Prepares the page for display. A saved record restores the entry and selection, and a
        /// first visit only rebuilds the driver list.
        /// </summary>
        public void LoadControl()
        {
            // ReadData fills the list only when saved data exists. Otherwise the list is filled
            // here.
            ReadData();

            // ReadData never creates the record, so a null Data here means a first visit. The list
            // is then rebuilt with nothing selected.
            if (Data == null)
            {
                this.cmb_RegistrationForm_DeviceCurrentlyOwned.Items.Clear();

                J2534DLL.Instance.ScanForDrivers();
                this.cmb_RegistrationForm_DeviceCurrentlyOwned.Items.AddRange(J2534DLL.Instance.DriverList);
            }
        }
        /// <summary>
        /// Goes back without validation. The current entry is saved first, so returning to this
        /// page shows it again.
        /// </summary>
        private void btn_Back_Click(object sender, EventArgs e)
        {
            this.btn_Back.Enabled = this.btn_Cancel.Enabled = this.btn_Next.Enabled = false;

            WriteData();

            // Forward moves slide left and backward moves slide right, matching the other page
            // switches here.
            BaseForm.SwitchForm(LoginPagesTable.RegistrationScreen2, eSlideSide.Right);
        }

        // Miscellaneous Methods
        private void SetUIState(bool UIState)
        {
            // Turns every input and button of the page on or off together. Validation turns them
            // off while it waits, and the help panel turns them off while it is shown.
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.Enabled = UIState;
            this.btn_RegistrationForm_SerialNumber.Enabled = UIState;
            this.BtnValidateDevice.Enabled = UIState;
            this.btn_Cancel.Enabled = UIState;
            this.btn_Back.Enabled = UIState;
            this.btn_Next.Enabled = UIState;
            this.btn_SerialNumberFinder.Enabled = UIState;
        }

        /// <summary>
        /// This does the same normalising and validation as Next, so a successful check also
        /// advances the wizard.
        /// </summary>
        private void BtnValidateDevice_Click(object sender, EventArgs e)
        {
            SetUIState(false);

            // Get rid of CarDaq-Plus if the user entered it
            if (this.btn_RegistrationForm_SerialNumber.Text != String.Empty)
            {
                if (this.btn_RegistrationForm_SerialNumber.Text.Contains("-"))
                {
                    this.btn_RegistrationForm_SerialNumber.Text = this.btn_RegistrationForm_SerialNumber.Text.Substring(this.btn_RegistrationForm_SerialNumber.Text.IndexOf('-') + 1);
                }
            }

            // Remove PassThruPro specified number
            if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem != null)
            {
                if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem.ToString() == "PassThruPro")
                {
                    if (this.btn_RegistrationForm_SerialNumber.Text.Length == 6)
                    {
                        if (this.btn_RegistrationForm_SerialNumber.Text.StartsWith("50"))
                        {
                            this.btn_RegistrationForm_SerialNumber.Text = this.btn_RegistrationForm_SerialNumber.Text.Substring(2);
                        }
                    }
                }
            }

            if (ValidateProcess(this.btn_RegistrationForm_SerialNumber.Text))
            {
                WriteData();

                BaseForm.SwitchForm(LoginPagesTable.RegistrationScreen4, eSlideSide.Left);
                BaseForm.SetMessage("Device Validated Ok; Continuing.", false, false);
            }
            else
            {
                // Unlike Next, no separate re-enable of the navigation buttons is needed, because
                // SetUIState(true) also turns them back on.
                WriteData();
                SetUIState(true);
            }
        }
        /// <summary>
        /// Runs the designer validators on both fields. The driver list needs a selection, and the
        /// serial box needs text that matches ^[0-9]+$. For example, "12a45" fails the pattern, and
        /// the method returns false.
        /// </summary>
        private bool ValidateEntry()
        {
            bool temp = true;

            // Highlights are cleared first so that only the fields failing this check are marked.
            // Both fields are validated even if the first one fails.
            this.superValidator1.Highlighter.SetHighlightColor(this.cmb_RegistrationForm_DeviceCurrentlyOwned, eHighlightColor.None);
            this.superValidator1.Highlighter.SetHighlightColor(this.btn_RegistrationForm_SerialNumber, eHighlightColor.None);

            if (!this.superValidator1.Validate(this.cmb_RegistrationForm_DeviceCurrentlyOwned))
            {
                temp = false;
            }
            if (!this.superValidator1.Validate(this.btn_RegistrationForm_SerialNumber))
            {
                temp = false;
            }

            if (!temp)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true when the entry passes the field checks, the device answers, the serial read
        /// from it matches the entry, and the registration query says the device is not yet
        /// registered. After a false result the calling handler re-enables the page.
        /// </summary>
        private bool ValidateProcess(string ayStr_SerialNum)
        {
            // Clear Validation Messages
            BaseForm.SetMessage("Validating Serial Number...", false, true);

            // Field errors stop validation before any driver is loaded, and the validators mark
            // the failing fields.
            if (!ValidateEntry())
            {
                return false;
            }

            // The validators run first. An entry of only spaces is rejected here.
            if (ayStr_SerialNum.Trim() == String.Empty)
            {
                BaseForm.SetMessage("Invalid Serial Number", false, true);

                return false;
            }

            // Set when no serial can be read from the module text. It selects the USB lookup at
            // the end.
            bool deviceType = false;

            // DevInfo is reset to an unknown serial (-1) on every attempt, so a serial from an
            // earlier device cannot carry over.
            DevInfo = new DeviceInfo(-1, 0);

            if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem == null)
            {
                // The driver list is reloaded so that a driver installed since the screen opened
                // can be chosen.
                LoadControl();
                BaseForm.SetMessage("No Device Selected.", false, true);
                return false;
            }

            try
            {
                // A thrown exception shows a critical dialog and ends validation, and the device
                // is not opened in that case.
                uint iResult = J2534DLL.Instance.LoadDriver((LanteNoDriver)(cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem));
            }
            catch (Exception ex)
            {
                MsgMgr.Instance.WriteBlockingMsgBox("Critical Failure", "Driver Failed Loading", "The Driver failed loading. This could mean a corrupted driver, a system hangup, or more.",
                    eTaskDialogIcon.Stop, eTaskDialogButton.Ok, eTaskDialogBackgroundColor.Red); return false;
            }

            // Receives the device handle from PTOPEN. The version read and the close both use it.
            uint LibPTOpen = 0;

            // J2534 version strings are limited to 80 characters, so each buffer is sized to that.
            byte[] ModuleID = new byte[80];
            byte[] ApiVersion = new byte[80];
            byte[] LibraryVersion = new byte[80];

            // The device is opened with a null name, which selects the default device of the
            // loaded driver. Every exit after a successful open must call PTCLOSE and
            // UnLoadDriver.
            uint LibResult = (uint)J2534DLL.Instance.PTOPEN(IntPtr.Zero, ref LibPTOpen);

            // Any non-zero J2534 status means the open failed. The driver is unloaded, and no
            // close is made because no handle was returned.
            if (LibResult != 0)
            {
                eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Connect Failed", "Connection Failed", @"<font size=""2"" color=""black""><div padding=""20,0,5,0"">1. Ensure vehicle power is being provided to the J2534 tool.</div><div padding=""20,0,0,0"">2. No other J2534 Application is running on this PC.</div><div padding=""20,0,0,0"">3. Retry.</div></font>",
                    eTaskDialogIcon.Stop, eTaskDialogButton.Ok);

                // Each failure path from here on unloads the driver before returning.
                BaseForm.SetMessage("Device Not Responding", false, true);
                J2534DLL.Instance.UnLoadDriver();
                return false;
            }

            // The version call fills the three 80-byte buffers in place, starting from element 0.
            // The serial is parsed from ModuleID further down.
            LibResult = (uint)J2534DLL.Instance.PTREADVERSION(LibPTOpen, ref ModuleID[0], ref ApiVersion[0], ref LibraryVersion[0]);

            // A failed version read closes the handle before unloading, in the same order used on
            // success.
            if (LibResult != 0)
            {
                eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Query Failed", "Query Failed", @"<font size=""2"" color=""black"">Driver Error. Querying the device has failed.</font>",
                    eTaskDialogIcon.Stop, eTaskDialogButton.Ok);

                BaseForm.SetMessage("Device Not Responding", false, true);
                LibResult = (uint)J2534DLL.Instance.PTCLOSE(LibPTOpen);
                J2534DLL.Instance.UnLoadDriver();
                return false;
            }

            // Close and unload happen before the result is checked, so the driver is released even
            // when closing fails.
            LibResult = (uint)J2534DLL.Instance.PTCLOSE(LibPTOpen);
            J2534DLL.Instance.UnLoadDriver();

            if (LibResult != 0)
            {
                eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Close Failed", "Close Failed", @"<font size=""2"" color=""black"">Driver Error. Closing the device has failed.</font>",
                    eTaskDialogIcon.Stop, eTaskDialogButton.Ok);

                BaseForm.SetMessage("Device Not Responding", false, true);
                J2534DLL.Instance.UnLoadDriver();

                return false;
            }

            // The product is looked up only after the device has been closed, so an unknown
            // product still ends validation with the driver released.
            var vp = DTSpec.DetermineVendorProductByProductName(((LanteNoDriver)cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem).Name);

            if (vp == null)
            {
                BaseForm.WriteBlockingMsgBox("Unknown Device", "Exception Hit", @"<font size=""2"" color=""black"">This version of the Toolbox does not support the device you've selected. If you believe this to be in error, please call support.</font>",
                        eTaskDialogIcon.Stop, eTaskDialogButton.Ok);

                BaseForm.SetMessage("No Device Selected.", false, true);
                return false;
            }

            // The device type comes from the product's UpdateCode. The online registration query
            // uses it together with the serial.
            DevInfo = new DeviceInfo(-1, vp.UpdateCode);

            string module = String.Empty;
            string SerialStr = String.Empty;
            int outInt; int tempInt;

            // Convert To C-Sharp String
            string compiled = BelteNia.ExtLib.Utilities.Utility.AsciiByteToString(ModuleID);

            // Two module-text layouts are recognised, one with a "Serial#:" marker and one with
            // "SN:". Any other text goes to the USB lookup.
            if (compiled.Contains("Serial#:"))
            {
                // Get Serial Number
                module = compiled.Substring(0, compiled.IndexOf("Serial#:"));
                // Skips the 8 characters of "Serial#:" and takes everything after it. The next
                // line keeps only the text before the first '('. For example, "ModX Serial#: 12345
                // (rev)" yields "12345".
                SerialStr = compiled.Substring(module.Length + 8, compiled.Length - (module.Length + 8));
                // When the text after the marker has no '(', the whole trimmed text is kept.
                int iParen = SerialStr.IndexOf('(');
                SerialStr = (iParen >= 0 ? SerialStr.Substring(0, iParen) : SerialStr).Trim();

                try
                {
                    // Anything thrown in this block, including from ValidateSerialNumber, ends
                    // with the short status message and a false result.
                    if (!Int32.TryParse(SerialStr, out outInt))
                    {
                        // RP1210 からシリアル番号の取得に失敗しました。
                        deviceType = true;
                    }
                    else
                    {
                        // The device serial is stored before the comparison, because
                        // ValidateSerialNumber compares the entry with it and the background query
                        // sends it to the server.
                        DevInfo.SerialNumber = outInt;

                        if (!ValidateSerialNumber(ayStr_SerialNum))
                        {
                            return false;
                        }

                        // This branch sets a success message itself, while the "SN:" branch
                        // returns without one.
                        BaseForm.SetMessage("Device Validated Ok; Continuing.", false, true);
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    BaseForm.SetMessage("E_TIMEOUT|EXCEPTION", false, true);
                    return false;
                }
            }
            else if (compiled.Contains("SN:"))
            {
                module = compiled.Substring(0, compiled.IndexOf("SN:"));
                // Skips the 3 characters of "SN:". The next line takes the 6 characters that start
                // at offset 10 of the remainder. A remainder shorter than 16 characters throws,
                // and the catch below reports a driver error.
                SerialStr = compiled.Substring(module.Length + 3, compiled.Length - (module.Length + 3));
                tempInt = 0;

                try
                {
                    // For example, a remainder of " ABCDEFGHI123456" gives "123456", because
                    // characters 10 to 15 are taken.
                    SerialStr = SerialStr.Substring(10, 6).Trim();
                    if (!Int32.TryParse(SerialStr, out outInt))
                    {
                        // RP1210 からシリアル番号の取得に失敗しました。
                        deviceType = true;
                    }
                    else
                    {
                        DevInfo.SerialNumber = outInt;

                        if (!ValidateSerialNumber(ayStr_SerialNum))
                        {
                            return false;
                        }

                        return true;
                    }
                }
                catch (Exception ex)
                {
                    eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Unknown Exception", "Exception Hit", @"<font size=""2"" color=""black"">Driver Error. Accessing the device has failed. Please restart the toolbox and try again. If this error is repeatable please upgrade your drivers and call support.</font>",
                            eTaskDialogIcon.Stop, eTaskDialogButton.Ok);

                    BaseForm.SetMessage("Device Not Responding", false, true);

                    return false;
                }
                
            }
            else
            {
                deviceType = true;
            }

            // Check for J2534; these devices have no serial  number. Validate via Dev.Check everything is alright.
            if (deviceType)
            {
                // This path is taken when the module text has no known serial marker or the serial
                // does not parse. The serial is then read from the USB PnP device ID, using the
                // product's DeviceIDCode.
                return ValidateSerialNumber(ayStr_SerialNum, vp.DeviceIDCode);
            }

            return false;
        }

        /// <summary>
        /// Runs the online registration check and waits for it. It returns true if the device is
        /// registered, false if it is not or if the worker failed, and null on a timeout or while
        /// an earlier timed-out worker is still outstanding.
        /// </summary>
        private bool? IsDeviceRegistered()
        {
            // If a previous wait timed out and its worker has not yet completed, the flag is still
            // set and this call returns null at once, without querying.
            if (CancelAsyncFlag)
            {
                IsDevRegistered = null;
                return null;
            }

            IsDevRegistered = null;

            try
            {
                bool DoOnce = true;
                // Elapsed time is measured from the local clock reading taken before the worker
                // starts.
                DateTime start_time = DateTime.Now;

                // Pumps the message loop until the completed handler sets IsDevRegistered. The UI
                // stays responsive while the worker runs, but this also lets other clicks run in
                // the meantime.
                while (!IsDevRegistered.HasValue)
                {
                    if (DoOnce)
                    {
                        // The worker starts once, on the first pass, after IsDevRegistered has
                        // been cleared, so the clearing cannot overwrite its answer.
                        AsyncIsRegistered();
                        DoOnce = false;
                    }

                    // MAX_ISREGISTERED is measured in minutes. The wait gives up once more than 2
                    // minutes have passed since the request started.
                    TimeSpan span = new TimeSpan(DateTime.Now.Ticks - start_time.Ticks);

                    if (span.TotalMinutes > MAX_ISREGISTERED)
                    {
                        // The flag makes the late completion handler drop its result and clear the
                        // flag, so the stale answer is not stored.
                        CancelAsyncFlag = true;

                        BaseForm.SetMessage("The chosen device has already been registered", true, false);

                        IsDevRegistered = null;

                        return null;
                    }

                    // Processing messages lets the worker's completion handler run on this thread
                    // and set IsDevRegistered, which ends the loop.
                    Application.DoEvents();
                }

                return IsDevRegistered;
                
            }
            catch (Exception ex)
            {
                // An exception during the wait clears both fields, so the next check starts
                // without a pending cancel. The method then returns false.
                IsDevRegistered = null;
                CancelAsyncFlag = false;

                return false;
            }            
        }
        /// <summary>
        /// Starts the registration query on a new BackgroundWorker. DoWork calls the authorization
        /// client, and the completion handler stores the answer for the waiting loop.
        /// </summary>
        private void AsyncIsRegistered()
        {
            // A new worker is created for each query, and the previous one is replaced without
            // being cancelled.
            AsyncBGW_IsRegistered = new BackgroundWorker();

            AsyncBGW_IsRegistered.DoWork += new DoWorkEventHandler(AsyncBGW_Login_DoWork);
            AsyncBGW_IsRegistered.WorkerSupportsCancellation = true;

            AsyncBGW_IsRegistered.RunWorkerAsync();
            // The completed handler is attached after RunWorkerAsync is called. Completion is
            // raised on the UI thread, which is blocked in the DoEvents loop, so the handler is
            // attached before it can fire.
            AsyncBGW_IsRegistered.RunWorkerCompleted += new RunWorkerCompletedEventHandler(AsyncBGW_Login_RunWorkerCompleted);
        }
        /// <summary>
        /// Runs on the UI thread when the worker ends and turns the worker's Result into
        /// IsDevRegistered, which releases the wait in IsDeviceRegistered.
        /// </summary>
        private void AsyncBGW_Login_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Compared with result below. Result is true at that point, so that branch stores
            // true.
            bool IsRegistered = true;

            // Consumes the cancel flag raised by a timed-out wait, so the next request can start
            // clean.
            if (CancelAsyncFlag)
            {
                CancelAsyncFlag = false;
                return;
            }

            // A null Result means DoWork threw or left Result unset. That outcome is treated as
            // not registered.
            if (e.Result == null)
            {
                IsDevRegistered = false;
                return;
            }

            // DoWork only stores a bool in Result, so the cast holds whenever Result is not null.
            bool result = (bool)e.Result;

            if (!result)
            {
                IsDevRegistered = false;
                return;
            }
            else if (result == IsRegistered)
            {
                IsDevRegistered = true;
                return;
            }
        }
        /// <summary>
        /// Calls the authorization client with the device serial and type, and stores true or false
        /// in Result. The client also returns a text value, and an "Exception" prefix on it is
        /// shown as a database error.
        /// </summary>
        private void AsyncBGW_Login_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string SerialNumber = string.Empty;
                // The client is created with the main window's debug setting.
                LoginAuth auth = new LoginAuth( SystemInformationMgr.Instance.MainWindow.AppDebug );

                // This runs on the worker thread. DevInfo must already hold the serial and device
                // type before the worker starts.
                bool result = auth.IsDeviceRegistered( DevInfo.SerialNumber, DevInfo.DeviceType, out SerialNumber );

                if (result)
                {
                    // Result is set before the exception check. A server-side exception reported
                    // in SerialNumber therefore still counts as registered, and validation fails.
                    e.Result = true;

                    // Exception result from online check for continued operation.
                    if (SerialNumber.StartsWith("Exception"))
                    {
                        BaseForm.SetMessage("Database Exception", true, false);
                        return;
                    }

                    BaseForm.SetMessage("The chosen device has already been registered", true, false);
                    BaseForm.WriteBlockingMsgBox("Device Already Registered", "Device Already Registered",
                        @"<font size=""2"" color=""black"">A device can only be registered to one user. Please use the forgot password screen to retrieve the credentials for the user registered to this device.</font>",
                        eTaskDialogIcon.Stop, eTaskDialogButton.Ok);
                }
                else
                {
                    // False here means the device is free to register, so ValidateSerialNumber
                    // returns true.
                    e.Result = false;
                }
            }
            catch (Exception ex)
            {
                BaseForm.SetMessage("Contacting the server failed; Please ensure there is no firewall blocking the toolbox.");

                // The exception text is shown in a dialog only when the main window's debug
                // setting is on.
                if (SystemInformationMgr.Instance.MainWindow.AppDebug)
                {
                    eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Error", "Error", ex.Message, eTaskDialogIcon.Stop, eTaskDialogButton.Ok);
                }
            }
        }

        /// <summary>
        /// Opens the serial-location help panel over the page and disables the page's controls
        /// until its Close button is pressed.
        /// </summary>
        private void ShowHlpPnl()
        {
            SetUIState(false);

            // The panel stays hidden off-screen at (2000, 2000) when it is closed and is moved
            // into view here.
            this.hlpPnl.Location = new Point(43, 33);
            this.hlpPnl.Visible = true;
            this.hlpPnl.BringToFront();
        }

        /// <summary>
        /// Hides the help panel, moves it back to the off-screen position and re-enables the page.
        /// </summary>
        private void btn_closehlp_Click(object sender, EventArgs e)
        {
            this.hlpPnl.Visible = false;
            this.hlpPnl.Location = new Point(2000, 2000);

            SetUIState(true);
        }
        /// <summary>
        /// Shows a picture of where the serial is printed on the selected device. Nothing happens
        /// without a selection, for a product the lookup does not know, or for product types
        /// without a picture.
        /// </summary>
        private void btn_SerialNumberFinder_Click(object sender, EventArgs e)
        {
            if (cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem == null)
            {
                return;
            }

            var vp = DTSpec.DetermineVendorProductByProductName(((LanteNoDriver)cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem).Name);

            if (vp == null)
            {
                return;
            }

            // J2534 devices and protocol adapters have no serial-location picture, so the help
            // panel is not shown for them.
            if (vp.ProductType == DTSpec.ProductType.J2534_Device)
            {
                return;
            }
            
            if (vp.ProductType == DTSpec.ProductType.RP2010_Protocol_Adapter)
            {
                return;
            }

            // Validation highlights on both fields are cleared before the help panel opens.
            superValidator1.Highlighter.SetHighlightColor(this.cmb_RegistrationForm_DeviceCurrentlyOwned, eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(this.btn_RegistrationForm_SerialNumber, eHighlightColor.None);

            // An UpdateCode of 0 shows no help. Codes without their own case fall back to a
            // picture chosen by product type, and product types that are not listed show nothing.
            switch (vp.UpdateCode)
            {
                case 0:
                    return;
                case 4101:
                    lbl_SNImage.Image = Properties.Resources.AEZFlasherM;
                    break;
                case 4102:
                    lbl_SNImage.Image = Properties.Resources.EaseURIIM;
                    break;
                case 4099:
                    lbl_SNImage.Image = Properties.Resources.BoschFlasherProM;
                    break;
                case 4097:
                    lbl_SNImage.Image = Properties.Resources.CarDAQPlusM;
                    break;
                case 4117:
                    lbl_SNImage.Image = Properties.Resources.CarDAQMSNM;
                    break;
                 case 4100: // PassThruPro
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
                    lbl_SNImage.Image = Properties.Resources.BoschFlasherLTM;
                    break;
                default:

                    switch (vp.ProductType)
                    {
                        case DTSpec.ProductType.CarDAQ_M:
                            lbl_SNImage.Image = Properties.Resources.CarDAQMUnk;
                            break;
                        case DTSpec.ProductType.CarDAQ_Plus:
                        case DTSpec.ProductType.CarDAQ_PlusCMSE:
                            lbl_SNImage.Image = Properties.Resources.CarDAQPlusUnkn;
                            break;
                        case DTSpec.ProductType.Mongoose:
                            lbl_SNImage.Image = Properties.Resources.MongooseUnkn;
                            break;
                        case DTSpec.ProductType.MongoosePro_Edition:
                        case DTSpec.ProductType.MongoosePro_GM:
                        case DTSpec.ProductType.MongoosePro_MultiDS2:
                            lbl_SNImage.Image = Properties.Resources.MongooseUnkn;
                            break;
                        default:
                            // Clearing the picture and returning skips ShowHlpPnl, so the page
                            // stays enabled and no panel appears.
                            lbl_SNImage.Image = null;
                            return;
                    }
                    break;
            }
            
            // Reached only after the switch above has assigned a picture.
            ShowHlpPnl();
        }

        /// <summary>
        /// Checks an entry against a serial already read from the device. The empty product code
        /// makes the two-argument overload skip the USB lookup.
        /// </summary>
        private bool ValidateSerialNumber(string SerialNum)
        {
            return ValidateSerialNumber(SerialNum, string.Empty);
        }
        /// <summary>
        /// Compares the entry with the device serial, then asks the server whether the device is
        /// registered. When VpID holds a product code, the serial is first taken from the USB
        /// device list and replaces DevInfo.SerialNumber. The method returns true when the serials
        /// agree and the device is not registered.
        /// </summary>
        private bool ValidateSerialNumber(string SerialNum, string VpID)
        {
            int out_int = 0;

            // A failed parse is reported in a dialog and on the status line before any comparison.
            if (!Int32.TryParse(SerialNum, out out_int))
            {
                eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Serial Number is Invalid", "Serial Number Failure",
                 @"<font size=""2"" color=""black"">The serial number entered can not be parsed. Please use the help button to determine what number to enter in the box.</font>",
                 eTaskDialogIcon.Stop, eTaskDialogButton.Ok);

                BaseForm.SetMessage("Invalid Serial Number", true, false);
                return false;
            }

            if (out_int != DevInfo.SerialNumber)
            {
                // DevInfo.SerialNumber stays -1 when the device reported no serial. In that case a
                // mismatch is not rejected here and the online check still runs.
                if (DevInfo.SerialNumber != -1)
                {
                    eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Serial Number is Invalid", "Serial Number Failure",
                    @"<font size=""2"" color=""black"">Please enter the correct serial number affixed on the device selected.</font>",
                    eTaskDialogIcon.Stop, eTaskDialogButton.Ok);

                    BaseForm.SetMessage("Invalid Serial Number", true, false);
                    return false;
                }
            }

            // An empty VpID means the serial was already read from the device, so the USB lookup
            // is skipped and only the registration check remains.
            if (VpID == string.Empty)
            {
                // A registered device makes the result false, and a free device makes it true.
                bool? result = IsDeviceRegistered();

                if (result != null)
                {
                    return (!result.Value);
                }
                else
                {
                    BaseForm.SetMessage("Unexpected Null Return; Default Value Assumed; Please call support.\r\n {0}", true, false);

                    return false;
                }
            }

            string deviceID = string.Empty;
            string serialNumber = string.Empty;

            // Looks up USB devices for the product code. The loop below decides on the first one
            // returned.
            var autoResults = RegistrationFunctions.GetUSBDevices(VpID);
           
            foreach (USBDeviceInfo device in autoResults)
            {
                // Keeps the text after the last backslash of the PnP ID, then reads 6 characters
                // starting at offset 9. For example, "USB\VID_X&PID_Y\ABCDEFGHI123456" gives
                // "123456". An ID tail shorter than 15 characters yields no serial and is reported
                // as invalid.
                deviceID = device.PnpDeviceID.Substring(device.PnpDeviceID.LastIndexOf('\\') + 1);
                serialNumber = deviceID.Length >= 15 ? deviceID.Substring(9, 6) : string.Empty;

                int serialNumberValueInt = -1;
                
                if( ! int.TryParse( serialNumber, out serialNumberValueInt ))
                {
                    BaseForm.WriteBlockingMsgBox("Serial Number is Invalid", "Serial Number Failure",
                    @"<font size=""2"" color=""black"">The serial number returned from the device is invalid. Please call support.</font>",
                    eTaskDialogIcon.Stop, eTaskDialogButton.Ok);

                    BaseForm.SetMessage("Invalid Serial Number", true, false);
                    return false;
                }

                // The serial from the USB ID replaces any earlier value, so the comparison and the
                // server query both use it.
                DevInfo.SerialNumber = serialNumberValueInt;

                if (!Int32.TryParse(SerialNum, out out_int))
                {
                    eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Serial Number is Invalid", "Serial Number Failure",
                       @"<font size=""2"" color=""black"">The serial number entered can not be parsed. Please use the help button to determine what number to enter in the box.</font>",
                       eTaskDialogIcon.Stop, eTaskDialogButton.Ok);

                    BaseForm.SetMessage("Invalid Serial Number", true, false);
                    return false;
                }

                // Unlike the check above, this comparison has no -1 case, so a mismatch fails here
                // whatever the serial value is.
                if (out_int != DevInfo.SerialNumber)
                {
                    eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Serial Number is Invalid", "Serial Number Failure",
                        @"<font size=""2"" color=""black"">Please enter the correct serial number affixed on the device selected.</font>",
                        eTaskDialogIcon.Stop, eTaskDialogButton.Ok);

                    BaseForm.SetMessage("Invalid Serial Number", true, false);
                    return false;
                }

                // The registration query sends the USB serial, and a null answer is reported as a
                // server timeout.
                bool? result2 = IsDeviceRegistered();

                if (result2 != null)
                {
                    return (!result2.Value);
                }
                else
                {
                    eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Server Failure", "Validation 'Stuck'", "The server timed out. This could be due to the internet connection going down, or a server side error. Please restart the toolbox and try again. If this continues to occur please call support.",
                        eTaskDialogIcon.Stop, eTaskDialogButton.Ok);

                    return false;
                }
            }

            // This is reached only when GetUSBDevices returns nothing. The first device found
            // decides the result, because every path inside the loop returns.
            return true;
        }

        /// <summary>
        /// Handles the plug-in prompt's button. It hides the prompt, reads the serial from the
        /// selected device into the entry box, then runs Validate Device.
        /// </summary>
        private void btn_AutoPopulate_Click(object sender, EventArgs e)
        {
            this.pnl_PlugInDevice.Visible = false;

            GetSerialNumber retrieve = new GetSerialNumber();

            // With no selection, the only listed driver is picked automatically. With several
            // drivers and no selection, nothing happens.
            if ((LanteNoDriver)cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem == null)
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

            var response = retrieve.GetSerialNum((LanteNoDriver)cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedItem);

            // When no serial can be read from the device, the entry box is left as it is and
            // validation still runs on its current text.
            if (response != null)
            {
                // The read serial is shown as decimal text, and the entry box is enabled in case
                // it was off.
                btn_RegistrationForm_SerialNumber.Text = response.SerialNumber.ToString();
                btn_RegistrationForm_SerialNumber.Enabled = true;
            }

            // Continue
            BtnValidateDevice_Click(null, new EventArgs());
        }
        private void RegistrationScreen3_Load(object sender, EventArgs e)
        {
            // The Load event fills the driver list when the control first loads.
            SetupFormData();
        }
        /// <summary>
        /// Rebuilds the driver list from a fresh scan.
        /// </summary>
        private void SetupFormData()
        {
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.Items.Clear();

            J2534DLL.Instance.ScanForDrivers();
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.Items.AddRange(J2534DLL.Instance.DriverList);

            // With exactly one installed driver, it is locked in as the selection and the plug-in
            // prompt is shown.
            if (cmb_RegistrationForm_DeviceCurrentlyOwned.Items.Count == 1)
            {
                cmb_RegistrationForm_DeviceCurrentlyOwned.SelectedIndex = 0;
                // The plug-in prompt is added to the page before panelEx1, so it appears in front
                // of the form fields.
                cmb_RegistrationForm_DeviceCurrentlyOwned.Enabled = false;
                pnl_PlugInDevice.Visible = true;
            }
        }

        // Designer
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel1;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel2;
        private DevComponents.DotNetBar.ButtonX btn_Cancel;
        private DevComponents.DotNetBar.ButtonX btn_Next;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX labelX1;
        /// <summary>
        /// Holds the driver objects from J2534DLL.DriverList. The selected item's display text and
        /// Name drive validation, saving and the help picture.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_RegistrationForm_DeviceCurrentlyOwned;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX BtnValidateDevice;
        /// <summary>
        /// The serial entry box. The designer limits it to 6 characters and attaches a
        /// required-field validator and a digits-only pattern.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_SerialNumber;
        private DevComponents.DotNetBar.ButtonX btn_SerialNumberFinder;
        private DevComponents.DotNetBar.ButtonX btn_Back;
        /// <summary>
        /// Runs the field validators when ValidateEntry asks for them, and Unload turns it off.
        /// </summary>
        private DevComponents.DotNetBar.Validator.SuperValidator superValidator1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private DevComponents.DotNetBar.PanelEx hlpPnl;
        private DevComponents.DotNetBar.LabelX lbl_SNImage;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel3;
        private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator2;
        private DevComponents.DotNetBar.Validator.RegularExpressionValidator regularExpressionValidator1;
        private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator3;
        private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator1;
        private DevComponents.DotNetBar.ButtonX btn_closehlp;
        /// <summary>
        /// The "Plug In Your Device" prompt, shown by SetupFormData when exactly one driver is
        /// installed. Its button is btn_AutoPopulate.
        /// </summary>
        private DevComponents.DotNetBar.PanelEx pnl_PlugInDevice;
        private DevComponents.DotNetBar.ButtonX btn_AutoPopulate;

        /// <summary>
        /// The components container owns designer parts such as errorProvider1, so disposing it
        /// releases them along with the page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code that builds the page. panelEx1 holds the form fields and buttons, hlpPnl
        /// starts hidden inside it, and pnl_PlugInDevice starts hidden in front of it. The code
        /// also binds the validators to the driver list and serial box, and wires the click and
        /// Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.hlpPnl = new DevComponents.DotNetBar.PanelEx();
            this.btn_closehlp = new DevComponents.DotNetBar.ButtonX();
            this.lbl_SNImage = new DevComponents.DotNetBar.LabelX();
            this.reflectionLabel3 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.btn_Back = new DevComponents.DotNetBar.ButtonX();
            this.btn_RegistrationForm_SerialNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btn_SerialNumberFinder = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.BtnValidateDevice = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cmb_RegistrationForm_DeviceCurrentlyOwned = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.btn_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.btn_Next = new DevComponents.DotNetBar.ButtonX();
            this.reflectionLabel2 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.reflectionLabel1 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.superValidator1 = new DevComponents.DotNetBar.Validator.SuperValidator();
            this.requiredFieldValidator2 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
            this.regularExpressionValidator1 = new DevComponents.DotNetBar.Validator.RegularExpressionValidator();
            this.requiredFieldValidator3 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.requiredFieldValidator1 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("Your error message here.");
            this.pnl_PlugInDevice = new DevComponents.DotNetBar.PanelEx();
            this.btn_AutoPopulate = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.hlpPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.pnl_PlugInDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.Color.LightSlateGray;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.panelEx1.Controls.Add(this.hlpPnl);
            this.panelEx1.Controls.Add(this.btn_Back);
            this.panelEx1.Controls.Add(this.btn_RegistrationForm_SerialNumber);
            this.panelEx1.Controls.Add(this.btn_SerialNumberFinder);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.BtnValidateDevice);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.cmb_RegistrationForm_DeviceCurrentlyOwned);
            this.panelEx1.Controls.Add(this.labelX20);
            this.panelEx1.Controls.Add(this.btn_Cancel);
            this.panelEx1.Controls.Add(this.btn_Next);
            this.panelEx1.Controls.Add(this.reflectionLabel2);
            this.panelEx1.Controls.Add(this.reflectionLabel1);
            this.panelEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx1.Location = new System.Drawing.Point(19, 22);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(629, 269);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(220, 230, 237);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.InactiveBorder;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.CornerDiameter = 24;
            this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // hlpPnl
            // 
            this.hlpPnl.CanvasColor = System.Drawing.SystemColors.Control;
            this.hlpPnl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.hlpPnl.Controls.Add(this.btn_closehlp);
            this.hlpPnl.Controls.Add(this.lbl_SNImage);
            this.hlpPnl.Controls.Add(this.reflectionLabel3);
            this.hlpPnl.Location = new System.Drawing.Point(609, 38);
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
            // btn_Back
            // 
            this.btn_Back.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Back.CausesValidation = false;
            this.btn_Back.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_Back.Location = new System.Drawing.Point(231, 241);
            this.btn_Back.Name = "btn_Back";
            this.btn_Back.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_Back.Size = new System.Drawing.Size(109, 23);
            this.btn_Back.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Back.TabIndex = 44;
            this.btn_Back.Text = "Back";
            this.btn_Back.Click += new System.EventHandler(this.btn_Back_Click);
            // 
            // btn_RegistrationForm_SerialNumber
            // 
            this.btn_RegistrationForm_SerialNumber.BackColor = System.Drawing.Color.White;
            this.btn_RegistrationForm_SerialNumber.Border.Class = "TextBoxBorder";
            this.btn_RegistrationForm_SerialNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.btn_RegistrationForm_SerialNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_RegistrationForm_SerialNumber.Location = new System.Drawing.Point(63, 142);
            this.btn_RegistrationForm_SerialNumber.MaxLength = 6;
            this.btn_RegistrationForm_SerialNumber.Name = "btn_RegistrationForm_SerialNumber";
            this.btn_RegistrationForm_SerialNumber.Size = new System.Drawing.Size(519, 22);
            this.btn_RegistrationForm_SerialNumber.TabIndex = 39;
            this.superValidator1.SetValidator1(this.btn_RegistrationForm_SerialNumber, this.requiredFieldValidator2);
            this.superValidator1.SetValidator2(this.btn_RegistrationForm_SerialNumber, this.regularExpressionValidator1);
            this.btn_RegistrationForm_SerialNumber.WatermarkText = "Enter Serial Number";
            // 
            // btn_SerialNumberFinder
            // 
            this.btn_SerialNumberFinder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_SerialNumberFinder.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btn_SerialNumberFinder.FocusCuesEnabled = false;
            this.btn_SerialNumberFinder.Image = Properties.Resources.exclamation;
            this.btn_SerialNumberFinder.Location = new System.Drawing.Point(562, 121);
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
            this.labelX2.Location = new System.Drawing.Point(63, 197);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(483, 20);
            this.labelX2.TabIndex = 41;
            this.labelX2.Text = "Warning: The drivers must be installed and your device must be plugged in.";
            // 
            // BtnValidateDevice
            // 
            this.BtnValidateDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnValidateDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnValidateDevice.Location = new System.Drawing.Point(63, 170);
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
            this.labelX1.Location = new System.Drawing.Point(17, 120);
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
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.Location = new System.Drawing.Point(63, 88);
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.Name = "cmb_RegistrationForm_DeviceCurrentlyOwned";
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.Size = new System.Drawing.Size(519, 22);
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.TabIndex = 37;
            this.superValidator1.SetValidator1(this.cmb_RegistrationForm_DeviceCurrentlyOwned, this.requiredFieldValidator3);
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.WatermarkText = "Device Name";
            // 
            // labelX20
            // 
            this.labelX20.BackgroundStyle.Class = "";
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.Location = new System.Drawing.Point(17, 66);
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
            this.btn_Cancel.Location = new System.Drawing.Point(116, 241);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_Cancel.Size = new System.Drawing.Size(109, 23);
            this.btn_Cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Cancel.TabIndex = 34;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click_1);
            // 
            // btn_Next
            // 
            this.btn_Next.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Next.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_Next.Location = new System.Drawing.Point(346, 241);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_Next.Size = new System.Drawing.Size(266, 23);
            this.btn_Next.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Next.TabIndex = 33;
            this.btn_Next.Text = "Next";
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // reflectionLabel2
            // 
            this.reflectionLabel2.BackgroundStyle.Class = "";
            this.reflectionLabel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabel2.Location = new System.Drawing.Point(592, 8);
            this.reflectionLabel2.Name = "reflectionLabel2";
            this.reflectionLabel2.Size = new System.Drawing.Size(20, 24);
            this.reflectionLabel2.TabIndex = 32;
            this.reflectionLabel2.Text = "<b><font size=\"0\"><font color=\"#7C3E23\">3/4\r\n</font></font></b>";
            // 
            // reflectionLabel1
            // 
            this.reflectionLabel1.BackgroundStyle.Class = "";
            this.reflectionLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabel1.Location = new System.Drawing.Point(17, 9);
            this.reflectionLabel1.Name = "reflectionLabel1";
            this.reflectionLabel1.Size = new System.Drawing.Size(348, 43);
            this.reflectionLabel1.TabIndex = 31;
            this.reflectionLabel1.Text = "<b><font size=\"+6\">Device <font color=\"#007CF9\">Registration.</font></font></b>";
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(666, 316);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.LightSteelBlue;
            this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.SlateGray;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 2;
            // 
            // superValidator1
            // 
            this.superValidator1.ContainerControl = this;
            this.superValidator1.ErrorProvider = this.errorProvider1;
            this.superValidator1.Highlighter = this.highlighter1;
            this.superValidator1.LicenseKey = "00000000-0000-0000-0000-000000000000";
            // 
            // requiredFieldValidator2
            // 
            this.requiredFieldValidator2.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // regularExpressionValidator1
            // 
            this.regularExpressionValidator1.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            this.regularExpressionValidator1.ValidationExpression = "^[0-9]+$";
            // 
            // requiredFieldValidator3
            // 
            this.requiredFieldValidator3.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            this.highlighter1.LicenseKey = "00000000-0000-0000-0000-000000000000";
            // 
            // requiredFieldValidator1
            // 
            this.requiredFieldValidator1.ErrorMessage = "Your error message here.";
            this.requiredFieldValidator1.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // pnl_PlugInDevice
            // 
            this.pnl_PlugInDevice.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnl_PlugInDevice.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnl_PlugInDevice.Controls.Add(this.btn_AutoPopulate);
            this.pnl_PlugInDevice.Location = new System.Drawing.Point(175, 83);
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
            this.pnl_PlugInDevice.TabIndex = 47;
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
            // RegistrationScreen3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.Controls.Add(this.pnl_PlugInDevice);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panelEx4);
            this.Name = "RegistrationScreen3";
            this.Size = new System.Drawing.Size(666, 316);
            this.Load += new System.EventHandler(this.RegistrationScreen3_Load);
            this.panelEx1.ResumeLayout(false);
            this.hlpPnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.pnl_PlugInDevice.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
