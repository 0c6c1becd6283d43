namespace ElroLio.Toolbox.j2534ToolBox {
    partial class ImageEditingFrm {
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageEditingFrm));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btn_SaveAs = new DevComponents.DotNetBar.ButtonX();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.btn_DefaultHandlers = new DevComponents.DotNetBar.ButtonItem();
            this.btn_Close = new DevComponents.DotNetBar.ButtonX();
            this.btn_Delete = new DevComponents.DotNetBar.ButtonX();
            this.btn_CopyToClipboard = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(70, 18);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(104, 20);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "Current File Name:";
            // 
            // textBoxX1
            // 
            // 
            // 
            // 
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX1.Location = new System.Drawing.Point(70, 36);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.ReadOnly = true;
            this.textBoxX1.Size = new System.Drawing.Size(421, 20);
            this.textBoxX1.TabIndex = 1;
            // 
            // btn_SaveAs
            // 
            this.btn_SaveAs.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_SaveAs.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btn_SaveAs.CustomColorName = "DT";
            this.btn_SaveAs.Location = new System.Drawing.Point(70, 62);
            this.btn_SaveAs.Name = "btn_SaveAs";
            this.btn_SaveAs.Size = new System.Drawing.Size(153, 23);
            this.btn_SaveAs.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btn_SaveAs.TabIndex = 2;
            this.btn_SaveAs.Text = "Save As";
            this.btn_SaveAs.Click += new System.EventHandler(this.btn_SaveAs_Click);
            // 
            // itemPanel1
            // 
            this.itemPanel1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.itemPanel1.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_DefaultHandlers});
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(12, 94);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.ResizeItemsToFit = false;
            this.itemPanel1.Size = new System.Drawing.Size(479, 41);
            this.itemPanel1.TabIndex = 3;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // btn_DefaultHandlers
            // 
            this.btn_DefaultHandlers.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.picture_edit;
            this.btn_DefaultHandlers.Name = "btn_DefaultHandlers";
            this.btn_DefaultHandlers.Text = "buttonItem1";
            this.btn_DefaultHandlers.Click += new System.EventHandler(this.btn_DefaultHandlers_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Close.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btn_Close.CustomColorName = "DT";
            this.btn_Close.Location = new System.Drawing.Point(12, 142);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(479, 23);
            this.btn_Close.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btn_Close.TabIndex = 4;
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Delete.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btn_Delete.CustomColorName = "DT";
            this.btn_Delete.Location = new System.Drawing.Point(363, 62);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(128, 23);
            this.btn_Delete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btn_Delete.TabIndex = 5;
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_CopyToClipboard
            // 
            this.btn_CopyToClipboard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_CopyToClipboard.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btn_CopyToClipboard.CustomColorName = "DT";
            this.btn_CopyToClipboard.Location = new System.Drawing.Point(229, 62);
            this.btn_CopyToClipboard.Name = "btn_CopyToClipboard";
            this.btn_CopyToClipboard.Size = new System.Drawing.Size(128, 23);
            this.btn_CopyToClipboard.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.btn_CopyToClipboard.TabIndex = 6;
            this.btn_CopyToClipboard.Text = "Copy To Clipboard";
            this.btn_CopyToClipboard.Click += new System.EventHandler(this.btn_CopyToClipboard_Click);
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Image = global::ElroLio.Toolbox.j2534ToolBox.Properties.Resources.frame_image_add;
            this.labelX2.Location = new System.Drawing.Point(12, 18);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(52, 50);
            this.labelX2.TabIndex = 7;
            // 
            // ImageEditingFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 171);
            this.ControlBox = false;
            this.Controls.Add(this.textBoxX1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.btn_CopyToClipboard);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.itemPanel1);
            this.Controls.Add(this.btn_SaveAs);
            this.Controls.Add(this.labelX1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImageEditingFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Advanced Image Support";
            this.Load += new System.EventHandler(this.ImageEditingFrm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.ButtonX btn_SaveAs;
        private DevComponents.DotNetBar.ItemPanel itemPanel1;
        private DevComponents.DotNetBar.ButtonX btn_Close;
        private DevComponents.DotNetBar.ButtonX btn_Delete;
        private DevComponents.DotNetBar.ButtonX btn_CopyToClipboard;
        private DevComponents.DotNetBar.ButtonItem btn_DefaultHandlers;
        private DevComponents.DotNetBar.LabelX labelX2;

    }
}
