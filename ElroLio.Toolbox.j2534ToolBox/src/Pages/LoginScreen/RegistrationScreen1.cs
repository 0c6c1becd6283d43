/*
 * Runs the first page of a registration flow. It collects a username, a password, and contact and
 * address details, checks them on the form, and asks a server through LoginAuth whether the
 * username is free. It then saves the entries in shared UserInformationMgr state and moves on to
 * the second registration page. Next runs ValidateEntry and then ValidateUserName.
 * ValidateUserName starts an asynchronous check and pumps the message loop until
 * LA_OnUsernameAvailRequested sets ContinueFlag or the timeout passes. Leaving the username box
 * starts the same check early without waiting for it, and LoadControl and WriteData move the box
 * contents to and from the shared Data object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Objects;
using ElroLio.Toolbox.j2534ToolBox.Forms;
using J2534TBAuth_CLIENT;

namespace ElroLio.Toolbox.j2534ToolBox.Pages.LoginScreen
{
	public class RegistrationScreen1 : _LoginPageBase, _IPage
	{
		private LoginAuth LA;
		/// <summary>
		/// Holds the result of the latest username check and is shared by the waiting loop and the
		/// result handler: null while a check is pending, true once the server accepted the name,
		/// false once it rejected it.
		/// </summary>
		private bool? ContinueFlag = null;
		/// <summary>
		/// Timeout in minutes for the wait in ValidateUserName. Because the test is TotalMinutes
		/// &gt; 2, the wait ends just after two full minutes.
		/// </summary>
		private int MAX_TIMEOUT = 2;
		/// <summary>
		/// Holds the username text from the last Leave. A later Leave with the same text returns
		/// early, so tabbing in and out does not repeat the server check.
		/// </summary>
		private string LastUserNameEntered = string.Empty;

		public RegistrationScreen1(ElroLio.Toolbox.j2534ToolBox.Forms.LoginScreen MaF)
		{
			// Stores the owning login form before the designer code runs.
			m_LoginMain = MaF;
			InitializeComponent();
			// The client is built with the application's debug flag and subscribed to its result
			// event once here. The check paths rebuild it the same way only if it has become null.
			LA = new LoginAuth(SystemInformationMgr.Instance.MainWindow.AppDebug);
			LA.OnUsernameAvailRequested += LA_OnUsernameAvailRequested;
		}

		/// <summary>
		/// Reads and writes UserInformationMgr.Instance.RegScreen.Data1, so the entries outlive
		/// this control. Each Data.X access in WriteData and ReadData goes to that same shared
		/// object.
		/// </summary>
		public RegistrationScreen1Data Data
		{
			get
			{
				RegistrationScreen1Data result = UserInformationMgr.Instance.RegScreen.Data1;
				if (result == null)
					result = null;
				return result;
			}
			set
			{
				UserInformationMgr.Instance.RegScreen.Data1 = value;
			}
		}
		public override LoginPagesTable CtrlName
		{
			get { return LoginPagesTable.RegistrationScreen1; }
		}

		#region Event Handlers

		private void btn_Cancel_Click_1(object sender, EventArgs e)
		{
			// Both buttons are disabled before the shared registration data is destroyed and the
			// page switches back to the login screen.
			btn_Registration1_Next.Enabled = btn_Cancel.Enabled = false;
			BaseForm.DestroyData();
			// Passwords are cleared here because ReadData never refills the password boxes.
			btn_RegistrationForm_Password.Text = btn_RegistrationForm_PasswordVerify.Text = string.Empty;
			BaseForm.SwitchForm(LoginPagesTable.LoginScreen_Login);
		}

		private void btn_Registration1_Next_Click(object sender, EventArgs e)
		{
			// Disabling both buttons stops a second click while the blocking username check runs.
			// Each failure path turns them back on before returning.
			btn_Cancel.Enabled = btn_Registration1_Next.Enabled = false;
			if (!ValidateEntry())
			{
				btn_Cancel.Enabled = btn_Registration1_Next.Enabled = true;
				return;
			}
			// Do Username Check
			if (!ValidateUserName())
			{
				btn_Cancel.Enabled = btn_Registration1_Next.Enabled = true;
				return;
			}
			// The entries are saved to the shared Data only after both checks pass, and before the
			// switch to the second page.
			WriteData();
			BaseForm.SwitchForm(LoginPagesTable.RegistrationScreen2);
		}

		/// <summary>
		/// Returns true only when the local rules pass and the server reports the name as
		/// available. It returns false on a local failure, a rejection, a timeout or any exception.
		/// </summary>
		private bool ValidateUserName()
		{
			try
			{
				// The length test runs first so that a short name such as "abc" (3 characters)
				// gets a length-specific message instead of the general character message.
				if (btn_RegistrationForm_Username.Text.Length < 4)
				{
					BaseForm.SetMessage("The username length is too small.");
					superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_Username, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
					username_CP.Visible = username_CP.IsRunning = false;
					return false;
				}
				// Runs the validators attached in InitializeComponent: a required field, "\S{4,4}"
				// and "^[a-zA-Z0-9]+$". For example, "ab c1" fails on the space.
				if (!superValidator1.Validate(btn_RegistrationForm_Username))
				{
					BaseForm.SetMessage("You may only use letters and numbers in your username. Spaces and special characters are not allowed");
					superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_Username, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
					username_CP.Visible = username_CP.IsRunning = false;
					return false;
				}
				username_CP.IsRunning = true;
				username_CP.Visible = true;
				// Lets the spinner paint before the thread enters the busy-wait loop below.
				Application.DoEvents();

				if (LA == null)
				{
					LA = new LoginAuth(SystemInformationMgr.Instance.MainWindow.AppDebug);
					LA.OnUsernameAvailRequested += LA_OnUsernameAvailRequested;
				}
				// Clears any result left by an earlier Leave check, so that the loop waits for the
				// answer to this request.
				ContinueFlag = null;
				System.DateTime CurrentTime = System.DateTime.Now;
				LA.AsyncUserCheck(btn_RegistrationForm_Username.Text);

				// Keeps the UI thread responsive with DoEvents until the event handler sets
				// ContinueFlag, which is also what lets that handler run here.
				while (!ContinueFlag.HasValue)
				{
					// Measures the elapsed time from the start of the request. For example, 2
					// minutes 1 second gives TotalMinutes 2.016, which is over MAX_TIMEOUT and
					// ends the wait with a dialog and false.
					TimeSpan Duration = new TimeSpan(System.DateTime.Now.Ticks - CurrentTime.Ticks);
					if (Duration.TotalMinutes > MAX_TIMEOUT)
					{
						DevComponents.DotNetBar.eTaskDialogResult Result = BaseForm.WriteBlockingMsgBox("Timeout", "Registration Timeout", "Username Validity Check Timed Out. Please Try your request again by hitting next.", DevComponents.DotNetBar.eTaskDialogIcon.Delete, DevComponents.DotNetBar.eTaskDialogButton.Ok);
						BaseForm.SetMessage("E_TIMEOUT|EXCEPTION", true, false);
						return false;
					}
					Application.DoEvents();
				}
				return ContinueFlag.Value;
			}
			catch (Exception)
			{
				// Any exception raised by the request or the wait loop is reported as no response
				// and counts as a failed check.
				MsgMgr.Instance.WriteBlockingMsgBox("Timeout", "No Response", "No response was recieved in a timely manner. Please try again later.", DevComponents.DotNetBar.eTaskDialogIcon.Delete, DevComponents.DotNetBar.eTaskDialogButton.Ok);
				return false;
			}
		}

		/// <summary>
		/// Clears every highlight and then validates the fields by country. Every Validate call
		/// runs even after one fails, so all bad fields are highlighted together instead of only
		/// the first.
		/// </summary>
		private bool ValidateEntry()
		{
			bool Result = true;

            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_Username, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_Name, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_Password, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_PasswordVerify, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_City, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_Address, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_CompanyName, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_Country, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_Phone, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_State, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_Zip, DevComponents.DotNetBar.Validator.eHighlightColor.None);

            // The country is trimmed before comparison, so " United States " also takes the
            // stricter branch that adds City, Phone, State and Zip.
            if (btn_RegistrationForm_Country.Text.Trim() == "United States")
            {
                if (!superValidator1.Validate(btn_RegistrationForm_Username))
                    Result = false;
                if (!superValidator1.Validate(btn_RegistrationForm_Name))
                    Result = false;
                if (!superValidator1.Validate(btn_RegistrationForm_Password))
                    Result = false;
                if (!superValidator1.Validate(btn_RegistrationForm_PasswordVerify))
                    Result = false;
                if (!superValidator1.Validate(btn_RegistrationForm_City))
                    Result = false;
                if (!superValidator1.Validate(btn_RegistrationForm_Address))
                    Result = false;
                if (!superValidator1.Validate(btn_RegistrationForm_CompanyName))
                    Result = false;
                if (!superValidator1.Validate(btn_RegistrationForm_Country))
                    Result = false;
                if (!superValidator1.Validate(btn_RegistrationForm_Phone))
                    Result = false;
                if (!superValidator1.Validate(btn_RegistrationForm_State))
                    Result = false;

                // Accepts five digits with an optional four-digit suffix. For example, "12345" and
                // "12345-6789" pass, while "1234" and "123456" fail and turn the zip box red.
                System.Text.RegularExpressions.Regex Z = new System.Text.RegularExpressions.Regex("^\\d{5}(-\\d{4})?$");
                if (!Z.IsMatch(btn_RegistrationForm_Zip.Text.Trim()))
                {
                    superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_Zip, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                    Result = false;
                }

                if (!Result)
                    return false;
            }
            else
            {
                // Outside the United States, City, Phone, State and Zip are not checked at all.
                if (!superValidator1.Validate(btn_RegistrationForm_Username))
                    Result = false;
                if (!superValidator1.Validate(btn_RegistrationForm_Name))
                    Result = false;
                if (!superValidator1.Validate(btn_RegistrationForm_Password))
                    Result = false;
                if (!superValidator1.Validate(btn_RegistrationForm_PasswordVerify))
                    Result = false;
                if (!superValidator1.Validate(btn_RegistrationForm_Address))
                    Result = false;
                if (!superValidator1.Validate(btn_RegistrationForm_CompanyName))
                    Result = false;
                if (!superValidator1.Validate(btn_RegistrationForm_Country))
                    Result = false;
                if (!Result)
                    return false;
            }
			return true;
		}
		#endregion

		/// <summary>
		/// Turns the shared validator off when the page is left.
		/// </summary>
		public void Unload()
		{
			superValidator1.Enabled = false;
		}

		/// <summary>
		/// Refills the boxes from the shared registration data when the page is shown.
		/// </summary>
		public void LoadControl()
		{
			ReadData();
		}

		/// <summary>
		/// Creates the shared data object on first use, then copies every box, passwords included,
		/// into it.
		/// </summary>
		private void WriteData()
		{
			if (Data == null)
			{
				Data = new RegistrationScreen1Data();
			}

			Data.Username = btn_RegistrationForm_Username.Text;
			Data.Password = btn_RegistrationForm_Password.Text;
			Data.ConfirmPassword = btn_RegistrationForm_PasswordVerify.Text;
			Data.City = btn_RegistrationForm_City.Text;
			Data.Address = btn_RegistrationForm_Address.Text;
			Data.Name = btn_RegistrationForm_Name.Text;
			Data.Company = btn_RegistrationForm_CompanyName.Text;
			Data.Country = btn_RegistrationForm_Country.Text;
			Data.PhoneNumber = btn_RegistrationForm_Phone.Text;
			Data.State = btn_RegistrationForm_State.Text;
			Data.ZipCode = btn_RegistrationForm_Zip.Text;
		}

		/// <summary>
		/// Restores every field except the two passwords. When no data has been stored yet, the
		/// boxes keep their current text.
		/// </summary>
		private void ReadData()
		{
			// Load from Registration data
			if (Data != null)
			{
				btn_RegistrationForm_Username.Text = Data.Username;
				btn_RegistrationForm_City.Text = Data.City;
				btn_RegistrationForm_Address.Text = Data.Address;
				btn_RegistrationForm_Name.Text = Data.Name;
				btn_RegistrationForm_CompanyName.Text = Data.Company;
				btn_RegistrationForm_Country.Text = Data.Country;
				btn_RegistrationForm_Phone.Text = Data.PhoneNumber;
				btn_RegistrationForm_State.Text = Data.State;
				btn_RegistrationForm_Zip.Text = Data.ZipCode;
			}

			// An empty country falls back to "United States", which also selects the stricter
			// ValidateEntry branch.
			if (btn_RegistrationForm_Country.Text == string.Empty)
				btn_RegistrationForm_Country.Text = "United States";
		}

		private void btn_Back_Click(object sender, EventArgs e)
		{
			// Goes back to the login screen without clearing any data, unlike Cancel, and slides
			// in from the right.
			BaseForm.SwitchForm(LoginPagesTable.LoginScreen_Login, DevComponents.DotNetBar.Controls.eSlideSide.Right);
		}

		/// <summary>
		/// Starts an availability check as soon as the username box loses focus, applying the same
		/// local rules as ValidateUserName but without waiting for the answer.
		/// </summary>
		private void btn_RegistrationForm_Username_Leave(object sender, EventArgs e)
		{
			if (btn_RegistrationForm_Username.Text == LastUserNameEntered)
				return;
			LastUserNameEntered = btn_RegistrationForm_Username.Text;
			// A visible spinner means a check is already in progress, so no second request is
			// sent.
			if (username_CP.Visible == true)
				return;
			if (btn_RegistrationForm_Username.Text.Length < 4)
			{
				BaseForm.SetMessage("The username length is too small.");
				superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_Username, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
				username_CP.Visible = username_CP.IsRunning = false;
				return;
			}
			if (!superValidator1.Validate(btn_RegistrationForm_Username))
			{
				BaseForm.SetMessage("You may only use letters and numbers in your username. Spaces and special characters are not allowed");
				superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_Username, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
				username_CP.Visible = username_CP.IsRunning = false;
				return;
			}
			username_CP.IsRunning = true;
			username_CP.Visible = true;
			// Lets the spinner paint before the request is sent.
			Application.DoEvents();
			try
			{
				if (LA == null)
				{
					LA = new LoginAuth(SystemInformationMgr.Instance.MainWindow.AppDebug);
					LA.OnUsernameAvailRequested += LA_OnUsernameAvailRequested;
				}
				// Returns at once. The result arrives through LA_OnUsernameAvailRequested, which
				// also sets ContinueFlag.
				LA.AsyncUserCheck(btn_RegistrationForm_Username.Text);

			}
			catch (Exception ex)
			{
				// A failed request only produces a status message. The exception text is shown in
				// a dialog only in debug mode.
				BaseForm.SetMessage("Contacting the server failed; Please ensure there is no firewall blocking the toolbox.");
				if (SystemInformationMgr.Instance.MainWindow.AppDebug)
				{
					DevComponents.DotNetBar.eTaskDialogResult Result = BaseForm.WriteBlockingMsgBox("Error", "Error", ex.Message, DevComponents.DotNetBar.eTaskDialogIcon.Delete, DevComponents.DotNetBar.eTaskDialogButton.Ok);
				}
			}
		}

		/// <summary>
		/// Handles the server's answer for both the Leave check and the Next check, and sets
		/// ContinueFlag to end the wait in ValidateUserName.
		/// </summary>
		void LA_OnUsernameAvailRequested(object sender, ReturnResultEventArgs Void)
		{
			bool CON = true;
			// Hides the spinner whatever the answer is, which lets the next Leave start a new
			// check.
			username_CP.Visible = username_CP.IsRunning = false;
			if (Void.ResultValue == false)
			{
				ContinueFlag = false;
				// "USERNAME_IN_USE" gets a fixed message. Any other failure text from the server
				// is shown as it is, and both cases mark the username box orange.
				if (Void.ReturnedResult == "USERNAME_IN_USE")
				{
					BaseForm.SetMessage("The selected username is currently registered. Please select a different one", true, false);
					superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_Username, DevComponents.DotNetBar.Validator.eHighlightColor.Orange);
				}
				else
				{
					BaseForm.SetMessage(Void.ReturnedResult, true, false);
					superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_Username, DevComponents.DotNetBar.Validator.eHighlightColor.Orange);
				}
			}
			else if (Void.ResultValue == CON)
			{
				// Success clears the status message and the username highlight.
				ContinueFlag = true;
				BaseForm.SetMessage(string.Empty, false, false);
				superValidator1.Highlighter.SetHighlightColor(btn_RegistrationForm_Username, DevComponents.DotNetBar.Validator.eHighlightColor.None);
			}
		}
		#region Component Designer generated code

		/// <summary>
		/// Disposes the designer components container before the base control cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;

		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.PanelEx panelEx4;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_PasswordVerify;
		private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_Username;
		private DevComponents.DotNetBar.LabelX labelX7;
		private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_Password;
		private LabelX labelX8;
		private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_Country;
		private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_Address;
		private DevComponents.DotNetBar.LabelX labelX19;
		private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_CompanyName;
		private DevComponents.DotNetBar.LabelX labelX15;
		private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_Phone;
		private DevComponents.DotNetBar.LabelX labelX14;
		private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_Zip;
		private DevComponents.DotNetBar.LabelX labelX12;
		private DevComponents.DotNetBar.LabelX labelX13;
		private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_State;
		private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_City;
		private DevComponents.DotNetBar.LabelX labelX11;
		private DevComponents.DotNetBar.LabelX labelX9;
		private DevComponents.DotNetBar.LabelX labelX10;
		private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_Name;
		private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel1;
		private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel2;
		private DevComponents.DotNetBar.ButtonX btn_Cancel;
		private DevComponents.DotNetBar.ButtonX btn_Registration1_Next;
		private DevComponents.DotNetBar.Validator.SuperValidator superValidator1;
		private ErrorProvider errorProvider1;
		private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator5;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator7;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator4;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator6;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator3;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator1;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator2;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator11;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator8;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator10;
		private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator9;
		private DevComponents.DotNetBar.Validator.RegularExpressionValidator regularExpressionValidator2;
		private DevComponents.DotNetBar.Validator.RegularExpressionValidator regularExpressionValidator4;
		private DevComponents.DotNetBar.Controls.CircularProgress username_CP;
		private DevComponents.DotNetBar.Validator.RegularExpressionValidator regularExpressionValidator5;
		private DevComponents.DotNetBar.Validator.RegularExpressionValidator regularExpressionValidator6;
		private DevComponents.DotNetBar.Validator.RegularExpressionValidator regularExpressionValidator1;

		/// <summary>
		/// Builds the controls and hooks the Leave event on the username box and the Click events
		/// on both buttons. It also attaches required and pattern validators to each input, such as
		/// "\S{2,2}" on State and a phone pattern on Phone. The shared validator starts disabled,
		/// and Cancel is set not to cause validation.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.panelEx1 = new PanelEx();
			this.btn_RegistrationForm_Username = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.username_CP = new DevComponents.DotNetBar.Controls.CircularProgress();
			this.btn_Cancel = new ButtonX();
			this.btn_Registration1_Next = new ButtonX();
			this.reflectionLabel2 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
			this.reflectionLabel1 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
			this.btn_RegistrationForm_Country = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btn_RegistrationForm_Address = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX19 = new LabelX();
			this.btn_RegistrationForm_CompanyName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX15 = new LabelX();
			this.btn_RegistrationForm_Phone = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX14 = new LabelX();
			this.btn_RegistrationForm_Zip = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX12 = new LabelX();
			this.labelX13 = new LabelX();
			this.btn_RegistrationForm_State = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btn_RegistrationForm_City = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX11 = new LabelX();
			this.labelX9 = new LabelX();
			this.labelX10 = new LabelX();
			this.btn_RegistrationForm_Name = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX1 = new LabelX();
			this.btn_RegistrationForm_PasswordVerify = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX7 = new LabelX();
			this.btn_RegistrationForm_Password = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX8 = new LabelX();
			this.panelEx4 = new PanelEx();
			this.superValidator1 = new DevComponents.DotNetBar.Validator.SuperValidator();
			this.requiredFieldValidator1 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
			this.regularExpressionValidator5 = new DevComponents.DotNetBar.Validator.RegularExpressionValidator();
			this.regularExpressionValidator6 = new DevComponents.DotNetBar.Validator.RegularExpressionValidator();
			this.requiredFieldValidator11 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
			this.requiredFieldValidator5 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
			this.requiredFieldValidator7 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
			this.requiredFieldValidator8 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
			this.regularExpressionValidator4 = new DevComponents.DotNetBar.Validator.RegularExpressionValidator();
			this.requiredFieldValidator10 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
			this.regularExpressionValidator1 = new DevComponents.DotNetBar.Validator.RegularExpressionValidator();
			this.requiredFieldValidator9 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
			this.regularExpressionValidator2 = new DevComponents.DotNetBar.Validator.RegularExpressionValidator();
			this.requiredFieldValidator4 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
			this.requiredFieldValidator6 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
			this.requiredFieldValidator3 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
			this.requiredFieldValidator2 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
			this.errorProvider1 = new ErrorProvider(this.components);
			this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
			this.panelEx1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.Color.LightSlateGray;
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panelEx1.Controls.Add(this.btn_RegistrationForm_Username);
			this.panelEx1.Controls.Add(this.username_CP);
			this.panelEx1.Controls.Add(this.btn_Cancel);
			this.panelEx1.Controls.Add(this.btn_Registration1_Next);
			this.panelEx1.Controls.Add(this.reflectionLabel2);
			this.panelEx1.Controls.Add(this.reflectionLabel1);
			this.panelEx1.Controls.Add(this.btn_RegistrationForm_Country);
			this.panelEx1.Controls.Add(this.btn_RegistrationForm_Address);
			this.panelEx1.Controls.Add(this.labelX19);
			this.panelEx1.Controls.Add(this.btn_RegistrationForm_CompanyName);
			this.panelEx1.Controls.Add(this.labelX15);
			this.panelEx1.Controls.Add(this.btn_RegistrationForm_Phone);
			this.panelEx1.Controls.Add(this.labelX14);
			this.panelEx1.Controls.Add(this.btn_RegistrationForm_Zip);
			this.panelEx1.Controls.Add(this.labelX12);
			this.panelEx1.Controls.Add(this.labelX13);
			this.panelEx1.Controls.Add(this.btn_RegistrationForm_State);
			this.panelEx1.Controls.Add(this.btn_RegistrationForm_City);
			this.panelEx1.Controls.Add(this.labelX11);
			this.panelEx1.Controls.Add(this.labelX9);
			this.panelEx1.Controls.Add(this.labelX10);
			this.panelEx1.Controls.Add(this.btn_RegistrationForm_Name);
			this.panelEx1.Controls.Add(this.labelX1);
			this.panelEx1.Controls.Add(this.btn_RegistrationForm_PasswordVerify);
			this.panelEx1.Controls.Add(this.labelX7);
			this.panelEx1.Controls.Add(this.btn_RegistrationForm_Password);
			this.panelEx1.Controls.Add(this.labelX8);
			this.panelEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelEx1.Location = new System.Drawing.Point(19, 22);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(629, 269);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(237)))));
			this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.InactiveBorder;
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.panelEx1.Style.CornerDiameter = 24;
			this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ButtonText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			// 
			// btn_RegistrationForm_Username
			// 
			this.btn_RegistrationForm_Username.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.btn_RegistrationForm_Username.Border.Class = "TextBoxBorder";
			this.btn_RegistrationForm_Username.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btn_RegistrationForm_Username.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_RegistrationForm_Username.Location = new System.Drawing.Point(131, 69);
			// 
			// 
			// 
			this.btn_RegistrationForm_Username.MaxLength = 9945;
			this.btn_RegistrationForm_Username.Name = "btn_RegistrationForm_Username";
			this.btn_RegistrationForm_Username.Size = new System.Drawing.Size(206, 22);
			this.btn_RegistrationForm_Username.TabIndex = 1;
			this.superValidator1.SetValidator1(this.btn_RegistrationForm_Username, this.requiredFieldValidator1);
			this.superValidator1.SetValidator2(this.btn_RegistrationForm_Username, this.regularExpressionValidator5);
			this.superValidator1.SetValidator3(this.btn_RegistrationForm_Username, this.regularExpressionValidator6);
			this.btn_RegistrationForm_Username.WatermarkText = "User Name";
			this.btn_RegistrationForm_Username.Leave += new System.EventHandler(this.btn_RegistrationForm_Username_Leave);
			// 
			// username_CP
			// 
			// 
			// 
			// 
			this.username_CP.BackgroundStyle.Class = "";
			this.username_CP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.username_CP.FocusCuesEnabled = false;
			this.username_CP.Location = new System.Drawing.Point(338, 68);
			this.username_CP.Name = "username_CP";
			this.username_CP.ProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.username_CP.Size = new System.Drawing.Size(23, 22);
			this.username_CP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.username_CP.TabIndex = 36;
			this.username_CP.Visible = false;
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_Cancel.CausesValidation = false;
			this.btn_Cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btn_Cancel.Location = new System.Drawing.Point(231, 241);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Shape = new RoundRectangleShapeDescriptor(6);
			this.btn_Cancel.Size = new System.Drawing.Size(109, 23);
			this.btn_Cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
			this.btn_Cancel.TabIndex = 13;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click_1);
			// 
			// btn_Registration1_Next
			// 
			this.btn_Registration1_Next.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_Registration1_Next.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.btn_Registration1_Next.Location = new System.Drawing.Point(346, 241);
			this.btn_Registration1_Next.Name = "btn_Registration1_Next";
			this.btn_Registration1_Next.Shape = new RoundRectangleShapeDescriptor(6);
			this.btn_Registration1_Next.Size = new System.Drawing.Size(266, 23);
			this.btn_Registration1_Next.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
			this.btn_Registration1_Next.TabIndex = 12;
			this.btn_Registration1_Next.Text = "Next";
			this.btn_Registration1_Next.Click += new System.EventHandler(this.btn_Registration1_Next_Click);
			// 
			// reflectionLabel2
			// 
			// 
			// 
			// 
			this.reflectionLabel2.BackgroundStyle.Class = "";
			this.reflectionLabel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.reflectionLabel2.Location = new System.Drawing.Point(592, 8);
			this.reflectionLabel2.Name = "reflectionLabel2";
			this.reflectionLabel2.Size = new System.Drawing.Size(20, 24);
			this.reflectionLabel2.TabIndex = 32;
			this.reflectionLabel2.Text = "<b><font size=\"0\"><font color=\"#7C3E23\">1/4</font></font></b>";
			// 
			// reflectionLabel1
			// 
			// 
			// 
			// 
			this.reflectionLabel1.BackgroundStyle.Class = "";
			this.reflectionLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.reflectionLabel1.Location = new System.Drawing.Point(17, 9);
			this.reflectionLabel1.Name = "reflectionLabel1";
			this.reflectionLabel1.Size = new System.Drawing.Size(348, 43);
			this.reflectionLabel1.TabIndex = 31;
			this.reflectionLabel1.Text = "<b><font size=\"+6\">Registration is <font color=\"#007CF9\">Easy</font><font color=\"Bl" +
    "ack\"> and </font><font color=\"#007CF9\">Free</font><font color=\"black\"></font>.</font></b>";
			// 
			// btn_RegistrationForm_Country
			// 
			this.btn_RegistrationForm_Country.AutoCompleteCustomSource.AddRange(new string[] {
            "Australia",
            "Canada",
            "Germany",
            "Mexico",
            "Japan",
            "United States",
            "United Kingdom",
            "",
            ""});
			this.btn_RegistrationForm_Country.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.btn_RegistrationForm_Country.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.btn_RegistrationForm_Country.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.btn_RegistrationForm_Country.Border.Class = "TextBoxBorder";
			this.btn_RegistrationForm_Country.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btn_RegistrationForm_Country.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_RegistrationForm_Country.Location = new System.Drawing.Point(416, 97);
			// 
			// 
			// 
			this.btn_RegistrationForm_Country.MaxLength = 50;
			this.btn_RegistrationForm_Country.Name = "btn_RegistrationForm_Country";
			this.btn_RegistrationForm_Country.Size = new System.Drawing.Size(195, 22);
			this.btn_RegistrationForm_Country.TabIndex = 7;
			this.btn_RegistrationForm_Country.Text = "United States";
			this.superValidator1.SetValidator1(this.btn_RegistrationForm_Country, this.requiredFieldValidator11);
			this.btn_RegistrationForm_Country.WatermarkText = "Country";
			// 
			// btn_RegistrationForm_Address
			// 
			this.btn_RegistrationForm_Address.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.btn_RegistrationForm_Address.Border.Class = "TextBoxBorder";
			this.btn_RegistrationForm_Address.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btn_RegistrationForm_Address.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_RegistrationForm_Address.Location = new System.Drawing.Point(416, 127);
			// 
			// 
			// 
			this.btn_RegistrationForm_Address.MaxLength = 50;
			this.btn_RegistrationForm_Address.Name = "btn_RegistrationForm_Address";
			this.btn_RegistrationForm_Address.Size = new System.Drawing.Size(195, 22);
			this.btn_RegistrationForm_Address.TabIndex = 8;
			this.superValidator1.SetValidator1(this.btn_RegistrationForm_Address, this.requiredFieldValidator5);
			this.btn_RegistrationForm_Address.WatermarkText = "Address";
			// 
			// labelX19
			// 
			// 
			// 
			// 
			this.labelX19.BackgroundStyle.Class = "";
			this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX19.Location = new System.Drawing.Point(346, 99);
			this.labelX19.Name = "labelX19";
			this.labelX19.Size = new System.Drawing.Size(64, 20);
			this.labelX19.TabIndex = 30;
			this.labelX19.Text = "Country:";
			this.labelX19.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// btn_RegistrationForm_CompanyName
			// 
			this.btn_RegistrationForm_CompanyName.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.btn_RegistrationForm_CompanyName.Border.Class = "TextBoxBorder";
			this.btn_RegistrationForm_CompanyName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btn_RegistrationForm_CompanyName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_RegistrationForm_CompanyName.Location = new System.Drawing.Point(131, 155);
			// 
			// 
			// 
			this.btn_RegistrationForm_CompanyName.MaxLength = 50;
			this.btn_RegistrationForm_CompanyName.Name = "btn_RegistrationForm_CompanyName";
			this.btn_RegistrationForm_CompanyName.Size = new System.Drawing.Size(206, 22);
			this.btn_RegistrationForm_CompanyName.TabIndex = 4;
			this.superValidator1.SetValidator1(this.btn_RegistrationForm_CompanyName, this.requiredFieldValidator7);
			this.btn_RegistrationForm_CompanyName.WatermarkText = "Company Name";
			// 
			// labelX15
			// 
			// 
			// 
			// 
			this.labelX15.BackgroundStyle.Class = "";
			this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX15.Location = new System.Drawing.Point(61, 157);
			this.labelX15.Name = "labelX15";
			this.labelX15.Size = new System.Drawing.Size(64, 20);
			this.labelX15.TabIndex = 28;
			this.labelX15.Text = "Company:";
			this.labelX15.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// btn_RegistrationForm_Phone
			// 
			this.btn_RegistrationForm_Phone.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.btn_RegistrationForm_Phone.Border.Class = "TextBoxBorder";
			this.btn_RegistrationForm_Phone.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btn_RegistrationForm_Phone.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_RegistrationForm_Phone.Location = new System.Drawing.Point(131, 186);
			// 
			// 
			// 
			this.btn_RegistrationForm_Phone.MaxLength = 19;
			this.btn_RegistrationForm_Phone.Name = "btn_RegistrationForm_Phone";
			this.btn_RegistrationForm_Phone.Size = new System.Drawing.Size(206, 22);
			this.btn_RegistrationForm_Phone.TabIndex = 5;
			this.superValidator1.SetValidator1(this.btn_RegistrationForm_Phone, this.requiredFieldValidator8);
			this.superValidator1.SetValidator2(this.btn_RegistrationForm_Phone, this.regularExpressionValidator4);
			this.btn_RegistrationForm_Phone.WatermarkText = "Phone Number";
			// 
			// labelX14
			// 
			// 
			// 
			// 
			this.labelX14.BackgroundStyle.Class = "";
			this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX14.Location = new System.Drawing.Point(78, 187);
			this.labelX14.Name = "labelX14";
			this.labelX14.Size = new System.Drawing.Size(47, 20);
			this.labelX14.TabIndex = 27;
			this.labelX14.Text = "Phone:";
			this.labelX14.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// btn_RegistrationForm_Zip
			// 
			this.btn_RegistrationForm_Zip.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.btn_RegistrationForm_Zip.Border.Class = "TextBoxBorder";
			this.btn_RegistrationForm_Zip.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btn_RegistrationForm_Zip.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_RegistrationForm_Zip.Location = new System.Drawing.Point(506, 186);
			// 
			// 
			// 
			this.btn_RegistrationForm_Zip.MaxLength = 20;
			this.btn_RegistrationForm_Zip.Name = "btn_RegistrationForm_Zip";
			this.btn_RegistrationForm_Zip.Size = new System.Drawing.Size(105, 22);
			this.btn_RegistrationForm_Zip.TabIndex = 11;
			this.superValidator1.SetValidator1(this.btn_RegistrationForm_Zip, this.requiredFieldValidator10);
			this.superValidator1.SetValidator2(this.btn_RegistrationForm_Zip, this.regularExpressionValidator1);
			this.btn_RegistrationForm_Zip.WatermarkText = "Zip Code";
			// 
			// labelX12
			// 
			// 
			// 
			// 
			this.labelX12.BackgroundStyle.Class = "";
			this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX12.Location = new System.Drawing.Point(469, 187);
			this.labelX12.Name = "labelX12";
			this.labelX12.Size = new System.Drawing.Size(31, 20);
			this.labelX12.TabIndex = 24;
			this.labelX12.Text = "Zip:";
			this.labelX12.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// labelX13
			// 
			// 
			// 
			// 
			this.labelX13.BackgroundStyle.Class = "";
			this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX13.Location = new System.Drawing.Point(369, 187);
			this.labelX13.Name = "labelX13";
			this.labelX13.Size = new System.Drawing.Size(41, 20);
			this.labelX13.TabIndex = 21;
			this.labelX13.Text = "State:";
			this.labelX13.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// btn_RegistrationForm_State
			// 
			this.btn_RegistrationForm_State.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.btn_RegistrationForm_State.Border.Class = "TextBoxBorder";
			this.btn_RegistrationForm_State.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btn_RegistrationForm_State.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_RegistrationForm_State.Location = new System.Drawing.Point(416, 186);
			// 
			// 
			// 
			this.btn_RegistrationForm_State.MaxLength = 50;
			this.btn_RegistrationForm_State.Name = "btn_RegistrationForm_State";
			this.btn_RegistrationForm_State.Size = new System.Drawing.Size(46, 22);
			this.btn_RegistrationForm_State.TabIndex = 10;
			this.superValidator1.SetValidator1(this.btn_RegistrationForm_State, this.requiredFieldValidator9);
			this.superValidator1.SetValidator2(this.btn_RegistrationForm_State, this.regularExpressionValidator2);
			this.btn_RegistrationForm_State.WatermarkText = "State";
			// 
			// btn_RegistrationForm_City
			// 
			this.btn_RegistrationForm_City.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.btn_RegistrationForm_City.Border.Class = "TextBoxBorder";
			this.btn_RegistrationForm_City.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btn_RegistrationForm_City.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_RegistrationForm_City.Location = new System.Drawing.Point(416, 156);
			// 
			// 
			// 
			this.btn_RegistrationForm_City.MaxLength = 50;
			this.btn_RegistrationForm_City.Name = "btn_RegistrationForm_City";
			this.btn_RegistrationForm_City.Size = new System.Drawing.Size(195, 22);
			this.btn_RegistrationForm_City.TabIndex = 9;
			this.superValidator1.SetValidator1(this.btn_RegistrationForm_City, this.requiredFieldValidator4);
			this.btn_RegistrationForm_City.WatermarkText = "City";
			// 
			// labelX11
			// 
			// 
			// 
			// 
			this.labelX11.BackgroundStyle.Class = "";
			this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX11.Location = new System.Drawing.Point(375, 157);
			this.labelX11.Name = "labelX11";
			this.labelX11.Size = new System.Drawing.Size(35, 20);
			this.labelX11.TabIndex = 18;
			this.labelX11.Text = "City:";
			this.labelX11.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// labelX9
			// 
			// 
			// 
			// 
			this.labelX9.BackgroundStyle.Class = "";
			this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX9.Location = new System.Drawing.Point(346, 70);
			this.labelX9.Name = "labelX9";
			this.labelX9.Size = new System.Drawing.Size(64, 20);
			this.labelX9.TabIndex = 15;
			this.labelX9.Text = "Name:";
			this.labelX9.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// labelX10
			// 
			// 
			// 
			// 
			this.labelX10.BackgroundStyle.Class = "";
			this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX10.Location = new System.Drawing.Point(344, 128);
			this.labelX10.Name = "labelX10";
			this.labelX10.Size = new System.Drawing.Size(66, 20);
			this.labelX10.TabIndex = 16;
			this.labelX10.Text = "Address:";
			this.labelX10.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// btn_RegistrationForm_Name
			// 
			this.btn_RegistrationForm_Name.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.btn_RegistrationForm_Name.Border.Class = "TextBoxBorder";
			this.btn_RegistrationForm_Name.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btn_RegistrationForm_Name.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_RegistrationForm_Name.Location = new System.Drawing.Point(416, 69);
			// 
			// 
			// 
			this.btn_RegistrationForm_Name.MaxLength = 50;
			this.btn_RegistrationForm_Name.Name = "btn_RegistrationForm_Name";
			this.btn_RegistrationForm_Name.Size = new System.Drawing.Size(196, 22);
			this.btn_RegistrationForm_Name.TabIndex = 6;
			this.superValidator1.SetValidator1(this.btn_RegistrationForm_Name, this.requiredFieldValidator6);
			this.btn_RegistrationForm_Name.WatermarkText = "Full Name";
			// 
			// labelX1
			// 
			// 
			// 
			// 
			this.labelX1.BackgroundStyle.Class = "";
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(3, 129);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(122, 20);
			this.labelX1.TabIndex = 6;
			this.labelX1.Text = "Confirm Password:";
			this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// btn_RegistrationForm_PasswordVerify
			// 
			this.btn_RegistrationForm_PasswordVerify.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.btn_RegistrationForm_PasswordVerify.Border.Class = "TextBoxBorder";
			this.btn_RegistrationForm_PasswordVerify.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btn_RegistrationForm_PasswordVerify.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_RegistrationForm_PasswordVerify.Location = new System.Drawing.Point(131, 127);
			// 
			// 
			// 
			this.btn_RegistrationForm_PasswordVerify.MaxLength = 25;
			this.btn_RegistrationForm_PasswordVerify.Name = "btn_RegistrationForm_PasswordVerify";
			this.btn_RegistrationForm_PasswordVerify.Size = new System.Drawing.Size(206, 22);
			this.btn_RegistrationForm_PasswordVerify.TabIndex = 3;
			this.btn_RegistrationForm_PasswordVerify.UseSystemPasswordChar = true;
			this.superValidator1.SetValidator1(this.btn_RegistrationForm_PasswordVerify, this.requiredFieldValidator3);
			this.btn_RegistrationForm_PasswordVerify.WatermarkColor = System.Drawing.Color.SteelBlue;
			this.btn_RegistrationForm_PasswordVerify.WatermarkText = "Password";
			// 
			// labelX7
			// 
			// 
			// 
			// 
			this.labelX7.BackgroundStyle.Class = "";
			this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX7.Location = new System.Drawing.Point(37, 70);
			this.labelX7.Name = "labelX7";
			this.labelX7.Size = new System.Drawing.Size(88, 20);
			this.labelX7.TabIndex = 3;
			this.labelX7.Text = "Username:";
			this.labelX7.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// btn_RegistrationForm_Password
			// 
			this.btn_RegistrationForm_Password.BackColor = System.Drawing.Color.White;
			// 
			// 
			// 
			this.btn_RegistrationForm_Password.Border.Class = "TextBoxBorder";
			this.btn_RegistrationForm_Password.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.btn_RegistrationForm_Password.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btn_RegistrationForm_Password.Location = new System.Drawing.Point(131, 97);
			// 
			// 
			// 
			this.btn_RegistrationForm_Password.MaxLength = 25;
			this.btn_RegistrationForm_Password.Name = "btn_RegistrationForm_Password";
			this.btn_RegistrationForm_Password.Size = new System.Drawing.Size(206, 22);
			this.btn_RegistrationForm_Password.TabIndex = 2;
			this.btn_RegistrationForm_Password.UseSystemPasswordChar = true;
			this.superValidator1.SetValidator1(this.btn_RegistrationForm_Password, this.requiredFieldValidator2);
			this.btn_RegistrationForm_Password.WatermarkColor = System.Drawing.Color.SteelBlue;
			this.btn_RegistrationForm_Password.WatermarkText = "Password";
			// 
			// labelX8
			// 
			// 
			// 
			// 
			this.labelX8.BackgroundStyle.Class = "";
			this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX8.Location = new System.Drawing.Point(44, 99);
			this.labelX8.Name = "labelX8";
			this.labelX8.Size = new System.Drawing.Size(81, 20);
			this.labelX8.TabIndex = 4;
			this.labelX8.Text = "Password:";
			this.labelX8.TextAlignment = System.Drawing.StringAlignment.Far;
			// 
			// panelEx4
			// 
			this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
			this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx4.Location = new System.Drawing.Point(0, 0);
			this.panelEx4.Name = "panelEx4";
			this.panelEx4.Size = new System.Drawing.Size(666, 316);
			this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.LightSteelBlue;
			this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.SlateGray;
			this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ButtonText;
			this.panelEx4.Style.GradientAngle = 90;
			this.panelEx4.TabIndex = 2;
			// 
			// superValidator1
			// 
			this.superValidator1.ContainerControl = this;
			this.superValidator1.Enabled = false;
			this.superValidator1.ErrorProvider = this.errorProvider1;
			this.superValidator1.Highlighter = this.highlighter1;
			this.superValidator1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.requiredFieldValidator1.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.regularExpressionValidator5.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.regularExpressionValidator5.ValidationExpression = "\\S{4,4}";
			this.regularExpressionValidator6.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.regularExpressionValidator6.ValidationExpression = "^[a-zA-Z0-9]+$";
			this.requiredFieldValidator11.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.requiredFieldValidator5.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.requiredFieldValidator7.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.requiredFieldValidator8.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.regularExpressionValidator4.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.regularExpressionValidator4.ValidationExpression = "^[01]?[- .]?(\\([2-9]\\d{2}\\)|[2-9]\\d{2})[- .]?\\d{3}[- .]?\\d{4}$";
			this.requiredFieldValidator10.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.regularExpressionValidator1.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.regularExpressionValidator1.ValidationExpression = "^(\\d{5}-\\d{4})|(\\d{5})$";
			this.requiredFieldValidator9.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.regularExpressionValidator2.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.regularExpressionValidator2.ValidationExpression = "\\S{2,2}";
			this.requiredFieldValidator4.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.requiredFieldValidator6.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.requiredFieldValidator3.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			this.requiredFieldValidator2.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// highlighter1
			// 
			this.highlighter1.ContainerControl = this;
			this.highlighter1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			// 
			// RegistrationScreen1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightSlateGray;
			this.Controls.Add(this.panelEx1);
			this.Controls.Add(this.panelEx4);
			this.Name = "RegistrationScreen1";
			this.Size = new System.Drawing.Size(666, 316);
			this.panelEx1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code

	}
}
