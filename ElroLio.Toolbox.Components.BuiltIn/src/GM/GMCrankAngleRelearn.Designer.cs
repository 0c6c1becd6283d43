using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Instrumentation;
using Messaging;

namespace ElroLio.Toolbox.Components.BuiltIn.GM
{
    partial class GMCrankAngleRelearn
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
            DevComponents.Instrumentation.KnobColorTable knobColorTable1 = new DevComponents.Instrumentation.KnobColorTable();
            DevComponents.Instrumentation.Primitives.LinearGradientColorTable linearGradientColorTable1 = new DevComponents.Instrumentation.Primitives.LinearGradientColorTable();
            DevComponents.Instrumentation.Primitives.LinearGradientColorTable linearGradientColorTable2 = new DevComponents.Instrumentation.Primitives.LinearGradientColorTable();
            DevComponents.Instrumentation.Primitives.LinearGradientColorTable linearGradientColorTable3 = new DevComponents.Instrumentation.Primitives.LinearGradientColorTable();
            DevComponents.Instrumentation.Primitives.LinearGradientColorTable linearGradientColorTable4 = new DevComponents.Instrumentation.Primitives.LinearGradientColorTable();
            DevComponents.Instrumentation.Primitives.LinearGradientColorTable linearGradientColorTable5 = new DevComponents.Instrumentation.Primitives.LinearGradientColorTable();
            DevComponents.Instrumentation.KnobColorTable knobColorTable2 = new DevComponents.Instrumentation.KnobColorTable();
            DevComponents.Instrumentation.Primitives.LinearGradientColorTable linearGradientColorTable6 = new DevComponents.Instrumentation.Primitives.LinearGradientColorTable();
            DevComponents.Instrumentation.Primitives.LinearGradientColorTable linearGradientColorTable7 = new DevComponents.Instrumentation.Primitives.LinearGradientColorTable();
            DevComponents.Instrumentation.Primitives.LinearGradientColorTable linearGradientColorTable8 = new DevComponents.Instrumentation.Primitives.LinearGradientColorTable();
            DevComponents.Instrumentation.Primitives.LinearGradientColorTable linearGradientColorTable9 = new DevComponents.Instrumentation.Primitives.LinearGradientColorTable();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GMCrankAngleRelearn));
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.pnl_Coolant = new DevComponents.DotNetBar.PanelEx();
            this.lbl_coolant = new DevComponents.DotNetBar.LabelX();
            this.knb_Coolant = new DevComponents.Instrumentation.KnobControl();
            this.pnl_RPM = new DevComponents.DotNetBar.PanelEx();
            this.lbl_rpm = new DevComponents.DotNetBar.LabelX();
            this.knb_RPM = new DevComponents.Instrumentation.KnobControl();
            this.lbl_main = new DevComponents.DotNetBar.LabelX();
            this.pb_busy = new System.Windows.Forms.PictureBox();
            this.btn_DoAction = new DevComponents.DotNetBar.ButtonX();
            this.gp_Results = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbl_Status = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1.SuspendLayout();
            this.pnl_Coolant.SuspendLayout();
            this.pnl_RPM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_busy)).BeginInit();
            this.gp_Results.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.pnl_Coolant);
            this.groupPanel1.Controls.Add(this.pnl_RPM);
            this.groupPanel1.Controls.Add(this.lbl_main);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(25, 3);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(521, 309);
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
            this.groupPanel1.Style.CornerDiameter = 10;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.Class = "";
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.Class = "";
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 8;
            this.groupPanel1.Text = "GM Crank Angle Relearn";
            // 
            // pnl_Coolant
            // 
            this.pnl_Coolant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.pnl_Coolant.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnl_Coolant.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnl_Coolant.Controls.Add(this.lbl_coolant);
            this.pnl_Coolant.Controls.Add(this.knb_Coolant);
            this.pnl_Coolant.Location = new System.Drawing.Point(267, 90);
            this.pnl_Coolant.Name = "pnl_Coolant";
            this.pnl_Coolant.Size = new System.Drawing.Size(220, 202);
            // 
            // 
            // 
            this.pnl_Coolant.Style.Alignment = StringAlignment.Center;
            this.pnl_Coolant.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnl_Coolant.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnl_Coolant.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnl_Coolant.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnl_Coolant.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnl_Coolant.Style.GradientAngle = 90;
            this.pnl_Coolant.TabIndex = 12;
            this.pnl_Coolant.Visible = false;
            // 
            // lbl_coolant
            // 
            // 
            // 
            // 
            this.lbl_coolant.BackgroundStyle.Class = "";
            this.lbl_coolant.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_coolant.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_coolant.Location = new System.Drawing.Point(0, 0);
            this.lbl_coolant.Name = "lbl_coolant";
            this.lbl_coolant.Size = new System.Drawing.Size(220, 23);
            this.lbl_coolant.TabIndex = 12;
            this.lbl_coolant.Text = "Coolant Temperature";
            this.lbl_coolant.TextAlignment = StringAlignment.Center;
            // 
            // knb_Coolant
            // 
            this.knb_Coolant.AllowDecimalValueSelection = false;
            this.knb_Coolant.FocusCuesEnabled = false;
            linearGradientColorTable1.Start = Color.Silver;
            knobColorTable1.KnobFaceColor = linearGradientColorTable1;
            linearGradientColorTable2.End = Color.FromArgb(224, 224, 224);
            knobColorTable1.KnobIndicatorColor = linearGradientColorTable2;
            knobColorTable1.KnobIndicatorPointerColor = Color.Crimson;
            knobColorTable1.MajorTickColor = Color.Blue;
            linearGradientColorTable3.End = Color.Red;
            linearGradientColorTable3.Start = Color.Red;
            knobColorTable1.MaxZoneIndicatorColor = linearGradientColorTable3;
            linearGradientColorTable4.End = Color.Green;
            linearGradientColorTable4.Start = Color.Green;
            knobColorTable1.MidZoneIndicatorColor = linearGradientColorTable4;
            knobColorTable1.MinorTickColor = Color.Maroon;
            linearGradientColorTable5.End = Color.FromArgb(255, 128, 0);
            linearGradientColorTable5.Start = Color.FromArgb(255, 128, 0);
            knobColorTable1.MinZoneIndicatorColor = linearGradientColorTable5;
            this.knb_Coolant.KnobColor = knobColorTable1;
            this.knb_Coolant.KnobStyle = DevComponents.Instrumentation.eKnobStyle.Marble;
            this.knb_Coolant.Location = new System.Drawing.Point(0, 9);
            this.knb_Coolant.MajorTickAmount = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.knb_Coolant.MaxValue = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.knb_Coolant.MinorTickAmount = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.knb_Coolant.MinValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.knb_Coolant.Name = "knb_Coolant";
            this.knb_Coolant.ReadOnly = true;
            this.knb_Coolant.Size = new System.Drawing.Size(217, 215);
            this.knb_Coolant.TabIndex = 11;
            this.knb_Coolant.Text = "RPM";
            this.knb_Coolant.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.knb_Coolant.PostRenderKnobIndicator += new DevComponents.Instrumentation.KnobControl.PostRenderEventHandler(this.OnKnob_PostPainCoolant);
            // 
            // pnl_RPM
            // 
            this.pnl_RPM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.pnl_RPM.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnl_RPM.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnl_RPM.Controls.Add(this.lbl_rpm);
            this.pnl_RPM.Controls.Add(this.knb_RPM);
            this.pnl_RPM.Location = new System.Drawing.Point(22, 90);
            this.pnl_RPM.Name = "pnl_RPM";
            this.pnl_RPM.Size = new System.Drawing.Size(220, 202);
            // 
            // 
            // 
            this.pnl_RPM.Style.Alignment = StringAlignment.Center;
            this.pnl_RPM.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnl_RPM.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnl_RPM.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnl_RPM.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnl_RPM.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnl_RPM.Style.GradientAngle = 90;
            this.pnl_RPM.TabIndex = 11;
            this.pnl_RPM.Visible = false;
            // 
            // lbl_rpm
            // 
            // 
            // 
            // 
            this.lbl_rpm.BackgroundStyle.Class = "";
            this.lbl_rpm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_rpm.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_rpm.Location = new System.Drawing.Point(0, 0);
            this.lbl_rpm.Name = "lbl_rpm";
            this.lbl_rpm.Size = new System.Drawing.Size(220, 23);
            this.lbl_rpm.TabIndex = 12;
            this.lbl_rpm.Text = "Revolutions Per Minute (RPM)";
            this.lbl_rpm.TextAlignment = StringAlignment.Center;
            // 
            // knb_RPM
            // 
            this.knb_RPM.AllowDecimalValueSelection = false;
            this.knb_RPM.FocusCuesEnabled = false;
            linearGradientColorTable6.Start = Color.Silver;
            knobColorTable2.KnobFaceColor = linearGradientColorTable6;
            linearGradientColorTable7.End = Color.FromArgb(224, 224, 224);
            knobColorTable2.KnobIndicatorColor = linearGradientColorTable7;
            knobColorTable2.KnobIndicatorPointerColor = Color.Crimson;
            knobColorTable2.MajorTickColor = Color.Blue;
            linearGradientColorTable8.End = Color.Red;
            linearGradientColorTable8.Start = Color.Red;
            knobColorTable2.MaxZoneIndicatorColor = linearGradientColorTable8;
            linearGradientColorTable9.End = Color.LightSalmon;
            linearGradientColorTable9.Start = Color.OliveDrab;
            knobColorTable2.MidZoneIndicatorColor = linearGradientColorTable9;
            knobColorTable2.MinorTickColor = Color.Black;
            this.knb_RPM.KnobColor = knobColorTable2;
            this.knb_RPM.KnobStyle = DevComponents.Instrumentation.eKnobStyle.Vector;
            this.knb_RPM.Location = new System.Drawing.Point(0, 12);
            this.knb_RPM.MajorTickAmount = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.knb_RPM.MaxValue = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.knb_RPM.MinorTickAmount = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.knb_RPM.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.knb_RPM.MinZonePercentage = 20;
            this.knb_RPM.Name = "knb_RPM";
            this.knb_RPM.ReadOnly = true;
            this.knb_RPM.Size = new System.Drawing.Size(220, 215);
            this.knb_RPM.TabIndex = 11;
            this.knb_RPM.Text = "RPM";
            this.knb_RPM.PostRenderKnobIndicator += new DevComponents.Instrumentation.KnobControl.PostRenderEventHandler(this.OnKnob_PostPainRPM);
            // 
            // lbl_main
            // 
            this.lbl_main.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.lbl_main.BackgroundStyle.Class = "";
            this.lbl_main.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_main.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_main.Location = new System.Drawing.Point(24, -3);
            this.lbl_main.Name = "lbl_main";
            this.lbl_main.Size = new System.Drawing.Size(460, 125);
            this.lbl_main.TabIndex = 8;
            this.lbl_main.Text = resources.GetString("lbl_main.Text");
            this.lbl_main.TextAlignment = StringAlignment.Center;
            this.lbl_main.TextLineAlignment = StringAlignment.Near;
            this.lbl_main.WordWrap = true;
            // 
            // pb_busy
            // 
            this.pb_busy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.pb_busy.Image = ImageResources.BusyImage;
            this.pb_busy.Location = new System.Drawing.Point(257, 357);
            this.pb_busy.Name = "pb_busy";
            this.pb_busy.Size = new System.Drawing.Size(57, 60);
            this.pb_busy.TabIndex = 8;
            this.pb_busy.TabStop = false;
            this.pb_busy.Visible = false;
            // 
            // btn_DoAction
            // 
            this.btn_DoAction.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_DoAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_DoAction.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_DoAction.CustomColorName = "DT";
            this.btn_DoAction.FocusCuesEnabled = false;
            this.btn_DoAction.Location = new System.Drawing.Point(104, 318);
            this.btn_DoAction.Name = "btn_DoAction";
            this.btn_DoAction.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(10);
            this.btn_DoAction.Size = new System.Drawing.Size(362, 23);
            this.btn_DoAction.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_DoAction.TabIndex = 9;
            this.btn_DoAction.Text = "Crank Angle Relearn";
            this.btn_DoAction.Click += new System.EventHandler(this.OnBtn_DoAction_Click);
            // 
            // gp_Results
            // 
            this.gp_Results.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gp_Results.CanvasColor = System.Drawing.SystemColors.Control;
            this.gp_Results.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gp_Results.Controls.Add(this.lbl_Status);
            this.gp_Results.DrawTitleBox = false;
            this.gp_Results.Location = new System.Drawing.Point(48, 343);
            this.gp_Results.Name = "gp_Results";
            this.gp_Results.Size = new System.Drawing.Size(476, 79);
            // 
            // 
            // 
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
            this.gp_Results.TabIndex = 10;
            this.gp_Results.Text = "Results";
            this.gp_Results.Visible = false;
            // 
            // lbl_Status
            // 
            // 
            // 
            // 
            this.lbl_Status.BackgroundStyle.Class = "";
            this.lbl_Status.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Status.Image = ImageResources.Error50;
            this.lbl_Status.Location = new System.Drawing.Point(0, 0);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new System.Drawing.Size(464, 52);
            this.lbl_Status.TabIndex = 2;
            this.lbl_Status.WordWrap = true;
            // 
            // GMCrankAngleRelearn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pb_busy);
            this.Controls.Add(this.gp_Results);
            this.Controls.Add(this.btn_DoAction);
            this.Controls.Add(this.groupPanel1);
            this.Name = "GMCrankAngleRelearn";
            this.Size = new System.Drawing.Size(570, 433);
            this.groupPanel1.ResumeLayout(false);
            this.pnl_Coolant.ResumeLayout(false);
            this.pnl_RPM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_busy)).EndInit();
            this.gp_Results.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GroupPanel groupPanel1;
        private ButtonX btn_DoAction;
        private GroupPanel gp_Results;
        private PictureBox pb_busy;
        private LabelX lbl_Status;
        private PanelEx pnl_RPM;
        private KnobControl knb_RPM;
        private LabelX lbl_rpm;
        private LabelX lbl_main;
        private PanelEx pnl_Coolant;
        private LabelX lbl_coolant;
        private KnobControl knb_Coolant;
    }
}
