namespace ElroLio.Toolbox.j2534ToolBox.Forms
{
    partial class RegisterDeviceForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterDeviceForm));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pnl_PlugInDevice = new DevComponents.DotNetBar.PanelEx();
            this.btn_AutoPopulate = new DevComponents.DotNetBar.ButtonX();
            this.hlpPnl = new DevComponents.DotNetBar.PanelEx();
            this.btn_closehlp = new DevComponents.DotNetBar.ButtonX();
            this.lbl_SNImage = new DevComponents.DotNetBar.LabelX();
            this.reflectionLabel3 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.btn_RegistrationForm_SerialNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btn_SerialNumberFinder = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.BtnValidateDevice = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cmb_RegistrationForm_DeviceCurrentlyOwned = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.btn_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.reflectionLabel1 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.superValidator1 = new DevComponents.DotNetBar.Validator.SuperValidator();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.panelEx1.SuspendLayout();
            this.pnl_PlugInDevice.SuspendLayout();
            this.hlpPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.Color.Silver;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelEx1.Controls.Add(this.pnl_PlugInDevice);
            this.panelEx1.Controls.Add(this.hlpPnl);
            this.panelEx1.Controls.Add(this.btn_RegistrationForm_SerialNumber);
            this.panelEx1.Controls.Add(this.btn_SerialNumberFinder);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.BtnValidateDevice);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.cmb_RegistrationForm_DeviceCurrentlyOwned);
            this.panelEx1.Controls.Add(this.labelX20);
            this.panelEx1.Controls.Add(this.btn_Cancel);
            this.panelEx1.Controls.Add(this.reflectionLabel1);
            this.panelEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(629, 269);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(237)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.InactiveBorder;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.SlateGray;
            this.panelEx1.Style.BorderWidth = 2;
            this.panelEx1.Style.CornerDiameter = 24;
            this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // pnl_PlugInDevice
            // 
            this.pnl_PlugInDevice.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnl_PlugInDevice.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnl_PlugInDevice.Controls.Add(this.btn_AutoPopulate);
            this.pnl_PlugInDevice.Location = new System.Drawing.Point(151, 63);
            this.pnl_PlugInDevice.Name = "pnl_PlugInDevice";
            this.pnl_PlugInDevice.Size = new System.Drawing.Size(316, 151);
            this.pnl_PlugInDevice.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnl_PlugInDevice.Style.BackColor1.Color = System.Drawing.Color.White;
            this.pnl_PlugInDevice.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.pnl_PlugInDevice.Style.Border = DevComponents.DotNetBar.eBorderType.DoubleLine;
            this.pnl_PlugInDevice.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnl_PlugInDevice.Style.BorderWidth = 4;
            this.pnl_PlugInDevice.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_PlugInDevice.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnl_PlugInDevice.Style.GradientAngle = 90;
            this.pnl_PlugInDevice.TabIndex = 46;
            this.pnl_PlugInDevice.Text = "<div align=\"center\"><br/><br/><br/><h3>Plug In Your Device</h3></div>";
            this.pnl_PlugInDevice.Visible = false;
            // 
            // btn_AutoPopulate
            // 
            this.btn_AutoPopulate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_AutoPopulate.CausesValidation = false;
            this.btn_AutoPopulate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_AutoPopulate.Location = new System.Drawing.Point(86, 87);
            this.btn_AutoPopulate.Name = "btn_AutoPopulate";
            this.btn_AutoPopulate.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_AutoPopulate.Size = new System.Drawing.Size(145, 23);
            this.btn_AutoPopulate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_AutoPopulate.TabIndex = 35;
            this.btn_AutoPopulate.Text = "I'm Ready";
            this.btn_AutoPopulate.Click += new System.EventHandler(this.btn_AutoPopulate_Click);
            // 
            // hlpPnl
            // 
            this.hlpPnl.CanvasColor = System.Drawing.SystemColors.Control;
            this.hlpPnl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.hlpPnl.Controls.Add(this.btn_closehlp);
            this.hlpPnl.Controls.Add(this.lbl_SNImage);
            this.hlpPnl.Controls.Add(this.reflectionLabel3);
            this.hlpPnl.Location = new System.Drawing.Point(609, 29);
            this.hlpPnl.Name = "hlpPnl";
            this.hlpPnl.Size = new System.Drawing.Size(543, 202);
            this.hlpPnl.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.hlpPnl.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.hlpPnl.Style.BackColor2.Color = System.Drawing.Color.Honeydew;
            this.hlpPnl.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.hlpPnl.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.hlpPnl.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.hlpPnl.Style.GradientAngle = 90;
            this.hlpPnl.TabIndex = 45;
            this.hlpPnl.Visible = false;
            // 
            // btn_closehlp
            // 
            this.btn_closehlp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_closehlp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_closehlp.Location = new System.Drawing.Point(77, 173);
            this.btn_closehlp.Name = "btn_closehlp";
            this.btn_closehlp.Size = new System.Drawing.Size(389, 23);
            this.btn_closehlp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_closehlp.TabIndex = 35;
            this.btn_closehlp.Text = "Close";
            this.btn_closehlp.Click += new System.EventHandler(this.btn_closehlp_Click);
            // 
            // lbl_SNImage
            // 
            this.lbl_SNImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.lbl_SNImage.BackgroundStyle.Class = "";
            this.lbl_SNImage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_SNImage.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.lbl_SNImage.Location = new System.Drawing.Point(91, 52);
            this.lbl_SNImage.Name = "lbl_SNImage";
            this.lbl_SNImage.Size = new System.Drawing.Size(360, 105);
            this.lbl_SNImage.TabIndex = 33;
            // 
            // reflectionLabel3
            // 
            this.reflectionLabel3.BackgroundStyle.Class = "";
            this.reflectionLabel3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabel3.Location = new System.Drawing.Point(12, 8);
            this.reflectionLabel3.Name = "reflectionLabel3";
            this.reflectionLabel3.Size = new System.Drawing.Size(348, 43);
            this.reflectionLabel3.TabIndex = 32;
            this.reflectionLabel3.Text = "<b><font size=\"+6\">Serial Number <font color=\"#007CF9\">Location.</font></font></b>";
            // 
            // btn_RegistrationForm_SerialNumber
            // 
            this.btn_RegistrationForm_SerialNumber.BackColor = System.Drawing.SystemColors.Control;
            this.btn_RegistrationForm_SerialNumber.Border.Class = "TextBoxBorder";
            this.btn_RegistrationForm_SerialNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.btn_RegistrationForm_SerialNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_RegistrationForm_SerialNumber.Location = new System.Drawing.Point(63, 141);
            this.btn_RegistrationForm_SerialNumber.MaxLength = 6;
            this.btn_RegistrationForm_SerialNumber.Name = "btn_RegistrationForm_SerialNumber";
            this.btn_RegistrationForm_SerialNumber.Size = new System.Drawing.Size(519, 22);
            this.btn_RegistrationForm_SerialNumber.TabIndex = 39;
            this.btn_RegistrationForm_SerialNumber.WatermarkText = "Enter Serial Number";
            // 
            // btn_SerialNumberFinder
            // 
            this.btn_SerialNumberFinder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_SerialNumberFinder.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btn_SerialNumberFinder.FocusCuesEnabled = false;
            this.btn_SerialNumberFinder.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.exclamation;
            this.btn_SerialNumberFinder.Location = new System.Drawing.Point(562, 118);
            this.btn_SerialNumberFinder.Name = "btn_SerialNumberFinder";
            this.btn_SerialNumberFinder.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_SerialNumberFinder.Size = new System.Drawing.Size(20, 20);
            this.btn_SerialNumberFinder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_SerialNumberFinder.TabIndex = 43;
            this.btn_SerialNumberFinder.Tooltip = "Help Finding Serial Number";
            this.btn_SerialNumberFinder.Click += new System.EventHandler(this.btn_SerialNumberFinder_Click);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.error;
            this.labelX2.Location = new System.Drawing.Point(63, 195);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(483, 20);
            this.labelX2.TabIndex = 41;
            this.labelX2.Text = "Warning: The drivers must be installed and your device must be plugged in.";
            // 
            // BtnValidateDevice
            // 
            this.BtnValidateDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnValidateDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnValidateDevice.CustomColorName = "DT";
            this.BtnValidateDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnValidateDevice.Location = new System.Drawing.Point(63, 169);
            this.BtnValidateDevice.Name = "BtnValidateDevice";
            this.BtnValidateDevice.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.BtnValidateDevice.Size = new System.Drawing.Size(519, 23);
            this.BtnValidateDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BtnValidateDevice.TabIndex = 40;
            this.BtnValidateDevice.Text = "Validate Device";
            this.BtnValidateDevice.Click += new System.EventHandler(this.BtnValidateDevice_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(17, 119);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(254, 20);
            this.labelX1.TabIndex = 38;
            this.labelX1.Text = "Please Enter In The Serial Number:";
            // 
            // cmb_RegistrationForm_DeviceCurrentlyOwned
            // 
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.DisplayMember = "Text";
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.FormattingEnabled = true;
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.ItemHeight = 16;
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.Location = new System.Drawing.Point(63, 87);
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.Name = "cmb_RegistrationForm_DeviceCurrentlyOwned";
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.Size = new System.Drawing.Size(519, 22);
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.TabIndex = 37;
            this.cmb_RegistrationForm_DeviceCurrentlyOwned.WatermarkText = "Device Name";
            // 
            // labelX20
            // 
            this.labelX20.BackgroundStyle.Class = "";
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.Location = new System.Drawing.Point(17, 65);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(254, 20);
            this.labelX20.TabIndex = 36;
            this.labelX20.Text = "Which Device Do You Currently Own:";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Cancel.CausesValidation = false;
            this.btn_Cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_Cancel.Location = new System.Drawing.Point(467, 237);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_Cancel.Size = new System.Drawing.Size(145, 23);
            this.btn_Cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Cancel.TabIndex = 34;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // reflectionLabel1
            // 
            this.reflectionLabel1.BackgroundStyle.Class = "";
            this.reflectionLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabel1.Location = new System.Drawing.Point(17, 9);
            this.reflectionLabel1.Name = "reflectionLabel1";
            this.reflectionLabel1.Size = new System.Drawing.Size(595, 43);
            this.reflectionLabel1.TabIndex = 31;
            this.reflectionLabel1.Text = "<b><font size=\"+6\">{0}'s Device <font color=\"#007CF9\">Registration</font></font></b>";
            // 
            // superValidator1
            // 
            this.superValidator1.ContainerControl = this;
            this.superValidator1.ErrorProvider = this.errorProvider1;
            this.superValidator1.Highlighter = this.highlighter1;
            this.superValidator1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            this.highlighter1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // RegisterDeviceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Magenta;
            this.ClientSize = new System.Drawing.Size(629, 269);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterDeviceForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Register Your Device";
            this.TransparencyKey = System.Drawing.Color.Magenta;
            this.Load += new System.EventHandler(this.RegisterDeviceForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegisterDeviceForm_FormClosing);
            this.panelEx1.ResumeLayout(false);
            this.pnl_PlugInDevice.ResumeLayout(false);
            this.hlpPnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx hlpPnl;
        private DevComponents.DotNetBar.ButtonX btn_closehlp;
        private DevComponents.DotNetBar.LabelX lbl_SNImage;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel3;
        private DevComponents.DotNetBar.Controls.TextBoxX btn_RegistrationForm_SerialNumber;
        private DevComponents.DotNetBar.ButtonX btn_SerialNumberFinder;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX BtnValidateDevice;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_RegistrationForm_DeviceCurrentlyOwned;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.ButtonX btn_Cancel;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel1;
        private DevComponents.DotNetBar.Validator.SuperValidator superValidator1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private DevComponents.DotNetBar.PanelEx pnl_PlugInDevice;
        private DevComponents.DotNetBar.ButtonX btn_AutoPopulate;
    }
}
