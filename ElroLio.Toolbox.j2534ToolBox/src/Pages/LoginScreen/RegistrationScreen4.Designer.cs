namespace ElroLio.Toolbox.j2534ToolBox.Pages.LoginScreen
{
    partial class RegistrationScreen4
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.cp_RegProg = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.btn_Back = new DevComponents.DotNetBar.ButtonX();
            this.btn_NewCode = new DevComponents.DotNetBar.ButtonX();
            this.btn_RegistrationForm_ConfirmEmailB = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.btn_RegistrationForm_reInput = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btn_RegistrationForm_ConfirmEmailA = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.btn_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.btn_RegistrationForm_reCAPTCHActl1 = new J2534TBAuth_CLIENT.reCAPTCHActl();
            this.btn_Register = new DevComponents.DotNetBar.ButtonX();
            this.reflectionLabel2 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.reflectionLabel1 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.superValidator1 = new DevComponents.DotNetBar.Validator.SuperValidator();
            this.requiredFieldValidator2 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
            this.regularExpressionValidator2 = new DevComponents.DotNetBar.Validator.RegularExpressionValidator();
            this.requiredFieldValidator3 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
            this.requiredFieldValidator1 = new DevComponents.DotNetBar.Validator.RequiredFieldValidator("");
            this.regularExpressionValidator1 = new DevComponents.DotNetBar.Validator.RegularExpressionValidator();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.Color.LightSlateGray;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelEx1.Controls.Add(this.cp_RegProg);
            this.panelEx1.Controls.Add(this.btn_Back);
            this.panelEx1.Controls.Add(this.btn_NewCode);
            this.panelEx1.Controls.Add(this.btn_RegistrationForm_ConfirmEmailB);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.labelX18);
            this.panelEx1.Controls.Add(this.btn_RegistrationForm_reInput);
            this.panelEx1.Controls.Add(this.btn_RegistrationForm_ConfirmEmailA);
            this.panelEx1.Controls.Add(this.labelX16);
            this.panelEx1.Controls.Add(this.btn_Cancel);
            this.panelEx1.Controls.Add(this.btn_RegistrationForm_reCAPTCHActl1);
            this.panelEx1.Controls.Add(this.btn_Register);
            this.panelEx1.Controls.Add(this.reflectionLabel2);
            this.panelEx1.Controls.Add(this.reflectionLabel1);
            this.panelEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx1.Location = new System.Drawing.Point(19, 22);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(629, 269);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(237)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.InactiveBorder;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.CornerDiameter = 24;
            this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // cp_RegProg
            // 
            this.cp_RegProg.BackgroundStyle.Class = "";
            this.cp_RegProg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cp_RegProg.FocusCuesEnabled = false;
            this.cp_RegProg.Location = new System.Drawing.Point(465, 166);
            this.cp_RegProg.Name = "cp_RegProg";
            this.cp_RegProg.Size = new System.Drawing.Size(78, 57);
            this.cp_RegProg.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.cp_RegProg.TabIndex = 46;
            // 
            // btn_Back
            // 
            this.btn_Back.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Back.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_Back.Location = new System.Drawing.Point(231, 241);
            this.btn_Back.Name = "btn_Back";
            this.btn_Back.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_Back.Size = new System.Drawing.Size(109, 23);
            this.btn_Back.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Back.TabIndex = 45;
            this.btn_Back.Text = "Back";
            this.btn_Back.Click += new System.EventHandler(this.btn_Back_Click);
            // 
            // btn_NewCode
            // 
            this.btn_NewCode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_NewCode.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.btn_NewCode.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.refresh;
            this.btn_NewCode.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btn_NewCode.Location = new System.Drawing.Point(465, 58);
            this.btn_NewCode.Name = "btn_NewCode";
            this.btn_NewCode.Size = new System.Drawing.Size(78, 57);
            this.btn_NewCode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_NewCode.TabIndex = 43;
            this.btn_NewCode.Text = "New Code";
            this.btn_NewCode.Click += new System.EventHandler(this.btn_NewCode_Click);
            // 
            // btn_RegistrationForm_ConfirmEmailB
            // 
            this.btn_RegistrationForm_ConfirmEmailB.BackColor = System.Drawing.Color.White;
            this.btn_RegistrationForm_ConfirmEmailB.Border.Class = "TextBoxBorder";
            this.btn_RegistrationForm_ConfirmEmailB.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.btn_RegistrationForm_ConfirmEmailB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_RegistrationForm_ConfirmEmailB.Location = new System.Drawing.Point(159, 198);
            this.btn_RegistrationForm_ConfirmEmailB.Name = "btn_RegistrationForm_ConfirmEmailB";
            this.btn_RegistrationForm_ConfirmEmailB.Size = new System.Drawing.Size(301, 22);
            this.btn_RegistrationForm_ConfirmEmailB.TabIndex = 42;
            this.superValidator1.SetValidator1(this.btn_RegistrationForm_ConfirmEmailB, this.requiredFieldValidator2);
            this.superValidator1.SetValidator3(this.btn_RegistrationForm_ConfirmEmailB, this.regularExpressionValidator2);
            this.btn_RegistrationForm_ConfirmEmailB.WatermarkText = "Confirm Email Address";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(31, 199);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(117, 20);
            this.labelX1.TabIndex = 41;
            this.labelX1.Text = "Email Confirmation:";
            // 
            // labelX18
            // 
            this.labelX18.BackgroundStyle.Class = "";
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.Location = new System.Drawing.Point(31, 58);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(128, 20);
            this.labelX18.TabIndex = 10;
            this.labelX18.Text = "Human Confirmation:";
            // 
            // btn_RegistrationForm_reInput
            // 
            this.btn_RegistrationForm_reInput.BackColor = System.Drawing.Color.White;
            this.btn_RegistrationForm_reInput.Border.Class = "TextBoxBorder";
            this.btn_RegistrationForm_reInput.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.btn_RegistrationForm_reInput.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_RegistrationForm_reInput.Location = new System.Drawing.Point(159, 121);
            this.btn_RegistrationForm_reInput.Name = "btn_RegistrationForm_reInput";
            this.btn_RegistrationForm_reInput.Size = new System.Drawing.Size(300, 22);
            this.btn_RegistrationForm_reInput.TabIndex = 35;
            this.superValidator1.SetValidator1(this.btn_RegistrationForm_reInput, this.requiredFieldValidator3);
            this.btn_RegistrationForm_reInput.WatermarkText = "reCAPTCHA Code";
            // 
            // btn_RegistrationForm_ConfirmEmailA
            // 
            this.btn_RegistrationForm_ConfirmEmailA.BackColor = System.Drawing.Color.White;
            this.btn_RegistrationForm_ConfirmEmailA.Border.Class = "TextBoxBorder";
            this.btn_RegistrationForm_ConfirmEmailA.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.btn_RegistrationForm_ConfirmEmailA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_RegistrationForm_ConfirmEmailA.Location = new System.Drawing.Point(159, 170);
            this.btn_RegistrationForm_ConfirmEmailA.Name = "btn_RegistrationForm_ConfirmEmailA";
            this.btn_RegistrationForm_ConfirmEmailA.Size = new System.Drawing.Size(301, 22);
            this.btn_RegistrationForm_ConfirmEmailA.TabIndex = 36;
            this.superValidator1.SetValidator1(this.btn_RegistrationForm_ConfirmEmailA, this.requiredFieldValidator1);
            this.superValidator1.SetValidator3(this.btn_RegistrationForm_ConfirmEmailA, this.regularExpressionValidator1);
            this.btn_RegistrationForm_ConfirmEmailA.WatermarkText = "Email Address";
            // 
            // labelX16
            // 
            this.labelX16.BackgroundStyle.Class = "";
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Location = new System.Drawing.Point(31, 171);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(51, 20);
            this.labelX16.TabIndex = 8;
            this.labelX16.Text = "Email:";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_Cancel.Location = new System.Drawing.Point(116, 241);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_Cancel.Size = new System.Drawing.Size(109, 23);
            this.btn_Cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Cancel.TabIndex = 34;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click_1);
            // 
            // btn_RegistrationForm_reCAPTCHActl1
            // 
            this.btn_RegistrationForm_reCAPTCHActl1.BackColor = System.Drawing.Color.White;
            this.btn_RegistrationForm_reCAPTCHActl1.Location = new System.Drawing.Point(159, 58);
            this.btn_RegistrationForm_reCAPTCHActl1.Name = "btn_RegistrationForm_reCAPTCHActl1";
            this.btn_RegistrationForm_reCAPTCHActl1.Size = new System.Drawing.Size(300, 57);
            this.btn_RegistrationForm_reCAPTCHActl1.TabIndex = 47;
            // 
            // btn_Register
            // 
            this.btn_Register.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Register.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_Register.Location = new System.Drawing.Point(346, 241);
            this.btn_Register.Name = "btn_Register";
            this.btn_Register.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_Register.Size = new System.Drawing.Size(266, 23);
            this.btn_Register.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Register.TabIndex = 33;
            this.btn_Register.Text = "Register";
            this.btn_Register.Click += new System.EventHandler(this.btn_Register_Click);
            // 
            // reflectionLabel2
            // 
            this.reflectionLabel2.BackgroundStyle.Class = "";
            this.reflectionLabel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabel2.Location = new System.Drawing.Point(592, 8);
            this.reflectionLabel2.Name = "reflectionLabel2";
            this.reflectionLabel2.Size = new System.Drawing.Size(20, 24);
            this.reflectionLabel2.TabIndex = 32;
            this.reflectionLabel2.Text = "<b><font size=\"0\"><font color=\"#7C3E23\">4/4\r\n</font></font></b>";
            // 
            // reflectionLabel1
            // 
            this.reflectionLabel1.BackgroundStyle.Class = "";
            this.reflectionLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabel1.Location = new System.Drawing.Point(17, 9);
            this.reflectionLabel1.Name = "reflectionLabel1";
            this.reflectionLabel1.Size = new System.Drawing.Size(348, 43);
            this.reflectionLabel1.TabIndex = 31;
            this.reflectionLabel1.Text = "<b><font size=\"+6\"><font color=\"#007CF9\">Confirm</font><font color=\"#000000\"> and</font> <font color=\"#007CF9\">Complete!</font></font></b>";
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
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
            this.panelEx4.TabIndex = 2;
            // 
            // superValidator1
            // 
            this.superValidator1.ContainerControl = this;
            this.superValidator1.Enabled = false;
            this.superValidator1.ErrorProvider = this.errorProvider1;
            this.superValidator1.Highlighter = this.highlighter1;
            this.superValidator1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // requiredFieldValidator2
            // 
            this.requiredFieldValidator2.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // regularExpressionValidator2
            // 
            this.regularExpressionValidator2.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            this.regularExpressionValidator2.ValidationExpression = "^([0-9a-zA-Z]([-\\.\\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]\\.)+[a-zA-Z]{2,9})$";
            // 
            // requiredFieldValidator3
            // 
            this.requiredFieldValidator3.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // requiredFieldValidator1
            // 
            this.requiredFieldValidator1.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            // 
            // regularExpressionValidator1
            // 
            this.regularExpressionValidator1.HighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.Red;
            this.regularExpressionValidator1.ValidationExpression = "^([0-9a-zA-Z]([-\\.\\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]\\.)+[a-zA-Z]{2,9})$";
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
            // RegistrationScreen4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panelEx4);
            this.Name = "RegistrationScreen4";
            this.Size = new System.Drawing.Size(666, 316);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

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
        private J2534TBAuth_CLIENT.reCAPTCHActl btn_RegistrationForm_reCAPTCHActl1;
        private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_ConfirmEmailB;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btn_NewCode;
        private DevComponents.DotNetBar.ButtonX btn_Back;
        private DevComponents.DotNetBar.Validator.SuperValidator superValidator1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator2;
        private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator1;
        private DevComponents.DotNetBar.Validator.RequiredFieldValidator requiredFieldValidator3;
        private DevComponents.DotNetBar.Validator.RegularExpressionValidator regularExpressionValidator1;
        private DevComponents.DotNetBar.Validator.RegularExpressionValidator regularExpressionValidator2;
        private DevComponents.DotNetBar.Controls.CircularProgress cp_RegProg;
    }
}
