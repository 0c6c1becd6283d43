namespace ElroLio.Toolbox.Components.BuiltIn.Controls.Features
{
    public partial class InternalWebsite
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
            this.WebBrowserControl = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // WebBrowserControl
            // 
            this.WebBrowserControl.AllowWebBrowserDrop = false;
            this.WebBrowserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebBrowserControl.IsWebBrowserContextMenuEnabled = false;
            this.WebBrowserControl.Location = new System.Drawing.Point(0, 0);
            this.WebBrowserControl.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowserControl.Name = "WebBrowserControl";
            this.WebBrowserControl.ScriptErrorsSuppressed = true;
            this.WebBrowserControl.Size = new System.Drawing.Size(574, 438);
            this.WebBrowserControl.TabIndex = 0;
            this.WebBrowserControl.Url = new System.Uri("", System.UriKind.Relative);
            this.WebBrowserControl.WebBrowserShortcutsEnabled = false;
            this.WebBrowserControl.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.WebBrowserControl_PreviewKeyDown);
            // 
            // InternalWebsite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.WebBrowserControl);
            this.Name = "InternalWebsite";
            this.Size = new System.Drawing.Size(574, 438);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.WebBrowser WebBrowserControl;
    }
}
