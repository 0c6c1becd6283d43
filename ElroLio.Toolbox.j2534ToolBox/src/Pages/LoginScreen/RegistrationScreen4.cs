/*
 * Runs the last registration page: the user passes a reCAPTCHA challenge and enters their email
 * twice, then Register sends the account to the authorization server. Answers from the earlier
 * pages, plus this page's email, live in the shared UserInformationMgr singleton, so they survive
 * switching pages. Pressing Register runs btn_Register_Click, then ValidateProcess, then
 * RegisterUser. RegisterUser first asks the server, asynchronously, whether the username is free,
 * then waits for that answer before submitting the full registration. The result string from
 * RegisterUser decides which message ValidateProcess shows and whether the controls are
 * re-enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio;
using ElroLio.Toolbox;
using J2534TBAuth_CLIENT;
using ElroLio.Toolbox.Core.Managers;

namespace ElroLio.Toolbox.j2534ToolBox.Pages.LoginScreen
{
    public partial class RegistrationScreen4 : _LoginPageBase, _IPage
    {
        /// <summary>
        /// Created on the first registration attempt and reused after that, so the
        /// username-available handler is subscribed only once.
        /// </summary>
        private LoginAuth LA;
        /// <summary>
        /// Limit, in minutes, on the wait for the username-availability answer in RegisterUser.
        /// </summary>
        private int MAX_TIMEOUT = 2;
        /// <summary>
        /// Keeps the owning login form before building the controls, so the page can switch screens
        /// and post messages through it.
        /// </summary>
        public RegistrationScreen4(Forms.LoginScreen MaF)
        {
            m_LoginMain = MaF;
            InitializeComponent();
        }

        //Because we like to pretend we're special.
        public Core.Managers.Objects.RegistrationScreen4Data Data
        {
            // Reads and writes the singleton's fourth-page slot, not a field of this control, so
            // values written here are still there after the user goes Back and returns.
            get { return Core.Managers.UserInformationMgr.Instance.RegScreen.Data4 ?? null; }
            set { Core.Managers.UserInformationMgr.Instance.RegScreen.Data4 = value; }
        }

        //Give us ALL the data!
        public Core.Managers.Objects.RegistrationScreen CompleteData
        {
            // Whole registration record holding Data1 to Data4; RegisterUser reads every page's
            // answers from here.
            get { return Core.Managers.UserInformationMgr.Instance.RegScreen ?? null; }
        }

        #region IPage Members

        /// <summary>
        /// Key the login form uses to find this page in its page table.
        /// </summary>
        public override Forms.LoginPagesTable CtrlName
        {
            get { return Forms.LoginPagesTable.RegistrationScreen4; }
        }

        #endregion IPage Members

        /// <summary>
        /// Disables the navigation buttons first so a second click cannot start another switch
        /// while the data is cleared and the login page is shown.
        /// </summary>
        private void btn_Cancel_Click_1(object sender, EventArgs e)
        {
            btn_Cancel.Enabled = btn_Register.Enabled = btn_Back.Enabled = false;
            BaseForm.DestroyData();
            BaseForm.SwitchForm(Forms.LoginPagesTable.LoginScreen_Login);
        }
        #region Helper Functions

        /// <summary>
        /// Turns validation off while the page is hidden so the validator does not mark fields on
        /// an inactive page.
        /// </summary>
        public void Unload()
        {
            superValidator1.Enabled = false;
        }
        /// <summary>
        /// Fetches a new challenge each time the page is shown. If that fails, the code input and
        /// Register stay disabled, since no answer could be checked.
        /// </summary>
        public void LoadControl()
        {
            //Cause we need to load that damn recaptcha
            bool IsConnected = btn_RegistrationForm_reCAPTCHActl1.GenerateAndDisplay();
            // The failure branch leaves Back and Cancel usable, so the user can still leave the
            // page.
            if (!IsConnected)
            {
                BaseForm.SetMessage("Authorization server is not responding. Please try again later.", true);
                btn_RegistrationForm_reInput.Text = string.Empty;
                btn_RegistrationForm_reInput.Enabled = false;
                btn_Register.Enabled = false;
            }
        }
        /// <summary>
        /// Creates the fourth-page record on first use, since Data is null until this page has
        /// saved anything.
        /// </summary>
        void WriteData()
        {
            if (Data == null)
                Data = new Core.Managers.Objects.RegistrationScreen4Data();

            // Email and ConfirmEmail are both taken from the first email box; the second box is
            // only compared against it in ValidateEntry.
            Data.Email = btn_RegistrationForm_ConfirmEmailA.Text;
            Data.ConfirmEmail = btn_RegistrationForm_ConfirmEmailA.Text;
        }

        #endregion Helper Functions
        /// <summary>
        /// Saves the typed email before sliding back to page three, so it is shown again on return.
        /// </summary>
        private void btn_Back_Click(object sender, EventArgs e)
        {
            btn_Cancel.Enabled = btn_Register.Enabled = btn_Back.Enabled = false;

            WriteData();
            // Clears the code because a challenge answer does not carry over; LoadControl asks for
            // a new challenge when the page is shown again.
            btn_RegistrationForm_reInput.Text = string.Empty;//Clear captcha
            BaseForm.SwitchForm(Forms.LoginPagesTable.RegistrationScreen3, DevComponents.DotNetBar.Controls.eSlideSide.Right);
        }

        /// <summary>
        /// Returns true only if all three fields pass their validators and both email boxes match
        /// exactly.
        /// </summary>
        private bool ValidateEntry()
        {
            bool CorrectInput = true;
            //Clear Error-level Colors
            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_reInput, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            // Highlights left over from an earlier attempt are cleared first, so only this run's
            // failures stay red.
            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_ConfirmEmailA, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_ConfirmEmailB, DevComponents.DotNetBar.Validator.eHighlightColor.None);

            // Each validator runs on its own line instead of stopping at the first failure, so
            // every bad field is marked in one pass.
            if (!superValidator1.Validate(btn_RegistrationForm_reInput)) { CorrectInput = false; }
            if (!superValidator1.Validate(btn_RegistrationForm_ConfirmEmailA)) { CorrectInput = false; }
            if (!superValidator1.Validate(btn_RegistrationForm_ConfirmEmailB)) { CorrectInput = false; }

            if (btn_RegistrationForm_ConfirmEmailA.Text != btn_RegistrationForm_ConfirmEmailB.Text)
            {
                superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_ConfirmEmailA, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_ConfirmEmailB, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                CorrectInput = false;
            }
            if (!CorrectInput) { return false; }
            return true;

        }

        /// <summary>
        /// Stores the email into the shared record before validating, because RegisterUser reads it
        /// from there, not from the text box.
        /// </summary>
        private void btn_Register_Click(object sender, EventArgs e)
        {
            btn_Cancel.Enabled = btn_Register.Enabled = btn_Back.Enabled = false;

            WriteData();

            cp_RegProg.Visible = true; cp_RegProg.IsRunning = true;


            // On success the buttons stay disabled and the spinner is hidden, since the login form
            // has already been told registration is complete.
            if (ValidateProcess())
            {
                cp_RegProg.Visible = false; cp_RegProg.IsRunning = false;
                return;
            }
            // After any failure a fresh challenge is requested, because a challenge cannot be
            // answered twice.
            btn_NewCode_Click(null, null);
            cp_RegProg.Visible = false; cp_RegProg.IsRunning = false;
            btn_Cancel.Enabled = btn_Register.Enabled = btn_Back.Enabled = true;


        }

        /// <summary>
        /// Three states: null while waiting for the server, then true or false once
        /// LA_OnUsernameAvailRequested has run.
        /// </summary>
        bool? IsUsernameAvail = null;
        /// <summary>
        /// Returns true only when the server's result is "OK". Every failure path re-enables the
        /// inputs through SetUI(true) before returning false.
        /// </summary>
        private bool ValidateProcess()
        {
            BaseForm.SetMessage("Registering...", false, true);
            SetUI(false);
            // Local validation fails before any network call is made, so a bad form never reaches
            // the server.
            if (!ValidateEntry()) { BaseForm.SetMessage("Missing or Invalid information; All the fields must be filled out correctly.", true); SetUI(true); return false; }

            string ResultError = string.Empty;
            // The bool return is not used; only the out string decides what happens next.
            RegisterUser(out ResultError);

            // Strings not listed below, such as E_FIREWALLED or Invalid Serial Number written by
            // RegisterUser, go to default and are shown in the status message.
            switch (ResultError)
            {
                case "The selected username is not available":
                    {
                        //Username taken
                        eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Username Taken", "Username Taken", "Unfortunately, the username has been taken. Please hit cancel and begin again with a new username", eTaskDialogIcon.Warning, eTaskDialogButton.Ok);
                        BaseForm.SetMessage("The Email used has been registered; Use the password recovery screen to retrieve your credentials.", true);
                        break;
                    }
                case "E_PREV_REGISTERED":
                    {
                        BaseForm.SetMessage("The Selected Email has been already used to register an account. Please use the Forgot Password option. ", true);
                        break;
                    }
                // Clears the wrong answer and fetches a new image straight away; if the server
                // cannot be reached, the input and Register are disabled.
                case "RECAPTCHA_FAILED":
                    {
                        //reCAPTCHA FAILED
                        BaseForm.SetMessage("The Captcha was entered incorrectly. If the image is too hard to discern hit the \"New Code\" button.", true);
                        btn_RegistrationForm_reInput.Text = string.Empty;


                        //Auto Hit the gen button
                        bool IsConnected = btn_RegistrationForm_reCAPTCHActl1.GenerateAndDisplay();
                        if (!IsConnected)
                        {
                            BaseForm.SetMessage("Authorization server is not responding. Please try again later.", true);
                            btn_RegistrationForm_reInput.Text = string.Empty;
                            btn_RegistrationForm_reInput.Enabled = false;
                            btn_Register.Enabled = false;
                        }

                        break;

                    }
                case "E_INVALID_PARAMETER_VAL":
                    {
                        BaseForm.SetMessage("An critical error occurred. Please call support and alert them of this issue.[E_INVALID_PARAMETER_VAL]", true);
                        break;
                    }
                case "TIMEOUT_EXCEPTION":
                    {
                        BaseForm.SetMessage("Authorization server did not respond in time. Please try again later.", true);
                        break;
                    }
                case "E_SUBMIT_FAILED":
                    {
                        BaseForm.SetMessage("The user could not be added to the database at this time. Plese try again later.", true);
                        break;
                    }
                // Validation is switched off so the fields are not marked after the page has been
                // left.
                case "OK":
                    {
                        BaseForm.CompleteRegistration();

                        superValidator1.Enabled = false;
                        return true;
                    }
                default:
                    {
                        BaseForm.SetMessage(string.Format("Unexpected Null Return; Default Value Assumed; Please call support.\r\n {0}", ResultError), true);
                        break;
                    }
            }
            // Reached by every non-OK case, so the inputs come back for a retry.
            SetUI(true);
            
            return false;
        }

        /// <summary>
        /// Cancel is not included, so the user can still leave the page while a request is running.
        /// </summary>
        private void SetUI(bool EnableState)
        {
            btn_RegistrationForm_reCAPTCHActl1.Enabled = EnableState;
            btn_NewCode.Enabled = EnableState;
            btn_RegistrationForm_reInput.Enabled = EnableState;
            btn_RegistrationForm_ConfirmEmailA.Enabled = EnableState;
            btn_RegistrationForm_ConfirmEmailB.Enabled = EnableState;
            btn_Register.Enabled = EnableState;
            btn_Back.Enabled = EnableState;
        }

        /// <summary>
        /// Copies fields from all four pages into one request, checks the username, and then
        /// submits. Result carries either a server code or a local one.
        /// </summary>
        private bool RegisterUser(out string Result)
        {
            bool IsPositive = true;

            //RegistrationInfo

            J2534TBAuth_CLIENT.J2534Auth.RegistrationInfo info = new J2534TBAuth_CLIENT.J2534Auth.RegistrationInfo();
            info.Address = CompleteData.Data1.Address;
            info.Country = CompleteData.Data1.Country;
            info.Company = CompleteData.Data1.Company;
            info.ConfirmEmail = CompleteData.Data4.ConfirmEmail;
            info.ConfirmPassword = CompleteData.Data1.ConfirmPassword;
            info.Email = CompleteData.Data4.Email;
            info.Name = CompleteData.Data1.Name;
            info.Password = CompleteData.Data1.Password;
            info.Phone = CompleteData.Data1.PhoneNumber;
            info.City = CompleteData.Data1.City;
            info.DeviceID = CompleteData.Data3.DeviceID;
            // -1 means the serial has not been parsed yet. For example, "12345" parses to 12345
            // and is cached in Data3, so later attempts skip parsing; "12a" fails and stops here.
            if (CompleteData.Data3.SerialEnteredInt == -1)
            {
                int ParsedSerial;
                // int.TryParse also fails on values beyond the int range, so an over-long serial
                // takes the error branch.
                if (int.TryParse(CompleteData.Data3.SerialEntered, out ParsedSerial))
                {
                    CompleteData.Data3.SerialEnteredInt = ParsedSerial;
                }
                else
                {
                    Result = "Invalid Serial Number";
                    BaseForm.SetMessage("E_TIMEOUT|EXCEPTION");
                    return false;
                }

            }
            info.SerialNumber = CompleteData.Data3.SerialEnteredInt;
            info.SupportedVehicles = CompleteData.Data2.SupportedVehicles;
            info.ReprogrammingLevel = CompleteData.Data2.SkillLevel;
            info.State = CompleteData.Data1.State;
            info.BusinessDescription = CompleteData.Data2.DescribeYourBuisness;
            info.Username = CompleteData.Data1.Username;
            info.Zipcode = CompleteData.Data1.ZipCode;



            try
            {
                // The client is built only once; if its constructor throws, LA stays null and the
                // next Register press tries again.
                if (LA == null)
                {
                    LA = new LoginAuth(SystemInformationMgr.Instance.MainWindow.AppDebug);
                    // The availability answer comes back through this event, not as a return
                    // value.
                    LA.OnUsernameAvailRequested += new GenericAction(LA_OnUsernameAvailRequested);
                }
            }
            catch (Exception caa)
            {
                BaseForm.SetMessage("Contacting the server failed; Please ensure there is no firewall blocking the toolbox.");

                if (SystemInformationMgr.Instance.MainWindow.AppDebug)
                {
                    eTaskDialogResult result;
                    result = BaseForm.WriteBlockingMsgBox("Error", "Error", caa.Message, eTaskDialogIcon.Shield, eTaskDialogButton.Ok);
                }
                Result = "E_FIREWALLED";
                return false;
            }

            
            
            // Reset before every check so the wait loop below cannot reuse an answer from an
            // earlier attempt.
            IsUsernameAvail = null;
            LA.AsyncUserCheck(info.Username);

            var Last = DateTime.Now;
            var Current = DateTime.Now;

            // Busy-waits on the UI thread; DoEvents keeps messages flowing so the async callback
            // and painting can run. Register and the inputs were disabled earlier, so clicks
            // processed here cannot start a second attempt.
            while (IsUsernameAvail == null)
            {
                System.Windows.Forms.Application.DoEvents();
                Current = DateTime.Now;
                TimeSpan Diff = new TimeSpan( Current.Ticks - Last.Ticks);
                // Measured from the moment the request was sent. With MAX_TIMEOUT of 2, the loop
                // gives up once more than two minutes have passed, for example at 2:01.
                if (Diff.TotalMinutes > MAX_TIMEOUT)
                {
                    //TIMEOUT
                    eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Timeout", "Registration Timeout", "Registration Timed Out. Please Try your request again by hitting submit.", eTaskDialogIcon.Shield, eTaskDialogButton.Ok);
                    BaseForm.SetMessage("E_TIMEOUT|EXCEPTION", true);
                    Result = "E_TIMEOUT|EXCEPTION";
                    return false;

                }
            }

            // false, including the case where the callback got null arguments, ends with the
            // username-not-available result.
            if (IsUsernameAvail.Value)
            {
                if (IsPositive)
                {

                    Result = "S_OK";
                    // Sends the full record with the user's code and the key of the challenge now
                    // on screen, so both must belong to the same challenge.
                    if (!LA.SubmitRegistration(out Result, info, btn_RegistrationForm_reInput.Text, btn_RegistrationForm_reCAPTCHActl1.challengeKey))
                    {

                        // Each known server code gets its own blocking dialog. Result keeps the
                        // server string, so ValidateProcess can also react to it, for example
                        // RECAPTCHA_FAILED.
                        switch (Result)
                        {
                            case ("RECAPTCHA_FAILED"):
                                {
                                    //reCAPTCHA FAILED
                                    eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("reCAPTCHA Failed", "Image Validation Failed", "Unfortunately the text entered for the reCAPTCHA was incorrect. If the text is too hard to descern, because we know sometimes it's downright impossible, please hit the new code button to try a different combination.", eTaskDialogIcon.Shield, eTaskDialogButton.Ok);
                                    return false;
                                }
                            case ("EMAIL_NOT_SUPPLIED"):
                                {
                                    //EMAIL NOT SUPPLIED
                                    eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Transmission Error Detected", "Email Missing", "The Toolbox could not transmit all of the data correctly. Please wait a few minutes and try again. If this error is reproducable please call support.", eTaskDialogIcon.Shield, eTaskDialogButton.Ok);
                                    return false;
                                }
                            case ("E_PREV_REGISTERED"):
                                {
                                    eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Previously Registered", "Account Registered", "The Email supplied has already been registered to another user. Please use the \"Forgot Password\" option on the Login screen to retrieve your password.", eTaskDialogIcon.Shield, eTaskDialogButton.Ok);
                                    return false;
                                }
                            case ("E_NO_RESULTS"):
                                {
                                    eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Ambigious Error", "Device Registration Error", "The device can not be registered to the account. Registration may succeed, but the device will not be assoicated with this username. Please call support for help on this issue.", eTaskDialogIcon.SecurityErrorBlueBar, eTaskDialogButton.Ok);
                                    return false;
                                }
                            case ("E_DATA_TRUNCATED"):
                                {
                                    eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Truncated Error", "Device Registration Error", "One or more of the following fields are too long: Username(45), Password(45), Email(50). Please adjust, and retry.", eTaskDialogIcon.SecurityErrorBlueBar, eTaskDialogButton.Ok);
                                    return false;
                                }

                            default:
                                {
                                    eTaskDialogResult result = BaseForm.WriteBlockingMsgBox("Unknown Case Detected", "Unknown Error", "An error the Toolbox does not recognise was thrown. Please call support.", eTaskDialogIcon.Shield, eTaskDialogButton.Ok);
                                    return false;
                                }
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else
            {
                Result = "The selected username is not available";
                return false;
            }

            Result = "No Results";
            return false;
        }

        /// <summary>
        /// Raised by LoginAuth when the availability check finishes; setting IsUsernameAvail is
        /// what ends the wait loop in RegisterUser.
        /// </summary>
        void LA_OnUsernameAvailRequested(object sender, ReturnResultEventArgs e)
        {
            // The flag is set in both branches, so the wait loop always ends once this handler
            // runs.
            if (e != null)
                IsUsernameAvail = e.ResultValue;
            else
            {
                // Missing arguments are treated as a timeout: the user is told, and the username
                // counts as not available.
                IsUsernameAvail = false;
                eTaskDialogResult result;
                result = BaseForm.WriteBlockingMsgBox("Timeout", "Registration Timeout", "Registration Timed Out. Please Try your request again by hitting submit.", eTaskDialogIcon.Shield, eTaskDialogButton.Ok);
                BaseForm.SetMessage("E_TIMEOUT|EXCEPTION", true);

            }
        }

        /// <summary>
        /// Also called directly by btn_Register_Click after a failed attempt, with null sender and
        /// args, which this method does not use.
        /// </summary>
        private void btn_NewCode_Click(object sender, EventArgs e)
        {
            bool IsConnected = btn_RegistrationForm_reCAPTCHActl1.GenerateAndDisplay();
            if (!IsConnected)
            {
                BaseForm.SetMessage("Authorization server is not responding. Please try again later.", true);
                btn_RegistrationForm_reInput.Text = string.Empty;
                btn_RegistrationForm_reInput.Enabled = false;
                btn_Register.Enabled = false;
            }
        }
    }
}
