/*
 * Last page of the four-step registration wizard: it takes the e-mail address twice and the answer
 * to a challenge image, then submits the data of all four steps through LoginAuth. Every step's
 * entries live in UserInformationMgr.Instance.RegScreen, so this page reads Data1 to Data3 and
 * writes only Data4. Register runs WriteData, then ValidateProcess, which checks the boxes with
 * ValidateEntry and calls RegisterUser. RegisterUser starts an async username check, pumps
 * messages until the callback sets IsUsernameAvail or the time limit passes, and only then
 * submits. The result string chooses the status message, and any outcome but "OK" fetches a new
 * image and re-enables the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Timers;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DevComponents.DotNetBar.Design;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.Validator;
using ElroLio.Toolbox.j2534ToolBox.Properties;
#region REGISTRATION / ACTIONS
using J2534TBAuth_CLIENT;
using J2534TBAuth_CLIENT.J2534Auth;
#endregion
using ElroLio.Toolbox.Core.Managers.Objects;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.DataManager;
using ElroLio.Toolbox.j2534ToolBox.Forms;

namespace ElroLio.Toolbox.j2534ToolBox.Pages.LoginScreen
{
	/// <summary>
	/// Fourth of four wizard pages. Its own entries are only the two email boxes and the challenge
	/// answer; everything else comes from the shared registration object.
	/// </summary>
	public class RegistrationScreen4:_LoginPageBase, _IPage
	{

		#region COMPONENTS
		/// <summary>
		/// Container that owns errorProvider1; it is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.PanelEx panelEx4;
		private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel1;
		private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel2;
		private DevComponents.DotNetBar.ButtonX btn_Cancel;
		private DevComponents.DotNetBar.ButtonX btn_Register;
		private DevComponents.DotNetBar.LabelX labelX18;
		private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_reInput;
		private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_ConfirmEmailA;
		private DevComponents.DotNetBar.LabelX labelX16;
		/// <summary>
		/// Challenge control. A false return from GenerateAndDisplay is treated as the server not
		/// responding, and challengeKey is sent with the typed answer to tie it to the image shown.
		/// </summary>
		private reCAPTCHActl btn_RegistrationForm_reCAPTCHActl1;
		private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_ConfirmEmailB;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.ButtonX btn_NewCode;
		private DevComponents.DotNetBar.ButtonX btn_Back;
		private SuperValidator superValidator1;
		private ErrorProvider errorProvider1;
		private Highlighter highlighter1;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator2;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator1;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator3;
		private DevComponents.DotNetBar.Validator.RegularExpressionValidator regularExpressionValidator1;
		private DevComponents.DotNetBar.Validator.RegularExpressionValidator regularExpressionValidator2;
		/// <summary>
		/// Spinner shown only while btn_Register_Click runs ValidateProcess.
		/// </summary>
		private CircularProgress cp_RegProg;
		#endregion

		#region LA
		#region LA_VARS
		/// <summary>
		/// Created on the first RegisterUser call and reused for every later attempt on this page.
		/// </summary>
		private LoginAuth LA = null;
		/// <summary>
		/// Three states polled by RegisterUser: null while the check is pending, true when the
		/// username is free, false when it is taken or when the handler received a null result.
		/// </summary>
		private bool? IsUsernameAvail = null;
		/// <summary>
		/// Compared against TimeSpan.TotalMinutes, so fractional overruns count. 2 means the wait
		/// ends just after two minutes.
		/// </summary>
		private int MAX_TIMEOUT = 2; //minutes
		#endregion

		#region LA_Events
		/// <summary>
		/// Handler attached to LA.OnUsernameAvailRequested in RegisterUser. Setting IsUsernameAvail
		/// ends the wait loop there; on a null argument it also shows its own timeout dialog.
		/// </summary>
		void LA_OnUsernameAvailRequested(object sender, ReturnResultEventArgs _void)
		{
			// A null argument is treated as a timeout. Setting false ends the wait loop in
			// RegisterUser, which then reports the username as not available.
			if (_void == null)
			{
				IsUsernameAvail = false;
				BaseForm.WriteBlockingMsgBox("Timeout", "Registration Timeout", "Registration Timed Out. " +
						"Please Try your request again by hitting submit.", eTaskDialogIcon.Stop, eTaskDialogButton.OK);
				BaseForm.SetMessage("E_TIMEOUT|EXCEPTION", true);
			}
			else
				IsUsernameAvail = _void.ResultValue;

		}
		#endregion
		#endregion

		#region REGISTRATION SCREEN VALUES
		/// <summary>
		/// Step Four Values
		/// </summary>
		public RegistrationScreen4Data Data
		{
			get
			{
				// Reads straight through to the shared singleton, so other steps see the same
				// object.
				RegistrationScreen4Data ret = UserInformationMgr.Instance.RegScreen.Data4;
				return ret;
			}
			set
			{
				// Replaces Data4 in the shared object; WriteData uses this to create the entry
				// when none exists yet.
				UserInformationMgr.Instance.RegScreen.Data4 = value;
			}
		}

		/// <summary>
		/// All Data In One Class
		/// </summary>
		public RegistrationScreen CompleteData
		{
			// RegisterUser reads every field through this, so Data1 to Data4 must already exist;
			// if one of them is null, building the package throws.
			get
			{
				RegistrationScreen ret = UserInformationMgr.Instance.RegScreen;
				return ret;
			}
		}
		#endregion

		/// <summary>
		/// Internal Name Definition
		/// </summary>
		public override LoginPagesTable CtrlName
		{
			get { return LoginPagesTable.RegistrationScreen4; }
		}

		/// <summary>
		/// Basic Constructor
		/// </summary>
		public RegistrationScreen4(Forms.LoginScreen MaF)
		{
			// Each new page starts with no pending username check and a two-minute limit.
			IsUsernameAvail = null;
			MAX_TIMEOUT = 2;
			m_LoginMain = MaF;
			InitializeComponent();
		}

		private void btn_Cancel_Click_1(object sender, EventArgs e)
		{
			// All three buttons are disabled first, so a second click cannot start another switch.
			btn_Back.Enabled = btn_Cancel.Enabled = btn_Register.Enabled = false;
			// Discard all wizard data before returning to login, so a later registration starts
			// empty.
			BaseForm.DestroyData();
			BaseForm.SwitchForm(LoginPagesTable.LoginScreen_Login);
		}

		/// <summary>
		/// Remove object from scope
		/// </summary>
		public void Unload()
		{
			// Turn validation off when the page leaves, so its validators do not act on a hidden
			// page.
			superValidator1.Enabled = false;
		}

		/// <summary>
		/// Do any UI Work
		/// </summary>
		public void LoadControl()
		{
			// If no challenge image can be fetched, there is nothing to answer, so the input and
			// Register are disabled until the page is loaded again or New Code succeeds.
			if (!btn_RegistrationForm_reCAPTCHActl1.GenerateAndDisplay())
			{
				BaseForm.SetMessage("Authorization server is not responding. Please try again later.", true);
				btn_RegistrationForm_reInput.Text = string.Empty;
				btn_RegistrationForm_reInput.Enabled = false;
				btn_Register.Enabled = false;
			}
		}

		private void btn_Back_Click(object sender, EventArgs e)
		{
			btn_Back.Enabled = btn_Cancel.Enabled = btn_Register.Enabled = false;
			// Save the entries into the shared registration data before leaving. The challenge
			// answer is cleared because it belongs to the current image only.
			WriteData();
			btn_RegistrationForm_reInput.Text = string.Empty;
			BaseForm.SwitchForm(LoginPagesTable.RegistrationScreen3, DevComponents.DotNetBar.Controls.eSlideSide.Right);
		}

		#region REGISTRATION PROCESS
		/// <summary>
		/// Returns true only when all three boxes pass their validators and both email boxes hold
		/// identical text. It paints the highlights as well as checking them.
		/// </summary>
		private bool ValidateEntry()
		{
			bool HasErr = false;

			// Clear highlights from a previous attempt first; otherwise fields fixed since then
			// would stay red.
			superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_reInput, DevComponents.DotNetBar.Validator.eHighlightColor.None);
			superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_ConfirmEmailA, DevComponents.DotNetBar.Validator.eHighlightColor.None);
			superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_ConfirmEmailB, DevComponents.DotNetBar.Validator.eHighlightColor.None);

			// Each field is validated separately, with no short-circuit, so all invalid fields are
			// highlighted in one pass.
			if (!superValidator1.Validate(btn_RegistrationForm_reInput))
				HasErr = true;
			if (!superValidator1.Validate(btn_RegistrationForm_ConfirmEmailA))
				HasErr = true;
			if (!superValidator1.Validate(btn_RegistrationForm_ConfirmEmailB))
				HasErr = true;

			// Ordinal, case-sensitive comparison of the two email boxes. On a mismatch, both are
			// marked red even if each passed its own validators.
			if (btn_RegistrationForm_ConfirmEmailA.Text != btn_RegistrationForm_ConfirmEmailB.Text)
			{
				superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_ConfirmEmailA, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
				superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_ConfirmEmailB, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
				HasErr = true;
			}

			if (HasErr)
				return false;

			return true;
		}

		/// <summary>
		/// Runs one full registration attempt. WriteData must come before ValidateProcess, because
		/// RegisterUser reads the email from Data4 and not from the box.
		/// </summary>
		private void btn_Register_Click(object sender, EventArgs e)
		{
			// Disable navigation first so Back, Cancel or a second Register cannot run while the
			// server exchange is pumping messages.
			btn_Back.Enabled = btn_Cancel.Enabled = btn_Register.Enabled = false;
			WriteData();
			cp_RegProg.Visible = true;
			cp_RegProg.IsRunning = true;
			// ValidateProcess returns true only for "OK". The buttons then stay disabled because
			// the wizard has completed. On any failure, a new challenge image is requested and the
			// buttons are re-enabled.
			if (ValidateProcess())
			{
				cp_RegProg.Visible = false;
				cp_RegProg.IsRunning = false;
				return;
			}
			// Sender is null here because this is a direct call, not a click.
			btn_NewCode_Click(null, EventArgs.Empty);
			cp_RegProg.Visible = false;
			cp_RegProg.IsRunning = false;
			// Cancel is re-enabled only here, since SetUI does not touch it.
			btn_Back.Enabled = btn_Cancel.Enabled = btn_Register.Enabled = true;
		}

		/// <summary>
		/// Runs one attempt and maps the string from RegisterUser to a status message. It returns
		/// true only on "OK", after CompleteRegistration; every other outcome re-enables the inputs
		/// and returns false.
		/// </summary>
		private bool ValidateProcess()
		{
			BaseForm.SetMessage("Registering...", false, true);
			SetUI(false);

			// The UI was disabled just above, so every early return re-enables it through
			// SetUI(true).
			if (!ValidateEntry())
			{
				BaseForm.SetMessage("Missing or Invalid information; All the fields must be filled out correctly.", true);
				SetUI(true);
				return false;
			}

			// RegisterUser assigns its out parameter on every path, so this start value is always
			// replaced.
			string serverRequest = string.Empty;

			RegisterUser(out serverRequest);

			// Result strings that have no case here reach the default branch. Examples are
			// "E_FIREWALLED" or "Invalid Serial Number" from RegisterUser.
			switch (serverRequest)
			{
				case "E_INVALID_PARAMETER_VAL": //this is for internal toolbox bugs
					BaseForm.SetMessage("An critical error occurred. Please call support and alert them of this issue." + "[E_INVALID_PARAMETER_VAL]", true);
					break;
				case "TIMEOUT_EXCEPTION":
					BaseForm.SetMessage("Authorization server did not respond in time. Please try again later.", true);
					break;
				case "E_SUBMIT_FAILED":
					BaseForm.SetMessage("The user could not be added to the database at this time. Plese try again later.", true);
					break;
				case "The selected username is not available":
					eTaskDialogResult ret = BaseForm.WriteBlockingMsgBox("Username Taken", "Username Taken", "Unfortunately,"
						+ " the username has been taken. Please hit cancel and begin again with a new username",
						eTaskDialogIcon.Flag, eTaskDialogButton.OK);
					BaseForm.SetMessage("The Email used has been registered; Use the password recovery screen to retrieve your credentials.", true);
					break;
				case "E_PREV_REGISTERED":
					BaseForm.SetMessage("The Selected Email has been already used to register an account. Please use the Forgot Password option. ", true);
					break;
				case "RECAPTCHA_FAILED":
					BaseForm.SetMessage("The Captcha was entered incorrectly. If the image is too hard to discern hit the \"New Code\" button.", true);
					// The wrong answer is cleared and a new image is fetched. If the fetch fails,
					// the answer box and Register are disabled, as in LoadControl.
					btn_RegistrationForm_reInput.Text = String.Empty;
					if (!btn_RegistrationForm_reCAPTCHActl1.GenerateAndDisplay())
					{
						BaseForm.SetMessage("Authorization server is not responding. Please try again later.", true);
						btn_RegistrationForm_reInput.Text = string.Empty;
						btn_RegistrationForm_reInput.Enabled = false;
						btn_Register.Enabled = false;
					}
					break;
				case "OK":
					BaseForm.CompleteRegistration();

					// Validation is switched off once registration succeeds, as in Unload.
					superValidator1.Enabled = false;
					return true;
				default:
					BaseForm.SetMessage("Unexpected Null Return; Default Value Assumed; Please call support.\r\n {0}", true);
					break;
			}

			// Every case except "OK" ends here, so the inputs disabled at the start are enabled
			// again.
			SetUI(true);
			return false;
		}

		/// <summary>
		/// Enables or disables the challenge, its answer box, both email boxes, New Code, Register
		/// and Back together. Cancel and the spinner are left to btn_Register_Click.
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
		/// Builds a RegistrationInfo from all four steps, checks the username asynchronously, then
		/// submits. It returns true only when SubmitRegistration does; Result then holds the code
		/// that call wrote, and ValidateProcess treats only "OK" as success.
		/// </summary>
		bool RegisterUser(out string Result)
		{
			#region REGISTRATION DATA CLASS

			// Email and ConfirmEmail both come from Data4, which WriteData fills from box A. The
			// other fields come from steps one to three.
			RegistrationInfo package = new RegistrationInfo();

			package.Address = CompleteData.Data1.Address;
			package.Country = CompleteData.Data1.Country;
			package.Company = CompleteData.Data1.Company;
			package.ConfirmEmail = CompleteData.Data4.ConfirmEmail;
			package.ConfirmPassword = CompleteData.Data1.ConfirmPassword;
			package.Email = CompleteData.Data4.Email;
			package.Name = CompleteData.Data1.Name;
			package.Password = CompleteData.Data1.Password;
			package.Phone = CompleteData.Data1.PhoneNumber;
			package.City = CompleteData.Data1.City;
			package.DeviceID = CompleteData.Data3.DeviceID;
			int ParsedSerial = -1;
			// -1 marks a serial that has not been parsed yet. A successful parse is stored back
			// into Data3, so later attempts skip parsing. A parse failure returns before any
			// server contact.
			if (CompleteData.Data3.SerialEnteredInt == -1)
			{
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
			package.SerialNumber = CompleteData.Data3.SerialEnteredInt;
			package.SupportedVehicles = CompleteData.Data2.SupportedVehicles;
			package.ReprogrammingLevel = CompleteData.Data2.SkillLevel;
			package.State = CompleteData.Data1.State;
			package.BusinessDescription = CompleteData.Data2.DescribeYourBuisness;
			package.Username = CompleteData.Data1.Username;
			package.Zipcode = CompleteData.Data1.ZipCode;
			#endregion

			// Anything thrown while creating LoginAuth or attaching the handler ends the attempt
			// with "E_FIREWALLED" before any request is sent.
			try
			{
				// LoginAuth is created once per page and the handler is attached only at creation,
				// so repeated Register clicks never subscribe the callback twice.
				if (LA == null)
				{
					LA = new LoginAuth(SystemInformationMgr.Instance.MainWindow.AppDebug);

					LA.OnUsernameAvailRequested += new GenericAction(LA_OnUsernameAvailRequested);
				}
			}
			catch (Exception ex)
			{
				BaseForm.SetMessage("Contacting the server failed; Please ensure there is no firewall blocking the toolbox.");
				// The raw exception text is shown only when AppDebug is set.
				if (SystemInformationMgr.Instance.MainWindow.AppDebug)
				{
					eTaskDialogResult msg = BaseForm.WriteBlockingMsgBox("Error", "Error", ex.Message, eTaskDialogIcon.Stop, eTaskDialogButton.OK);
				}
				Result = "E_FIREWALLED";
				return false;
			}


			// Reset to null before each check. The wait loop treats null as "still pending", so a
			// stale answer from an earlier attempt must not carry over.
			IsUsernameAvail = null;

			// This call only starts the check. The answer comes back through
			// LA_OnUsernameAvailRequested, which the loop below waits for.
			LA.AsyncUserCheck(package.Username);

			DateTime TSStart = DateTime.Now;

			// Busy-wait for the async username check. Application.DoEvents keeps the UI pumping so
			// the LoginAuth callback can set IsUsernameAvail. The loop ends when that value is
			// set, or after more than MAX_TIMEOUT minutes. For example, starting at 10:00:00, a
			// check at 10:02:01 gives TotalMinutes 2.02 > 2, so it times out. Buttons were
			// disabled beforehand so clicks pumped by DoEvents cannot start a second attempt.
			while (IsUsernameAvail == null)
			{
				Application.DoEvents();

				DateTime TSCurrent = DateTime.Now;

				TimeSpan TSDelta = new System.TimeSpan(TSCurrent.Ticks - TSStart.Ticks);

				if (TSDelta.TotalMinutes > MAX_TIMEOUT)
				{
					eTaskDialogResult msg = BaseForm.WriteBlockingMsgBox("Timeout", "Registration Timeout", "Registration "
						+ "Timed Out. Please Try your request again by hitting submit.", eTaskDialogIcon.Stop, eTaskDialogButton.OK);
					BaseForm.SetMessage("E_TIMEOUT|EXCEPTION", true);
					Result = "E_TIMEOUT|EXCEPTION";
					return false;
				}
			}

			// A false here covers both a taken username and the handler's null case.
			if (IsUsernameAvail == false)
			{

				Result = "The selected username is not available";
				return false;
			}
			else if ((bool)IsUsernameAvail == true)
			{

				Result = "S_OK";
				// SubmitRegistration overwrites Result with the server's code. Every failure code
				// below shows a blocking dialog and returns false.
				if (LA.SubmitRegistration(out Result, package, btn_RegistrationForm_reInput.Text, btn_RegistrationForm_reCAPTCHActl1.challengeKey))
				{
					return true;
				}
				else
				{

					// Each known failure code gets its own blocking dialog. The code is still
					// returned in Result, so ValidateProcess then shows its status line as well.
					switch (Result)
					{
						// After this dialog, ValidateProcess clears the answer and fetches a new
						// image.
						case "RECAPTCHA_FAILED":
							eTaskDialogResult ret = BaseForm.WriteBlockingMsgBox("reCAPTCHA Failed", "Image Validation Failed",
								"Unfortunately the text entered for the reCAPTCHA was incorrect. If the text is too hard to descern, "
								+ "because we know sometimes it's downright impossible, please hit the new code button to try a "
								+ "different combination.", eTaskDialogIcon.Stop, eTaskDialogButton.OK);
							return false;
						case "EMAIL_NOT_SUPPLIED":
							eTaskDialogResult ret1 = BaseForm.WriteBlockingMsgBox("Transmission Error Detected", "Email Missing",
								"The Toolbox could not transmit all of the data correctly. Please wait a few minutes and try again. If "
								+ "this error is reproducable please call support.", eTaskDialogIcon.Stop, eTaskDialogButton.OK);
							return false;
						case "E_PREV_REGISTERED":
							eTaskDialogResult ret2 = BaseForm.WriteBlockingMsgBox("Previously Registered", "Account Registered",
								"The Email supplied has already been registered to another user. Please use the \"Forgot Password\" option on the "
								+ "Login screen to retrieve your password.", eTaskDialogIcon.Stop, eTaskDialogButton.OK);
							return false;
						case "E_NO_RESULTS":
							eTaskDialogResult ret3 = BaseForm.WriteBlockingMsgBox("Ambigious Error", "Device Registration Error",
								"The device can not be registered to the account. Registration may succeed, but the device will "
								+ "not be assoicated with this username. Please call support for help on this issue.",
								eTaskDialogIcon.Information, eTaskDialogButton.OK);
							return false;
						case "E_DATA_TRUNCATED":
							eTaskDialogResult ret4 = BaseForm.WriteBlockingMsgBox("Truncated Error", "Device Registration Error",
								"One or more of the following fields are too long: Username(45), Password(45), Email(50). "
								+ "Please adjust, and retry.", eTaskDialogIcon.Information, eTaskDialogButton.OK);
							return false;
						default:
							eTaskDialogResult ret5 = BaseForm.WriteBlockingMsgBox("Unknown Case Detected", "Unknown Error", "An error the Toolbox does not recognise was thrown. "
								+ "Please call support.", eTaskDialogIcon.Stop, eTaskDialogButton.OK);
							return false;
					}
				}
			}
			else
			{
				Result = "No Results";
				return false;
			}
		}
		#endregion

		/// <summary>
		/// Also called directly from btn_Register_Click after a failed attempt, with a null sender,
		/// so it does not use its arguments. On a failed fetch it disables the answer box and
		/// Register.
		/// </summary>
		private void btn_NewCode_Click(object sender, EventArgs e)
		{
			if (!btn_RegistrationForm_reCAPTCHActl1.GenerateAndDisplay())
			{
				BaseForm.SetMessage("Authorization server is not responding. Please try again later.", true);
				btn_RegistrationForm_reInput.Text = string.Empty;
				btn_RegistrationForm_reInput.Enabled = false;
				btn_Register.Enabled = false;
			}
		}

		/// <summary>
		/// Copies the email into the shared Data4. Back calls it before leaving, and
		/// btn_Register_Click calls it at the start of each attempt.
		/// </summary>
		void WriteData()
		{
			// Data lives in the UserInformationMgr singleton shared by all wizard steps, and is
			// created here if no earlier write made it.
			if (Data == null)
				Data = new RegistrationScreen4Data();

			// Both Email and ConfirmEmail are taken from box A. Box B is only compared in
			// ValidateEntry.
			Data.Email = btn_RegistrationForm_ConfirmEmailA.Text;

			Data.ConfirmEmail = btn_RegistrationForm_ConfirmEmailA.Text;
		}

		/// <summary>
		/// Disposing components also disposes errorProvider1, which was created with it as
		/// container.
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
		/// Builds the layout: panelEx1, holding all inputs, sits above panelEx4, which fills the
		/// page as background. Both email boxes get a required-field and a regular-expression
		/// validator, the answer box only a required-field one, and superValidator1 starts
		/// disabled.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			panelEx1 = new DevComponents.DotNetBar.PanelEx();
			cp_RegProg = new DevComponents.DotNetBar.Controls.CircularProgress();
			btn_Back = new DevComponents.DotNetBar.ButtonX();
			btn_NewCode = new DevComponents.DotNetBar.ButtonX();
			btn_RegistrationForm_ConfirmEmailB = new DevComponents.DotNetBar.Controls.TextBoxX();
			labelX1 = new DevComponents.DotNetBar.LabelX();
			labelX18 = new DevComponents.DotNetBar.LabelX();
			btn_RegistrationForm_reInput = new DevComponents.DotNetBar.Controls.TextBoxX();
			btn_RegistrationForm_ConfirmEmailA = new DevComponents.DotNetBar.Controls.TextBoxX();
			labelX16 = new DevComponents.DotNetBar.LabelX();
			btn_Cancel = new DevComponents.DotNetBar.ButtonX();
			btn_RegistrationForm_reCAPTCHActl1 = new reCAPTCHActl();
			btn_Register = new DevComponents.DotNetBar.ButtonX();
			reflectionLabel2 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
			reflectionLabel1 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
			panelEx4 = new DevComponents.DotNetBar.PanelEx();
			superValidator1 = new SuperValidator();
			requiredFieldValidator2 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
			regularExpressionValidator2 = new DevComponents.DotNetBar.Validator.RegularExpressionValidator();
			requiredFieldValidator3 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
			requiredFieldValidator1 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
			regularExpressionValidator1 = new DevComponents.DotNetBar.Validator.RegularExpressionValidator();
			errorProvider1 = new ErrorProvider(components);
			highlighter1 = new Highlighter();
			panelEx1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
			SuspendLayout();
			// 
			// panelEx1
			// 
			panelEx1.CanvasColor = Color.LightSlateGray;
			panelEx1.ColorSchemeStyle = eDotNetBarStyle.Office2000;
			panelEx1.Controls.Add(cp_RegProg);
			panelEx1.Controls.Add(btn_Back);
			panelEx1.Controls.Add(btn_NewCode);
			panelEx1.Controls.Add(btn_RegistrationForm_ConfirmEmailB);
			panelEx1.Controls.Add(labelX1);
			panelEx1.Controls.Add(labelX18);
			panelEx1.Controls.Add(btn_RegistrationForm_reInput);
			panelEx1.Controls.Add(btn_RegistrationForm_ConfirmEmailA);
			panelEx1.Controls.Add(labelX16);
			panelEx1.Controls.Add(btn_Cancel);
			panelEx1.Controls.Add(btn_RegistrationForm_reCAPTCHActl1);
			panelEx1.Controls.Add(btn_Register);
			panelEx1.Controls.Add(reflectionLabel2);
			panelEx1.Controls.Add(reflectionLabel1);
			panelEx1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			panelEx1.Location = new Point(19, 22);
			panelEx1.Name = "panelEx1";
			panelEx1.Size = new Size(629, 269);
			panelEx1.Style.Alignment = StringAlignment.Center;
			panelEx1.Style.BackColor1.Color = Color.FromArgb(220, 230, 237);
			panelEx1.Style.BackColor2.Color = SystemColors.InactiveBorder;
			panelEx1.Style.Border = eBorderType.DoubleLine;
			panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			panelEx1.Style.CornerDiameter = 24;
			panelEx1.Style.CornerType = eCornerType.Rounded;
			panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			panelEx1.Style.GradientAngle = 90;
			panelEx1.TabIndex = 0;
			// 
			// cp_RegProg
			// 
			cp_RegProg.BackgroundStyle.Class = "";
			cp_RegProg.BackgroundStyle.CornerType = eCornerType.Square;
			cp_RegProg.FocusCuesEnabled = false;
			cp_RegProg.Location = new Point(465, 166);
			cp_RegProg.Name = "cp_RegProg";
			cp_RegProg.Size = new Size(78, 57);
			cp_RegProg.Style = eDotNetBarStyle.Office2000;
			cp_RegProg.TabIndex = 46;
			// 
			// btn_Back
			// 
			btn_Back.AccessibleRole = AccessibleRole.PushButton;
			btn_Back.ColorTable = eButtonColor.BlueWithBackground;
			btn_Back.Location = new Point(231, 241);
			btn_Back.Name = "btn_Back";
			btn_Back.Shape = new RoundRectangleShapeDescriptor(6);
			btn_Back.Size = new Size(109, 23);
			btn_Back.Style = eDotNetBarStyle.StyleManagerControlled;
			btn_Back.TabIndex = 45;
			btn_Back.Text = "Back";
			btn_Back.Click += new EventHandler(btn_Back_Click);
			// 
			// btn_NewCode
			// 
			btn_NewCode.AccessibleRole = AccessibleRole.PushButton;
			btn_NewCode.ColorTable = eButtonColor.OrangeWithBackground;
			btn_NewCode.Image = Resources.refresh;
			btn_NewCode.ImagePosition = eImagePosition.Top;
			btn_NewCode.Location = new Point(465, 58);
			btn_NewCode.Name = "btn_NewCode";
			btn_NewCode.Size = new Size(78, 57);
			btn_NewCode.Style = eDotNetBarStyle.StyleManagerControlled;
			btn_NewCode.TabIndex = 43;
			btn_NewCode.Text = "New Code";
			btn_NewCode.Click += new EventHandler(btn_NewCode_Click);
			// 
			// btn_RegistrationForm_ConfirmEmailB
			// 
			btn_RegistrationForm_ConfirmEmailB.BackColor = Color.White;
			btn_RegistrationForm_ConfirmEmailB.Border.Class = "TextBoxBorder";
			btn_RegistrationForm_ConfirmEmailB.Border.CornerType = eCornerType.Square;
			btn_RegistrationForm_ConfirmEmailB.ForeColor = SystemColors.ControlText;
			btn_RegistrationForm_ConfirmEmailB.Location = new Point(159, 198);
			btn_RegistrationForm_ConfirmEmailB.Name = "btn_RegistrationForm_ConfirmEmailB";
			btn_RegistrationForm_ConfirmEmailB.Size = new Size(301, 22);
			btn_RegistrationForm_ConfirmEmailB.TabIndex = 42;
			superValidator1.SetValidator1(btn_RegistrationForm_ConfirmEmailB, requiredFieldValidator2);
			superValidator1.SetValidator3(btn_RegistrationForm_ConfirmEmailB, regularExpressionValidator2);
			btn_RegistrationForm_ConfirmEmailB.WatermarkText = "Confirm Email Address";
			// 
			// labelX1
			// 
			labelX1.BackgroundStyle.Class = "";
			labelX1.BackgroundStyle.CornerType = eCornerType.Square;
			labelX1.Location = new Point(31, 199);
			labelX1.Name = "labelX1";
			labelX1.Size = new Size(117, 20);
			labelX1.TabIndex = 41;
			labelX1.Text = "Email Confirmation:";
			// 
			// labelX18
			// 
			labelX18.BackgroundStyle.Class = "";
			labelX18.BackgroundStyle.CornerType = eCornerType.Square;
			labelX18.Location = new Point(31, 58);
			labelX18.Name = "labelX18";
			labelX18.Size = new Size(128, 20);
			labelX18.TabIndex = 10;
			labelX18.Text = "Human Confirmation:";
			// 
			// btn_RegistrationForm_reInput
			// 
			btn_RegistrationForm_reInput.BackColor = Color.White;
			btn_RegistrationForm_reInput.Border.Class = "TextBoxBorder";
			btn_RegistrationForm_reInput.Border.CornerType = eCornerType.Square;
			btn_RegistrationForm_reInput.ForeColor = SystemColors.ControlText;
			btn_RegistrationForm_reInput.Location = new Point(159, 121);
			btn_RegistrationForm_reInput.Name = "btn_RegistrationForm_reInput";
			btn_RegistrationForm_reInput.Size = new Size(300, 22);
			btn_RegistrationForm_reInput.TabIndex = 35;
			superValidator1.SetValidator1(btn_RegistrationForm_reInput, requiredFieldValidator3);
			btn_RegistrationForm_reInput.WatermarkText = "reCAPTCHA Code";
			// 
			// btn_RegistrationForm_ConfirmEmailA
			// 
			btn_RegistrationForm_ConfirmEmailA.BackColor = Color.White;
			btn_RegistrationForm_ConfirmEmailA.Border.Class = "TextBoxBorder";
			btn_RegistrationForm_ConfirmEmailA.Border.CornerType = eCornerType.Square;
			btn_RegistrationForm_ConfirmEmailA.ForeColor = SystemColors.ControlText;
			btn_RegistrationForm_ConfirmEmailA.Location = new Point(159, 170);
			btn_RegistrationForm_ConfirmEmailA.Name = "btn_RegistrationForm_ConfirmEmailA";
			btn_RegistrationForm_ConfirmEmailA.Size = new Size(301, 22);
			btn_RegistrationForm_ConfirmEmailA.TabIndex = 36;
			superValidator1.SetValidator1(btn_RegistrationForm_ConfirmEmailA, requiredFieldValidator1);
			superValidator1.SetValidator3(btn_RegistrationForm_ConfirmEmailA, regularExpressionValidator1);
			btn_RegistrationForm_ConfirmEmailA.WatermarkText = "Email Address";
			// 
			// labelX16
			// 
			labelX16.BackgroundStyle.Class = "";
			labelX16.BackgroundStyle.CornerType = eCornerType.Square;
			labelX16.Location = new Point(31, 171);
			labelX16.Name = "labelX16";
			labelX16.Size = new Size(51, 20);
			labelX16.TabIndex = 8;
			labelX16.Text = "Email:";
			// 
			// btn_Cancel
			// 
			btn_Cancel.AccessibleRole = AccessibleRole.PushButton;
			btn_Cancel.ColorTable = eButtonColor.BlueWithBackground;
			btn_Cancel.Location = new Point(116, 241);
			btn_Cancel.Name = "btn_Cancel";
			btn_Cancel.Shape = new RoundRectangleShapeDescriptor(6);
			btn_Cancel.Size = new Size(109, 23);
			btn_Cancel.Style = eDotNetBarStyle.StyleManagerControlled;
			btn_Cancel.TabIndex = 34;
			btn_Cancel.Text = "Cancel";
			btn_Cancel.Click += new EventHandler(btn_Cancel_Click_1);
			// 
			// btn_RegistrationForm_reCAPTCHActl1
			// 
			btn_RegistrationForm_reCAPTCHActl1.BackColor = Color.White;
			btn_RegistrationForm_reCAPTCHActl1.Location = new Point(159, 58);
			btn_RegistrationForm_reCAPTCHActl1.Name = "btn_RegistrationForm_reCAPTCHActl1";
			btn_RegistrationForm_reCAPTCHActl1.Size = new Size(300, 57);
			btn_RegistrationForm_reCAPTCHActl1.TabIndex = 47;
			// 
			// btn_Register
			// 
			btn_Register.AccessibleRole = AccessibleRole.PushButton;
			btn_Register.ColorTable = eButtonColor.BlueWithBackground;
			btn_Register.Location = new Point(346, 241);
			btn_Register.Name = "btn_Register";
			btn_Register.Shape = new RoundRectangleShapeDescriptor(6);
			btn_Register.Size = new Size(266, 23);
			btn_Register.Style = eDotNetBarStyle.StyleManagerControlled;
			btn_Register.TabIndex = 33;
			btn_Register.Text = "Register";
			btn_Register.Click += new EventHandler(btn_Register_Click);
			// 
			// reflectionLabel2
			// 
			reflectionLabel2.BackgroundStyle.Class = "";
			reflectionLabel2.BackgroundStyle.CornerType = eCornerType.Square;
			reflectionLabel2.Location = new Point(592, 8);
			reflectionLabel2.Name = "reflectionLabel2";
			reflectionLabel2.Size = new Size(20, 24);
			reflectionLabel2.TabIndex = 32;
			reflectionLabel2.Text = "<b><font size=\"0\"><font color=\"#7C3E23\">4/4\r\n</font></font></b>";
			// 
			// reflectionLabel1
			// 
			reflectionLabel1.BackgroundStyle.Class = "";
			reflectionLabel1.BackgroundStyle.CornerType = eCornerType.Square;
			reflectionLabel1.Location = new Point(17, 9);
			reflectionLabel1.Name = "reflectionLabel1";
			reflectionLabel1.Size = new Size(348, 43);
			reflectionLabel1.TabIndex = 31;
			reflectionLabel1.Text = "<b><font size=\"+6\"><font color=\"#007CF9\">Confirm</font><font color=\"#000000\"> and</font> <font color=\"#007CF9\">Complete!</font></font></b>";
			// 
			// panelEx4
			// 
			panelEx4.CanvasColor = SystemColors.Control;
			panelEx4.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			panelEx4.Dock = DockStyle.Fill;
			panelEx4.Location = new Point(0, 0);
			panelEx4.Name = "panelEx4";
			panelEx4.Size = new Size(666, 316);
			panelEx4.Style.Alignment = StringAlignment.Center;
			panelEx4.Style.BackColor1.Color = Color.LightSteelBlue;
			panelEx4.Style.BackColor2.Color = Color.SlateGray;
			panelEx4.Style.Border = eBorderType.SingleLine;
			panelEx4.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			panelEx4.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			panelEx4.Style.GradientAngle = 90;
			panelEx4.TabIndex = 2;
			// 
			// superValidator1
			// 
			superValidator1.ContainerControl = this;
			superValidator1.Enabled = false;
			superValidator1.ErrorProvider = errorProvider1;
			superValidator1.Highlighter = highlighter1;
			superValidator1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			// 
			// requiredFieldValidator2
			// 
			requiredFieldValidator2.HighlightColor = eHighlightColor.Red;
			// 
			// regularExpressionValidator2
			// 
			regularExpressionValidator2.HighlightColor = eHighlightColor.Red;
			regularExpressionValidator2.ValidationExpression = "^([0-9a-zA-Z]([-\\.\\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]\\.)+[a-zA-Z]{2,9})$";
			// 
			// requiredFieldValidator3
			// 
			requiredFieldValidator3.HighlightColor = eHighlightColor.Red;
			// 
			// requiredFieldValidator1
			// 
			requiredFieldValidator1.HighlightColor = eHighlightColor.Red;
			// 
			// regularExpressionValidator1
			// 
			regularExpressionValidator1.HighlightColor = eHighlightColor.Red;
			regularExpressionValidator1.ValidationExpression = "^([0-9a-zA-Z]([-\\.\\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]\\.)+[a-zA-Z]{2,9})$";
			// 
			// errorProvider1
			// 
			errorProvider1.ContainerControl = this;
			// 
			// highlighter1
			// 
			highlighter1.ContainerControl = this;
			highlighter1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			// 
			// RegistrationScreen4
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.LightSlateGray;
			Controls.Add(panelEx1);
			Controls.Add(panelEx4);
			Name = "RegistrationScreen4";
			Size = new Size(666, 316);
			panelEx1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
			ResumeLayout(false);
		}
	}
}
