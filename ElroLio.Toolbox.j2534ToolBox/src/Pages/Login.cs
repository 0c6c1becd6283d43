/*
 * Builds the login page that picks a J2534 pass-thru driver, checks the attached device and
 * decides whether the user enters the main J2534 screen as online-activated, offline-activated or
 * offline. Construction scans for drivers into cmb_AutoLogin. Choosing an entry loads that driver,
 * syncs the main window's driver combo and shows the serial-number box only for USB2 and USB3
 * products. The register button, or Enter in the serial box, runs AttemptAutoLogin. It reloads the
 * driver, confirms the device is present, then either asks the authorization client for
 * permissions, using a serial typed in or read from the device's firmware string, or acts on the
 * status from the driver's PTERASEDEVICE call. Failure paths report through a dialog or status
 * message and return without switching screens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using ElroLio.Shared;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.j2534ToolBox.Forms;
using ElroLio.Toolbox.j2534ToolBox.Managers;
using ElroLio.Toolbox.j2534ToolBox.Pages.LoginScreen;
using J2534TBAuth_CLIENT;
using Microsoft.Win32;
using ElroLio.Toolbox.Resources.Properties;
using BelteNia.ExtLib.Utilities;

namespace ElroLio.Toolbox.j2534ToolBox.Pages
{
    public partial class Login : _LoginPageBase, _IPage
    {
        /// <summary>
        /// Unnamed, so it coordinates only callers inside this process; it is taken and released
        /// only around AttemptAutoLogin in the register click. A Mutex is owned by the thread that
        /// waited on it, and that thread can acquire it again.
        /// </summary>
        readonly System.Threading.Mutex qMutex = new System.Threading.Mutex();

        /// <summary>
        /// The designer layout shows the serial box, with the register button at 172 below it.
        /// </summary>
        public Login()
        {
            InitializeComponent();
            InitializeControl();
        }

        /// <summary>
        /// Keeps the owning login screen, then hides the serial box and moves the register button
        /// up to y 141, the slot the serial panel (y 140) would fill. InitializeControl runs before
        /// the panel is hidden, so any auto-login it triggers happens during construction.
        /// </summary>
        public Login(Forms.LoginScreen MaF)
        {
            m_LoginMain = MaF;
            InitializeComponent();
            InitializeControl();
            pnl_SerialNumber.Visible = false;
            btn_LoginScr_Register.Location = new Point(27, 141);
        }

        /// <summary>
        /// Refills the driver list from a fresh scan. It is called from both constructors, so its
        /// dialogs can appear while the page is still being built.
        /// </summary>
        public void InitializeControl()
        {
            // While the driver is busy, the method stops here without unloading or rescanning, so
            // the combo keeps its designer state.
            if (J2534DLL.Instance.InUse)
            {
                MessageBox.Show("This action can only be performed when the device is not in use. \r\nPlease complete the current action and try again.", "Device In Use", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Unloading first means no driver from an earlier selection stays loaded while the
            // list is rebuilt.
            J2534DLL.Instance.UnLoadDriver();    
            cmb_AutoLogin.Items.Clear();
            cmb_AutoLogin.Text = string.Empty;
            cmb_AutoLogin.WatermarkText = "Select A Driver";
            J2534DLL.Instance.ScanForDrivers();
            // A null list just leaves the combo empty with the "Select A Driver" watermark.
            LanteNoDriver[] list = J2534DLL.Instance.DriverList;
            if (null != list)
                cmb_AutoLogin.Items.AddRange(list);
           
            //When a single driver is available, attempt the auto login.
            if (cmb_AutoLogin.Items.Count == 1)
            {
                // AttemptAutoLogin goes on only if the combo has a selected item; otherwise it
                // returns at its first check.
                AttemptAutoLogin();
            }
        }

        /// <summary>
        /// Runs the whole login decision for the driver selected in cmb_AutoLogin. On success it
        /// marks the user's activation in UserInformationMgr and switches to the J2534 form;
        /// otherwise it shows why and returns. AccessViolationException and any other exception are
        /// turned into a "Critical Failure" dialog rather than escaping to the caller.
        /// </summary>
        public void AttemptAutoLogin()
        {
            try
            {
                // With nothing selected there is no driver to load, so it returns silently.
                if (cmb_AutoLogin.SelectedIndex == -1)
                    return;
                // The driver is unloaded and loaded again on each attempt, so a driver loaded by
                // the selection handler is replaced by a fresh instance.
                J2534DLL.Instance.UnLoadDriver();
                LanteNoDriver objSelectedDriver = (LanteNoDriver)cmb_AutoLogin.SelectedItem;

                try
                {
                    // A load failure of any exception type is reported in a blocking box, and the
                    // method returns before the device is touched.
                    J2534DLL.Instance.LoadDriver(objSelectedDriver);
                }
                catch(Exception)
                {
                    MsgMgr.Instance.WriteBlockingMsgBox("Critical Failure", "Driver Failed Loading", "The Driver failed loading. This could mean a corrupted driver, a system hang-up, or more.",
                           eTaskDialogIcon.Delete, eTaskDialogButton.Ok, eTaskDialogBackgroundColor.Red);
                    return;
                }
                // The vendor/product description chosen from the driver name drives everything
                // below: the USB device ID to look for, the product type branch and the update
                // code sent to the server.
                DTSpec.VendorProduct oProduct = DTSpec.DetermineVendorProductByProductName(objSelectedDriver.Name);
               
                // The combo text is saved to settings before any device check, so it is stored
                // even when the login later fails.
                SettingsMgr.Instance.General.PassThruDeviceCmbBoxName = cmb_AutoLogin.Text;

                // One client instance serves whichever branch below asks for permissions.
                J2534TBAuthSvcClientRest oRestClient = new J2534TBAuthSvcClientRest();

                //Online Activation of Device
                long clientID = 0;

                //Find out if Device is present.
                if (!USBUtilities.IsUsbDevicePresent(oProduct.DeviceIDCode))
                {
                    // This second presence check is consulted only when the product-specific
                    // device ID is not found; the method stops only when both checks fail.
                    if (!USBUtilities.IsDrewUsbDevicePresent())
                    {
                        var task = new TaskDialogInfo
                        {
                            DialogButtons = eTaskDialogButton.Ok,
                            DialogColor = eTaskDialogBackgroundColor.Red,
                            TaskDialogIcon = eTaskDialogIcon.Delete,
                            Header = "Device Login Failed",
                            Title = "Auto-Login Failed"
                        };
                        task.Text = "Please ensure that your device is plugged in and functional.";
                        var result_d = TaskDialog.Show(this, task);
                        return;
                    }
                }

                /****************************PRE DEVICE DEFINED SECTION******************/
                bool isDeviceActivated = J2534DLL.Instance.PTERASEDEVICE != null;
                // The branch depends on whether the loaded driver exposes PTERASEDEVICE. Without
                // it, the serial comes from the user (USB2/USB3) or from the device's version
                // query. With it, the call's status decides.
                if (isDeviceActivated != true)
                {
                    // USB2 and USB3 products take their serial from tb_SerialNumber, which the
                    // selection handler shows only for these types.
                    if(oProduct.ProductType == DTSpec.ProductType.USB2 || oProduct.ProductType == DTSpec.ProductType.USB3 )
                    {
                        int dummy = 0;
                        // For update code 4100 the text is sent exactly as typed. For any other
                        // code it must parse as an int, and the parsed value is sent, so "007"
                        // goes out as "7". If it fails to parse, only a status message is shown.
                        if (oProduct.UpdateCode != 4100 &&  !int.TryParse(tb_SerialNumber.Text, out dummy))
                        {
                            BaseForm.SetMessage("Auto-Login Failed. Please ensure the serial number is correct.");
                            return;
                        }
                        // clientID is filled by the call whatever its result, and the failure
                        // branch below reads it to pick its message.
                        if( oRestClient.syncGetDevicePermissions(oProduct.UpdateCode, (oProduct.UpdateCode == 4100 ) ? tb_SerialNumber.Text : dummy.ToString(), out clientID))
                        {
                            // A non-zero clientID records an online activation tied to that ID;
                            // zero records an offline activation. Both then open the J2534 form.
                            if (clientID != 0)
                                UserInformationMgr.Instance.SetActivatedOnline(clientID);
                            else
                                UserInformationMgr.Instance.SetActivatedOffline();
                            WindowMgr.Instance.SwitchScreen(WindowMgr.ApplicationWindows.J2534Form);
                        }
                        else
                        {
                            var task = new TaskDialogInfo
                            {
                                DialogButtons = eTaskDialogButton.Ok,
                                DialogColor = eTaskDialogBackgroundColor.Red,
                                TaskDialogIcon = eTaskDialogIcon.Delete,
                                Header = "Device Login Failed",
                                Title = "Auto-Login Failed"
                            };
                            // clientID -1 gets the server-unreachable text. Otherwise the text
                            // depends on whether both USB checks see the device.
                            if (clientID == -1)
                                task.Text = "Could not contact the server. Please check that you are not being prevented by a firewall or specially configured proxy. If this has worked previously, please call support for help.";
                            else if(USBUtilities.IsUsbDevicePresent(oProduct.DeviceIDCode) && USBUtilities.IsDrewUsbDevicePresent())
                                task.Text = "Please ensure that your device is plugged in and functional.\r\nIf so it may be in use.\r\n\r\nEnsure that no other application is currently your device and please try to login again.\r\nIf a serial number was requested, ensure that it is correct.";
                            else
                                task.Text = "Please ensure that your device is plugged in and functional.";
                            var result_d = TaskDialog.Show(this, task);
                            return;
                        }
                    }
                    else //Vast majority of devices are activated through Parameter Query if they dont match and they dont have DeviceERase command. 
                    {
                        // The three 80-byte buffers get the version strings from PTREADVERSION,
                        // which is handed a reference to element 0 of each. Only the firmware
                        // buffer is parsed afterwards.
                        uint deviceID = 0;
                        byte[] firmDataRequested = new byte[80];
                        byte[] ecusWVer = new byte[80];
                        byte[] vinNumb = new byte[80];
                        //Open The Device for Query
                        if (J2534DLL.Instance.PTOPEN(IntPtr.Zero, ref deviceID) != 0)
                        {
                            // PTOPEN is called with IntPtr.Zero as its first argument, and any
                            // non-zero return counts as failure. The driver is unloaded so the
                            // next attempt starts clean.
                            BaseForm.WriteBlockingMsgBox("Connect Failed", "Connection Failed", "<font size=\"2\" color=\"black\"><div padding=\"20,0,5,0\">1. Ensure the device is plugged into the PC and the drivers are installed.</div>"
                                                            + "<div padding=\"20,0,0,0\">2. No other J2534 Application is running on this PC.</div><div padding=\"20,0,0,0\">3. Retry.</div></font>", eTaskDialogIcon.Delete, eTaskDialogButton.Ok);
                            BaseForm.SetMessage("Device Not Responding", false, true);
                            J2534DLL.Instance.UnLoadDriver();
                            return;
                        }
                        //Query the Device
                        if (J2534DLL.Instance.PTREADVERSION(deviceID, ref firmDataRequested[0], ref ecusWVer[0], ref vinNumb[0]) != 0)
                        {
                            BaseForm.WriteBlockingMsgBox("Query Failed", "Query Failed", "<font size=\"2\" color=\"black\">Driver Error. Querying the device has failed.</font>", eTaskDialogIcon.Delete, eTaskDialogButton.Ok);
                            BaseForm.SetMessage("Device Not Responding", false, true);
                            // The device opened successfully, so it is closed before the driver is
                            // unloaded.
                            J2534DLL.Instance.PTCLOSE(deviceID);
                            J2534DLL.Instance.UnLoadDriver();
                            return;
                        }
                        //Close the device.
                        if (J2534DLL.Instance.PTCLOSE(deviceID) != 0)
                        {
                            // A close failure is treated as fatal even though the version was
                            // already read.
                            BaseForm.WriteBlockingMsgBox("Close Failed", "Close Failed", "<font size=\"2\" color=\"black\">Driver Error. Closing the device has failed.</font>", eTaskDialogIcon.Delete, eTaskDialogButton.Ok);
                            BaseForm.SetMessage("Device Not Responding", false, true);
                            J2534DLL.Instance.UnLoadDriver();
                            return;
                        }
                        string sFullSerial;
                        int ShortSerial;
                        // Only the full serial is sent to the server in this path; the short
                        // serial is computed but not used here.
                        GetSerialNumberFromAscii(firmDataRequested, out sFullSerial, out ShortSerial);
                        if(oRestClient.syncGetDevicePermissions(oProduct.UpdateCode, sFullSerial, out clientID))
                        {
                            // Same outcome rule as the USB2/USB3 path: a non-zero clientID means
                            // online activation, zero means offline.
                            if (clientID != 0)
                                UserInformationMgr.Instance.SetActivatedOnline(clientID);
                            else
                                UserInformationMgr.Instance.SetActivatedOffline();
                            WindowMgr.Instance.SwitchScreen(WindowMgr.ApplicationWindows.J2534Form);
                        }
                        else
                        {
                            var task = new TaskDialogInfo
                            {
                                DialogButtons = eTaskDialogButton.Ok,
                                DialogColor = eTaskDialogBackgroundColor.Red,
                                TaskDialogIcon = eTaskDialogIcon.Delete,
                                Header = "Device Login Failed",
                                Title = "Auto-Login Failed"
                            };
                            if (clientID == -1)
                                task.Text = "Could not contact the server. Please check that you are not being prevented by a firewall or specially configured proxy. If this has worked previously, please call support for help.";
                            else
                                task.Text = "Please ensure that your device is plugged in and functional.\r\nIf so it may be in use.\r\n\r\nEnsure that no other application is currently your device and please try to login again.\r\n";
                            var result_d = TaskDialog.Show(this, task);
                            return;
                        }
                    }
                        
                }
                /****************** IN DEVICE DEFINED SECTION */
                else
                {
                    // Device Activation
                    int deviceActivationStatus = J2534DLL.Instance.PTERASEDEVICE.Invoke(1);
                    if (deviceActivationStatus == 7) //Erase Device Function Implemented and Device is Not Activated or this is a Bluetooth device.
                    {
                        // This command becomes a custom button in the dialog below. Clicking it
                        // runs StartActivator_Executed, which looks up and launches the vendor's
                        // activator.
                        var activatorACommand = new Command();
                        activatorACommand.Enabled = true;
                        activatorACommand.Image = ElroLio.Toolbox.Resources.Properties.Resources.IconPng;
                        activatorACommand.Executed += StartActivator_Executed;
                        activatorACommand.Text = "Universal Device Activator";
                        //Next Check Works on USB but Not through Bluetooth. Only USBs will show this warning. if its not present its, Bluetooth.
                        if (USBUtilities.IsUsbDevicePresent(oProduct.DeviceIDCode) && USBUtilities.IsDrewUsbDevicePresent())
                        {
                            // Both USB checks finding the device is read as present but not
                            // activated, so this dialog offers the activator button. Otherwise the
                            // device is reported missing.
                            var task = new TaskDialogInfo
                            {
                                DialogButtons = eTaskDialogButton.Ok,
                                DialogColor = eTaskDialogBackgroundColor.Red,
                                TaskDialogIcon = eTaskDialogIcon.Delete,
                                Header = "Device Not Activated or Not Communicating",
                                Title = "Device Missing/Not Activated",
                                Text = "Please remove and reinsert the device into the system.\r\nThe auto-login feature is not compatible with Bluetooth.\r\n\r\nIf so it may not be activated.\r\n\r\nIf the device has not be been used and needs to be activated you may do so using the Universal Activator found in your start menu when you installed your drivers. Once activation is complete, please try to login again.\r\n",
                                Buttons = new Command[] { activatorACommand }
                            };
                            var result_d = TaskDialog.Show(this, task);
                        }
                        else
                        {
                            var task = new TaskDialogInfo
                            {
                                DialogButtons = eTaskDialogButton.Ok,
                                DialogColor = eTaskDialogBackgroundColor.Red,
                                TaskDialogIcon = eTaskDialogIcon.Delete,
                                Header = "Device Missing",
                                Title = "Device Missing",
                                Text = "Please ensure that your device is plugged in and functional.\r\nThe auto-login feature is not compatible with Bluetooth."
                            };
                            var result_d = TaskDialog.Show(this, task);
                        }
                        // Status 7 never logs in; both dialogs end the attempt.
                        return;
                    }
                    // Status 0 logs straight in as offline-activated without reading a serial. Any
                    // status other than 0 and 7 falls through to the version query below.
                    if (deviceActivationStatus == 0)
                    {
                        UserInformationMgr.Instance.SetActivatedOffline();
                        WindowMgr.Instance.SwitchScreen(WindowMgr.ApplicationWindows.J2534Form);
                        return;
                    }

                    //Get the Serial from device the OLD WAY.
                    uint deviceID = 0;
                    // Same open, read and close sequence as the pre-defined branch, except that
                    // here the driver is unloaded straight after closing.
                    byte[] firmDataRequested = new byte[80];
                    byte[] ecusWVer = new byte[80];
                    byte[] vinNumb = new byte[80];
                    //Open 
                    if (J2534DLL.Instance.PTOPEN(IntPtr.Zero, ref deviceID) != 0)
                    {
                        BaseForm.WriteBlockingMsgBox("Connect Failed", "Connection Failed", "<font size=\"2\" color=\"black\"><div padding=\"20,0,5,0\">1. Ensure the device is plugged into the PC and the drivers are installed.</div>"
                                                        + "<div padding=\"20,0,0,0\">2. No other J2534 Application is running on this PC.</div><div padding=\"20,0,0,0\">3. Retry.</div></font>", eTaskDialogIcon.Delete, eTaskDialogButton.Ok);
                        BaseForm.SetMessage("Device Not Responding", false, true);
                        J2534DLL.Instance.UnLoadDriver();
                        return;
                    }
                    //Query
                    if (J2534DLL.Instance.PTREADVERSION(deviceID, ref firmDataRequested[0], ref ecusWVer[0], ref vinNumb[0]) != 0)
                    {
                        BaseForm.WriteBlockingMsgBox("Query Failed", "Query Failed", "<font size=\"2\" color=\"black\">Driver Error. Querying the device has failed.</font>", eTaskDialogIcon.Delete, eTaskDialogButton.Ok);
                        BaseForm.SetMessage("Device Not Responding", false, true);
                        // Closed before unloading, since the open succeeded.
                        J2534DLL.Instance.PTCLOSE(deviceID);
                        J2534DLL.Instance.UnLoadDriver();
                        return;
                    }
                    //Close
                    int closeResult = J2534DLL.Instance.PTCLOSE(deviceID);
                    //Unload to Allow the Device to Completely Close.
                    J2534DLL.Instance.UnLoadDriver();
                    // The close result is checked only after the unload above, so a failure is
                    // still reported.
                    if (closeResult != 0)
                    {
                        BaseForm.WriteBlockingMsgBox("Close Failed", "Close Failed", "<font size=\"2\" color=\"black\">Driver Error. Closing the device has failed.</font>", eTaskDialogIcon.Delete, eTaskDialogButton.Ok);
                        BaseForm.SetMessage("Device Not Responding", false, true);
                        J2534DLL.Instance.UnLoadDriver();
                        return;
                    }
                    string sFullSerial;
                    int ShortSerial;
                    // The full serial read from the firmware string is the value sent to the
                    // server.
                    GetSerialNumberFromAscii(firmDataRequested, out sFullSerial, out ShortSerial);
                    if (oRestClient.syncGetDevicePermissions(oProduct.UpdateCode, sFullSerial, out clientID))
                    {
                        // This path records an offline activation whatever clientID the server
                        // returned.
                        UserInformationMgr.Instance.SetActivatedOffline();
                        WindowMgr.Instance.SwitchScreen(WindowMgr.ApplicationWindows.J2534Form);
                    }
                    else
                    {
                        var task = new TaskDialogInfo
                        {
                            DialogButtons = eTaskDialogButton.Ok,
                            DialogColor = eTaskDialogBackgroundColor.Red,
                            TaskDialogIcon = eTaskDialogIcon.Delete,
                            Header = "Device Login Failed",
                            Title = "Auto-Login Failed"
                        };
                        // As in the other branches, clientID -1 selects the server-unreachable
                        // text.
                        if (clientID == -1)
                            task.Text = "Could not contact the server. Please check that you are not being prevented by a firewall or specially configured proxy. If this has worked previously, please call support for help.";
                        else
                            task.Text = "Please ensure that your device is plugged in and functional.\r\nIf so it may be in use.\r\n\r\nEnsure that no other application is currently your device and please try to login again.\r\n";
                        var result_d = TaskDialog.Show(this, task);
                        return;
                    }
                }
            }
            catch (AccessViolationException)
            {
                // Reported separately from other exceptions, with advice to reinstall the selected
                // device's drivers.
                var task = new TaskDialogInfo
                {
                    DialogButtons = eTaskDialogButton.Ok,
                    DialogColor = eTaskDialogBackgroundColor.Red,
                    TaskDialogIcon = eTaskDialogIcon.Delete,
                    Header = "Critical Failure",
                    Title = "Exception",
                    Text = "There was a critical failure in attempting to process the login. Please reinstall the drivers of the device selected."
                };
                var result_d = TaskDialog.Show(this, task);
            }
            catch (Exception ex)
            {
                // The exception message is appended so the cause shows in the dialog.
                var task = new TaskDialogInfo
                {
                    DialogButtons = eTaskDialogButton.Ok,
                    DialogColor = eTaskDialogBackgroundColor.Red,
                    TaskDialogIcon = eTaskDialogIcon.Delete,
                    Header = "Critical Failure",
                    Title = "Exception",
                    Text = "There was a critical failure in attempting to process the login. \r\n\r\nException:\r\n" + ex.Message
                };
                TaskDialog.Show(this, task);
            }
        }

        /// <summary>
        /// Wired to tb_SerialNumber's KeyPress in the designer, so pressing Enter in the serial box
        /// behaves like clicking the register button.
        /// </summary>
        private void tb_LoginWindow_Password_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The button is disabled while a login runs, so Enter during an attempt does
                // nothing.
                if(btn_LoginScr_Register.Enabled)
                {
                    btn_LoginScr_Register_Click(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Converts the firmware buffer to text and pulls out the serial after the marker
        /// "Serial#:" or, if that is absent, after "SN:". fullSerial is everything after the
        /// marker, trimmed; ShortSerial is a numeric part, or 0 if it does not parse. Without
        /// either marker, both outputs are empty or zero.
        /// </summary>
        public void GetSerialNumberFromAscii(byte[] sFirmwareVersion, out string fullSerial, out int ShortSerial)
        {
            string firmVer;
            string serialTemp;
            // Next have to extract just the serial number from .... Serial#: ?????? (n) string.
            string temp = Utility.AsciiByteToString(sFirmwareVersion);
            if (temp.Contains("Serial#:"))
            {
                // firmVer is only used to find the offset just past the 8-character marker.
                firmVer = temp.Substring(0, temp.IndexOf("Serial#:"));
                fullSerial = temp.Substring(temp.IndexOf("Serial#:") + 8).Trim();
                serialTemp = temp.Substring(firmVer.Length + 8, temp.Length - (firmVer.Length + 8));
                // The short serial ends at the first '('. Example: "FW 1.2 Serial#: 123456 (A)"
                // gives fullSerial "123456 (A)" and ShortSerial 123456. Without a '(' after the
                // marker, the whole trimmed text is kept.
                int paren = serialTemp.IndexOf('(');
                serialTemp = (paren >= 0 ? serialTemp.Substring(0, paren) : serialTemp).Trim();
                // A non-numeric short serial, such as "12A4", gives 0 rather than throwing.
                if (!int.TryParse(serialTemp, out ShortSerial))
                {
                    ShortSerial = 0;
                }
            }
            else if (temp.Contains("SN:"))
            {
                // firmVer again only locates the offset past the 3-character marker.
                firmVer = temp.Substring(0, temp.IndexOf("SN:"));
                fullSerial = temp.Substring(temp.IndexOf("SN:") + 3).Trim();
                serialTemp = temp.Substring(firmVer.Length + 3, temp.Length - (firmVer.Length + 3));
                // The short serial is the 6 characters at offsets 10 to 15 after "SN:". For
                // example, "SN:0123456789654321" gives "654321", so ShortSerial is 654321, while
                // fullSerial is the whole "0123456789654321". Fewer than 16 characters after the
                // marker makes Substring throw ArgumentOutOfRangeException, which reaches
                // AttemptAutoLogin's general catch when called from there.
                serialTemp = serialTemp.Substring(10, 6).Trim();
                if (!int.TryParse(serialTemp, out ShortSerial))
                {
                    ShortSerial = 0;
                }
            }
            else
            {
                // Neither marker was found, so the caller sends an empty serial.
                ShortSerial = 0;
                fullSerial = "";
            }
        }

        /// <summary>
        /// Runs when the activator button in the not-activated dialog is clicked. It reads the
        /// activator's path from HKLM under the product's vendor name and starts it.
        /// </summary>
        private void StartActivator_Executed(object sender, EventArgs e)
        {
            // The selection can be cleared by the time the button is clicked, in which case
            // nothing happens.
            LanteNoDriver objSelectedDriver = (LanteNoDriver) cmb_AutoLogin.SelectedItem;
            if (null == objSelectedDriver)
                return;

            DTSpec.VendorProduct oProduct = DTSpec.DetermineVendorProductByProductName(objSelectedDriver.Name);

            string sActivatorPath = string.Empty;
            // Opened read-only. A missing key leaves the path empty, which leads to the manual-run
            // dialog below.
            RegistryKey activatorRegistry = Registry.LocalMachine.OpenSubKey("SOFTWARE\\\\" + oProduct.Vendor + "\\Activator", false);
            if (null != activatorRegistry)
            {
                // The default of string.Empty covers a key that exists without the
                // ActivatorApplication value.
                sActivatorPath = (string)activatorRegistry.GetValue("ActivatorApplication", string.Empty);
                activatorRegistry.Close();
                activatorRegistry.Dispose();
            }
            // An empty or whitespace-only path means nothing can be launched, so the user is told
            // to run the vendor's activator from the Start Menu.
            if (string.IsNullOrWhiteSpace(sActivatorPath))
            {
                var task = new TaskDialogInfo
                {
                    DialogButtons = eTaskDialogButton.Ok,
                    DialogColor = eTaskDialogBackgroundColor.Red,
                    TaskDialogIcon = eTaskDialogIcon.Delete,
                    Header = "Application Missing",
                    Title = "Warning!",
                    Text = "The activator could not be automatically started. \r\nPlease run it manually by choosing the " +  oProduct.Vendor
                                            + " Activator in your Start Menu. \r\nIt is can be found in the " + oProduct.Vendor + " \\ {Device} folder. "
                };
                var result_d = TaskDialog.Show(this, task);
                return;
            }

            try
            {
                // Any failure to start the process, such as a path that no longer exists, is
                // caught and reported below.
                var proc = System.Diagnostics.Process.Start(sActivatorPath);
            }
            catch (Exception)
            {
                var task = new TaskDialogInfo
                {
                    DialogButtons = eTaskDialogButton.Ok,
                    DialogColor = eTaskDialogBackgroundColor.Red,
                    TaskDialogIcon = eTaskDialogIcon.Delete,
                    Header = "Application Missing",
                    Title = "Not Installed",
                    Text = "The activator could not be automatically started. \r\nPlease run it manually by choosing the ElroLio Activator in your Start Menu. \r\nIt is can be found in the ElroLio \\ {Device} folder. "
                };
                var result_d = TaskDialog.Show(this, task);
            }
        }
        /// <summary>
        /// Skips every device and server check; the user is marked offline rather than activated
        /// and goes straight to the J2534 form.
        /// </summary>
        private void btn_OfflineLogin_Click(object sender, EventArgs e)
        {
            UserInformationMgr.Instance.SetOffline();
            WindowMgr.Instance.SwitchScreen(WindowMgr.ApplicationWindows.J2534Form);
        }

        /// <summary>
        /// Disables the button for the length of the attempt, so further clicks and the Enter
        /// shortcut are ignored until it finishes.
        /// </summary>
        private void btn_LoginScr_Register_Click(object sender, EventArgs e)
        {
            this.btn_LoginScr_Register.Enabled = false;
            // AttemptAutoLogin runs on this same thread between wait and release. Because it
            // catches its own exceptions, its normal returns lead on to the release and the
            // re-enable.
            qMutex.WaitOne();
            AttemptAutoLogin();
            qMutex.ReleaseMutex();
            this.btn_LoginScr_Register.Enabled = true;
        }

        /// <summary>
        /// Has no body, so calling it has no effect.
        /// </summary>
        public void Unload()
        {
           
        }

        /// <summary>
        /// Has no body, so calling it has no effect.
        /// </summary>
        public void LoadControl()
        {
            
        }
        #region Code
        private void btn_Login_Click(object sender, EventArgs e)
        {
            BaseForm.SwitchForm(LoginPagesTable.LoginScreen_Login);
        }

        /// <summary>
        /// Loads the driver chosen in the list, points the main window's driver combo at the same
        /// entry, and shows or hides the serial box by product type.
        /// </summary>
        private void cmb_AutoLogin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the list or the selection fires this event with no item, so it stops here.
            if (-1 == cmb_AutoLogin.SelectedIndex)
                return;

            if (null == cmb_AutoLogin.SelectedItem)
                return;

            // The same selection cast is used below for the main-window sync and for the product
            // lookup.
            LanteNoDriver objSelectedDriver = (LanteNoDriver)cmb_AutoLogin.SelectedItem;

            string newDriver = String.Empty;
            string previousDriver = String.Empty;
            if (cmb_AutoLogin.SelectedIndex >= 0)
            {
                newDriver = ((LanteNoDriver)cmb_AutoLogin.SelectedItem).Name; // Get new driver
                if (previousDriver == newDriver) // Return, if new driver and previous driver are the same.
                    return;

                // Unlike AttemptAutoLogin, this sets the driver by name and calls the
                // parameterless LoadDriver. Its result is stored but not checked.
                J2534DLL.Instance.Driver = newDriver;
                var lResult = J2534DLL.Instance.LoadDriver();
            }
            else
            {
                J2534DLL.Instance.Driver = String.Empty;
            }

            if (null == cmb_AutoLogin.SelectedItem)
            {
                previousDriver = String.Empty;
                J2534DLL.Instance.UnLoadDriver();
                return;
            }

            // Set The Drop Down In the Main j2534 Form to Be In Synch to Select the Driver.
            ((j2534ToolBoxFrm)SystemInformationMgr.Instance.MainWindow.FrmRefPtr).cmbb_DriverSelection.Text = cmb_AutoLogin.Text;
            ((j2534ToolBoxFrm)SystemInformationMgr.Instance.MainWindow.FrmRefPtr).cmbb_DriverSelection.SelectedItem = objSelectedDriver;
            DTSpec.VendorProduct oProduct = DTSpec.DetermineVendorProductByProductName(objSelectedDriver.Name);
            // USB2 and USB3 need a typed serial, so the serial panel (y 140) is shown and the
            // button sits below it at 172. For other types the panel is hidden and the button
            // moves up to 141.
            if (oProduct.ProductType == DTSpec.ProductType.USB2 || oProduct.ProductType == DTSpec.ProductType.USB3)
            {
                btn_LoginScr_Register.Location = new Point(27, 172);
                pnl_SerialNumber.Visible = true;
            }
            else
            {
                btn_LoginScr_Register.Location = new Point(27, 141);
                pnl_SerialNumber.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// A button left disabled, for example by an interrupted attempt, is enabled again whenever
        /// the page loads.
        /// </summary>
        private void Login_Load(object sender, EventArgs e)
        {
            if(!btn_LoginScr_Register.Enabled)
                btn_LoginScr_Register.Enabled = true;
        }

        /// <summary>
        /// Showing or hiding the button also re-enables it, so it is clickable when it next
        /// appears.
        /// </summary>
        private void btn_LoginScr_Register_VisibleChanged(object sender, EventArgs e)
        {
            if (!btn_LoginScr_Register.Enabled)
                btn_LoginScr_Register.Enabled = true;
        }
    }
}
