using System.Drawing;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Toolbox.j2534ToolBox.Properties;
using ElroLio.Toolbox.j2534ToolBox.Pages.LoginScreen;
namespace ElroLio.Toolbox.j2534ToolBox.Pages
{
    partial class Login : _LoginPageBase, _IPage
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.btn_OfflineLogin = new DevComponents.DotNetBar.ButtonX();
            this.LoginPnl = new DevComponents.DotNetBar.PanelEx();
            this.btn_LoginScr_Register = new DevComponents.DotNetBar.ButtonX();
            this.pnl_SerialNumber = new DevComponents.DotNetBar.PanelEx();
            this.tb_SerialNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.pnl_Username = new DevComponents.DotNetBar.PanelEx();
            this.cmb_AutoLogin = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelEx4.SuspendLayout();
            this.LoginPnl.SuspendLayout();
            this.pnl_SerialNumber.SuspendLayout();
            this.pnl_Username.SuspendLayout();
            this.SuspendLayout();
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
            this.panelEx4.MaximumSize = new System.Drawing.Size(666, 316);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(666, 316);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(226, 238, 252);
            this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(13, 70, 137);
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 2;
            // 
            // btn_OfflineLogin
            // 
            this.btn_OfflineLogin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_OfflineLogin.CausesValidation = false;
            this.btn_OfflineLogin.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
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
            this.btn_OfflineLogin.TextColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btn_OfflineLogin.Tooltip = "Offline Only";
            this.btn_OfflineLogin.Click += new System.EventHandler(this.btn_OfflineLogin_Click);
            // 
            // LoginPnl
            // 
            this.LoginPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LoginPnl.CanvasColor = System.Drawing.Color.FromArgb(99, 138, 183);
            this.LoginPnl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.LoginPnl.Controls.Add(this.btn_LoginScr_Register);
            this.LoginPnl.Controls.Add(this.pnl_SerialNumber);
            this.LoginPnl.Controls.Add(this.labelX2);
            this.LoginPnl.Controls.Add(this.pnl_Username);
            this.LoginPnl.DisabledBackColor = System.Drawing.Color.Empty;
            this.LoginPnl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginPnl.Location = new System.Drawing.Point(158, 32);
            this.LoginPnl.Name = "LoginPnl";
            this.LoginPnl.Size = new System.Drawing.Size(351, 234);
            this.LoginPnl.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.LoginPnl.Style.BackColor1.Color = System.Drawing.Color.FromArgb(191, 205, 219);
            this.LoginPnl.Style.BackColor2.Color = System.Drawing.SystemColors.InactiveBorder;
            this.LoginPnl.Style.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.LoginPnl.Style.BorderColor.Color = System.Drawing.Color.SteelBlue;
            this.LoginPnl.Style.CornerDiameter = 24;
            this.LoginPnl.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.LoginPnl.Style.GradientAngle = 90;
            this.LoginPnl.TabIndex = 0;
            // 
            // btn_LoginScr_Register
            // 
            this.btn_LoginScr_Register.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_LoginScr_Register.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.btn_LoginScr_Register.Location = new System.Drawing.Point(27, 172);
            this.btn_LoginScr_Register.Name = "btn_LoginScr_Register";
            this.btn_LoginScr_Register.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(6);
            this.btn_LoginScr_Register.Size = new System.Drawing.Size(296, 26);
            this.btn_LoginScr_Register.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_LoginScr_Register.TabIndex = 9;
            this.btn_LoginScr_Register.Text = "Auto Login";
            this.btn_LoginScr_Register.VisibleChanged += new System.EventHandler(this.btn_LoginScr_Register_VisibleChanged);
            this.btn_LoginScr_Register.Click += new System.EventHandler(this.btn_LoginScr_Register_Click);
            // 
            // pnl_SerialNumber
            // 
            this.pnl_SerialNumber.CanvasColor = System.Drawing.Color.FromArgb(204, 216, 227);
            this.pnl_SerialNumber.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.pnl_SerialNumber.Controls.Add(this.tb_SerialNumber);
            this.pnl_SerialNumber.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnl_SerialNumber.Location = new System.Drawing.Point(27, 140);
            this.pnl_SerialNumber.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnl_SerialNumber.Name = "pnl_SerialNumber";
            this.pnl_SerialNumber.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.pnl_SerialNumber.Size = new System.Drawing.Size(296, 29);
            this.pnl_SerialNumber.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnl_SerialNumber.Style.BackColor1.Color = System.Drawing.Color.White;
            this.pnl_SerialNumber.Style.BackColor2.Color = System.Drawing.Color.White;
            this.pnl_SerialNumber.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnl_SerialNumber.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnl_SerialNumber.Style.CornerDiameter = 12;
            this.pnl_SerialNumber.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pnl_SerialNumber.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnl_SerialNumber.Style.GradientAngle = 90;
            this.pnl_SerialNumber.TabIndex = 10;
            this.pnl_SerialNumber.Text = "panelEx2";
            // 
            // tb_SerialNumber
            // 
            this.tb_SerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tb_SerialNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_SerialNumber.Location = new System.Drawing.Point(11, 6);
            this.tb_SerialNumber.Name = "tb_SerialNumber";
            this.tb_SerialNumber.PreventEnterBeep = true;
            this.tb_SerialNumber.Size = new System.Drawing.Size(274, 16);
            this.tb_SerialNumber.TabIndex = 0;
            this.tb_SerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_SerialNumber.WatermarkText = "Enter The Serial Number Of Your Device";
            this.tb_SerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_LoginWindow_Password_KeyPress);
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
            // pnl_Username
            // 
            this.pnl_Username.CanvasColor = System.Drawing.Color.FromArgb(204, 216, 227);
            this.pnl_Username.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.pnl_Username.Controls.Add(this.cmb_AutoLogin);
            this.pnl_Username.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnl_Username.Location = new System.Drawing.Point(27, 109);
            this.pnl_Username.Name = "pnl_Username";
            this.pnl_Username.Padding = new System.Windows.Forms.Padding(8, 7, 8, 2);
            this.pnl_Username.Size = new System.Drawing.Size(296, 29);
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
            // cmb_AutoLogin
            // 
            this.cmb_AutoLogin.DisplayMember = "Text";
            this.cmb_AutoLogin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AutoLogin.FocusCuesEnabled = false;
            this.cmb_AutoLogin.ItemHeight = 16;
            this.cmb_AutoLogin.Location = new System.Drawing.Point(11, 2);
            this.cmb_AutoLogin.Name = "cmb_AutoLogin";
            this.cmb_AutoLogin.Size = new System.Drawing.Size(274, 24);
            this.cmb_AutoLogin.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cmb_AutoLogin.TabIndex = 0;
            this.cmb_AutoLogin.SelectedIndexChanged += new System.EventHandler(this.cmb_AutoLogin_SelectedIndexChanged);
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
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.Controls.Add(this.panelEx4);
            this.MaximumSize = new System.Drawing.Size(666, 316);
            this.MinimumSize = new System.Drawing.Size(666, 316);
            this.Name = "Login";
            this.Size = new System.Drawing.Size(666, 316);
            this.Load += new System.EventHandler(this.Login_Load);
            this.panelEx4.ResumeLayout(false);
            this.LoginPnl.ResumeLayout(false);
            this.pnl_SerialNumber.ResumeLayout(false);
            this.pnl_Username.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.ButtonX btn_OfflineLogin;
        private DevComponents.DotNetBar.PanelEx LoginPnl;
        private DevComponents.DotNetBar.ButtonX btn_LoginScr_Register;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.PanelEx pnl_Username;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_AutoLogin;
        private DevComponents.DotNetBar.PanelEx pnl_SerialNumber;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_SerialNumber;
    }
}
