namespace ElroLio.Toolbox.j2534ToolBox.Pages.LoginScreen
{
    partial class LoginMain
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginMain));
            this.LoginPnl = new DevComponents.DotNetBar.PanelEx();
            this.btn_LoginScr_Register = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.cb_RememberMe = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lbl_ForgotPassword = new DevComponents.DotNetBar.LabelX();
            this.btn_Login = new DevComponents.DotNetBar.ButtonX();
            this.pnl_Password = new DevComponents.DotNetBar.PanelEx();
            this.tb_LoginWindow_Password = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.pnl_Username = new DevComponents.DotNetBar.PanelEx();
            this.tb_LoginWindow_UserName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.btn_OfflineLogin = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.LoginPnl.SuspendLayout();
            this.pnl_Password.SuspendLayout();
            this.pnl_Username.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.SuspendLayout();
            // 
            // LoginPnl
            // 
            this.LoginPnl.CanvasColor = System.Drawing.Color.LightSlateGray;
            this.LoginPnl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.LoginPnl.Controls.Add(this.btn_LoginScr_Register);
            this.LoginPnl.Controls.Add(this.labelX2);
            this.LoginPnl.Controls.Add(this.cb_RememberMe);
            this.LoginPnl.Controls.Add(this.lbl_ForgotPassword);
            this.LoginPnl.Controls.Add(this.btn_Login);
            this.LoginPnl.Controls.Add(this.pnl_Password);
            this.LoginPnl.Controls.Add(this.pnl_Username);
            this.LoginPnl.DisabledBackColor = System.Drawing.Color.Empty;
            this.LoginPnl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginPnl.Location = new System.Drawing.Point(158, 32);
            this.LoginPnl.Name = "LoginPnl";
            this.LoginPnl.Size = new System.Drawing.Size(351, 234);
            this.LoginPnl.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.LoginPnl.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(205)))), ((int)(((byte)(219)))));
            this.LoginPnl.Style.BackColor2.Color = System.Drawing.SystemColors.InactiveBorder;
            this.LoginPnl.Style.Border = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.LoginPnl.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.LoginPnl.Style.CornerDiameter = 24;
            this.LoginPnl.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.LoginPnl.Style.GradientAngle = 90;
            this.LoginPnl.TabIndex = 0;
            // 
            // btn_LoginScr_Register
            // 
            this.btn_LoginScr_Register.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_LoginScr_Register.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btn_LoginScr_Register.Location = new System.Drawing.Point(27, 197);
            this.btn_LoginScr_Register.Name = "btn_LoginScr_Register";
            this.btn_LoginScr_Register.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_LoginScr_Register.Size = new System.Drawing.Size(135, 23);
            this.btn_LoginScr_Register.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_LoginScr_Register.TabIndex = 9;
            this.btn_LoginScr_Register.Text = "Register";
            this.btn_LoginScr_Register.Click += new System.EventHandler(this.btn_LoginScr_Register_Click);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.tbIcoClr;
            this.labelX2.Location = new System.Drawing.Point(112, 17);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(127, 77);
            this.labelX2.TabIndex = 8;
            this.labelX2.Text = "labelX2";
            // 
            // cb_RememberMe
            // 
            this.cb_RememberMe.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cb_RememberMe.Location = new System.Drawing.Point(35, 159);
            this.cb_RememberMe.Name = "cb_RememberMe";
            this.cb_RememberMe.Size = new System.Drawing.Size(127, 23);
            this.cb_RememberMe.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cb_RememberMe.TabIndex = 7;
            this.cb_RememberMe.Text = "Remember Me";
            this.cb_RememberMe.CheckedChanged += new System.EventHandler(this.cb_RememberMe_CheckedChanged);
            // 
            // lbl_ForgotPassword
            // 
            this.lbl_ForgotPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_ForgotPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ForgotPassword.Location = new System.Drawing.Point(209, 159);
            this.lbl_ForgotPassword.Name = "lbl_ForgotPassword";
            this.lbl_ForgotPassword.Size = new System.Drawing.Size(114, 23);
            this.lbl_ForgotPassword.TabIndex = 6;
            this.lbl_ForgotPassword.Text = "<a href=\"ForgotPW\">Forgot Password?</a>";
            this.lbl_ForgotPassword.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.lbl_ForgotPassword_MarkupLinkClick);
            // 
            // btn_Login
            // 
            this.btn_Login.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Login.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btn_Login.CommandParameter = "DT";
            this.btn_Login.Location = new System.Drawing.Point(188, 197);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_Login.Size = new System.Drawing.Size(135, 23);
            this.btn_Login.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Login.TabIndex = 5;
            this.btn_Login.Text = "Login ";
            this.btn_Login.Click += new System.EventHandler(this.btn_Login_Click);
            // 
            // pnl_Password
            // 
            this.pnl_Password.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(216)))), ((int)(((byte)(227)))));
            this.pnl_Password.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.pnl_Password.Controls.Add(this.tb_LoginWindow_Password);
            this.pnl_Password.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnl_Password.Location = new System.Drawing.Point(27, 129);
            this.pnl_Password.Name = "pnl_Password";
            this.pnl_Password.Padding = new System.Windows.Forms.Padding(8, 7, 8, 2);
            this.pnl_Password.Size = new System.Drawing.Size(296, 28);
            this.pnl_Password.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnl_Password.Style.BackColor1.Color = System.Drawing.Color.White;
            this.pnl_Password.Style.BackColor2.Color = System.Drawing.Color.White;
            this.pnl_Password.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnl_Password.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnl_Password.Style.CornerDiameter = 12;
            this.pnl_Password.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnl_Password.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnl_Password.Style.GradientAngle = 90;
            this.pnl_Password.TabIndex = 4;
            this.pnl_Password.Text = "panelEx3";
            // 
            // tb_LoginWindow_Password
            // 
            this.tb_LoginWindow_Password.Border.BackColor = System.Drawing.Color.White;
            this.tb_LoginWindow_Password.Border.Class = "SlideOutButtonKey";
            this.tb_LoginWindow_Password.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_LoginWindow_Password.DisabledBackColor = System.Drawing.Color.White;
            this.tb_LoginWindow_Password.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_LoginWindow_Password.Location = new System.Drawing.Point(8, 7);
            this.tb_LoginWindow_Password.Name = "tb_LoginWindow_Password";
            this.tb_LoginWindow_Password.PasswordChar = '●';
            this.tb_LoginWindow_Password.Size = new System.Drawing.Size(280, 16);
            this.tb_LoginWindow_Password.TabIndex = 0;
            this.tb_LoginWindow_Password.WatermarkText = "Password";
            this.tb_LoginWindow_Password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_LoginWindow_Password_KeyPress);
            // 
            // pnl_Username
            // 
            this.pnl_Username.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(216)))), ((int)(((byte)(227)))));
            this.pnl_Username.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.pnl_Username.Controls.Add(this.tb_LoginWindow_UserName);
            this.pnl_Username.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnl_Username.Location = new System.Drawing.Point(27, 95);
            this.pnl_Username.Name = "pnl_Username";
            this.pnl_Username.Padding = new System.Windows.Forms.Padding(8, 7, 8, 2);
            this.pnl_Username.Size = new System.Drawing.Size(296, 28);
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
            // tb_LoginWindow_UserName
            // 
            this.tb_LoginWindow_UserName.Border.BackColor = System.Drawing.Color.White;
            this.tb_LoginWindow_UserName.Border.Class = "SlideOutButtonKey";
            this.tb_LoginWindow_UserName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_LoginWindow_UserName.DisabledBackColor = System.Drawing.Color.White;
            this.tb_LoginWindow_UserName.Location = new System.Drawing.Point(8, 6);
            this.tb_LoginWindow_UserName.Name = "tb_LoginWindow_UserName";
            this.tb_LoginWindow_UserName.Size = new System.Drawing.Size(280, 16);
            this.tb_LoginWindow_UserName.TabIndex = 0;
            this.tb_LoginWindow_UserName.WatermarkText = "UserName";
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx4.Controls.Add(this.btn_OfflineLogin);
            this.panelEx4.Controls.Add(this.LoginPnl);
            this.panelEx4.Controls.Add(this.labelX1);
            this.panelEx4.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(666, 316);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.LightSteelBlue;
            this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.SlateGray;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 1;
            // 
            // btn_OfflineLogin
            // 
            this.btn_OfflineLogin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_OfflineLogin.CausesValidation = false;
            this.btn_OfflineLogin.ColorTable = DevComponents.DotNetBar.eButtonColor.DarkGray;
            this.btn_OfflineLogin.CommandParameter = "DT";
            this.btn_OfflineLogin.FocusCuesEnabled = false;
            this.btn_OfflineLogin.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OfflineLogin.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.disconnectW;
            this.btn_OfflineLogin.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btn_OfflineLogin.Location = new System.Drawing.Point(619, 272);
            this.btn_OfflineLogin.Name = "btn_OfflineLogin";
            this.btn_OfflineLogin.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_OfflineLogin.Size = new System.Drawing.Size(37, 37);
            this.btn_OfflineLogin.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_OfflineLogin.TabIndex = 6;
            this.btn_OfflineLogin.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btn_OfflineLogin.Tooltip = "Offline Only";
            this.btn_OfflineLogin.Click += new System.EventHandler(this.btn_OfflineLogin_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(163, 46);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(341, 203);
            this.labelX1.TabIndex = 7;
            this.labelX1.Text = resources.GetString("labelX1.Text");
            this.labelX1.WordWrap = true;
            // 
            // LoginMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.Controls.Add(this.panelEx4);
            this.Name = "LoginMain";
            this.Size = new System.Drawing.Size(666, 316);
            this.Load += new System.EventHandler(this.LoginMain_Load);
            this.LoginPnl.ResumeLayout(false);
            this.pnl_Password.ResumeLayout(false);
            this.pnl_Username.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx LoginPnl;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_LoginWindow_UserName;
        private DevComponents.DotNetBar.PanelEx pnl_Password;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_LoginWindow_Password;
        private DevComponents.DotNetBar.PanelEx pnl_Username;
        private DevComponents.DotNetBar.ButtonX btn_Login;
        private DevComponents.DotNetBar.LabelX lbl_ForgotPassword;
        private DevComponents.DotNetBar.Controls.CheckBoxX cb_RememberMe;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btn_LoginScr_Register;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.ButtonX btn_OfflineLogin;
        private DevComponents.DotNetBar.LabelX labelX1;
    }
}
