namespace ElroLio.Toolbox.Components.BuiltIn.Controls.Features
{
    public partial class ExternalWebsite
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.reflectionLabel1 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.UrlLabel = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.btn_Copy_WebAddress = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(0, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(574, 438);
            this.labelX1.TabIndex = 0;
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // reflectionLabel1
            // 
            this.reflectionLabel1.BackgroundStyle.Class = "";
            this.reflectionLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabel1.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.reflectionLabel1.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.reflectionLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.reflectionLabel1.Location = new System.Drawing.Point(0, 0);
            this.reflectionLabel1.Name = "reflectionLabel1";
            this.reflectionLabel1.ReflectionEnabled = false;
            this.reflectionLabel1.Size = new System.Drawing.Size(574, 117);
            this.reflectionLabel1.TabIndex = 1;
            this.reflectionLabel1.Text = "<b><font color=\"#B02B2C\" size=\"+8\">Opening<font color=\"#B02B2C\"> Web Site</font></font></b>\r\n";
            // 
            // UrlLabel
            // 
            this.UrlLabel.BackgroundStyle.Class = "";
            this.UrlLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.UrlLabel.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.UrlLabel.CausesValidation = false;
            this.UrlLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.UrlLabel.Location = new System.Drawing.Point(0, 117);
            this.UrlLabel.Name = "UrlLabel";
            this.UrlLabel.ReflectionEnabled = false;
            this.UrlLabel.Size = new System.Drawing.Size(574, 29);
            this.UrlLabel.TabIndex = 2;
            this.UrlLabel.Text = "<b><font color=\"#5C83B4\" size=\"+5\">{0}</font></b>";
            this.UrlLabel.MouseLeave += new System.EventHandler(this.UrlLabel_MouseLeave);
            this.UrlLabel.Click += new System.EventHandler(this.UrlLabel_Click);
            this.UrlLabel.MouseEnter += new System.EventHandler(this.UrlLabel_MouseEnter);
            // 
            // btn_Copy_WebAddress
            // 
            this.btn_Copy_WebAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Copy_WebAddress.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_Copy_WebAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_Copy_WebAddress.CustomColorName = "DT";
            this.btn_Copy_WebAddress.Location = new System.Drawing.Point(83, 152);
            this.btn_Copy_WebAddress.Name = "btn_Copy_WebAddress";
            this.btn_Copy_WebAddress.Size = new System.Drawing.Size(408, 23);
            this.btn_Copy_WebAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Copy_WebAddress.TabIndex = 3;
            this.btn_Copy_WebAddress.Text = "Copy Web Address";
            this.btn_Copy_WebAddress.Click += new System.EventHandler(this.btn_Copy_WebAddress_Click);
            // 
            // ExternalWebsite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btn_Copy_WebAddress);
            this.Controls.Add(this.UrlLabel);
            this.Controls.Add(this.reflectionLabel1);
            this.Controls.Add(this.labelX1);
            this.Name = "ExternalWebsite";
            this.Size = new System.Drawing.Size(574, 438);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ReflectionLabel reflectionLabel1;
        private DevComponents.DotNetBar.Controls.ReflectionLabel UrlLabel;
        private DevComponents.DotNetBar.ButtonX btn_Copy_WebAddress;
    }
}
