namespace ElroLio.Toolbox.j2534ToolBox.Controls {
    partial class ReadByAddress {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.iBytes = new DevComponents.Editors.IntegerInput();
            this.Cmd = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.Addr = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.CmdData = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.iFlags = new DevComponents.Editors.IntegerInput();
            this.cb_14229 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.iBytes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iFlags)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(232, 0);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(43, 20);
            this.labelX3.TabIndex = 22;
            this.labelX3.Text = "# Byt Rq";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // iBytes
            // 
            this.iBytes.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iBytes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iBytes.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iBytes.Location = new System.Drawing.Point(281, 0);
            this.iBytes.MinValue = 0;
            this.iBytes.Name = "iBytes";
            this.iBytes.ShowUpDown = true;
            this.iBytes.Size = new System.Drawing.Size(51, 20);
            this.iBytes.TabIndex = 21;
            this.iBytes.Value = 64;
            // 
            // Cmd
            // 
            this.Cmd.BackgroundStyle.Class = "TextBoxBorder";
            this.Cmd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Cmd.ButtonClear.Visible = true;
            this.Cmd.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.Cmd.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.Cmd.Location = new System.Drawing.Point(88, 0);
            this.Cmd.Mask = "AA";
            this.Cmd.Name = "Cmd";
            this.Cmd.Size = new System.Drawing.Size(38, 20);
            this.Cmd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.Cmd.TabIndex = 19;
            this.Cmd.Text = "";
            this.Cmd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Cmd.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            // 
            // Addr
            // 
            this.Addr.BackgroundStyle.Class = "TextBoxBorder";
            this.Addr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Addr.ButtonClear.Visible = true;
            this.Addr.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.Addr.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.Addr.Location = new System.Drawing.Point(0, 0);
            this.Addr.Mask = "AA-AA-AA-AA";
            this.Addr.Name = "Addr";
            this.Addr.Size = new System.Drawing.Size(82, 20);
            this.Addr.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.Addr.TabIndex = 18;
            this.Addr.Text = "";
            this.Addr.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Addr.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            // 
            // CmdData
            // 
            this.CmdData.BackgroundStyle.Class = "TextBoxBorder";
            this.CmdData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.CmdData.ButtonClear.Visible = true;
            this.CmdData.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.CmdData.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.CmdData.Location = new System.Drawing.Point(132, 0);
            this.CmdData.Mask = "AA-AA-AA-AA-AA";
            this.CmdData.Name = "CmdData";
            this.CmdData.Size = new System.Drawing.Size(94, 20);
            this.CmdData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CmdData.TabIndex = 20;
            this.CmdData.Text = "";
            this.CmdData.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.CmdData.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(341, 0);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(28, 20);
            this.labelX2.TabIndex = 24;
            this.labelX2.Text = "Flags";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // iFlags
            // 
            this.iFlags.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iFlags.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iFlags.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iFlags.Location = new System.Drawing.Point(372, 0);
            this.iFlags.MinValue = 0;
            this.iFlags.Name = "iFlags";
            this.iFlags.ShowUpDown = true;
            this.iFlags.Size = new System.Drawing.Size(68, 20);
            this.iFlags.TabIndex = 25;
            this.iFlags.Value = 64;
            // 
            // cb_14229
            // 
            this.cb_14229.BackgroundStyle.Class = "";
            this.cb_14229.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cb_14229.Location = new System.Drawing.Point(449, 0);
            this.cb_14229.Name = "cb_14229";
            this.cb_14229.Size = new System.Drawing.Size(23, 20);
            this.cb_14229.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cb_14229.TabIndex = 26;
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "<DOTNETBAR-LICENSE-KEY>";
            // 
            // ReadByAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cb_14229);
            this.Controls.Add(this.iFlags);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.iBytes);
            this.Controls.Add(this.Cmd);
            this.Controls.Add(this.Addr);
            this.Controls.Add(this.CmdData);
            this.Name = "ReadByAddress";
            this.Size = new System.Drawing.Size(490, 20);
            ((System.ComponentModel.ISupportInitialize)(this.iBytes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iFlags)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.Editors.IntegerInput iBytes;
        private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv Cmd;
        private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv Addr;
        private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv CmdData;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.Editors.IntegerInput iFlags;
        private DevComponents.DotNetBar.Controls.CheckBoxX cb_14229;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
    }
}
