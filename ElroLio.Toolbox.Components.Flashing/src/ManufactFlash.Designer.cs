namespace ElroLio.Toolbox.Components.Flashing
{
    partial class ManufactFlash
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManufactFlash));
            this.ManXpandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.lbl_Directions = new DevComponents.DotNetBar.LabelItem();
            this.m_UpdateButton = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pnlObjectHome = new DevComponents.DotNetBar.PanelEx();
            this.PnlHomeHelp = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.pnlObjectHome.SuspendLayout();
            this.PnlHomeHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // ManXpandablePanel
            // 
            this.ManXpandablePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.ManXpandablePanel.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.RightToLeft;
            this.ManXpandablePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ManXpandablePanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.ManXpandablePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.ManXpandablePanel.Location = new System.Drawing.Point(0, 0);
            this.ManXpandablePanel.Name = "ManXpandablePanel";
            this.ManXpandablePanel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.ManXpandablePanel.Size = new System.Drawing.Size(176, 438);
            this.ManXpandablePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.ManXpandablePanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(249, 248, 240);
            this.ManXpandablePanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(244, 242, 232);
            this.ManXpandablePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.ManXpandablePanel.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.ManXpandablePanel.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.ManXpandablePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.ManXpandablePanel.Style.GradientAngle = 90;
            this.ManXpandablePanel.TabIndex = 13;
            this.ManXpandablePanel.TitleHeight = 18;
            this.ManXpandablePanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.ManXpandablePanel.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(238, 235, 219);
            this.ManXpandablePanel.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(225, 220, 193);
            this.ManXpandablePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.ManXpandablePanel.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(181, 168, 98);
            this.ManXpandablePanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.ManXpandablePanel.TitleStyle.GradientAngle = 90;
            this.ManXpandablePanel.TitleText = "Manufacturers";
            this.ManXpandablePanel.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.ManXpandablePanel_ExpandedChanging);
            this.ManXpandablePanel.Resize += new System.EventHandler(this.ManXpandablePanel_Resize);
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "bar1 (bar1)";
            this.bar1.AccessibleName = "bar1";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.AntiAlias = true;
            this.bar1.CanAutoHide = false;
            this.bar1.CanCustomize = false;
            this.bar1.CanDockBottom = false;
            this.bar1.CanDockLeft = false;
            this.bar1.CanDockRight = false;
            this.bar1.CanDockTab = false;
            this.bar1.CanReorderTabs = false;
            this.bar1.CanUndock = false;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockedBorderStyle = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lbl_Directions,
            this.m_UpdateButton});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(750, 27);
            this.bar1.Stretch = true;
            this.bar1.TabIndex = 14;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // lbl_Directions
            // 
            this.lbl_Directions.Name = "lbl_Directions";
            this.lbl_Directions.Text = "<i>\u00A0Select a manufacturer\u00A0below: </i>";
            // 
            // m_UpdateButton
            // 
            this.m_UpdateButton.BeginGroup = true;
            this.m_UpdateButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.m_UpdateButton.CanCustomize = false;
            this.m_UpdateButton.DisabledImage = global::ElroLio.Toolbox.Components.Flashing.Properties.Resources.UpdateDisabled;
            this.m_UpdateButton.ForeColor = System.Drawing.Color.Blue;
            this.m_UpdateButton.HotFontBold = true;
            this.m_UpdateButton.Image = global::ElroLio.Toolbox.Components.Flashing.Properties.Resources.Update;
            this.m_UpdateButton.ImagePaddingVertical = 3;
            this.m_UpdateButton.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.m_UpdateButton.Name = "m_UpdateButton";
            this.m_UpdateButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.m_UpdateButton.Text = "Update";
            this.m_UpdateButton.Visible = false;
            this.m_UpdateButton.Click += new System.EventHandler(this.m_UpdateButton_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.pnlObjectHome);
            this.panelEx1.Controls.Add(this.expandableSplitter1);
            this.panelEx1.Controls.Add(this.ManXpandablePanel);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 27);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(750, 438);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(244, 242, 232);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(244, 242, 232);
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 15;
            // 
            // pnlObjectHome
            // 
            this.pnlObjectHome.AutoScroll = true;
            this.pnlObjectHome.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlObjectHome.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlObjectHome.Controls.Add(this.PnlHomeHelp);
            this.pnlObjectHome.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnlObjectHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlObjectHome.Location = new System.Drawing.Point(182, 0);
            this.pnlObjectHome.Name = "pnlObjectHome";
            this.pnlObjectHome.Size = new System.Drawing.Size(568, 438);
            this.pnlObjectHome.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlObjectHome.Style.BackColor1.Color = System.Drawing.Color.FromArgb(244, 242, 232);
            this.pnlObjectHome.Style.BackColor2.Color = System.Drawing.Color.FromArgb(244, 242, 232);
            this.pnlObjectHome.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlObjectHome.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlObjectHome.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlObjectHome.Style.GradientAngle = 90;
            this.pnlObjectHome.TabIndex = 15;
            // 
            // PnlHomeHelp
            // 
            this.PnlHomeHelp.CanvasColor = System.Drawing.SystemColors.Control;
            this.PnlHomeHelp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PnlHomeHelp.Controls.Add(this.labelX1);
            this.PnlHomeHelp.DisabledBackColor = System.Drawing.Color.Empty;
            this.PnlHomeHelp.Location = new System.Drawing.Point(41, 19);
            this.PnlHomeHelp.Name = "PnlHomeHelp";
            this.PnlHomeHelp.Size = new System.Drawing.Size(492, 401);
            this.PnlHomeHelp.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.PnlHomeHelp.Style.BackColor1.Color = System.Drawing.Color.White;
            this.PnlHomeHelp.Style.BackColor2.Color = System.Drawing.Color.FromArgb(244, 239, 234);
            this.PnlHomeHelp.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.PnlHomeHelp.Style.BorderColor.Color = System.Drawing.Color.FromArgb(177, 148, 86);
            this.PnlHomeHelp.Style.BorderWidth = 2;
            this.PnlHomeHelp.Style.CornerDiameter = 30;
            this.PnlHomeHelp.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.PnlHomeHelp.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.PnlHomeHelp.Style.GradientAngle = 90;
            this.PnlHomeHelp.TabIndex = 1;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Image = ((System.Drawing.Image)(resources.GetObject("labelX1.Image")));
            this.labelX1.Location = new System.Drawing.Point(22, 2);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(449, 397);
            this.labelX1.TabIndex = 1;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(185, 169, 104);
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandableControl = this.ManXpandablePanel;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(185, 169, 104);
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(252, 151, 61);
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(255, 184, 94);
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(185, 169, 104);
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(185, 169, 104);
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.Black;
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandableSplitter1.Location = new System.Drawing.Point(176, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 438);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 14;
            this.expandableSplitter1.TabStop = false;
            // 
            // ManufactFlash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(244, 242, 232);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.bar1);
            this.Name = "ManufactFlash";
            this.Size = new System.Drawing.Size(750, 465);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.pnlObjectHome.ResumeLayout(false);
            this.PnlHomeHelp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.ExpandablePanel ManXpandablePanel;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelItem lbl_Directions;
        private DevComponents.DotNetBar.ButtonItem m_UpdateButton;
        private DevComponents.DotNetBar.PanelEx pnlObjectHome;
        private DevComponents.DotNetBar.PanelEx PnlHomeHelp;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.LabelX labelX1;
    }
}
