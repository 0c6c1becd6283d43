/*
 * Parses serial numbers from a device's firmware version text, picks the permission mask stored in
 * the shared user-information manager for the active J2534 device, and offers to start an external
 * activator when a device looks inactivated. RefreshPermissions works in a fixed order. An upgrade
 * code or an inactivated login returns at once. Otherwise the device is opened, its version is
 * read and it is closed, GetSerialNumberFromAscii parses the serial, and the permission service is
 * queried before the login state picks the final mask. Each failure from opening the device onward
 * shows a task dialog, sets DevicePermissions to zero and returns false. AttemptAutoLogin moves
 * the login state to INACTIVATED or NONE from the device's part number configuration and
 * erase-device data, and its dialog button runs StartActivator_Executed, which reads the activator
 * path from the registry and launches it.
 */
using System;
using System.Diagnostics;

using System.Linq;
using ElroLio.Toolbox.Core.Managers;
using System.Windows.Forms;


using J2534_Driver;
using J2534TBAuth_CLIENT;

using Microsoft.Win32;
using DevComponents.DotNetBar;
using ElroLio.Shared;
using UserInfoManager = ElroLio.Toolbox.Core.Managers.UserInformationMgr;

namespace ElroLio.Toolbox.Core.ExternalData
 {
    /// <summary>
    /// Holds no fields of its own; every result is written to UserInfoManager.Instance or the
    /// active J2534 device, or passed back through out parameters.
    /// </summary>
    public static class ExternalFunctions
    {


        /// <summary>
        /// Translates the given ASCII string to serial numbers
        /// </summary>
        /// <param name="ShortSerial">Integer representing the last 6 characters of the unit's serial number</param>
        public static void GetSerialNumberFromAscii(byte[] sFirmwareVersion, out string fullSerial, out int ShortSerial)
        {

            // The version bytes are turned into text and searched for two markers in turn;
            // "Serial#:" is tested first, so text that holds both markers takes the first branch.
            string FirmwareVersion = AsciiConverter.AsciiBytesToAsciiString( sFirmwareVersion );

            if (FirmwareVersion.Contains("Serial#:"))
            {
                //Query version provided full serial number
                string splitFWVersion = FirmwareVersion.Substring(0, FirmwareVersion.IndexOf("Serial#:"));
                // The 8 skips the "Serial#:" marker itself, so fullSerial is the trimmed remainder
                // of the text; serial2 below is that same tail left untrimmed, because
                // splitFWVersion.Length equals the marker's index and the length runs to the end
                // of the string.
                fullSerial = FirmwareVersion.Substring(FirmwareVersion.IndexOf("Serial#:") + 8).Trim();
                string serial2 = FirmwareVersion.Substring(splitFWVersion.Length + 8, FirmwareVersion.Length - (splitFWVersion.Length + 8));
                // The short serial is the text before the first '('. For example, " 123456 (X)"
                // gives 123456. A tail without '(' is kept whole.
                int paren = serial2.IndexOf('(');
                serial2 = (paren >= 0 ? serial2.Substring(0, paren) : serial2).Trim();
                // A tail that is not a whole number, such as "A12345", leaves ShortSerial at 0
                // while fullSerial still holds the text.
                if (!int.TryParse(serial2, out ShortSerial))
                {

                    ShortSerial = 0;

                }

                // Both out parameters are assigned at this point, so the method can leave before
                // the other branches.
                return;


            }
            else if (FirmwareVersion.Contains("SN:"))
            {
                //ReadVersion provides a last six characters.
                string splitFWVersion = FirmwareVersion.Substring(0, FirmwareVersion.IndexOf("SN:"));
                // "SN:" is three characters long, so the 3 here and below skips exactly the
                // marker.
                fullSerial = FirmwareVersion.Substring(FirmwareVersion.IndexOf("SN:") + 3).Trim();
                string serial2 = FirmwareVersion.Substring(splitFWVersion.Length + 3, FirmwareVersion.Length - (splitFWVersion.Length + 3));
                // The short serial is the six characters at offset 10 of the untrimmed tail; for
                // example, " ABCDEFGHI123456" gives "123456". The tail needs at least 16
                // characters, or Substring throws ArgumentOutOfRangeException.
                serial2 = serial2.Substring(10, 6).Trim();
                if (!int.TryParse(serial2, out ShortSerial))
                {

                    ShortSerial = 0;

                }

                return;

            }
            else
            {
                // With neither marker present, callers get an empty full serial and a short serial
                // of 0.
                ShortSerial = 0;
                fullSerial = "";
            }

        }

        /// <summary>
        /// Refreshes the given permissions
        /// </summary>
        /// <param name="DriverIDSelected">The index of the view selected driver based on the VBS_List</param>
        public static bool RefreshPermissions( int DriverIDSelected )
        {

            // One dialog description per failure message; each is reset with ClearTaskDialogInfo
            // before its fields are filled.
            DevComponents.DotNetBar.TaskDialogInfo ti = new DevComponents.DotNetBar.TaskDialogInfo();
            DevComponents.DotNetBar.TaskDialogInfo tiDriverError = new DevComponents.DotNetBar.TaskDialogInfo();
            DevComponents.DotNetBar.TaskDialogInfo tiCloseError = new DevComponents.DotNetBar.TaskDialogInfo();
            DevComponents.DotNetBar.TaskDialogInfo tiAutoDeviceLogin = new DevComponents.DotNetBar.TaskDialogInfo();

            // Checked first, so a used upgrade code on the active view overrides every login state
            // and skips all device I/O.
            if (UpgradeAccessManager.Instance.IsUpgradeCodeUsed( ExternalVariables.Instance.VBS_Active ))
            {

                UserInfoManager.Instance.DevicePermissions = 0xFFFFFFFF;  //We have access to everything
                return true;

            }

            // An inactivated login gets the offline set without touching the device; because this
            // runs before the DriverIDSelected test, it returns true even for -1.
            if( UserInfoManager.Instance.LoginState == ElroLio.Toolbox.Core.Managers.UserInformationMgr.State.INACTIVATED )
            {

                UserInfoManager.Instance.DevicePermissions = UserInfoManager.Instance.OFFLINE_PERMISSION_SET;
                return true;

            }

            // -1 means no driver is selected: permissions become zero and false is returned
            // without any dialog.
            if (DriverIDSelected == -1)
            {

                UserInfoManager.Instance.DevicePermissions = 0;
                return false;

            }

            long Permissions;

            // The product is built from the active device's part number configuration; its
            // Activation and UpdateCode choose every later branch.
            ElroLio.Shared.DTSpec.VendorProduct vendorProduct = new ElroLio.Shared.DTSpec.VendorProduct( ElroLio.Toolbox.J2534.ActiveDevice.PartNumberConfiguration );

            // For EPCM products while not OFFLINE, only the activation info is reset; no device
            // I/O happens and control falls through to the login-state switch.
            if( UserInfoManager.Instance.LoginState != ElroLio.Toolbox.Core.Managers.UserInformationMgr.State.OFFLINE &&
                vendorProduct.Activation == ActivationType.EPCM )
            {

                ActivatedInfoManager.ResetActivationInfo();

            }
            else
            {

                // A DiagnosticsAndProgramming product records the DTC-included offline set under
                // its update code and returns without opening the device.
                if( vendorProduct.Activation == ActivationType.DiagnosticsAndProgramming)
                {
                    
                    DeviceActivationInfoManager.Instance.AddNewInformation( 
                        vendorProduct.UpdateCode, 
                        (long)UserInfoManager.Instance.OFFLINE_ACTIVATED_DTCS_INCLUDED );
                    UserInfoManager.Instance.DevicePermissions = UserInfoManager.Instance.OFFLINE_ACTIVATED_DTCS_INCLUDED;
                    return true;

                }

                uint deviceID = 0;
                
                // The driver fills these 80-byte buffers through a reference to their first
                // element.
                byte[] sFirmwareVersion = new byte[80];
                byte[] sDllVersion = new byte[80];
                byte[] sApiVersion = new byte[80];

                // Open, read version and close must all return 0 in turn; any non-zero code ends
                // the method with permissions at zero.
                uint _ret = (uint)J2534_Driver.J2534.PassThruOpen(ElroLio.Toolbox.J2534.ActiveDevice, IntPtr.Zero, out deviceID);
                if (_ret != 0)
                {

                    Form f = UiHelpers.GetDialogOwner( ExternalVariables.Instance.VBS_Active );

                    UiHelpers.ClearTaskDialogInfo(ref ti);
                    ti.DialogButtons = eTaskDialogButton.Ok;
                    ti.DialogColor = eTaskDialogBackgroundColor.Blue;
                    ti.TaskDialogIcon = eTaskDialogIcon.Information;
                    ti.Header = "Connect Failed";
                    ti.Title = "Connection Failed";
                    ti.Text = @"<font size=""2"" color=""black""><div padding=""20,0,5,0"">1. Ensure the device is plugged into the PC and the drivers are installed.</div>" +
                                                                @"<div padding=""20,0,0,0"">2. No other J2534 Application is running on this PC.</div>" +
                                                                @"<div padding=""20,0,0,0"">3. Retry.</div></font>";

                    TaskDialog.Show(f, ti);

                    ElroLio.Toolbox.J2534.ActiveDevice.Close();
                    UserInfoManager.Instance.DevicePermissions = 0;
                    return false;

                }

                // Get the firmware version, DLL and API versions
                _ret = (uint)ElroLio.Toolbox.J2534.ActiveDevice.PTREADVERSION(deviceID, ref sFirmwareVersion[0], ref sDllVersion[0], ref sApiVersion[0]);
                if (_ret != 0)
                {

                    Form f = UiHelpers.GetDialogOwner( ExternalVariables.Instance.VBS_Active );

                    UiHelpers.ClearTaskDialogInfo(ref tiDriverError);
                    tiDriverError.DialogButtons = eTaskDialogButton.Ok;
                    tiDriverError.DialogColor = eTaskDialogBackgroundColor.Blue;
                    tiDriverError.TaskDialogIcon = eTaskDialogIcon.Information;
                    tiDriverError.Header = "Query Failed";
                    tiDriverError.Title = "Query Failed";
                    tiDriverError.Text = "<font size=\"2\" color=\"black\">Driver Error. Querying the device has failed.</font>";
                    eTaskDialogResult resultDriverError = TaskDialog.Show(f, tiDriverError);

                    // After a failed version read the device is still closed through the driver
                    // before ActiveDevice.Close; the code from this close is not checked.
                    _ret = (uint)J2534_Driver.J2534.PassThruClose(ElroLio.Toolbox.J2534.ActiveDevice, deviceID);

                    ElroLio.Toolbox.J2534.ActiveDevice.Close();
                    UserInfoManager.Instance.DevicePermissions = 0;

                    return false;

                }

                // The device is closed before the serial is parsed and the service is called; the
                // version bytes already sit in sFirmwareVersion.
                _ret = (uint)J2534_Driver.J2534.PassThruClose(ElroLio.Toolbox.J2534.ActiveDevice, deviceID);
                if (_ret != 0)
                {
                    
                    Form f = UiHelpers.GetDialogOwner( ExternalVariables.Instance.VBS_Active );

                    UiHelpers.ClearTaskDialogInfo(ref tiCloseError);
                    tiCloseError.DialogButtons = eTaskDialogButton.Ok;
                    tiCloseError.DialogColor = eTaskDialogBackgroundColor.Blue;
                    tiCloseError.TaskDialogIcon = eTaskDialogIcon.Information;
                    tiCloseError.Header = "Close Failed";
                    tiCloseError.Title = "Close Failed";
                    tiCloseError.Text = "<font size=\"2\" color=\"black\">Driver Error. Closing the device has failed.</font>";
                    eTaskDialogResult resultCloseError = TaskDialog.Show(f, tiCloseError);

                    // After a failed close a second PassThruClose is attempted and its result is
                    // discarded before the device object is closed.
                    _ret = (uint)J2534_Driver.J2534.PassThruClose(ElroLio.Toolbox.J2534.ActiveDevice, deviceID);
                    ElroLio.Toolbox.J2534.ActiveDevice.Close();
                    UserInfoManager.Instance.DevicePermissions = 0;

                    return false;

                }

                string fullSN = string.Empty;
                int shortSN = 0;
                // Only fullSN goes to the service below, paired with the product's update code.
                ExternalFunctions.GetSerialNumberFromAscii(sFirmwareVersion, out fullSN, out shortSN);

                J2534TBAuthSvcClientRest AuthService = new J2534TBAuthSvcClientRest();

                bool RetVal = AuthService.syncGetDevicePermissions(
                                             vendorProduct.UpdateCode,
                                             fullSN, out Permissions);

                //If we fail, display warning
                if (!RetVal)
                {

                    // Show error message
                    UiHelpers.ClearTaskDialogInfo(ref tiAutoDeviceLogin);
                    tiAutoDeviceLogin.DialogButtons = eTaskDialogButton.Ok;
                    tiAutoDeviceLogin.DialogColor = eTaskDialogBackgroundColor.Blue;
                    tiAutoDeviceLogin.TaskDialogIcon = eTaskDialogIcon.Information;
                    tiAutoDeviceLogin.Header = "Device Login Failed";
                    tiAutoDeviceLogin.Title = "Auto-Login Failed";

                    // On failure, a Permissions value of -1 selects the server-unreachable text;
                    // any other value selects the device-in-use text.
                    if( Permissions == -1 )
                    {

                        tiAutoDeviceLogin.Text =
                            "Could not contact the server. Please check that you are not being prevented by a firewall or specially configured proxy. If this has worked previously, please call support for help.";

                    }
                    else
                    {

                        tiAutoDeviceLogin.Text =
                        "Please ensure that your device is plugged in and functional.\r\n" +
                        "If so it may be in use.\r\n\r\n" +
                        "Ensure that no other application is currently your device and please try to login again.\r\n";

                    }

                    // Permissions are zeroed before the dialog is shown, so the value is already
                    // in place while the dialog is open.
                    UserInfoManager.Instance.DevicePermissions = 0;

                    TaskDialog.Show(UiHelpers.GetDialogOwner( ExternalVariables.Instance.VBS_Active ), tiAutoDeviceLogin);

                    return false;

                }

            }


            // Reached after the EPCM reset or a successful service query; the mask stored here
            // depends only on the login state and the update code.
            switch( UserInfoManager.Instance.LoginState )
            {

                case ElroLio.Toolbox.Core.Managers.UserInformationMgr.State.ONLINE:
                    
                    UserInfoManager.Instance.DevicePermissions = 0; break;

                case ElroLio.Toolbox.Core.Managers.UserInformationMgr.State.NONE:
                case ElroLio.Toolbox.Core.Managers.UserInformationMgr.State.OFFLINE:
                    // NONE and OFFLINE share this branch: update codes 4121 and 4141 get the set
                    // without DTCs, and every other code gets the set with DTCs.
                    if ((vendorProduct.UpdateCode == 4121) || (vendorProduct.UpdateCode == 4141))
                    {

                        UserInfoManager.Instance.DevicePermissions = UserInfoManager.Instance.OFFLINE_ACTIVATED_DTCS_NOT_INCLUDED; break;

                    }
                    else
                    {
                        
                        UserInfoManager.Instance.DevicePermissions = UserInfoManager.Instance.OFFLINE_ACTIVATED_DTCS_INCLUDED; break;

                    }

                // Any state not listed above gets the offline permission set.
                default:
                    {

                        UserInfoManager.Instance.DevicePermissions = UserInfoManager.Instance.OFFLINE_PERMISSION_SET; break;

                    }

            }

            return true;

        }

        // Starts the activator application registered on this PC
        static void StartActivator_Executed(object sender, EventArgs e)
        {
            // Get the Activator executable file path using the registry:   
            string ApplicationPath = string.Empty;
            // The key is opened read-only under HKLM; if it is absent, ApplicationPath stays empty
            // and the warning below is shown.
            RegistryKey rkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Drew Technologies, Inc.\\Activator", false);
            if (rkey != null)
            {

                // GetValue returns the supplied empty string when the ActivatorApplication value
                // does not exist.
                ApplicationPath = (String)rkey.GetValue("ActivatorApplication", string.Empty);
                rkey.Close();
                rkey.Dispose();

            }

            // Provides an error message if no activator executable is found
            if ( string.IsNullOrWhiteSpace( ApplicationPath ))
            {

                // An empty or whitespace path cannot be launched, so the user is told to start the
                // activator manually and the method returns.
                Form f = UiHelpers.GetDialogOwner( ExternalVariables.Instance.VBS_Active );

                DevComponents.DotNetBar.TaskDialogInfo result = new DevComponents.DotNetBar.TaskDialogInfo();
                UiHelpers.ClearTaskDialogInfo(ref result);
                result.DialogButtons = eTaskDialogButton.Ok;
                result.DialogColor = eTaskDialogBackgroundColor.Blue;
                result.TaskDialogIcon = eTaskDialogIcon.Information;
                result.Header = "Application Missing";
                result.Title = "Warning!";
                result.Text =
                        "The activator could not be automatically started. \r\n" +
                        "Please run it manually by choosing the ElroLio Activator in your Start Menu. \r\n" +
                        "It is can be found in the Orbis Devices \\ {Device} folder. ";

                eTaskDialogResult Result = TaskDialog.Show(f, result);

                return;

            }
            else
            {

                try
                {

                    // Any exception from Process.Start, for example a path to a missing file, is
                    // caught and turned into the "Not Installed" dialog instead of being raised to
                    // the command's caller.
                    Process process = Process.Start( ApplicationPath );   // Start the EPCM Activator

                }
                catch( System.Exception )
                {

                    Form f = UiHelpers.GetDialogOwner( ExternalVariables.Instance.VBS_Active );
                    DevComponents.DotNetBar.TaskDialogInfo result = new DevComponents.DotNetBar.TaskDialogInfo();
                    UiHelpers.ClearTaskDialogInfo(ref result);
                    result.DialogButtons = eTaskDialogButton.Ok;
                    result.DialogColor = eTaskDialogBackgroundColor.Blue;
                    result.TaskDialogIcon = eTaskDialogIcon.Information;
                    result.Header = "Application Missing";
                    result.Title = "Not Installed";
                    result.Text =
                        "The activator could not be automatically started. \r\n" +
                        "Please run it manually by choosing the ElroLio Activator in your Start Menu. \r\n" +
                        "It is can be found in the Orbis Devices \\ {Device} folder. ";

                    eTaskDialogResult Result = TaskDialog.Show(f, result);

                }

            }

            return;

        }

        private static void AttemptAutoLogin()
        {

            // An empty part number configuration means no device is configured; then only a NONE
            // state changes, to INACTIVATED.
            if( ElroLio.Toolbox.J2534.ActiveDevice.PartNumberConfiguration != string.Empty )
            {

                // If the device is closed, or its serial text differs from the configured part
                // number, it is closed when open and auto-activation is attempted; the returned RC
                // is not examined.
                if( !ElroLio.Toolbox.J2534.ActiveDevice.IsOpen || !ElroLio.Toolbox.J2534.ActiveDevice.SerialNumberAsString.Equals( ElroLio.Toolbox.J2534.ActiveDevice.PartNumberConfiguration ))
                {
                    if (ElroLio.Toolbox.J2534.ActiveDevice.IsOpen)
                        ElroLio.Toolbox.J2534.ActiveDevice.Close();
                    Int64 RC = ElroLio.Toolbox.J2534.ActiveDevice.AttemptAutoActivation();
                }
                // When erase-device data exists, the protocol read from it at index 1 decides the
                // state: 7 leads to the activator dialog and INACTIVATED, and any other value
                // leads to NONE.
                if (ElroLio.Toolbox.J2534.ActiveDevice.PTERASEDEVICE != null)
                {

                    if( J2534_Driver.J2534.GetProtocolFromJ2534Structure( ElroLio.Toolbox.J2534.ActiveDevice.PTERASEDEVICE, 1 ) == 7 )
                    {

                        // This command runs StartActivator_Executed when the user clicks it inside
                        // the dialog.
                        DevComponents.DotNetBar.Command cmdStart = new Command();
                        cmdStart.Enabled = true;
                        cmdStart.Image = Toolbox.Resources.Toolbox_Images.ElroLio_Diag_EnabledWhite_16;
                        cmdStart.Executed += new EventHandler(StartActivator_Executed);
                        cmdStart.Text = "Universal Device Activator";

                        Form f = UiHelpers.GetDialogOwner( ExternalVariables.Instance.VBS_Active );

                        DevComponents.DotNetBar.TaskDialogInfo result = new DevComponents.DotNetBar.TaskDialogInfo();
                        UiHelpers.ClearTaskDialogInfo(ref result);
                        result.DialogButtons = eTaskDialogButton.Ok;
                        result.DialogColor = eTaskDialogBackgroundColor.Blue;
                        result.TaskDialogIcon = eTaskDialogIcon.Information;
                        result.Header = "Device Missing Or Inactivated";
                        result.Title = "Device Missing/Inactivated";
                        result.Text =
                            "Please ensure that your device is plugged in and functional.\r\n" +
                            "If so it may not be activated.\r\n\r\n" +
                            "If the device has not be been used and needs to be activated you may do so " +
                            "using the Universal Activator found in your start menu when you installed your " +
                            "drivers. Once activation is complete, please try to login again.\r\n";
                        // The command is the dialog's only extra button, next to the OK button set
                        // above.
                        result.Buttons = new Command[] { cmdStart };

                        eTaskDialogResult Result = TaskDialog.Show(f, result);

                        // The state changes only after TaskDialog.Show returns, so the activator
                        // can be launched from the dialog first.
                        UserInfoManager.Instance.ChangeStatus( UserInformationMgr.State.INACTIVATED );

                        return;

                    }
                    else
                    {
                        UserInfoManager.Instance.ChangeStatus( UserInformationMgr.State.NONE );

                    }
                }
                else
                {
                    // Without erase-device data, only a NONE state moves to INACTIVATED; every
                    // other state is left unchanged.
                    if( UserInfoManager.Instance.LoginState == UserInformationMgr.State.NONE )
                        UserInfoManager.Instance.ChangeStatus( UserInformationMgr.State.INACTIVATED );

                }

            } 
            else
            {
                if( UserInfoManager.Instance.LoginState == UserInformationMgr.State.NONE )
                    UserInfoManager.Instance.ChangeStatus( UserInformationMgr.State.INACTIVATED );

            }

        }

    }
}
