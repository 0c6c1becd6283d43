namespace ElroLio.Toolbox.Components.Flashing.Features
{
    partial class VideoList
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
            this.lbl_ErrorNoVideo = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.mItmPanel = new DevComponents.DotNetBar.ItemPanel();
            this.mItmPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_ErrorNoVideo
            // 
            this.lbl_ErrorNoVideo.BackgroundStyle.Class = "";
            this.lbl_ErrorNoVideo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_ErrorNoVideo.Location = new System.Drawing.Point(70, 11);
            this.lbl_ErrorNoVideo.Name = "lbl_ErrorNoVideo";
            this.lbl_ErrorNoVideo.Size = new System.Drawing.Size(343, 41);
            this.lbl_ErrorNoVideo.TabIndex = 0;
            this.lbl_ErrorNoVideo.Text = "<b><font size=\"+8\" color=\"#B02B2C\">Error: There are no videos found.</font></b>";
            this.lbl_ErrorNoVideo.Visible = false;
            // 
            // mItmPanel
            // 
            this.mItmPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mItmPanel.AntiAlias = false;
            this.mItmPanel.BackColor = System.Drawing.Color.Transparent;
            this.mItmPanel.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(231)))), ((int)(((byte)(213)))));
            this.mItmPanel.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(231)))), ((int)(((byte)(213)))));
            this.mItmPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.mItmPanel.BackgroundStyle.BorderBottomWidth = 3;
            this.mItmPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(168)))), ((int)(((byte)(98)))));
            this.mItmPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.mItmPanel.BackgroundStyle.BorderLeftWidth = 3;
            this.mItmPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.mItmPanel.BackgroundStyle.BorderRightWidth = 3;
            this.mItmPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.mItmPanel.BackgroundStyle.BorderTopWidth = 3;
            this.mItmPanel.BackgroundStyle.Class = "ItemPanel";
            this.mItmPanel.BackgroundStyle.CornerDiameter = 20;
            this.mItmPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.mItmPanel.ContainerControlProcessDialogKey = true;
            this.mItmPanel.Controls.Add(this.lbl_ErrorNoVideo);
            this.mItmPanel.ItemSpacing = 4;
            this.mItmPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.mItmPanel.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.mItmPanel.Location = new System.Drawing.Point(38, 5);
            this.mItmPanel.Name = "mItmPanel";
            this.mItmPanel.ResizeItemsToFit = false;
            this.mItmPanel.Size = new System.Drawing.Size(498, 56);
            this.mItmPanel.TabIndex = 0;
            this.mItmPanel.Resize += new System.EventHandler(this.mItmPanel_Resize);
            // 
            // VideoList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mItmPanel);
            this.DoubleBuffered = true;
            this.Name = "VideoList";
            this.Size = new System.Drawing.Size(574, 63);
            this.mItmPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.ReflectionLabel lbl_ErrorNoVideo;
        private DevComponents.DotNetBar.ItemPanel mItmPanel;
    }
}
