/*
 * Lists the installed J2534 pass-thru drivers, loads the one the user picks, and decides whether
 * the user may go on to the main J2534 window. InitializeControl unloads the current driver,
 * rescans, and fills the combo box. Choosing an entry loads that driver by name, copies the choice
 * to the main window's driver combo, and shows or hides the serial panel. AttemptAutoLogin runs
 * from the button, from Enter in the serial box, or when the scan finds exactly one driver. It
 * reloads the selected driver and gets a serial number in one of three ways: through
 * PTERASEDEVICE, from the typed serial on Bluetooth products, or from the firmware text read by
 * open, read-version and close. That serial goes to a licensing service, and success on any path
 * switches screens. The J2534DLL singleton is the shared state, holding one loaded driver at a
 * time, so each path unloads before it loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Shared;
using ElroLio.Toolbox.Core.Interfaces;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.j2534ToolBox.Forms;
using ElroLio.Toolbox.j2534ToolBox.Managers;
using ElroLio.Toolbox.j2534ToolBox.Pages.LoginScreen;
using BelteNia.ExtLib.Utilities;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;

namespace ElroLio.Toolbox.j2534ToolBox.Pages
{
    /// <summary>
    /// Unload and LoadControl are empty, so all setup, including the driver scan, happens when the
    /// page is constructed.
    /// </summary>
    public class Login : _LoginPageBase, _IPage
    {
        #region Construction
        /// <summary>
        /// Keeps the designer layout, with the serial panel visible and the button at 172. It
        /// leaves m_LoginMain unset.
        /// </summary>
        public Login()
        {
            InitializeComponent();
            InitializeControl();
        }

        /// <summary>
        /// InitializeControl runs inside the constructor, so the unload, the rescan and a possible
        /// auto-login all happen before the page is shown. The two layout lines after it then
        /// override whatever the selection handler set.
        /// </summary>
        public Login(Forms.LoginScreen MaF)
        {
            m_LoginMain = MaF; //Set private variable for other methods
            InitializeComponent();
            InitializeControl();


            // This constructor hides the serial panel and moves the button up until a Bluetooth
            // driver is selected. The designer defaults show the panel.
            pnl_SerialNumber.Visible = false;
            // Must stay equal to the 141 used for non-Bluetooth products in
            // cmb_AutoLogin_SelectedIndexChanged. If only one of them changes, the button jumps
            // when a driver is chosen.
            btn_LoginScr_Register.Location = new Point(27, 141);
        }

        /// <summary>
        /// Public, so it can be called again to refresh the list. Each call resets the combo's
        /// items, text and watermark before refilling it.
        /// </summary>
        public void InitializeControl()
        {
            // No unload or rescan is done while the DLL is in use. An early return leaves the
            // driver list as it was.
            if (J2534DLL.Instance.InUse)
            {
                // The box is modal, so the caller waits until it is dismissed. On a freshly built
                // page the combo is still empty at this point.
                DialogResult res = MessageBox.Show(
                    "This action can only be performed when the device is not in use. " +
                    "\r\nPlease complete the current action and try again.",
                    "Device In Use",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The current driver is unloaded before scanning so the scan and the new list do not
            // depend on a driver that is still loaded.
            J2534DLL.Instance.UnLoadDriver();
            // Clearing the items drops the selection. The selection handler returns at once for
            // index -1, so no driver is loaded at this step.
            cmb_AutoLogin.Items.Clear();
            cmb_AutoLogin.Text = string.Empty;
            // The watermark shows only while no entry is selected, which prompts the user to
            // choose.
            cmb_AutoLogin.WatermarkText = "Select A Driver";

            // ScanForDrivers refreshes DriverList. A null list leaves the combo empty, the Count
            // check below fails, and no auto-login is tried.
            J2534DLL.Instance.ScanForDrivers();
            var drivers = J2534DLL.Instance.DriverList;
            if (drivers != null)
            {
                // The items must be LanteNoDriver objects, because both AttemptAutoLogin and the
                // selection handler cast SelectedItem to that type. In the selection handler a
                // wrong type throws InvalidCastException with no catch.
                cmb_AutoLogin.Items.AddRange(drivers);
            }

            // When exactly one driver is installed, login is tried at once. AttemptAutoLogin
            // returns immediately if nothing is selected, so this only proceeds if adding the
            // items left one selected.
            if (cmb_AutoLogin.Items.Count == 1)
            {
                AttemptAutoLogin();
            }
        }

        /// <summary>
        /// Gives no return value. The outcome is either a switch to the J2534 form or a dialog or
        /// status message, and the user stays on this page. The outer try turns any exception from
        /// the steps below into a Critical Failure dialog.
        /// </summary>
        public void AttemptAutoLogin()
        {
            // Declared outside the inner try so that the product lookup after the load can use it.
            LanteNoDriver cmbItem;

            try
            {
                #region Validation
                // With no selection the method returns silently. No dialog is shown and the loaded
                // driver is not touched.
                if (cmb_AutoLogin.SelectedIndex == -1)
                {
                    return;
                }
                // Unloads any previously loaded driver so that LoadDriver below starts from a
                // clean state, including when the selection changed the loaded driver.
                J2534DLL.Instance.UnLoadDriver();
                #endregion



                // A selected item of another type throws here, and the outer general catch reports
                // it.
                cmbItem = (LanteNoDriver) cmb_AutoLogin.SelectedItem;

                try
                {
                    // Loads from the combo item itself, not from the Driver name that the
                    // selection handler set.
                    J2534DLL.Instance.LoadDriver(cmbItem);
                }
                catch (Exception ex)
                {
                    // The call blocks until the user closes it. The exception text is not shown,
                    // and the method returns with no driver loaded.
                    var result = MsgMgr.Instance.WriteBlockingMsgBox("Critical Failure", 
                        "Driver Failed Loading", 
                        "The Driver failed loading. This could mean a corrupted driver, a system hang-up, or more.", 
                        eTaskDialogIcon.Delete, 
                        eTaskDialogButton.Ok);

                    return;
                }

                // The product is looked up from the driver's name. That name therefore picks the
                // branch below and supplies the UpdateCode sent to the service.
                var vProduct = DTSpec.DetermineVendorProductByProductName(cmbItem.Name);

                #region Save Preference
                // The selected driver name is saved before login is attempted, so it is kept even
                // when login fails.
                SettingsMgr.Instance.General.PassThruDeviceCmbBoxName = cmb_AutoLogin.Text;
                #endregion

                #region Login
                // A single client serves all three branches. The PTERASEDEVICE 0 and 7 outcomes
                // never call it.
                var proxy = new J2534TBAuth_CLIENT.J2534TBAuthSvcClientRest();
                // Stays 0 unless syncGetDevicePermissions writes it. It is read only after a
                // failed permission call.
                long isValid = 0;

                // PTERASEDEVICE is only present for some drivers. When it is null, the branch is
                // chosen by product type instead.
                if (J2534DLL.Instance.PTERASEDEVICE != null)
                {
                    // Returns 0 when the device is activated, so login goes ahead offline with no
                    // server check. Returns 7 when the device is missing or not activated, and the
                    // activator shortcut is offered. Any other value falls through to the
                    // open/read/close query and the server check.
                    var eraseDevice = J2534DLL.Instance.PTERASEDEVICE(1);

                    if (eraseDevice == 0)
                    {
                        // The same two calls close every successful path: mark the user as
                        // activated offline, then switch to the J2534 form. On this path the
                        // driver loaded above is still loaded at the switch.
                        UserInformationMgr.Instance.SetActivatedOffline();
                        WindowMgr.Instance.SwitchScreen(WindowMgr.ApplicationWindows.J2534Form);
                    }
                    else if (eraseDevice == 7)
                    {
                        // Clicking this command runs StartActivator_Executed, which looks up and
                        // launches the activator program.
                        var cmdStartActivator = new Command();
                        cmdStartActivator.Enabled = true;
                        cmdStartActivator.Image = Resources.Properties.Resources.IconPng;
                        cmdStartActivator.Executed += StartActivator_Executed;
                        cmdStartActivator.Text = "Universal Device Activator";

                        TaskDialogInfo aboutInfo = new TaskDialogInfo(
                            "Device Missing/Inactivated",
                            eTaskDialogIcon.Delete,
                            "Device Missing Or Inactivated",
                            "Please ensure that your device is plugged in and functional. " +
                            "The auto-login feature is not compatible with Bluetooth." + 
                            "\r\nIf so it may not be activated." +
                            "\r\n\r\nIf the device has not be been used and needs to be activated " +
                            "you may do so using the Universal Activator found in your start menu " +
                            "when you installed your drivers. Once activation is complete, please " +
                            "try to login again." +
                            "\r\n", eTaskDialogButton.Ok);
                        // Sets the activator command as the dialog's button list.
                        aboutInfo.Buttons = new Command[] { cmdStartActivator };

                        // Shown with this page as owner. The driver stays loaded after the
                        // following return, so the user can retry login once activation is done.
                        TaskDialog.Show(this, aboutInfo);

                        return;
                    }
                    else
                    {


                        // Device id filled in by PTOPEN. Every call that follows must use this
                        // same handle, and it must be closed before the driver is unloaded.
                        uint devCons = 0x00;

                        // Only szFirmwareVersion is parsed later. The other two buffers exist
                        // because PTREADVERSION fills all three, in the order firmware, DLL, API.
                        var pcApiVersion = new byte[80];
                        var pcDllVersion = new byte[80];
                        var szFirmwareVersion = new byte[80];

                        // IntPtr.Zero opens the driver's default device. A nonzero result means no
                        // device was opened, so there is nothing to close and only the driver is
                        // unloaded.
                        var result = (uint)J2534DLL.Instance.PTOPEN(IntPtr.Zero, ref devCons);
                        if (result != 0)
                        {
                            var res = BaseForm.WriteBlockingMsgBox("Connect Failed", "Connection Failed",
                                "<font size=\"2\" color=\"black\"><div padding=\"20,0,5,0\">1. Ensure the device is plugged into the PC and the drivers are installed.</div><div padding=\"20,0,0,0\">2. No other J2534 Application is running on this PC.</div><div padding=\"20,0,0,0\">3. Retry.</div></font>",
                                eTaskDialogIcon.Delete, eTaskDialogButton.Ok);
                            // The status line is set on the base form as well as in the dialog, so
                            // the failure stays visible after the dialog closes.
                            BaseForm.SetMessage("Device Not Responding", false, true);
                            J2534DLL.Instance.UnLoadDriver();
                            return;
                        }

                        // The 80-byte buffers are passed by reference to their first element, so
                        // the driver writes straight into the arrays. The firmware text, which
                        // carries the serial number, must fit within 80 bytes.
                        result = (uint)J2534DLL.Instance.PTREADVERSION(devCons, ref szFirmwareVersion[0], ref pcDllVersion[0], ref pcApiVersion[0]);
                        if (result != 0)
                        {
                            var res = BaseForm.WriteBlockingMsgBox("Query Failed", "Query Failed",
                                "<font size=\"2\" color=\"black\">Driver Error. Querying the device has failed.</font>",
                                eTaskDialogIcon.Delete, eTaskDialogButton.Ok);
                            BaseForm.SetMessage("Device Not Responding", false, true);

                            // Closes the device that opened successfully before the driver is
                            // unloaded after a failed read. Unloading first would leave the handle
                            // open inside the DLL. The close result is ignored because the read
                            // failure is already being reported.
                            result = (uint)J2534DLL.Instance.PTCLOSE(devCons);

                            J2534DLL.Instance.UnLoadDriver();
                            return;
                        }

                        // The device is closed and the driver unloaded before the serial is parsed
                        // or the server is called. The network call therefore never holds the
                        // device open, and only the buffer copied by PTREADVERSION is used
                        // afterwards.
                        result = (uint)J2534DLL.Instance.PTCLOSE(devCons);
                        J2534DLL.Instance.UnLoadDriver();
                        if (result != 0)
                        {
                            var res = BaseForm.WriteBlockingMsgBox("Close Failed", "Close Failed",
                                "<font size=\"2\" color=\"black\">Driver Error. Closing the device has failed.</font>",
                                eTaskDialogIcon.Delete, eTaskDialogButton.Ok);
                            BaseForm.SetMessage("Device Not Responding", false, true);
                            J2534DLL.Instance.UnLoadDriver();
                            return;
                        }

                        string fullSerial;
                        int shortSerial;
                        // The parse works only on the copied firmware bytes, because the device is
                        // already closed and the driver unloaded.
                        GetSerialNumberFromAscii(szFirmwareVersion, out fullSerial, out shortSerial);

                        // The page handler waits for the service's answer. The serial is sent
                        // exactly as parsed, trimmed but with any bracketed suffix kept.
                        if (proxy.syncGetDevicePermissions(vProduct.UpdateCode, fullSerial, out isValid))
                        {
                            UserInformationMgr.Instance.SetActivatedOffline();
                            WindowMgr.Instance.SwitchScreen(WindowMgr.ApplicationWindows.J2534Form);
                        }
                        else
                        {
                            // The body text is left empty here and chosen below from isValid.
                            TaskDialogInfo info = new TaskDialogInfo(
                                    "Auto-Login Failed",
                                    eTaskDialogIcon.Delete,
                                    "Device Login Failed",
                                    "", eTaskDialogButton.Ok);

                            // The service reports -1 in isValid when it could not be reached. Any
                            // other failure is treated as a device problem and gets the plug-in or
                            // in-use message.
                            if (isValid == -1)
                            {
                                info.Text = "Could not contact the server. Please check that you are not being prevented by a firewall or specially configured proxy. " +
                                    "If this has worked previously, please call support for help.";
                            }
                            else
                            {
                                info.Text = "Please ensure that your device is plugged in and functional." +
                                  "\r\nIf so it may be in use." +
                                  "\r\n\r\nEnsure that no other application is currently your device and please try to login again." +
                                  "\r\n";
                            }

                            var qres = TaskDialog.Show(this, info);
                        }
                    }
                }
                else if (vProduct.ProductType == DTSpec.ProductType.BT12SBlueTooth
                    || vProduct.ProductType == DTSpec.ProductType.BT12USBBlueTooth)
                {
                    // Used only when UpdateCode is not 4100. For 4100 it stays 0 and is ignored.
                    int serialNumber = 0;
                    // Product code 4100 takes the serial as free text. Every other Bluetooth
                    // product must have a whole-number serial, which is then sent in its
                    // normalised integer form. For example, " 0123" is sent as "123".
                    if (vProduct.UpdateCode != 4100)
                    {
                        // TryParse accepts surrounding spaces and a leading sign, and rejects
                        // letters and values above int.MaxValue. "12a" and "3000000000" both fail,
                        // while "-5" passes and is sent as "-5".
                        if (!int.TryParse(tb_SerialNumber.Text, out serialNumber))
                        {
                            // This failure goes only to the status line, with no dialog. The
                            // driver loaded above stays loaded.
                            BaseForm.SetMessage("Auto-Login Failed. Please ensure the serial number is correct.");
                            return;
                        }
                    }

                    // For 4100 the box text is sent as typed, including spaces or an empty string.
                    var serialText = vProduct.UpdateCode == 4100 ? tb_SerialNumber.Text : serialNumber.ToString();

                    // This branch never opens the device. The serial comes only from the text box.
                    if (proxy.syncGetDevicePermissions(vProduct.UpdateCode, serialText, out isValid))
                    {
                        UserInformationMgr.Instance.SetActivatedOffline();
                        WindowMgr.Instance.SwitchScreen(WindowMgr.ApplicationWindows.J2534Form);
                    }
                    else
                    {
                        TaskDialogInfo info = new TaskDialogInfo(
                            "Auto-Login Failed",
                            eTaskDialogIcon.Delete,
                            "Device Login Failed",
                            "", eTaskDialogButton.Ok);

                        // The -1 rule is the same as in the firmware branch: -1 means the server
                        // could not be reached, and anything else gets the device message.
                        if (isValid == -1)
                        {
                            info.Text = "Could not contact the server. Please check that you are not being prevented by a firewall or specially configured proxy. " +
                                        "If this has worked previously, please call support for help.";
                        }
                        else
                        {
                            info.Text = "Please ensure that your device is plugged in and functional." +
                                        "\r\nIf so it may be in use." +
                                        "\r\n\r\nEnsure that no other application is currently your device and please try to login again." +
                                        "\r\n";
                        }

                        var res = TaskDialog.Show(this, info);
                    }
                }
                else
                {
                    // This is the same open, read-version and close sequence as the PTERASEDEVICE
                    // branch, for drivers where that function is null and the product is not
                    // Bluetooth. A change to one copy needs the same change in the other.
                    uint devCons = 0x00;

                    var pcApiVersion = new byte[80];
                    var pcDllVersion = new byte[80];
                    var szFirmwareVersion = new byte[80];

                    // IntPtr.Zero again asks for the driver's default device. devCons is valid
                    // only when the result is 0.
                    var result = (uint)J2534DLL.Instance.PTOPEN(IntPtr.Zero, ref devCons);
                    if (result != 0)
                    {
                        var res = BaseForm.WriteBlockingMsgBox("Connect Failed", "Connection Failed",
                            "<font size=\"2\" color=\"black\"><div padding=\"20,0,5,0\">1. Ensure the device is plugged into the PC and the drivers are installed.</div><div padding=\"20,0,0,0\">2. No other J2534 Application is running on this PC.</div><div padding=\"20,0,0,0\">3. Retry.</div></font>",
                            eTaskDialogIcon.Delete, eTaskDialogButton.Ok);
                        BaseForm.SetMessage("Device Not Responding", false, true);
                        J2534DLL.Instance.UnLoadDriver();
                        return;
                    }

                    // The buffers are passed by their first element, as in the other branch, so
                    // the firmware text must fit in 80 bytes.
                    result = (uint)J2534DLL.Instance.PTREADVERSION(devCons, ref szFirmwareVersion[0], ref pcDllVersion[0], ref pcApiVersion[0]);
                    if (result != 0)
                    {
                        var res = BaseForm.WriteBlockingMsgBox("Query Failed", "Query Failed",
                            "<font size=\"2\" color=\"black\">Driver Error. Querying the device has failed.</font>",
                            eTaskDialogIcon.Delete, eTaskDialogButton.Ok);
                        BaseForm.SetMessage("Device Not Responding", false, true);

                        result = (uint)J2534DLL.Instance.PTCLOSE(devCons);

                        J2534DLL.Instance.UnLoadDriver();
                        return;
                    }

                    // Closing before the service call means the network request never holds the
                    // device open.
                    result = (uint)J2534DLL.Instance.PTCLOSE(devCons);
                    if (result != 0)
                    {
                        var res = BaseForm.WriteBlockingMsgBox("Close Failed", "Close Failed",
                            "<font size=\"2\" color=\"black\">Driver Error. Closing the device has failed.</font>",
                            eTaskDialogIcon.Delete, eTaskDialogButton.Ok);
                        BaseForm.SetMessage("Device Not Responding", false, true);
                        J2534DLL.Instance.UnLoadDriver();
                        return;
                    }

                    string fullSerial;
                    int shortSerial;
                    // The serial is parsed from the firmware text in the same way as in the other
                    // query branch.
                    GetSerialNumberFromAscii(szFirmwareVersion, out fullSerial, out shortSerial);

                    // The service gets this branch's UpdateCode and the parsed fullSerial. isValid
                    // is read only if the call fails.
                    if (proxy.syncGetDevicePermissions(vProduct.UpdateCode, fullSerial, out isValid))
                    {
                        UserInformationMgr.Instance.SetActivatedOffline();
                        WindowMgr.Instance.SwitchScreen(WindowMgr.ApplicationWindows.J2534Form);
                    }
                    else
                    {
                        TaskDialogInfo info = new TaskDialogInfo(
                            "Auto-Login Failed",
                            eTaskDialogIcon.Delete,
                            "Device Login Failed",
                            "", eTaskDialogButton.Ok);

                        if (isValid == -1)
                        {
                            info.Text = "Could not contact the server. Please check that you are not being prevented by a firewall or specially configured proxy. " +
                                        "If this has worked previously, please call support for help.";
                        }
                        else
                        {
                            info.Text = "Please ensure that your device is plugged in and functional." +
                                        "\r\nIf so it may be in use." +
                                        "\r\n\r\nEnsure that no other application is currently your device and please try to login again." +
                                        "\r\n";
                        }

                        var res = TaskDialog.Show(this, info);
                    }
                }

                #endregion

            }
            catch(AccessViolationException)
            {
                 // This catch must stay above catch (Exception), because C# rejects a specific
                 // catch placed after a general one. The message asks for a driver reinstall and
                 // leaves out the exception text.
                 TaskDialog.Show(this, new TaskDialogInfo(
                            "Exception",
                            eTaskDialogIcon.Delete,
                            "Critical Failure",
                            "There was a critical failure in attempting to process the login. Please reinstall the drivers of the device selected.",
                            eTaskDialogButton.Ok));
            }
            catch (Exception ex)
            {
                // Any other failure shows ex.Message. The driver is left in whatever state the
                // failing step produced.
                TaskDialog.Show(this, new TaskDialogInfo(
                    "Exception",
                    eTaskDialogIcon.Delete,
                    "Critical Failure",
                    "There was a critical failure in attempting to process the login. " + 
                    "\r\n\r\nException:\r\n" + ex.Message, 
                    eTaskDialogButton.Ok));
            }
        }
        #endregion

        #region Event Handlers


        /// <summary>
        /// Wired to tb_SerialNumber.KeyPress in InitializeComponent. e.Handled is not set, so every
        /// key, Enter included, still reaches the text box.
        /// </summary>
        private void tb_LoginWindow_Password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the serial box starts a login, the same as the Auto Login button.
            if (e.KeyChar == '\r')
            {
                // The click handler ignores both of its arguments, so passing null and
                // EventArgs.Empty is enough.
                btn_LoginScr_Register_Click(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Splits the firmware string returned by PTREADVERSION into the full serial text and a
        /// numeric short serial. Callers here use only fullSerial. Both out values are always
        /// assigned, so the signature holds on every path.
        /// </summary>
        public void GetSerialNumberFromAscii(byte[] sFirmwareVersion, out string fullSerial, out int ShortSerial)
        {
            // The parse below works on this string. Both markers are matched case-sensitively, so
            // "serial#:" or "sn:" fall through to the empty result.
            var firmwareVersion = Utility.AsciiByteToString(sFirmwareVersion);

            // "Serial#:" is tested first, so text that has both markers is parsed by this branch.
            if (firmwareVersion.Contains("Serial#:"))
            {
                // The length of the text before the marker equals the marker's index. The next
                // lines use it to step past the marker.
                var sfinedserial1 = firmwareVersion.Substring(0, firmwareVersion.IndexOf("Serial#:"));
                // Takes everything after the 8 characters of "Serial#:" and trims it, so
                // fullSerial keeps any bracketed text that follows the number. For "FW 1.2
                // Serial#: 12345 (A)" fullSerial is "12345 (A)".
                fullSerial = firmwareVersion.Substring(firmwareVersion.IndexOf("Serial#:") + 8).Trim();
                // Holds the untrimmed text after the marker. In "FW 1.2 Serial#: 12345 (A)" the
                // marker is at 7, so this starts at 15 and gives " 12345 (A)".
                var sfinedserial2 = firmwareVersion.Substring(sfinedserial1.Length + 8, firmwareVersion.Length - (sfinedserial1.Length + 8));
                // Keeps only the text up to the first '(' as the short serial. For "FW 1.2
                // Serial#: 12345 (A)" the result is "12345". When no '(' follows the marker, the
                // whole trimmed text is kept.
                var parenIndex = sfinedserial2.IndexOf('(');
                sfinedserial2 = (parenIndex >= 0 ? sfinedserial2.Substring(0, parenIndex) : sfinedserial2).Trim();
                
                // A short serial that is not numeric comes out as 0 instead of failing the parse.
                // TryParse already writes 0 on failure, so this line only makes that explicit.
                if (!int.TryParse(sfinedserial2, out ShortSerial))
                {
                    ShortSerial = 0;
                }
            }
            else if (firmwareVersion.Contains("SN:"))
            {
                // Same approach with the three-character marker "SN:".
                var sfinedserial1 = firmwareVersion.Substring(0, firmwareVersion.IndexOf("SN:"));
                // fullSerial is everything after "SN:", trimmed. No bracket handling is applied on
                // this branch.
                fullSerial = firmwareVersion.Substring(firmwareVersion.IndexOf("SN:") + 3).Trim();
                var sfinedserial2 = firmwareVersion.Substring(sfinedserial1.Length + 3, firmwareVersion.Length - (sfinedserial1.Length + 3));
                // Takes the 6 characters that start 10 characters after "SN:" as the short serial.
                // The text after the marker must be at least 16 characters long, or Substring
                // throws.
                sfinedserial2 = sfinedserial2.Substring(10, 6).Trim();
                // For after-marker text "0123456789987654", characters 10 to 15 give "987654", so
                // ShortSerial is 987654. A non-digit in that window gives 0.
                if (!int.TryParse(sfinedserial2, out ShortSerial))
                {
                    ShortSerial = 0;
                }
            }
            else
            {
                // Firmware text with neither marker gives an empty fullSerial. That empty value is
                // still sent to the licensing service.
                ShortSerial = 0; 
                 fullSerial = "";
            }
        }

        /// <summary>
        /// Runs from the activator command in the dialog that is shown when PTERASEDEVICE returns
        /// 7.
        /// </summary>
        private void StartActivator_Executed(object sender, EventArgs e)
        {
            string sKeysFilesAppPath = string.Empty;
            // The activator path is read from this registry key under HKLM. If the key or the
            // value is missing, the path stays empty and the manual instructions are shown.
            var regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\DrabeTec, Inc.\Activator");
            if (regKey != null)
            {
                // The one-argument OpenSubKey opens the key read-only. The value must be stored as
                // a string, because this cast throws for other registry types. A missing value
                // gives the empty default.
                sKeysFilesAppPath = (string)regKey.GetValue(@"ActivatorApplication", string.Empty);
                regKey.Close();
                regKey.Dispose();
            }

            // A path that is only whitespace counts as missing and gets the same instructions.
            if (string.IsNullOrWhiteSpace(sKeysFilesAppPath))
            {
                TaskDialog.Show(this,
                                new TaskDialogInfo("Warning!",
                                                   eTaskDialogIcon.Delete,
                                                   "Application Missing",
                                                   "The activator could not be automatically started. \r\nPlease run it manually by choosing the ElroLio Activator in your Start Menu. \r\nIt is can be found in the DrabeTec \\ {Device} folder. ",
                                                   eTaskDialogButton.Ok));
                return;
            }

            try
            {
                // Process.Start throws when the stored path does not exist or cannot be run. The
                // same manual instructions are shown in that case.
                System.Diagnostics.Process.Start(sKeysFilesAppPath);
            }
            catch (Exception)
            {
                // Shows the same text as the missing-path dialog under a different title. The
                // exception from Process.Start is not shown.
                TaskDialog.Show(this,
                                new TaskDialogInfo("Not Installed",
                                                   eTaskDialogIcon.Delete,
                                                   "Application Missing",
                                                   "The activator could not be automatically started. \r\nPlease run it manually by choosing the ElroLio Activator in your Start Menu. \r\nIt is can be found in the DrabeTec \\ {Device} folder. ",
                                                   eTaskDialogButton.Ok));
            }
        }

        #endregion



        /// <summary>
        /// Skips the device and the licensing checks entirely. It marks the user as offline, not as
        /// activated offline.
        /// </summary>
        private void btn_OfflineLogin_Click(object sender, EventArgs e)
        {
            // No driver is loaded or unloaded here. Whatever the selection handler loaded stays
            // loaded for the J2534 form.
            UserInformationMgr.Instance.SetOffline();
            WindowMgr.Instance.SwitchScreen(WindowMgr.ApplicationWindows.J2534Form);
        }


        /// <summary>
        /// Wired to the Auto Login button. It runs the same AttemptAutoLogin path as Enter in the
        /// serial box.
        /// </summary>
        private void btn_LoginScr_Register_Click(object sender, EventArgs e)
        {
            AttemptAutoLogin();
        }

        /// <summary>
        /// Empty, so leaving the page does not unload the selected driver.
        /// </summary>
        public void Unload()
        {
        }

        /// <summary>
        /// Empty, because the constructors already scan drivers and lay out the controls.
        /// </summary>
        public void LoadControl()
        {
        }


        /// <summary>
        /// Hands control to the base form, which shows the LoginScreen_Login page.
        /// </summary>
        private void btn_Login_Click(object sender, EventArgs e)
        {
            BaseForm.SwitchForm(LoginPagesTable.LoginScreen_Login);
        }


        /// <summary>
        /// Runs whenever the selection changes, which loads a driver before any login is tried.
        /// AttemptAutoLogin later unloads it and reloads from the item.
        /// </summary>
        private void cmb_AutoLogin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Clear in InitializeControl and an empty list both end here without touching the
            // driver.
            if (cmb_AutoLogin.SelectedIndex == -1) return;
            if (cmb_AutoLogin.SelectedItem == null) return;

            var item = (LanteNoDriver)cmb_AutoLogin.SelectedItem;

            var name = string.Empty;
            var text = string.Empty;

            if (cmb_AutoLogin.SelectedIndex >= 0)
            {
                name = ((LanteNoDriver)(cmb_AutoLogin.SelectedItem)).Name;
                // text is always empty at this point, so the check only returns early when the
                // driver name is empty.
                if (text == name) return;

                // Loads by name through the Driver property. The selected item itself is loaded
                // only later, by AttemptAutoLogin.
                J2534DLL.Instance.Driver = name;
                J2534DLL.Instance.LoadDriver();
            }
            else
            {
                J2534DLL.Instance.Driver = string.Empty;
            }

            if ((LanteNoDriver)cmb_AutoLogin.SelectedItem == null)
            {
                text = string.Empty;
                J2534DLL.Instance.UnLoadDriver();
                return;
            }

            //Force sync with this
            ((j2534ToolBoxFrm)(object)SystemInformationMgr.Instance.MainWindow.FrmRefPtr).cmbb_DriverSelection.Text = cmb_AutoLogin.Text;
            ((j2534ToolBoxFrm)(object)SystemInformationMgr.Instance.MainWindow.FrmRefPtr).cmbb_DriverSelection.SelectedItem = item;

            // Uses the same name lookup as AttemptAutoLogin, so the layout chosen here matches the
            // login branch that will run.
            var vencode = DTSpec.DetermineVendorProductByProductName(item.Name);

            if (vencode.ProductType == DTSpec.ProductType.BT12SBlueTooth
                || vencode.ProductType == DTSpec.ProductType.BT12USBBlueTooth)
            {
                // Moves the login button down so the serial panel shown for Bluetooth products
                // fits above it. 141 is the position used when the panel is hidden.
                btn_LoginScr_Register.Location = new Point(27, 172);
                pnl_SerialNumber.Visible = true;
            }
            else
            {
                // Back to the position the constructor sets when the serial panel is hidden.
                btn_LoginScr_Register.Location = new Point(27, 141);
                pnl_SerialNumber.Visible = false;
            }
        }

        #region Auto Generated Code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.btn_OfflineLogin = new DevComponents.DotNetBar.ButtonX();
            this.LoginPnl = new DevComponents.DotNetBar.PanelEx();
            this.btn_LoginScr_Register = new DevComponents.DotNetBar.ButtonX();
            this.pnl_SerialNumber = new DevComponents.DotNetBar.PanelEx();
            this.tb_SerialNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.pnl_Username = new DevComponents.DotNetBar.PanelEx();
            this.cmb_AutoLogin = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelEx4.SuspendLayout();
            this.LoginPnl.SuspendLayout();
            this.pnl_SerialNumber.SuspendLayout();
            this.pnl_Username.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx4.Controls.Add(this.btn_OfflineLogin);
            this.panelEx4.Controls.Add(this.LoginPnl);
            this.panelEx4.Controls.Add(this.labelX1);
            this.panelEx4.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.MaximumSize = new System.Drawing.Size(666, 316);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(666, 316);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(238)))), ((int)(((byte)(252)))));
            this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(70)))), ((int)(((byte)(137)))));
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 2;
            // 
            // btn_OfflineLogin
            // 
            this.btn_OfflineLogin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_OfflineLogin.CausesValidation = false;
            this.btn_OfflineLogin.ColorTable = DevComponents.DotNetBar.eButtonColor.DarkMoneyTwins;
            this.btn_OfflineLogin.CommandParameter = "DT";
            this.btn_OfflineLogin.FocusCuesEnabled = false;
            this.btn_OfflineLogin.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OfflineLogin.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.disconnectW;
            this.btn_OfflineLogin.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btn_OfflineLogin.Location = new System.Drawing.Point(619, 272);
            this.btn_OfflineLogin.Name = "btn_OfflineLogin";
            this.btn_OfflineLogin.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_OfflineLogin.Size = new System.Drawing.Size(37, 37);
            this.btn_OfflineLogin.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btn_OfflineLogin.TabIndex = 6;
            this.btn_OfflineLogin.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btn_OfflineLogin.Tooltip = "Offline Only";
            this.btn_OfflineLogin.Click += new System.EventHandler(this.btn_OfflineLogin_Click);
            // 
            // LoginPnl
            // 
            this.LoginPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LoginPnl.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(138)))), ((int)(((byte)(183)))));
            this.LoginPnl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.LoginPnl.Controls.Add(this.btn_LoginScr_Register);
            this.LoginPnl.Controls.Add(this.pnl_SerialNumber);
            this.LoginPnl.Controls.Add(this.labelX2);
            this.LoginPnl.Controls.Add(this.pnl_Username);
            this.LoginPnl.DisabledBackColor = System.Drawing.Color.Empty;
            this.LoginPnl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginPnl.Location = new System.Drawing.Point(158, 32);
            this.LoginPnl.Name = "LoginPnl";
            this.LoginPnl.Size = new System.Drawing.Size(351, 234);
            this.LoginPnl.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.LoginPnl.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(219)))));
            this.LoginPnl.Style.BackColor2.Color = System.Drawing.SystemColors.InactiveBorder;
            this.LoginPnl.Style.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.LoginPnl.Style.BorderColor.Color = System.Drawing.Color.SteelBlue;
            this.LoginPnl.Style.CornerDiameter = 24;
            this.LoginPnl.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.LoginPnl.Style.GradientAngle = 90;
            this.LoginPnl.TabIndex = 0;
            // 
            // btn_LoginScr_Register
            // 
            this.btn_LoginScr_Register.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_LoginScr_Register.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btn_LoginScr_Register.Location = new System.Drawing.Point(27, 172);
            this.btn_LoginScr_Register.Name = "btn_LoginScr_Register";
            this.btn_LoginScr_Register.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_LoginScr_Register.Size = new System.Drawing.Size(296, 26);
            this.btn_LoginScr_Register.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btn_LoginScr_Register.TabIndex = 9;
            this.btn_LoginScr_Register.Text = "Auto Login";
            this.btn_LoginScr_Register.Click += new System.EventHandler(this.btn_LoginScr_Register_Click);
            // 
            // pnl_SerialNumber
            // 
            this.pnl_SerialNumber.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(216)))), ((int)(((byte)(227)))));
            this.pnl_SerialNumber.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.pnl_SerialNumber.Controls.Add(this.tb_SerialNumber);
            this.pnl_SerialNumber.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnl_SerialNumber.Location = new System.Drawing.Point(27, 140);
            this.pnl_SerialNumber.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnl_SerialNumber.Name = "pnl_SerialNumber";
            this.pnl_SerialNumber.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.pnl_SerialNumber.Size = new System.Drawing.Size(296, 29);
            this.pnl_SerialNumber.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnl_SerialNumber.Style.BackColor1.Color = System.Drawing.Color.White;
            this.pnl_SerialNumber.Style.BackColor2.Color = System.Drawing.Color.White;
            this.pnl_SerialNumber.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnl_SerialNumber.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnl_SerialNumber.Style.CornerDiameter = 12;
            this.pnl_SerialNumber.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnl_SerialNumber.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnl_SerialNumber.Style.GradientAngle = 90;
            this.pnl_SerialNumber.TabIndex = 10;
            this.pnl_SerialNumber.Text = "panelEx2";
            // 
            // tb_SerialNumber
            // 
            this.tb_SerialNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tb_SerialNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_SerialNumber.Location = new System.Drawing.Point(11, 6);
            this.tb_SerialNumber.Name = "tb_SerialNumber";
            this.tb_SerialNumber.PreventEnterBeep = true;
            this.tb_SerialNumber.Size = new System.Drawing.Size(274, 16);
            this.tb_SerialNumber.TabIndex = 0;
            this.tb_SerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_SerialNumber.WatermarkText = "Enter The Serial Number Of Your Device";
            this.tb_SerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_LoginWindow_Password_KeyPress);
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.tbIcoClr;
            this.labelX2.Location = new System.Drawing.Point(112, 17);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(127, 77);
            this.labelX2.TabIndex = 8;
            this.labelX2.Text = "labelX2";
            // 
            // pnl_Username
            // 
            this.pnl_Username.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(216)))), ((int)(((byte)(227)))));
            this.pnl_Username.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.pnl_Username.Controls.Add(this.cmb_AutoLogin);
            this.pnl_Username.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnl_Username.Location = new System.Drawing.Point(27, 109);
            this.pnl_Username.Name = "pnl_Username";
            this.pnl_Username.Padding = new System.Windows.Forms.Padding(8, 7, 8, 2);
            this.pnl_Username.Size = new System.Drawing.Size(296, 29);
            this.pnl_Username.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnl_Username.Style.BackColor1.Color = System.Drawing.Color.White;
            this.pnl_Username.Style.BackColor2.Color = System.Drawing.Color.White;
            this.pnl_Username.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnl_Username.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnl_Username.Style.CornerDiameter = 12;
            this.pnl_Username.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnl_Username.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnl_Username.Style.GradientAngle = 90;
            this.pnl_Username.TabIndex = 3;
            this.pnl_Username.Text = "panelEx2";
            // 
            // cmb_AutoLogin
            // 
            this.cmb_AutoLogin.DisplayMember = "Text";
            this.cmb_AutoLogin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AutoLogin.FocusCuesEnabled = false;
            this.cmb_AutoLogin.ItemHeight = 16;
            this.cmb_AutoLogin.Location = new System.Drawing.Point(11, 2);
            this.cmb_AutoLogin.Name = "cmb_AutoLogin";
            this.cmb_AutoLogin.Size = new System.Drawing.Size(274, 24);
            this.cmb_AutoLogin.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cmb_AutoLogin.TabIndex = 0;
            this.cmb_AutoLogin.SelectedIndexChanged += new System.EventHandler(this.cmb_AutoLogin_SelectedIndexChanged);
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(163, 46);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(341, 203);
            this.labelX1.TabIndex = 7;
            this.labelX1.Text = "Please Select Your Device Below To Continue";
            this.labelX1.WordWrap = true;
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.Controls.Add(this.panelEx4);
            this.MaximumSize = new System.Drawing.Size(666, 316);
            this.MinimumSize = new System.Drawing.Size(666, 316);
            this.Name = "Login";
            this.Size = new System.Drawing.Size(666, 316);
            this.panelEx4.ResumeLayout(false);
            this.LoginPnl.ResumeLayout(false);
            this.pnl_SerialNumber.ResumeLayout(false);
            this.pnl_Username.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PanelEx panelEx4;
        /// <summary>
        /// Its click handler skips the device and licensing checks and marks the user as offline.
        /// </summary>
        private ButtonX btn_OfflineLogin;
        private PanelEx LoginPnl;
        /// <summary>
        /// Its Location is moved between 141 and 172 at runtime, depending on whether the serial
        /// panel is shown.
        /// </summary>
        private ButtonX btn_LoginScr_Register;
        private LabelX labelX2;
        private PanelEx pnl_Username;
        private LabelX labelX1;
        /// <summary>
        /// Holds LanteNoDriver items added by InitializeControl. Its selection drives both the
        /// driver load and the layout.
        /// </summary>
        private ComboBoxEx cmb_AutoLogin;
        /// <summary>
        /// Shown only for the two Bluetooth product types, and hidden by the constructor that takes
        /// a login screen.
        /// </summary>
        private PanelEx pnl_SerialNumber;
        /// <summary>
        /// Read only on the Bluetooth branch of AttemptAutoLogin. On the other branches the typed
        /// text is ignored.
        /// </summary>
        private TextBoxX tb_SerialNumber;


        #endregion

    }
}
