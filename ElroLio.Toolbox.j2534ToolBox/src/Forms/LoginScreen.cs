/*
 * Hosts a borderless login window whose center panel shows one login or registration page at a
 * time and slides a new page in over the old one. Callers on any thread use SwitchForm, SetMessage
 * and WriteBlockingMsgBox, and each of them marshals itself onto the UI thread through a stored
 * delegate. SwitchForm builds the page for a LoginPagesTable value and hands it to ChangePage,
 * which tracks the current page in CurrentPage. Error messages start ErrorTimer, which blinks the
 * status text for a fixed number of ticks. CompleteRegistration saves the registered credentials
 * to settings, clears the shared registration data, and moves the user on to a login page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.Metro.ColorTables;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Objects;
using ElroLio.Toolbox.j2534ToolBox.Pages.LoginScreen;
using ElroLio.Toolbox.j2534ToolBox.Properties;
using BelteNia.ExtLib.Converters;

namespace ElroLio.Toolbox.j2534ToolBox.Forms
{
    public class LoginScreen : MetroAppForm
    {
        /// <summary>
        /// Value that ErrorTimer.Tag is reset to; the blink counter counts up from here.
        /// </summary>
        private const int ERROR_BLINK_START = 0;

        /// <summary>
        /// Each of these delegates points back at one of this form's own methods, so a call from a
        /// worker thread can be re-run on the UI thread through Invoke.
        /// </summary>
        private InvokedSwitchTable m_DEL_InvokedSwitchTable;
        private InvokedSetStatus m_DEL_InvokedSetStatus;
        private Timer ErrorTimer;
        private InvokedMsgBox m_DEL_ThrowBlockingMsgBox;

        /// <summary>
        /// Holds the status text while it is blanked during a blink, so it can be put back on the
        /// next tick.
        /// </summary>
        private string CurrentError = string.Empty;

        public LoginScreen()
        {
            InitializeComponent();
            m_DEL_InvokedSwitchTable = SwitchForm;
            m_DEL_InvokedSetStatus = SetMessage;
            m_DEL_ThrowBlockingMsgBox = WriteBlockingMsgBox;

            // Invalid tells ChangePage that no page is loaded yet, so the first page is added
            // straight into the panel without a slide.
            CurrentPage = LoginPagesTable.Invalid;
            SwitchForm(LoginPagesTable.AutoLogin);
            
            Icon = Properties.Resources.toolbox3;
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // ToString(4) prints all four version parts, for example 1.0.0.0.
            if (executingAssembly != null && executingAssembly.GetName() != null)
                lbl_V.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString(4);
            ErrorTimer = new Timer();
            ErrorTimer.Tick += ErrorTimer_Tick;
            // The first tick comes after 1000 ms, and each tick after that sets 600 ms.
            ErrorTimer.Interval = 1000;
            ErrorTimer.Tag = ERROR_BLINK_START;
        }

        /// <summary>
        /// Which page is shown; it is updated only after ChangePage has finished swapping.
        /// </summary>
        private LoginPagesTable CurrentPage
        {
            get;
            set;
        }

        private void ErrorTimer_Tick(object sender, EventArgs e)
        {
            ErrorTimer.Interval = 600;
            // Tag counts the ticks. Ticks 1 to 8 blink, so odd counts hide the text and even
            // counts show it again, which means the text ends up visible after four blinks. Tick 9
            // stops the timer and resets the count.
            ErrorTimer.Tag = ((int)ErrorTimer.Tag + 1);
            if ((int)ErrorTimer.Tag > 8)
            {
                // Because the interval is left at 100 ms, the first tick of the next error comes
                // quickly, and that tick then sets 600 ms again.
                ErrorTimer.Interval = 100;
                ErrorTimer.Tag = ERROR_BLINK_START;
                ErrorTimer.Stop();
            }
            else
            {
                ErrorBlink();
            }
        }

        private void ErrorBlink()
        {
          
            if (lblStatus.InvokeRequired)
            {
                lblStatus.Invoke(new MethodInvoker(ErrorBlink));
                return;
            }
            // An odd count saves the text and then clears it. An even count restores the text
            // saved on the odd tick before it.
            if ((int)ErrorTimer.Tag % 2 == 1)
            {
                CurrentError = lblStatus.Text;
                lblStatus.Text = string.Empty;
                metroStatusBar1.Refresh();
            }
            else
            {
                lblStatus.Text = CurrentError;
                metroStatusBar1.Refresh();
            }
            Console.WriteLine((int)ErrorTimer.Tag);
            // Pumps pending messages so the status bar repaints right away.
            Application.DoEvents();
        }


        /// <summary>
        /// On the first call the page is simply added and loaded. After that, the new page is
        /// placed off-screen on the chosen side, added, brought to the front and opened so it
        /// slides in. The old page is then unloaded and disposed.
        /// </summary>
        private void ChangePage(SlidePanel page, eSlideSide direction, LoginPagesTable LpT)
        {
            if (CurrentPage == LoginPagesTable.Invalid)
            {
                pagePanel.Controls.Add(page);
                ((_IPage)page).LoadControl();
            }
            else
            {
                // Is a container control so it will automatically show
                page.Visible = false;

                // Initial setup
                page.IsOpen = false;
                // OpenBounds is where the slide ends, at the panel's origin; Bounds is where it
                // starts.
                page.OpenBounds = new Rectangle(0, 0, page.Width, page.Height);
                if (direction == eSlideSide.Right)
                {
                    // Entering from the right starts just past the panel's right edge, for example
                    // at x = 666 for the 666-pixel-wide panel, and slides to x = 0.
                    page.Bounds = new Rectangle(pagePanel.Width, 0, page.Width, page.Height);
                    page.SlideSide = eSlideSide.Right;
                }
                else if (direction == eSlideSide.Left)
                {
                    page.Bounds = new Rectangle(-page.Width, 0, page.Width, page.Height);
                    page.SlideSide = eSlideSide.Left;
                }
                else if (direction == eSlideSide.Top)
                {
                    page.Bounds = new Rectangle(0, 0, page.Width, -page.Height);
                    page.SlideSide = eSlideSide.Top;
                }
                else if (direction == eSlideSide.Bottom)
                {
                    page.Bounds = new Rectangle(0, page.Height, page.Width, -page.Height);
                    page.SlideSide = eSlideSide.Bottom;
                }
                else
                {
                    // Any other direction throws before the page is added, so the old page and
                    // CurrentPage stay as they were.
                    throw new NotImplementedException("Page Direction Not Implemetned");
                }
                // Add it to the content panel
                pagePanel.Controls.Add(page);
                // Make sure it is on the top of all other items
                page.BringToFront();
                // Trigger slide out
                page.IsOpen = true;

                // BringToFront moved the new page to index 0, so index 1 is the page that was
                // showing before.
                var TmpPage = pagePanel.Controls[1];
                _IPage PageToDestroy = (_IPage)TmpPage;
                PageToDestroy.Unload();
                ((_IPage)page).LoadControl();
                // Remove the page
                pagePanel.Controls.Remove(TmpPage);
                // The old page is unloaded before the new one loads and is disposed only after it
                // has been removed from the panel.
                TmpPage.Dispose();
            }
            // This line is reached only when the swap finished without throwing.
            CurrentPage = LpT;
        }

        private void btn_CloseFrm_Click(object sender, EventArgs e)
        {
            ((_IPage)pagePanel.Controls[0]).Unload();
            Application.Exit();
        }

        public void SwitchForm(LoginPagesTable LpT)
        {
            // Without a direction given, the new page slides in from the left.
            SwitchForm(LpT, eSlideSide.Left);
        }
        public void SwitchForm(LoginPagesTable LpT, eSlideSide Direction)
        {
            // Preventing Multi-Thread issues here
            // Allocating an object on the page is considered a thread issue
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the page switch has run on the UI thread.
                Invoke(m_DEL_InvokedSwitchTable, LpT, Direction);
                return;
            }
            switch (LpT)
            {
                // Invalid and any value without its own case, such as LoginScreen_Login, both show
                // LoginMain.
                case LoginPagesTable.Invalid:
                    ChangePage(new LoginMain(this), Direction, LpT);
                    break;
                case LoginPagesTable.LoginScreen_ForgotPassword:
                    ChangePage(new ForgotPassword(this), Direction, LpT);
                    break;
                case LoginPagesTable.LoginScreen_ForgotPassword2:
                    ChangePage(new ForgotPassword2(this), Direction, LpT);
                    break;
                case LoginPagesTable.RegistrationScreen1:
                    ChangePage(new RegistrationScreen1(this), Direction, LpT);
                    break;
                case LoginPagesTable.RegistrationScreen2:
                    ChangePage(new RegistrationScreen2(this), Direction, LpT);
                    break;
                case LoginPagesTable.RegistrationScreen3:
                    ChangePage(new RegistrationScreen3(this), Direction, LpT);
                    break;
                case LoginPagesTable.RegistrationScreen4:
                    ChangePage(new RegistrationScreen4(this), Direction, LpT);
                    break;
                case LoginPagesTable.AutoLogin:
                    ChangePage(new Pages.Login(this), Direction, LpT);
                    break;
                default:
                    ChangePage(new LoginMain(this), Direction, LpT);
                    break;
            }
        }

        public void SetMessage(string Message)
        {
            // With one argument, the message is treated as an error and therefore blinks.
            SetMessage(Message, true, false);
        }

        public void SetMessage(string Message, bool isError)
        {
            SetMessage(Message, isError, false);
        }

        public void SetMessage(string Message, bool isError, bool useWait)
        {
            // Re-runs the call on the UI thread through the stored delegate and waits for it to
            // finish.
            if (InvokeRequired)
            {
                Invoke(m_DEL_InvokedSetStatus, Message, isError, useWait);
                return;
            }
            // useWait shows and spins the progress circle in the status bar; otherwise it is
            // hidden and stopped.
            if (useWait)
            {
                cpb_IsWorking.IsRunning = true;
                cpb_IsWorking.Visible = true;
            }
            else
            {
                cpb_IsWorking.IsRunning = false;
                cpb_IsWorking.Visible = false;
            }
            lblStatus.Text = "                           ";
            lblStatus.Width = 650;
            // Message must not be null because Trim is called on it, and Trim removes leading and
            // trailing spaces.
            lblStatus.Text = Message.Trim();
            lblStatus.Refresh();
            metroStatusBar1.Invalidate();
            metroStatusBar1.Refresh();
            if (isError)
            {
                // Tag is not reset here, so a new error that arrives while the text is blinking
                // continues the current count instead of starting over.
                ErrorTimer.Start();
            }
        }

        private void LoginScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Index 0 is the page on top, which is the one showing.
            _IPage FirstPage = (_IPage)pagePanel.Controls[0];
            FirstPage.Unload();
        }

        public void Unload()
        {
            _IPage FirstPage = (_IPage)pagePanel.Controls[0];
            FirstPage.Unload();
        }

        #region Threadsafe Blocking MSGBox Writer
        /// <summary>
        /// Shows a modal TaskDialog owned by this form and returns the button the user chose. A
        /// caller on another thread is blocked until the dialog closes.
        /// </summary>
        public eTaskDialogResult WriteBlockingMsgBox(string Title, string Header, string Text, eTaskDialogIcon Icon, eTaskDialogButton Buttons)
        {
            if (InvokeRequired)
            {
                // Invoke returns object, so the dialog result is cast back here.
                return (eTaskDialogResult)Invoke(m_DEL_ThrowBlockingMsgBox, Title, Header, Text, Icon, Buttons);
            }
            TaskDialogInfo MessageBox = new TaskDialogInfo()
            {
                Title = Title,
                Header = Header,
                Text = Text,
                TaskDialogIcon = Icon,
                DialogButtons = Buttons,
                Buttons = null,
                CheckBoxCommand = null,
                DialogColor = eTaskDialogBackgroundColor.Default,
                FooterImage = null,
                FooterText = null,
                RadioButtons = null
            };
            return TaskDialog.Show(this, MessageBox);
        }
        #endregion
        #region Utility Methods
        /// <summary>
        /// Replaces all four registration data objects on the shared UserInformationMgr instance
        /// with new, empty ones.
        /// </summary>
        public void DestroyData()
        {
            UserInformationMgr.Instance.RegScreen.Data1 = new RegistrationScreen1Data();
            UserInformationMgr.Instance.RegScreen.Data2 = new RegistrationScreen2Data();
            UserInformationMgr.Instance.RegScreen.Data3 = new RegistrationScreen3Data();
            UserInformationMgr.Instance.RegScreen.Data4 = new RegistrationScreen4Data();
        }
        public void CompleteRegistration()
        {
            // The credentials must be read here before DestroyData runs, because DestroyData
            // replaces Data1. Both values are stored Base64-encoded.
            Settings.Default.SysName = BelteNia.ExtLib.Converters.Base64.Encode(UserInformationMgr.Instance.RegScreen.Data1.Username);
            Settings.Default.SysKey = Base64.Encode(UserInformationMgr.Instance.RegScreen.Data1.Password);
            Settings.Default.Save();
            DestroyData();
            eTaskDialogResult result = WriteBlockingMsgBox("Registration Complete!", "Registration Complete", "Welcome to the J2534 Community! The screen will now change to the login page. For your ease, we've supplied the username and password you registered for you. Just hit Login to begin!", eTaskDialogIcon.Quote, eTaskDialogButton.Ok);
            // The success message is not an error, so it does not blink.
            SetMessage("Registration Successful", false, false);
            // LoginScreen_Login has no case of its own in SwitchForm, so this slides LoginMain in
            // from the right.
            SwitchForm(LoginPagesTable.LoginScreen_Login, eSlideSide.Right);
        }
        #endregion

        #region Designer Generated Code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private StyleManager styleManager1;
        private MetroStatusBar metroStatusBar1;
        private LabelItem lblStatus;
        private PanelEx panelEx1;
        /// <summary>
        /// Holds the page being shown and, while a slide is running, briefly the outgoing page as
        /// well.
        /// </summary>
        private System.Windows.Forms.Panel pagePanel;
        private LabelX labelX1;
        private ButtonX btn_CloseFrm;
        /// <summary>
        /// Sits inside the status bar through controlContainerItem1 and is shown only while
        /// SetMessage is called with useWait.
        /// </summary>
        private CircularProgress cpb_IsWorking;
        private LabelItem labelItem1;
        private ControlContainerItem controlContainerItem1;
        private LabelX lbl_V;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's container is disposed here; the pages in pagePanel and
            // ErrorTimer are not part of it.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginScreen));
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.metroStatusBar1 = new DevComponents.DotNetBar.Metro.MetroStatusBar();
            this.cpb_IsWorking = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.lblStatus = new DevComponents.DotNetBar.LabelItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.lbl_V = new DevComponents.DotNetBar.LabelX();
            this.btn_CloseFrm = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.pagePanel = new System.Windows.Forms.Panel();
            this.metroStatusBar1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.FromArgb(220, 220, 220), System.Drawing.Color.FromArgb(0, 35, 149));
            // 
            // metroStatusBar1
            // 
            this.metroStatusBar1.BackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            // 
            // 
            // 
            this.metroStatusBar1.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(249, 155, 70);
            this.metroStatusBar1.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(180, 88, 5);
            this.metroStatusBar1.BackgroundStyle.BackColorGradientAngle = 90;
            this.metroStatusBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroStatusBar1.ContainerControlProcessDialogKey = true;
            this.metroStatusBar1.Controls.Add(this.cpb_IsWorking);
            this.metroStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroStatusBar1.DragDropSupport = true;
            this.metroStatusBar1.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroStatusBar1.ForeColor = System.Drawing.Color.Black;
            this.metroStatusBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblStatus,
            this.labelItem1,
            this.controlContainerItem1});
            this.metroStatusBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroStatusBar1.Location = new System.Drawing.Point(0, 539);
            this.metroStatusBar1.MaximumSize = new System.Drawing.Size(830, 22);
            this.metroStatusBar1.MinimumSize = new System.Drawing.Size(830, 22);
            this.metroStatusBar1.Name = "metroStatusBar1";
            this.metroStatusBar1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.metroStatusBar1.Size = new System.Drawing.Size(830, 22);
            this.metroStatusBar1.TabIndex = 1;
            // 
            // cpb_IsWorking
            // 
            this.cpb_IsWorking.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.cpb_IsWorking.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cpb_IsWorking.FocusCuesEnabled = false;
            this.cpb_IsWorking.Location = new System.Drawing.Point(782, 0);
            this.cpb_IsWorking.Name = "cpb_IsWorking";
            this.cpb_IsWorking.ProgressColor = System.Drawing.Color.Black;
            this.cpb_IsWorking.Size = new System.Drawing.Size(35, 23);
            this.cpb_IsWorking.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.cpb_IsWorking.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoCollapseOnClick = false;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.ShowSubItems = false;
            this.lblStatus.Text = "                                                                                                                          " +
    "   ";
            this.lblStatus.VerticalTextTopUp = false;
            this.lblStatus.Width = 650;
            // 
            // labelItem1
            // 
            this.labelItem1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.labelItem1.Name = "labelItem1";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = this.cpb_IsWorking;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelEx1.Controls.Add(this.lbl_V);
            this.panelEx1.Controls.Add(this.btn_CloseFrm);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.pagePanel);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(830, 561);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(67, 79, 92);
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // lbl_V
            // 
            this.lbl_V.Anchor = System.Windows.Forms.AnchorStyles.None;
            // 
            // 
            // 
            this.lbl_V.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_V.ForeColor = System.Drawing.Color.Black;
            this.lbl_V.Location = new System.Drawing.Point(4, 518);
            this.lbl_V.Name = "lbl_V";
            this.lbl_V.Size = new System.Drawing.Size(162, 23);
            this.lbl_V.TabIndex = 4;
            // 
            // btn_CloseFrm
            // 
            this.btn_CloseFrm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_CloseFrm.CausesValidation = false;
            this.btn_CloseFrm.ColorTable = DevComponents.DotNetBar.eButtonColor.BlackAndWhite;
            this.btn_CloseFrm.HoverImage = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.CloseXRd;
            this.btn_CloseFrm.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.CloseX;
            this.btn_CloseFrm.Location = new System.Drawing.Point(797, 3);
            this.btn_CloseFrm.Name = "btn_CloseFrm";
            this.btn_CloseFrm.Size = new System.Drawing.Size(30, 23);
            this.btn_CloseFrm.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btn_CloseFrm.TabIndex = 3;
            this.btn_CloseFrm.Click += new System.EventHandler(this.btn_CloseFrm_Click);
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.tb3v4;
            this.labelX1.Location = new System.Drawing.Point(223, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(385, 149);
            this.labelX1.TabIndex = 1;
            // 
            // pagePanel
            // 
            this.pagePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pagePanel.BackColor = System.Drawing.Color.FromArgb(176, 176, 176);
            this.pagePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pagePanel.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pagePanel.ForeColor = System.Drawing.Color.Black;
            this.pagePanel.Location = new System.Drawing.Point(82, 167);
            this.pagePanel.Name = "pagePanel";
            this.pagePanel.Size = new System.Drawing.Size(666, 316);
            this.pagePanel.TabIndex = 0;
            // 
            // LoginScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(831, 561);
            this.Controls.Add(this.metroStatusBar1);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginScreen";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "J2534 Toolbox";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginScreen_FormClosing);
            this.metroStatusBar1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
