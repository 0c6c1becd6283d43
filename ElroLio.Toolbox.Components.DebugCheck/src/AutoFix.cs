/*
 * Lets the user copy the libusb0 DLL and driver from the Toolbox install folder's Lib subfolders
 * into the Windows system folders, then shows the outcome on the progress bar. The main button
 * runs whatever the Perform delegate holds. It starts as perform_AutoFix. After one repair
 * attempt, whether it succeeds or fails, ButtonTextFunction swaps the delegate for ExitPerform,
 * relabels the button and disables Cancel. perform_AutoFix chooses the copy routines by OS
 * bitness, and each routine returns true only when both target files exist after copying.
 */
namespace ElroLio.Toolbox.Components.DebugCheck
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using ElroLio.Toolbox.Components.BuiltIn.Lib;
    using System;
    using System.Windows.Forms;
    using ElroLio.Driver.J2534;
    using ElroLio.Shared.Enums;
    using System.IO;
    using ElroLio.Toolbox.Components.DebugCheck;
    using Sentinels;

        /**
         * AutoFix lets the user repair their system. When the user hits repair, the form copies the libusb0
         * files from the Toolbox folder into the system directories and shows whether the repair succeeded.
        */
    public partial class AutoFix : Form
    {

        public enum ButtonFunction
        {
            Exit,
            Repair,
        }

        public enum ProgressBarFunction
        {
            Default,
            Success,
            Failure
        }

        #region Private Data

        /// <summary>
        /// Action run by the main button. It is reassigned only in ButtonTextFunction, so the
        /// button changes meaning without rewiring its Click handler.
        /// </summary>
        private InvokedPerform Perform;

        public const string Libusb0_DLL = "libusb0.dll";
        public const string Libusb0_SYS = "libusb0.sys";
        /// <summary>
        /// Subfolders under the Toolbox install path that hold each bitness's files; an install at
        /// C:\Toolbox gives C:\Toolbox\Lib\x64\libusb0.dll.
        /// </summary>
        public const string LibLoc86 = @"Lib\x86";
        public const string LibLoc64 = @"Lib\x64";

        /// <summary>
        /// Built once per form from the WinDir variable; with WinDir set to C:\Windows, SysNative
        /// is C:\Windows\Sysnative. If WinDir is unset, the null concatenates as empty, leaving a
        /// path such as \Sysnative. Sysnative is the Windows alias through which a 32-bit process
        /// reaches the native System32 folder.
        /// </summary>
        public string SysNative = Environment.GetEnvironmentVariable("WinDir") + @"\Sysnative";
        public string SysNativeDrivers = Environment.GetEnvironmentVariable("WinDir") + @"\Sysnative\Drivers";
        public string System32 = Environment.GetEnvironmentVariable("WinDir") + @"\System32";
        public string System32Drivers = Environment.GetEnvironmentVariable("WinDir") + @"\System32\Drivers";

      

        #endregion

         #region Constants

         /// <summary>
         /// Win32 window class style that requests a drop shadow; CreateParams applies it.
         /// </summary>
         private const int CS_DROPSHADOW = 0x00020000;

         #endregion

        #region Ctor

        public AutoFix()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates the panels; the two panels draw no
            // border on the edge where they meet.
            panelFixerNotice.Style.BorderSide = eBorderSide.Bottom | eBorderSide.Right | eBorderSide.Left;
            panelFixerDisply.Style.BorderSide = eBorderSide.Top | eBorderSide.Left | eBorderSide.Right;
            
         
         
             // The first click attempts the repair.
             Perform = new InvokedPerform(perform_AutoFix);

             // Same bitness check that perform_AutoFix uses to choose its copy routines.
             if (OsArchitecture.Is64Bit(SystemInfo.GetCurrent()) == true)
             {
                 lbl_Archit.Text = "64 bit";
             }
             else
             {
                 lbl_Archit.Text = "32 bit";  
             }
         }

        #endregion

        /**
        * btn_FixMe_Click invokes the action currently assigned to the button (repair or exit).
       */
        private void btn_FixMe_Click(object sender, EventArgs e)
        {
            // Passes the current Perform delegate, so the same button repairs on the first click
            // and closes the form after that.
            ExtendedToken.Invoke(Perform);
            
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams; 
                // The style is ORed into the class style only when the OS reports drop-shadow
                // support; otherwise the base parameters are returned unchanged.
                if (OSFeature.IsPresent(SystemParameter.DropShadow)) 
                { 
                    cp.ClassStyle |= CS_DROPSHADOW; 
                } 
                
                return cp; 
            }
            
        }

        /// <summary>
        /// Every branch ends by switching the button to Exit, so a repair can be attempted only
        /// once per form; only the progress bar state differs between success and failure.
        /// </summary>
        private void perform_AutoFix()
        {
            /**
                 * If the system is 64-bit, it attempts to fix the issue(s)
                */
            if (OsArchitecture.Is64Bit(SystemInfo.GetCurrent()) == true)
            {
                // The && short-circuits: if the 64-bit copy fails, the 32-bit copy is never
                // attempted and the result is Failure. Success needs both copies to succeed.
                if ((Run_64bit_AutoFix() && Run_32bit_AutoFix()) == true)
                {

                    ButtonTextFunction(ButtonFunction.Exit);
                    ProgressBarStateFunction(ProgressBarFunction.Success);


                }
                else
                {
                    ButtonTextFunction(ButtonFunction.Exit);
                    ProgressBarStateFunction(ProgressBarFunction.Failure);



                }
            }
                /**
                 * Otherwise it attempts to fix the 32-bit system issue(s)
                 */
            else
            { 
                if (Run_32bit_AutoFix() == true)
                {
                    ButtonTextFunction(ButtonFunction.Exit);
                    ProgressBarStateFunction(ProgressBarFunction.Success);


                }
                else
                {
                    ButtonTextFunction(ButtonFunction.Exit);
                    ProgressBarStateFunction(ProgressBarFunction.Failure);

                }
            }
        }

        /// <summary>
        /// Copies libusb0.dll and libusb0.sys from Lib\x64 into Sysnative and Sysnative\Drivers.
        /// Returns false when either source is missing, when a delete or copy throws an IO or
        /// access exception, or when either target is absent afterwards. Other exception types
        /// propagate to perform_AutoFix.
        /// </summary>
        private bool Run_64bit_AutoFix()
        {
            // A null install path makes Path.Combine throw ArgumentNullException, and nothing here
            // catches it.
            string path = InstallPathProvider.GetToolboxLocation(SystemInfo.GetCurrent());
            string sysnative = Path.Combine(path, LibLoc64);
            string x64libusb0_Source = Path.Combine(sysnative, Libusb0_DLL);
            string x64libusb0_System = Path.Combine(sysnative, Libusb0_SYS);

            // Checked before the system folders are touched, so a missing source leaves the
            // existing targets in place.
            if (System.IO.File.Exists(x64libusb0_Source) == false || System.IO.File.Exists(x64libusb0_System) == false)
            {
                return false;
            }

            string x86libusb0dll = Path.Combine(SysNative, Libusb0_DLL);
            string x86libusb0driver = Path.Combine(SysNativeDrivers, Libusb0_SYS);

           
            // Deleting first and then copying with overwrite set means an existing file is
            // replaced either way; a locked or protected file (or no administrator rights) makes
            // this return false, and a file already deleted by then stays deleted.
            try
            {
                if (System.IO.File.Exists(x86libusb0dll) == true)
                {
                    System.IO.File.Delete(x86libusb0dll);
                }
                if (System.IO.File.Exists(x86libusb0driver) == true)
                {
                    System.IO.File.Delete(x86libusb0driver);
                }

                System.IO.File.Copy(x64libusb0_Source, x86libusb0dll, true);
                System.IO.File.Copy(x64libusb0_System, x86libusb0driver, true);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }

            // Success is judged by the targets themselves, not only by Copy returning without an
            // exception.
            if (System.IO.File.Exists(x86libusb0dll) == true)
            {
                if (System.IO.File.Exists(x86libusb0driver) == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same steps as Run_64bit_AutoFix, but copies from Lib\x86 into System32 and
        /// System32\Drivers.
        /// </summary>
        private bool Run_32bit_AutoFix()
        {
            string path = InstallPathProvider.GetToolboxLocation(SystemInfo.GetCurrent());
            string system32 = Path.Combine(path, LibLoc86);
            string x32libusb0_Source = Path.Combine(system32, Libusb0_DLL);
            string x32libusb0_System = Path.Combine(system32, Libusb0_SYS);

            if (!System.IO.File.Exists(x32libusb0_Source) || !System.IO.File.Exists(x32libusb0_System))
            {
                return false;
            }

            string x32libusb0dll = Path.Combine(System32, Libusb0_DLL);
            string x32libusb0driver = Path.Combine(System32Drivers, Libusb0_SYS);

            

            // As in Run_64bit_AutoFix, a locked or protected file makes this return false.
            try
            {
                if (System.IO.File.Exists(x32libusb0dll) == true)
                {
                    System.IO.File.Delete(x32libusb0dll);
                }
                if (System.IO.File.Exists(x32libusb0driver) == true)
                {
                    System.IO.File.Delete(x32libusb0driver);
                }

                System.IO.File.Copy(x32libusb0_Source, x32libusb0dll, true);
                System.IO.File.Copy(x32libusb0_System, x32libusb0driver, true);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }

            

            // Both targets must exist; the braced block after the if is the plain fall-through
            // return.
            if (System.IO.File.Exists(x32libusb0dll) == true && System.IO.File.Exists(x32libusb0driver) == true)
            {
                return true;       
            }
            {
                return false;     
            }
        }

        /// <summary>
        /// Assigned to Perform once a repair attempt has finished.
        /// </summary>
        private void ExitPerform()
        {
            this.Close();
        }

        /// <summary>
        /// Sets the main button's label and its action together, so the two stay in step.
        /// </summary>
        private void ButtonTextFunction(AutoFix.ButtonFunction bf)
        {
            switch (bf)
            {
                case ButtonFunction.Exit:
                   
                 
                    btn_FixMe.Text = "Exit";
                    Perform = new InvokedPerform(ExitPerform);
                    
                    // Only the Exit case changes Cancel; the Repair case leaves its Enabled state
                    // as it is.
                    btn_Cancel.Enabled = false;
                    break;

                case ButtonFunction.Repair:
                    
                    btn_FixMe.Text = "Repair My System";
                    Perform = new InvokedPerform(perform_AutoFix);
                    break;
            }
        }

        /// <summary>
        /// The bar shows only an end state, because no intermediate values are set while copying.
        /// </summary>
        private void ProgressBarStateFunction(AutoFix.ProgressBarFunction pbf)
        {
            switch (pbf)
            {
                case ProgressBarFunction.Default:
                    pb_X1.ColorTable = eProgressBarItemColor.Normal;
                    pb_X1.Value = 0;
                    pb_X1.TextVisible = false;
                    break;

                // Failure and Success both fill the bar to 100 and show a status text; only
                // Failure uses the error color.
                case ProgressBarFunction.Failure:
                    pb_X1.ColorTable = eProgressBarItemColor.Error;
                    pb_X1.Value = 100;
                    pb_X1.TextVisible = true;
                    pb_X1.Text = "Auto Fix Failed.";
                    break;

                case ProgressBarFunction.Success:
                    pb_X1.ColorTable = eProgressBarItemColor.Normal;
                    pb_X1.Value = 100;
                    pb_X1.Text = "Auto Fix Completed.";
                    pb_X1.TextVisible = true;
                    break;
 
            }
        }

        /// <summary>
        /// Closes without attempting a repair; this button is disabled once an attempt has run.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
