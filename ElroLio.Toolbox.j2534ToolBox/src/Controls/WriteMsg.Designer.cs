namespace ElroLio.Toolbox.j2534ToolBox.Controls {
    partial class WriteMsg {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv Addr;
        private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv CmdData;
        private DevComponents.DotNetBar.Controls.MaskedTextBoxAdv Cmd;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.Editors.IntegerInput iFlags;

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
            this.Addr = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.CmdData = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.Cmd = new DevComponents.DotNetBar.Controls.MaskedTextBoxAdv();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.iFlags = new DevComponents.Editors.IntegerInput();
            ((System.ComponentModel.ISupportInitialize)(this.iFlags)).BeginInit();
            this.SuspendLayout();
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
            this.Addr.Size = new System.Drawing.Size(98, 20);
            this.Addr.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.Addr.TabIndex = 4;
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
            this.CmdData.Location = new System.Drawing.Point(167, 0);
            this.CmdData.Mask = "AA-AA-AA-AA-AA-AA-AA";
            this.CmdData.Name = "CmdData";
            this.CmdData.Size = new System.Drawing.Size(128, 20);
            this.CmdData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.CmdData.TabIndex = 6;
            this.CmdData.Text = "";
            this.CmdData.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.CmdData.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            //
            // Cmd
            //
            this.Cmd.BackgroundStyle.Class = "TextBoxBorder";
            this.Cmd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Cmd.ButtonClear.Visible = true;
            this.Cmd.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.Cmd.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.Cmd.Location = new System.Drawing.Point(104, 0);
            this.Cmd.Mask = "AA";
            this.Cmd.Name = "Cmd";
            this.Cmd.Size = new System.Drawing.Size(57, 20);
            this.Cmd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.Cmd.TabIndex = 5;
            this.Cmd.Text = "";
            this.Cmd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Cmd.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            //
            // labelX3
            //
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(303, 0);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(30, 20);
            this.labelX3.TabIndex = 17;
            this.labelX3.Text = "Flags";
            //
            // iFlags
            //
            this.iFlags.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iFlags.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iFlags.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iFlags.Location = new System.Drawing.Point(339, 0);
            this.iFlags.MinValue = 0;
            this.iFlags.Name = "iFlags";
            this.iFlags.ShowUpDown = true;
            this.iFlags.Size = new System.Drawing.Size(151, 20);
            this.iFlags.TabIndex = 16;
            this.iFlags.Value = 64;
            //
            // WriteMsg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.iFlags);
            this.Controls.Add(this.Cmd);
            this.Controls.Add(this.Addr);
            this.Controls.Add(this.CmdData);
            this.Name = "WriteMsg";
            this.Size = new System.Drawing.Size(490, 20);
            ((System.ComponentModel.ISupportInitialize)(this.iFlags)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
