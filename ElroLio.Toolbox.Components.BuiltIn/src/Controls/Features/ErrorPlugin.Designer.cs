namespace ElroLio.Toolbox.Components.BuiltIn.Controls.Features
{
    public partial class ErrorPlugin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.ErrMsg = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.SuspendLayout();
            // 
            // ErrMsg
            // 
            this.ErrMsg.BackgroundStyle.Class = "";
            this.ErrMsg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ErrMsg.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.ErrMsg.BackgroundStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.ErrMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.ErrMsg.Location = new System.Drawing.Point(0, 0);
            this.ErrMsg.Name = "ErrMsg";
            this.ErrMsg.ReflectionEnabled = false;
            this.ErrMsg.Size = new System.Drawing.Size(574, 117);
            this.ErrMsg.TabIndex = 2;
            // 
            // ErrorPlugin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ErrMsg);
            this.Name = "ErrorPlugin";
            this.Size = new System.Drawing.Size(574, 438);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.ReflectionLabel ErrMsg;
    }
}
