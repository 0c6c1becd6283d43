using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace ElroLio.Toolbox.Components.BuiltIn.Chrysler
{
    partial class ChryslerReadPartNumber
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
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.btn_DoAction = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.tb_ECM = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tb_EcmCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.tb_Protocol = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.tb_PartNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.tb_VehicleIdentification = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.pb_busy = new System.Windows.Forms.PictureBox();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_busy)).BeginInit();
            this.SuspendLayout();
            // btn_DoAction
            this.btn_DoAction.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_DoAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_DoAction.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_DoAction.CustomColorName = "DT";
            this.btn_DoAction.FocusCuesEnabled = false;
            this.btn_DoAction.Location = new System.Drawing.Point(106, 165);
            this.btn_DoAction.Name = "btn_DoAction";
            this.btn_DoAction.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(10);
            this.btn_DoAction.Size = new System.Drawing.Size(362, 23);
            this.btn_DoAction.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_DoAction.TabIndex = 3;
            this.btn_DoAction.Text = "Get Part Number";
            this.btn_DoAction.Click += new System.EventHandler(this.OnDoAction);
            // groupPanel1
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.tb_ECM);
            this.groupPanel1.Controls.Add(this.tb_EcmCode);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.tb_Protocol);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.tb_PartNumber);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.tb_VehicleIdentification);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(48, 33);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(478, 127);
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
            this.groupPanel1.TabIndex = 2;
            this.groupPanel1.Text = "Chrysler\\Jeep\\Dodge Part Number";
            // labelX1
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(3, 23);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(163, 23);
            this.labelX1.TabIndex = 19;
            this.labelX1.Text = "Electronic Control Module Type:";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // tb_ECM
            this.tb_ECM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ECM.Border.Class = "TextBoxBorder";
            this.tb_ECM.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_ECM.Location = new System.Drawing.Point(167, 26);
            this.tb_ECM.Name = "tb_ECM";
            this.tb_ECM.ReadOnly = true;
            this.tb_ECM.Size = new System.Drawing.Size(272, 20);
            this.tb_ECM.TabIndex = 18;
            // tb_EcmCode
            this.tb_EcmCode.Border.Class = "TextBoxBorder";
            this.tb_EcmCode.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_EcmCode.Location = new System.Drawing.Point(167, 1);
            this.tb_EcmCode.Name = "tb_EcmCode";
            this.tb_EcmCode.ReadOnly = true;
            this.tb_EcmCode.Size = new System.Drawing.Size(97, 20);
            this.tb_EcmCode.TabIndex = 17;
            // labelX6
            this.labelX6.BackgroundStyle.Class = "";
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(3, -2);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(163, 23);
            this.labelX6.TabIndex = 16;
            this.labelX6.Text = "Control Module Val:";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Far;
            // tb_Protocol
            this.tb_Protocol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Protocol.Border.Class = "TextBoxBorder";
            this.tb_Protocol.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_Protocol.Location = new System.Drawing.Point(346, 1);
            this.tb_Protocol.Name = "tb_Protocol";
            this.tb_Protocol.ReadOnly = true;
            this.tb_Protocol.Size = new System.Drawing.Size(93, 20);
            this.tb_Protocol.TabIndex = 15;
            // labelX5
            this.labelX5.BackgroundStyle.Class = "";
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(258, -2);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(82, 23);
            this.labelX5.TabIndex = 14;
            this.labelX5.Text = "Protocol Type:";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Far;
            // labelX4
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(3, 75);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(163, 23);
            this.labelX4.TabIndex = 7;
            this.labelX4.Text = "Part Number:";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // tb_PartNumber
            this.tb_PartNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_PartNumber.Border.Class = "TextBoxBorder";
            this.tb_PartNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_PartNumber.Location = new System.Drawing.Point(167, 78);
            this.tb_PartNumber.Name = "tb_PartNumber";
            this.tb_PartNumber.ReadOnly = true;
            this.tb_PartNumber.Size = new System.Drawing.Size(272, 20);
            this.tb_PartNumber.TabIndex = 6;
            // labelX3
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(3, 49);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(163, 23);
            this.labelX3.TabIndex = 5;
            this.labelX3.Text = "Vehicle Identification Number:";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // tb_VehicleIdentification
            this.tb_VehicleIdentification.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_VehicleIdentification.Border.Class = "TextBoxBorder";
            this.tb_VehicleIdentification.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_VehicleIdentification.Location = new System.Drawing.Point(167, 52);
            this.tb_VehicleIdentification.Name = "tb_VehicleIdentification";
            this.tb_VehicleIdentification.ReadOnly = true;
            this.tb_VehicleIdentification.Size = new System.Drawing.Size(272, 20);
            this.tb_VehicleIdentification.TabIndex = 4;
            // pb_busy
            this.pb_busy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pb_busy.Image = global::Messaging.ImageResources.BusyImage;
            this.pb_busy.Location = new System.Drawing.Point(259, 209);
            this.pb_busy.Name = "pb_busy";
            this.pb_busy.Size = new System.Drawing.Size(57, 60);
            this.pb_busy.TabIndex = 4;
            this.pb_busy.TabStop = false;
            this.pb_busy.Visible = false;
            // ChryslerReadPartNumber
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pb_busy);
            this.Controls.Add(this.btn_DoAction);
            this.Controls.Add(this.groupPanel1);
            this.Name = "ChryslerReadPartNumber";
            this.Size = new System.Drawing.Size(574, 438);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_busy)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ButtonX btn_DoAction;
        private GroupPanel groupPanel1;
        private LabelX labelX4;
        private TextBoxX tb_PartNumber;
        private LabelX labelX3;
        private TextBoxX tb_VehicleIdentification;
        private System.Windows.Forms.PictureBox pb_busy;
        private TextBoxX tb_ECM;
        private TextBoxX tb_EcmCode;
        private LabelX labelX6;
        private TextBoxX tb_Protocol;
        private LabelX labelX5;
        private LabelX labelX1;


    }
}
