/*
 * Drives the login page: it checks the entered credentials, saves or clears them, and starts an
 * asynchronous login whose reply arrives through LAuth_OnLoginActionRequested. btn_Login_Click
 * disables the inputs and waits in a polling loop until AsycnResetSwitch is set, either by the
 * reply handler, by its own two-minute timeout, or by Unload. On success the handler logs into the
 * user manager, syncs user data, refreshes permissions and switches to the J2534 window; on
 * failure it re-enables the inputs and shows an error. Remembered credentials live in application
 * settings: the username as Base64 text and the password protected for the current Windows user.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Toolbox.Core;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.ExternalData;
using J2534TBAuth_CLIENT;
using System.Threading;
using System.Text;
using System.Security.Cryptography;
using ElroLio.Toolbox.j2534ToolBox.Forms;
using ElroLio.Toolbox.j2534ToolBox.Managers;

namespace ElroLio.Toolbox.j2534ToolBox.Pages.LoginScreen
{
    public partial class LoginMain : _LoginPageBase, _IPage
    {
        #region Variables and Properties
        /// <summary>
        /// Shared between the polling loop and the reply handler: true means the current attempt is
        /// finished, so the loop stops and any later reply is treated as too late.
        /// </summary>
        private bool AsycnResetSwitch = false;
        /// <summary>
        /// The auth client for the latest attempt; each login click replaces it, and Unload cancels
        /// it.
        /// </summary>
        LoginAuth m_LAuth = null;
        /// <summary>
        /// Compared against TotalMinutes with a strict greater-than, so the timeout fires on the
        /// first check past 120 seconds.
        /// </summary>
        int MAX_LOGIN_TIMEOUT = 2; //In Minutes
        /// <summary>
        /// Pause between checks of the polling loop; each pause is followed by Application.DoEvents
        /// so the window keeps repainting.
        /// </summary>
        int MAX_SLEEP_MS = 50;

        /// <summary>
        /// Identifies this page within the LoginPagesTable set used by BaseForm.SwitchForm.
        /// </summary>
        public override LoginPagesTable CtrlName
        {
            get
            {
                return LoginPagesTable.LoginScreen_Login;
            }
        }
        
        
        #endregion

        #region Constructor/Destructor
        public LoginMain(ElroLio.Toolbox.j2534ToolBox.Forms.LoginScreen MaF)
        {
            this.m_LoginMain = MaF;
            InitializeComponent();
            // Runs after InitializeComponent so the text boxes and checkbox exist and their event
            // handlers are already attached.
            this.LoadUserInformation();
            //Login Window Background
            this.LoginPnl.Style.BackColor1.Color = Color.FromArgb(191, 205, 219);
            this.tb_LoginWindow_UserName.BackColor = Color.White;
            this.tb_LoginWindow_Password.BackColor = Color.White;
        }
        #endregion

        #region Control Events
        #region Label Events
        private void lbl_ForgotPassword_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            BaseForm.SwitchForm(LoginPagesTable.LoginScreen_ForgotPassword, DevComponents.DotNetBar.Controls.eSlideSide.Top);
        }
        #endregion

        #region Button Events
        private void btn_LoginScr_Register_Click(object sender, EventArgs e)
        {
            BaseForm.SwitchForm(LoginPagesTable.RegistrationScreen1);
        }
        private void btn_Login_Click(object sender, EventArgs e)
        {
            // Both fields must be non-empty; otherwise no request is sent and the remembered
            // settings stay as they were.
            if(this.tb_LoginWindow_UserName.Text == String.Empty || this.tb_LoginWindow_Password.Text == String.Empty)
            {
                BaseForm.SetMessage(E_01_ErrorNoFieldsPopulated, true, false);
                return;
            }
            // Saves or clears the stored credentials before the attempt, so the result of the
            // login does not affect what is remembered.
            SaveUserInformation(this.cb_RememberMe.Checked);
            // An earlier request that timed out is let go, so its late reply is not taken for this attempt.
            if (m_LAuth != null)
                m_LAuth.OnLoginActionRequested -= LAuth_OnLoginActionRequested;
            m_LAuth = new LoginAuth(SystemInformationMgr.Instance.MainWindow.AppDebug);

            //Initiate Login
            try
            {
                DateTime StartTime = DateTime.Now; //Grab DateTime Now
                //Wait for Login to come back!
                this.AsycnResetSwitch = false;
                // The handler is attached before AsyncLogin starts, so a reply that comes back
                // quickly is not missed.
                this.m_LAuth.OnLoginActionRequested += LAuth_OnLoginActionRequested;
                this.InterimLogin(false); //False =. No Access!
                this.m_LAuth.AsyncLogin(this.tb_LoginWindow_UserName.Text, this.tb_LoginWindow_Password.Text);
                // Only the reply handler, the timeout branch below or Unload set the switch; while
                // none of them has done so, the click handler stays inside this loop.
                while (!this.AsycnResetSwitch)
                {
                    TimeSpan TInterval = new TimeSpan(DateTime.Now.Ticks - StartTime.Ticks); //Grab the difference
                    if (TInterval.TotalMinutes > MAX_LOGIN_TIMEOUT)
                    {
                        //Throw failed to get AuthMsg!
                        BaseForm.SetMessage("Login Timed Out; Please Try Again Later.", true, false);
                        this.InterimLogin(true);
                        // Setting the switch here makes a reply that arrives afterwards go to the
                        // late-reply branch of the handler instead of logging in.
                        this.AsycnResetSwitch = true;
                        return;
                    }
                    Thread.Sleep(MAX_SLEEP_MS);
                    Application.DoEvents(); //Allow GUI to Redraw
                }
            }
            catch (Exception)
            {
                this.AsycnResetSwitch = true;
                BaseForm.SetMessage("Login Failed; Please Try Again Later.", true, false);
                this.InterimLogin(true);
                // Stops the pending request after an exception so it does not keep running after
                // the inputs are re-enabled.
                this.m_LAuth.CancelAsync();
            }
            //-----------------------
        }

        /// <summary>
        /// True re-enables the credential inputs and buttons; false disables them and first shows a
        /// "Logging In..." message.
        /// </summary>
        private void InterimLogin(bool Access)
        {
            if(!Access)
            {
                BaseForm.SetMessage("Logging In...", false, true);
            }
            //Enable/Disable Controls
            this.pnl_Username.Enabled = Access;
            this.pnl_Password.Enabled = Access;
            this.cb_RememberMe.Enabled = Access;
            this.lbl_ForgotPassword.Enabled = Access;
            this.btn_LoginScr_Register.Enabled = Access;
            this.btn_Login.Enabled = Access;
        }
        #endregion

        /// <summary>
        /// Fires when the login action has been completed or failed.
        /// OnLoginActionRequested;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="_void"></param>
        private void LAuth_OnLoginActionRequested(object sender, ReturnResultEventArgs _void)
        {
            const bool LOGIN_SUCCESS = true;
            // The switch is set before the result is handled, so only the first reply for an
            // attempt is acted on.
            if (!this.AsycnResetSwitch)
            {
                this.AsycnResetSwitch = true;
                // A null argument is handled the same way as a timeout.
                if (_void == null)
                {
                    this.LoginPnl.Style.BackColor1.Color = Color.LightCoral;
                    BaseForm.SetMessage("Login Timed Out; Please Try Again Later.", true, false);
                    this.InterimLogin(true);
                    return;
                }
                switch (_void.ResultValue)
                {
                    case false:
                        if (_void.ReturnedResult == "E_TOO_MANY_ATTEMPTS")
                        {
                            BaseForm.SetMessage("Too many attempts to login has been done from this IP Address. Please wait 15 Minutes.", true, false);
                            // Hides the login panel so no further attempt can be made from this
                            // screen.
                            this.LoginPnl.Visible = false;
                            this.InterimLogin(true);
                            return;
                        }
                        else
                        {
                            this.InterimLogin(true);
                            this.LoginPnl.Style.BackColor1.Color = Color.LightCoral;
                            BaseForm.SetMessage("Login Failed; Ensure that your password and username is correct.", true, false);
                            // Only the password is cleared, so the user can retype it without
                            // re-entering the username.
                            this.tb_LoginWindow_Password.Text = string.Empty;
                            return;
                        }
                        
                    case LOGIN_SUCCESS:
                       // The user-manager login is retried once; if both tries fail a blocking
                       // message is shown, but the steps below still run and the window is
                       // switched anyway.
                       if (!UserInformationMgr.Instance.Login(WindowMgr.Instance.LoginScreenRef, this.tb_LoginWindow_UserName.Text, this.tb_LoginWindow_Password.Text))
			{
				if (!UserInformationMgr.Instance.Login(WindowMgr.Instance.LoginScreenRef, this.tb_LoginWindow_UserName.Text, this.tb_LoginWindow_Password.Text))
				{
					BaseForm.WriteBlockingMsgBox(//Simple Message Box
					 "Forums Login Failed", //Title of Form
					"Sync Error", //Message Title
					"Login to the forums failed. This is not uncommon and can happen if communication is broken with the sever. To restore connection, press the log off button and try again.<br/>", //Message Text Box (Automatically will place envelope for size)
					DevComponents.DotNetBar.eTaskDialogIcon.Stop, //Picture to Display
					DevComponents.DotNetBar.eTaskDialogButton.Ok); //Buttons
				}
			}
                        this.LoginPnl.Style.BackColor1.Color = Color.FromArgb(191, 205, 219);
                        BaseForm.SetMessage("Logging In...", false, false);
                        this.InterimLogin(true);
                        UserInformationMgr.Instance.SetUserOnline(this.tb_LoginWindow_UserName.Text);
                        DbMgr.Instance.IRegistry.SyncUserInformation();
                        // Refreshes the permissions before switching to the J2534 window.
                        bool bResult = SystemInformationMgr.Instance.RefreshCurrentPermissions();
                        WindowMgr.Instance.SwitchScreen(WindowMgr.ApplicationWindows.J2534Form);
                        return;
                }
                return;
            }
            //No ASYNC Update Forms
            this.InterimLogin(true);
            BaseForm.SetMessage("A reply was received too late. Please try again.", false, false);

        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Cancels Async Login
        /// </summary>
        public void Unload()
        {
            // Setting the switch ends any running polling loop and makes a later reply take the
            // late-reply path.
            this.AsycnResetSwitch = true;
            if (this.m_LAuth != null)
            {
                this.m_LAuth.CancelAsync();
            }
        }

        /// <summary>
        /// _IPage
        /// </summary>
        public void LoadControl()
        {
            
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Saves the entered user name and password, or clears them when they are not to be remembered.
        /// </summary>
        /// <param name="DoSave"></param>
        private void SaveUserInformation(bool DoSave)
        {
            //Save User Words
            ElroLio.Toolbox.j2534ToolBox.Properties.Settings MyConfig = ElroLio.Toolbox.j2534ToolBox.Properties.Settings.Default;
            // When DoSave is false both settings are set to empty strings, which
            // LoadUserInformation reads as nothing remembered.
            MyConfig.SysName = DoSave ? BelteNia.ExtLib.Converters.Base64.Encode(this.tb_LoginWindow_UserName.Text) : string.Empty;
            ElroLio.Toolbox.j2534ToolBox.Properties.Settings.Default.SysKey = DoSave ? ProtectStoredPassword(this.tb_LoginWindow_Password.Text) : string.Empty;
            // Persists to the user settings store; without Save the values would only last for
            // this session.
            ElroLio.Toolbox.j2534ToolBox.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Loads the user information.
        /// </summary>
        private void LoadUserInformation()
        {
            // Only the username setting is checked; if it is non-empty, the password setting is
            // decoded as well, even when it is empty.
            if (ElroLio.Toolbox.j2534ToolBox.Properties.Settings.Default.SysName != string.Empty)
            {
                this.tb_LoginWindow_UserName.Text = BelteNia.ExtLib.Converters.Base64.Decode(ElroLio.Toolbox.j2534ToolBox.Properties.Settings.Default.SysName);
                this.tb_LoginWindow_Password.Text = UnprotectStoredPassword(ElroLio.Toolbox.j2534ToolBox.Properties.Settings.Default.SysKey);
                // The CheckedChanged handler is already attached at this point, so a change from
                // unchecked to checked runs SaveUserInformation(true) and stores the loaded values
                // again.
                this.cb_RememberMe.Checked = true;
            }
        }

        private static string ProtectStoredPassword(string value)
        {
            byte[] data = Encoding.UTF8.GetBytes(value);
            // Data protected with DataProtectionScope.CurrentUser can only be unprotected by the
            // same Windows user, so the stored password does not carry over to other accounts.
            return Convert.ToBase64String(ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser));
        }

        private static string UnprotectStoredPassword(string value)
        {
            try
            {
                // A value that is not valid Base64 throws FormatException, and a value that is not
                // protected data throws CryptographicException; both cases fall back to a plain
                // Base64 decode.
                byte[] data = Convert.FromBase64String(value);
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser));
            }
            catch (CryptographicException)
            {
                // Handles a password that was stored as plain Base64 text rather than as protected
                // data.
                return BelteNia.ExtLib.Converters.Base64.Decode(value);
            }
            catch (FormatException)
            {
                return BelteNia.ExtLib.Converters.Base64.Decode(value);
            }
        }
        #endregion

        #region Load Events

        private void LoginMain_Load(object sender, EventArgs e)
        {
            // Sets the text-box backgrounds to white again when the control loads, after the
            // constructor has already done the same.
            this.tb_LoginWindow_UserName.BackColor = Color.White;
            this.tb_LoginWindow_Password.BackColor = Color.White;
        }

        private void btn_OfflineLogin_Click(object sender, EventArgs e)
        {
            // Skips authentication completely: the user is marked offline and the main J2534
            // window opens.
            UserInformationMgr.Instance.SetOffline();
            WindowMgr.Instance.SwitchScreen(WindowMgr.ApplicationWindows.J2534Form);
        }


        
        #endregion

        private void tb_LoginWindow_Password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the Enter key, so pressing Enter in the password box starts the same
            // login as clicking the Login button.
            if (e.KeyChar == (char)13)
            {
                this.btn_Login_Click(null, new EventArgs());
            }
        }

        private void cb_RememberMe_CheckedChanged(object sender, EventArgs e)
        {
            // Each toggle saves immediately: unchecking clears both stored values, and checking
            // saves the current text of both fields.
            if (!this.cb_RememberMe.Checked)
            {
                SaveUserInformation(false);
                return;
            }
            SaveUserInformation(true);
        }
    }
}
