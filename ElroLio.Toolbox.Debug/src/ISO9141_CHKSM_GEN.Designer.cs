namespace ElroLio.Toolbox.Debug
{
    partial class ISO9141_CHKSM_GEN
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ISO9141_CHKSM_GEN));
            this.tb_Source = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btn_Convert = new DevComponents.DotNetBar.ButtonX();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_Duplicate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // tb_Source
            // 
            // 
            // 
            // 
            this.tb_Source.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tb_Source.Border.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tb_Source.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tb_Source.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tb_Source.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tb_Source.Border.Class = "TextBoxBorder";
            this.tb_Source.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_Source.Location = new System.Drawing.Point(12, 12);
            this.tb_Source.Multiline = true;
            this.tb_Source.Name = "tb_Source";
            this.tb_Source.Size = new System.Drawing.Size(380, 148);
            this.tb_Source.TabIndex = 1;
            // 
            // btn_Convert
            // 
            this.btn_Convert.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Convert.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_Convert.Location = new System.Drawing.Point(12, 166);
            this.btn_Convert.Name = "btn_Convert";
            this.btn_Convert.Size = new System.Drawing.Size(380, 23);
            this.btn_Convert.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btn_Convert.TabIndex = 2;
            this.btn_Convert.Text = "Generate";
            this.btn_Convert.Click += new System.EventHandler(this.btn_Convert_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 201);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "CheckSum Value";
            // 
            // tb_Duplicate
            // 
            this.tb_Duplicate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            // 
            // 
            // 
            this.tb_Duplicate.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tb_Duplicate.Border.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tb_Duplicate.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tb_Duplicate.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tb_Duplicate.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.tb_Duplicate.Border.Class = "TextBoxBorder";
            this.tb_Duplicate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_Duplicate.Location = new System.Drawing.Point(12, 217);
            this.tb_Duplicate.Multiline = true;
            this.tb_Duplicate.Name = "tb_Duplicate";
            this.tb_Duplicate.ReadOnly = true;
            this.tb_Duplicate.Size = new System.Drawing.Size(380, 91);
            this.tb_Duplicate.TabIndex = 9;
            // 
            // ISO9141_CHKSM_GEN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(404, 319);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_Duplicate);
            this.Controls.Add(this.btn_Convert);
            this.Controls.Add(this.tb_Source);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ISO9141_CHKSM_GEN";
            this.Text = "Checksum Generator";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.TextBoxX tb_Source;
        private DevComponents.DotNetBar.ButtonX btn_Convert;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_Duplicate;
    }
}
