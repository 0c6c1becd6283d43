namespace ElroLio.Toolbox.Components.DebugCheck
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;

    public partial class AutoFix {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoFix));
            this.panelFixerNotice = new DevComponents.DotNetBar.PanelEx();
            this.btn_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.pb_X1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btn_FixMe = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbl_Archit = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelFixerDisply = new DevComponents.DotNetBar.PanelEx();
            this.reflectionLabel1 = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.panelFixerNotice.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.panelFixerDisply.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFixerNotice
            // 
            this.panelFixerNotice.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelFixerNotice.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelFixerNotice.Controls.Add(this.btn_Cancel);
            this.panelFixerNotice.Controls.Add(this.pb_X1);
            this.panelFixerNotice.Controls.Add(this.btn_FixMe);
            this.panelFixerNotice.Controls.Add(this.groupPanel1);
            this.panelFixerNotice.Controls.Add(this.labelX1);
            this.panelFixerNotice.Controls.Add(this.panelFixerDisply);
            this.panelFixerNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFixerNotice.Location = new System.Drawing.Point(0, 0);
            this.panelFixerNotice.Name = "panelEx1";
            this.panelFixerNotice.Size = new System.Drawing.Size(666, 294);
            this.panelFixerNotice.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelFixerNotice.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panelFixerNotice.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panelFixerNotice.Style.Border = DevComponents.DotNetBar.eBorderType.Raised;
            this.panelFixerNotice.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.panelFixerNotice.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelFixerNotice.Style.GradientAngle = 90;
            this.panelFixerNotice.TabIndex = 0;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.btn_Cancel.CustomColorName = "DT";
            this.btn_Cancel.Location = new System.Drawing.Point(336, 233);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(178, 47);
            this.btn_Cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Cancel.TabIndex = 8;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // pb_X1
            // 
            // 
            // 
            // 
            this.pb_X1.BackgroundStyle.Class = "";
            this.pb_X1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pb_X1.Location = new System.Drawing.Point(158, 204);
            this.pb_X1.Name = "pb_X1";
            this.pb_X1.Size = new System.Drawing.Size(350, 23);
            this.pb_X1.TabIndex = 7;
            this.pb_X1.Text = "progressBarX1";
            // 
            // btn_FixMe
            // 
            this.btn_FixMe.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_FixMe.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.btn_FixMe.CustomColorName = "DT";
            this.btn_FixMe.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_FixMe.Location = new System.Drawing.Point(152, 233);
            this.btn_FixMe.Name = "btn_FixMe";
            this.btn_FixMe.Size = new System.Drawing.Size(178, 47);
            this.btn_FixMe.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_FixMe.TabIndex = 6;
            this.btn_FixMe.Text = "Repair My System";
            this.btn_FixMe.Click += new System.EventHandler(this.btn_FixMe_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.lbl_Archit);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(12, 127);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(642, 54);
            // 
            // 
            // 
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
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 5;
            this.groupPanel1.Text = " System Information";
            this.groupPanel1.TitleImage = ((System.Drawing.Image)(resources.GetObject("groupPanel1.TitleImage")));
            // 
            // lbl_Archit
            // 
            // 
            // 
            // 
            this.lbl_Archit.BackgroundStyle.Class = "";
            this.lbl_Archit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_Archit.Location = new System.Drawing.Point(144, 7);
            this.lbl_Archit.Name = "lbl_Archit";
            this.lbl_Archit.Size = new System.Drawing.Size(75, 23);
            this.lbl_Archit.TabIndex = 5;
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(62, 7);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(76, 23);
            this.labelX3.TabIndex = 4;
            this.labelX3.Text = "Architecture:";
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(12, 74);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(642, 44);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "Certain drivers have failed Install Check. Some problems can be fixed automatical" +
                "ly. Would you like the Toolbox to attempt to repair your problem? ";
            this.labelX1.WordWrap = true;
            // 
            // panelFixerDisply
            // 
            this.panelFixerDisply.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelFixerDisply.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelFixerDisply.Controls.Add(this.reflectionLabel1);
            this.panelFixerDisply.Controls.Add(this.labelX2);
            this.panelFixerDisply.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFixerDisply.Location = new System.Drawing.Point(0, 0);
            this.panelFixerDisply.Name = "panelEx2";
            this.panelFixerDisply.Size = new System.Drawing.Size(666, 68);
            this.panelFixerDisply.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelFixerDisply.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelFixerDisply.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(196)))), ((int)(((byte)(136)))));
            this.panelFixerDisply.Style.Border = DevComponents.DotNetBar.eBorderType.Raised;
            this.panelFixerDisply.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.panelFixerDisply.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelFixerDisply.Style.GradientAngle = 180;
            this.panelFixerDisply.TabIndex = 1;
            // 
            // reflectionLabel1
            // 
            // 
            // 
            // 
            this.reflectionLabel1.BackgroundStyle.Class = "";
            this.reflectionLabel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionLabel1.Location = new System.Drawing.Point(85, 14);
            this.reflectionLabel1.Name = "reflectionLabel1";
            this.reflectionLabel1.Size = new System.Drawing.Size(359, 51);
            this.reflectionLabel1.TabIndex = 2;
            this.reflectionLabel1.Text = "<b><font face=\"Verdana\" size=\"+6\">J2534 Toolbox<font color=\"#3D7814\"> <i>System Repai" +
                "r</i></font></font></b>";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("labelX2.BackgroundImage")));
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 5);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(67, 60);
            this.labelX2.TabIndex = 1;
            // 
            // AutoFix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(666, 294);
            this.Controls.Add(this.panelFixerNotice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoFix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AutoFix";
            this.panelFixerNotice.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.panelFixerDisply.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PanelEx panelFixerNotice;
        private PanelEx panelFixerDisply;
        private LabelX labelX2;
        private ReflectionLabel reflectionLabel1;
        private LabelX labelX1;
        private ProgressBarX pb_X1;
        private ButtonX btn_FixMe;
        private GroupPanel groupPanel1;
        private LabelX labelX3;
        private LabelX lbl_Archit;
        private ButtonX btn_Cancel;
    }
}
