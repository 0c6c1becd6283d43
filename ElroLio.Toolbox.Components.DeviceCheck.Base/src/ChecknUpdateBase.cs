/*
 * Provides a base class for hosted device-check plugins that fills its container, supplies default
 * lock-handling answers, and installs driver MSI packages through msiexec. UpdateMSI builds an
 * msiexec /i command from the resolved package path, runs it to completion, and branches on its
 * exit code. Some codes trigger a reinstall, or an uninstall followed by a reinstall, using the
 * same Process object. Some show a dialog and return at once, and the restart codes count as
 * success. After the branch, the code of the last msiexec run decides the returned value and any
 * error dialog, whose wording depends on whether the user is an administrator.
 */
namespace ElroLio.Toolbox.Components.DeviceCheck.Base
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using ElroLio.Toolbox.Components.BuiltIn.Controls.Base;
    using ElroLio.Toolbox.Components.Interfaces;
    using DevComponents.DotNetBar;

    /// <summary>
    /// Derived plugins inherit the plugin base and the lock interface; the lock members are
    /// virtual, so a subclass can report its own device state, while the defaults here report
    /// nothing open and an unlock that succeeds.
    /// </summary>
    public class ChecknUpdateBase : PluginBase, IDeviceCheckPlugin
    {

        public ChecknUpdateBase()
        {
        }

        /// <summary>
        /// Fill makes the hosted plugin take the whole area its host gives it.
        /// </summary>
        public override DockStyle PreferredDockStyle
        {
            get
            {
                return DockStyle.Fill;
            }
        }
        /// <summary>
        /// Always HostedPlugIn, so the plugin is presented as hosted inside the toolbox.
        /// </summary>
        public IntConstants.PlugInType GetPlugInType
        {
            get
            {
                return IntConstants.PlugInType.HostedPlugIn;
            }
        }
        /// <summary>
        /// The default reports no open device connection; a subclass can override it to report a
        /// held device.
        /// </summary>
        public virtual bool IsOpen
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Default prompt text asks the user whether to disconnect, where "No" keeps the connection
        /// open.
        /// </summary>
        public virtual string LockedWarning
        {
            get
            {
                return "Device Check indicates that a device is currently locked.\r\nIt is not recommended that you release this lock until device check is completed.\r\nThis can be done in Device Check. Press: \"Close all Connections\".\r\n\r\nWould you like to disconnect? (\"No\" will leave the connection open)\r\n\r\n";
            }
        }

        /// <summary>
        /// The default unlock does nothing and reports success.
        /// </summary>
        public virtual bool Unlock()
        {
            return true;
        }
        //DownloadFileLoc = Directory/FileName.exe
        protected int UpdateEXE(string DownloadFileLoc)
        {
            throw new NotImplementedException("Feature not completed, please call support with this error message.");
        }   
        // <summary>
        // Default package installer. installs in silent mode, only
        // does MSI packages. 3010 is the exit goo and is a-ok
        // </summary>
        //DownloadFileLoc = Directory/FileName.msi
        protected int UpdateMSI(string DownloadFileLoc)
        {
            // Both flags are true, so msiexec gets " /passive /norestart": a progress bar only,
            // and no automatic reboot.
            return UpdateMSI(DownloadFileLoc, true, true);
        }
        // <summary>
        //Overridden installer. can disable the GUI
        //and the autoreboot setting. 3010 is the exit code
        // and is a-ok
        // </summary>
        //DownloadFileLoc = Directory/FileName.exe
        protected int UpdateMSI(string DownloadFileLoc, bool NoUI, bool DiableAutoReboot)
        {
            // Each path below overwrites this; the catch sets 4098 when msiexec cannot be run.
            int ExitCode = 0;
            // The resolved path is quoted into every msiexec command line and shown in the
            // administrator error dialogs.
            string MessageArguements = InstallerPath.Resolve(DownloadFileLoc, "WindowsDrivers");
            string UpdateInstallParameters = string.Empty;
            // Each flag starts with a space so the parameters can be appended after the quoted
            // path, giving for example /i "path" /passive /norestart.
            if (NoUI) { UpdateInstallParameters += " /passive"; }//shows a progress bar
            if (DiableAutoReboot) { UpdateInstallParameters += " /norestart"; }//Don't need the auto reset for driver package
            try
            {
                Process Installer = new Process();
                // The first attempt is always an install (/i) of the resolved package.
                Installer.StartInfo = new ProcessStartInfo("msiexec", "/i \"" + MessageArguements + "\"" + UpdateInstallParameters);
                bool Pstarted = Installer.Start();
                // Blocks the calling thread until msiexec exits, so that ExitCode can be read on
                // the next line.
                Installer.WaitForExit();
                // Only the first run's code picks the switch branch; later runs on the same
                // Process replace Installer.ExitCode, which the checks after the switch read.
                int BlkMgrExitCode = Installer.ExitCode;

                switch (BlkMgrExitCode)
                {
                    case 0:
                        {

                            ExitCode = 0;
                            break;
                        }
                    case 1603:
                        // 1603 handler. Fatal error,attempts repair then continues with install.
                        {

                            // Uninstalls (/x) first and then installs again below; the same
                            // Process is restarted with new arguments, and the uninstall's exit
                            // code is never checked.
                            Installer.StartInfo.Arguments = string.Empty;
                            Installer.StartInfo.Arguments = " /x";
                            Installer.StartInfo.Arguments += " \"" + MessageArguements + "\"";
                            if (NoUI) { Installer.StartInfo.Arguments += " /passive"; }
                            if (DiableAutoReboot) { Installer.StartInfo.Arguments += " /norestart"; }
                            Installer.StartInfo.FileName = "msiexec";
                            Installer.Start();
                            Installer.WaitForExit();



                            // The second run reinstalls, and its exit code is what the checks
                            // after the switch see. For example, a reinstall returning 0 makes the
                            // method return 0 even though the first run gave 1603.
                            Installer.StartInfo.Arguments = string.Empty;
                            Installer.StartInfo.Arguments = " /i";
                            Installer.StartInfo.Arguments += " \"" + MessageArguements + "\"";
                            if (NoUI) { Installer.StartInfo.Arguments += " /passive"; }
                            if (DiableAutoReboot) { Installer.StartInfo.Arguments += " /norestart"; }

                            Installer.StartInfo.FileName = "msiexec";
                            Installer.Start();
                            Installer.WaitForExit();

                            break;
                        }
                    // 1604, 1605, 1614 and any unlisted code take the same path: the install is
                    // retried once with identical arguments.
                    case 1604:
                        {
                            Installer.StartInfo.Arguments = string.Empty;
                            Installer.StartInfo.Arguments = " /i";
                            Installer.StartInfo.Arguments += " \"" + MessageArguements + "\"";
                            if (NoUI) { Installer.StartInfo.Arguments += " /passive"; }
                            if (DiableAutoReboot) { Installer.StartInfo.Arguments += " /norestart"; }
                            Installer.StartInfo.FileName = "msiexec";
                            bool Updated = Installer.Start();
                            Installer.WaitForExit();
                            break;
                        }
                    case 1605:
                        {
                            Installer.StartInfo.Arguments = string.Empty;
                            Installer.StartInfo.Arguments = " /i";
                            Installer.StartInfo.Arguments += " \"" + MessageArguements + "\"";
                            if (NoUI) { Installer.StartInfo.Arguments += " /passive"; }
                            if (DiableAutoReboot) { Installer.StartInfo.Arguments += " /norestart"; }
                            Installer.StartInfo.FileName = "msiexec";
                            bool Updated = Installer.Start();
                            Installer.WaitForExit();
                            break;
                        }
                    case 1614:
                        {
                            Installer.StartInfo.Arguments = string.Empty;
                            Installer.StartInfo.Arguments = " /i";
                            Installer.StartInfo.Arguments += " \"" + MessageArguements + "\"";
                            if (NoUI) { Installer.StartInfo.Arguments += " /passive"; }
                            if (DiableAutoReboot) { Installer.StartInfo.Arguments += " /norestart"; }
                            Installer.StartInfo.FileName = "msiexec";
                            bool Updated = Installer.Start();
                            Installer.WaitForExit();
                            break;
                        }
                    case 1632:
                        {
                            // The method returns here with 1632, so the reporting after the switch
                            // is skipped.
                            MessageDialog.Show(new MainWindowOwner().Form, "Unknown Error", "Automatic Driver Installation Failed", "This version of windows is reporting an issue with the Temp Folder. Please fix this issue before continuing.", eTaskDialogIcon.Warning, eTaskDialogButton.Ok);

                            ExitCode = 1632;
                            return ExitCode;
                        }
                    case 1633:
                        {
                            // A retry would not change a package that does not suit this platform,
                            // so the method returns 1633 at once.
                            MessageDialog.Show(new MainWindowOwner().Form, "Unknown Error", "Automatic Driver Installation Failed", "The downloaded package can not be installed on this type of architecture." +
                              "Please download the drivers from the website. ", eTaskDialogIcon.Warning, eTaskDialogButton.Ok);

                            ExitCode = 1633;
                            return ExitCode;
                        }
                    // Windows Installer uses 1638 when another version of the product is
                    // installed; this takes the same uninstall-then-install path as 1603.
                    case 1638:
                        {

                            Installer.StartInfo.Arguments = string.Empty;
                            Installer.StartInfo.Arguments = " /x";
                            Installer.StartInfo.Arguments += " \"" + MessageArguements + "\"";
                            if (NoUI) { Installer.StartInfo.Arguments += " /passive"; }
                            if (DiableAutoReboot) { Installer.StartInfo.Arguments += " /norestart"; }
                            Installer.StartInfo.FileName = "msiexec";
                            Installer.Start();
                            Installer.WaitForExit();



                            Installer.StartInfo.Arguments = string.Empty;
                            Installer.StartInfo.Arguments = " /i";
                            Installer.StartInfo.Arguments += " \"" + MessageArguements + "\"";
                            if (NoUI) { Installer.StartInfo.Arguments += " /passive"; }
                            if (DiableAutoReboot) { Installer.StartInfo.Arguments += " /norestart"; }
                            Installer.StartInfo.FileName = "msiexec";

                            Installer.Start();
                            Installer.WaitForExit();

                            break;
                        }
                    // 3010 means the install succeeded but a restart is pending. It is returned as
                    // 3010 and no dialog is shown.
                    case 3010:
                        {
                            ExitCode = 3010;
                            break;
                        }
                    // 1641 means the installer started a restart; it is treated as success and
                    // returned as 0.
                    case 1641:
                        {
                            ExitCode = 0;
                            break;
                        }
                    // Unlisted codes get one plain retry of the install, like 1604.
                    default:
                        {
                            Installer.StartInfo.Arguments = string.Empty;
                            Installer.StartInfo.Arguments = " /i";
                            Installer.StartInfo.Arguments += " \"" + MessageArguements + "\"";
                            if (NoUI) { Installer.StartInfo.Arguments += " /passive"; }
                            if (DiableAutoReboot) { Installer.StartInfo.Arguments += " /norestart"; }
                            Installer.StartInfo.FileName = "msiexec";
                            bool Updated = Installer.Start();
                            Installer.WaitForExit();
                            break;
                        }
                }



                // 3010 (restart pending) and 1641 are successes; other codes are the last run's.
                if (BlkMgrExitCode == 3010 || BlkMgrExitCode == 1641)
                {
                }
                else if (Installer.ExitCode != 0)
                {
                    // These checks read the last run's code. A 1603 for a non-administrator gets a
                    // message that a newer driver may already be present, while administrators get
                    // the code and the installer path.
                    if (Installer.ExitCode == 1603 && UserRights.IsAdministrator(ToolboxHelper.GetLoginID()) == false)
                    {//really basic 1603 check, if it's 1603 that means that the installer is either running or if the directory has not been made
                        //using Toolbox, seeing as how Toolbox agents are root, the only way we should see this is if someone else has it.
                        MessageDialog.Show(new MainWindowOwner().Form, "Unknown Error", "Automatic Driver Installation Failed", "Error 1603. There may be a newer version of the driver already on your system. Toolbox will continue, but, if you do not believe this to be true please call support.", eTaskDialogIcon.Warning, eTaskDialogButton.Ok);
                    }
                    else if (Installer.ExitCode == 1603 && UserRights.IsAdministrator(ToolboxHelper.GetLoginID()) == true)
                    {
                        MessageDialog.Show(new MainWindowOwner().Form, "Unknown Error", "Automatic Driver Installation Failed", "Installer reported error: " + Installer.ExitCode.ToString() + ". Please call support. \r\nInstaller Location: " + MessageArguements, eTaskDialogIcon.Warning, eTaskDialogButton.Ok);
                    }
                    else
                    {
                        // For other non-zero codes, only administrators see the installer path in
                        // the message.
                        if (UserRights.IsAdministrator(ToolboxHelper.GetLoginID()) == true)
                        {
                            eTaskDialogResult Error = MessageDialog.Show(new MainWindowOwner().Form, "Unknown Error", "Automatic Driver Installation Failed", "Installer reported error: " + Installer.ExitCode.ToString() + ". Location:" + MessageArguements, eTaskDialogIcon.Warning, eTaskDialogButton.Ok);
                        }
                        else
                        {
                            MessageDialog.Show(new MainWindowOwner().Form, "Unknown Error", "Automatic Driver Installation Failed", "Installer reported error: " + Installer.ExitCode.ToString() + ". Please call support", eTaskDialogIcon.Warning, eTaskDialogButton.Ok);
                        }
                    }

                    // The returned code is the last run's; for example, a first run of 1604
                    // followed by a retry that gives 1605 returns 1605.
                    ExitCode = Installer.ExitCode;
                }
                else
                {
                    // Reached when the last run exited with 0, which includes a first run of 0
                    // where no retry took place.
                    ExitCode = Installer.ExitCode;
                }

            }

            catch (Exception ex)
            {
                // Any exception while creating or running the process lands here, such as msiexec
                // not being found. The user sees the exception message and 4098 is returned.
                WarningDialog.Show(new MainWindowOwner().Form, "Windows Installer Failed", "MSIEXEC.exe must be in the path for this functionality to work. Please call support with the following information\r\n" + ex.Message + "\r\n\r\n");
                ExitCode = 4098;

            }
            // Returns 0 on success, 3010 when a restart is pending, and otherwise the non-zero
            // code of the last run or 4098 from the catch.
            return ExitCode;
        }

    }
}
