using Messaging;

namespace ElroLio.Toolbox.Components.BuiltIn.Chrysler
{
    partial class ChryslerVIN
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChryslerVIN));
            this.msked_TB = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.pb_busy = new System.Windows.Forms.PictureBox();
            this.btn_WriteVIN = new DevComponents.DotNetBar.ButtonX();
            this.btn_Clear = new DevComponents.DotNetBar.ButtonX();
            this.btn_READ = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.gp_Results = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbl_Status = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_busy)).BeginInit();
            this.gp_Results.SuspendLayout();
            this.SuspendLayout();
            // 
            // msked_TB
            // 
            this.msked_TB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.msked_TB.BackgroundStyle.Class = "TextBoxBorder";
            this.msked_TB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.msked_TB.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.msked_TB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.highlighter1.SetHighlightColor(this.msked_TB, DevComponents.DotNetBar.Validator.eHighlightColor.Blue);
            this.msked_TB.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.msked_TB.Location = new System.Drawing.Point(79, 92);
            this.msked_TB.Mask = "AAAAAAAAAAAAA00A0";
            this.msked_TB.Name = "msked_TB";
            this.msked_TB.ResetOnSpace = false;
            this.msked_TB.Size = new System.Drawing.Size(309, 24);
            this.msked_TB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.msked_TB.TabIndex = 1;
            this.msked_TB.Text = "";
            this.msked_TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.msked_TB.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.pb_busy);
            this.groupPanel1.Controls.Add(this.btn_WriteVIN);
            this.groupPanel1.Controls.Add(this.btn_Clear);
            this.groupPanel1.Controls.Add(this.btn_READ);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.msked_TB);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(48, 33);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(478, 187);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.Class = "";
            this.groupPanel1.Style.CornerDiameter = 10;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 3;
            this.groupPanel1.Text = "Chrysler\\Jeep\\Dodge VIN Reset";
            // 
            // pb_busy
            // 
            this.pb_busy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_busy.Image = ImageResources.BusyImage;
            this.pb_busy.Location = new System.Drawing.Point(406, 29);
            this.pb_busy.Name = "pb_busy";
            this.pb_busy.Size = new System.Drawing.Size(57, 60);
            this.pb_busy.TabIndex = 5;
            this.pb_busy.TabStop = false;
            this.pb_busy.Visible = false;
            // 
            // btn_WriteVIN
            // 
            this.btn_WriteVIN.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_WriteVIN.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_WriteVIN.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_WriteVIN.CustomColorName = "DT";
            this.btn_WriteVIN.FocusCuesEnabled = false;
            this.btn_WriteVIN.Location = new System.Drawing.Point(307, 133);
            this.btn_WriteVIN.Name = "btn_WriteVIN";
            this.btn_WriteVIN.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(10);
            this.btn_WriteVIN.Size = new System.Drawing.Size(136, 23);
            this.btn_WriteVIN.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_WriteVIN.TabIndex = 5;
            this.btn_WriteVIN.Text = "Write ECM VIN";
            this.btn_WriteVIN.Click += new System.EventHandler(this.btn_WriteVIN_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Clear.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_Clear.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_Clear.CustomColorName = "DT";
            this.btn_Clear.FocusCuesEnabled = false;
            this.btn_Clear.Location = new System.Drawing.Point(165, 133);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(10);
            this.btn_Clear.Size = new System.Drawing.Size(136, 23);
            this.btn_Clear.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Clear.TabIndex = 4;
            this.btn_Clear.Text = "Clear VIN";
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // btn_READ
            // 
            this.btn_READ.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_READ.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_READ.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_READ.CustomColorName = "DT";
            this.btn_READ.FocusCuesEnabled = false;
            this.btn_READ.Location = new System.Drawing.Point(23, 133);
            this.btn_READ.Name = "btn_READ";
            this.btn_READ.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(10);
            this.btn_READ.Size = new System.Drawing.Size(136, 23);
            this.btn_READ.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_READ.TabIndex = 3;
            this.btn_READ.Text = "Read ECM VIN";
            this.btn_READ.Click += new System.EventHandler(this.btn_READ_Click);
            // 
            // labelX1
            // 
            this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(3, -3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(460, 92);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = resources.GetString("labelX1.Text");
            this.labelX1.WordWrap = true;
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this.msked_TB;
            this.highlighter1.FocusHighlightColor = DevComponents.DotNetBar.Validator.eHighlightColor.None;
            this.highlighter1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // gp_Results
            // 
            this.gp_Results.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gp_Results.CanvasColor = System.Drawing.SystemColors.Control;
            this.gp_Results.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gp_Results.Controls.Add(this.lbl_Status);
            this.gp_Results.DrawTitleBox = false;
            this.gp_Results.Location = new System.Drawing.Point(48, 226);
            this.gp_Results.Name = "gp_Results";
            this.gp_Results.Size = new System.Drawing.Size(478, 79);
            this.gp_Results.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gp_Results.Style.BackColorGradientAngle = 90;
            this.gp_Results.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gp_Results.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp_Results.Style.BorderBottomWidth = 1;
            this.gp_Results.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gp_Results.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp_Results.Style.BorderLeftWidth = 1;
            this.gp_Results.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp_Results.Style.BorderRightWidth = 1;
            this.gp_Results.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp_Results.Style.BorderTopWidth = 1;
            this.gp_Results.Style.Class = "";
            this.gp_Results.Style.CornerDiameter = 10;
            this.gp_Results.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gp_Results.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gp_Results.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gp_Results.StyleMouseDown.Class = "";
            this.gp_Results.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp_Results.StyleMouseOver.Class = "";
            this.gp_Results.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp_Results.TabIndex = 4;
            this.gp_Results.Text = "Results";
            this.gp_Results.Visible = false;
            // 
            // lbl_Status
            // 
            this.lbl_Status.BackgroundStyle.Class = "";
            this.lbl_Status.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Status.Image = ImageResources.Error50;
            this.lbl_Status.Location = new System.Drawing.Point(0, 0);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new System.Drawing.Size(466, 52);
            this.lbl_Status.TabIndex = 2;
            this.lbl_Status.WordWrap = true;
            // 
            // ChryslerVIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gp_Results);
            this.Controls.Add(this.groupPanel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ChryslerVIN";
            this.Size = new System.Drawing.Size(572, 435);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_busy)).EndInit();
            this.gp_Results.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv msked_TB;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btn_WriteVIN;
        private DevComponents.DotNetBar.ButtonX btn_Clear;
        private DevComponents.DotNetBar.ButtonX btn_READ;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private System.Windows.Forms.PictureBox pb_busy;
        private DevComponents.DotNetBar.Controls.GroupPanel gp_Results;
        private DevComponents.DotNetBar.LabelX lbl_Status;
    }
}
