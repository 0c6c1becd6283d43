/*
 * Downloads the toolbox installer from URL into the running application's folder under the fixed
 * name ExtDownloadPath, tracking progress on a bar. When the completion event reports 100 percent,
 * the file is renamed by dropping the NetUtils postfix and started as a process. After a
 * one-second pause the whole application exits. A failed download deletes the partial file and
 * enlarges the form so the Close button can be reached.
 */
namespace ElroLio.Toolbox.Components.Updater
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar;
    using ElroLio.Shared;
    using System.Windows.Forms;
    using ElroLio.Toolbox.Core.Managers;

    public class Update : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Location of where MSI to be downloaded to.
        /// </summary>
        public const String ExtDownloadPath = "j2534toolbox.msi";

        /// <summary>
        /// Status of Messages
        /// </summary>
        private string sb_Status = @"<b><font size=""+6"" color=""#550303"">{0}</font></b>";

        /// <summary>
        /// Location of where toolbox is running
        /// </summary>
        public string CurExecDir;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.ProgressBarX pb_Progress;
        private DevComponents.DotNetBar.PanelEx pnlLbl;
        private DevComponents.DotNetBar.Controls.ReflectionLabel rlbl_UpdatingStatus;
        private System.Windows.Forms.Button btn_Close;

        /// <summary>
        /// URL of the MSI to Update
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// MSI File To Download
        /// </summary>
        private NetUtils MsiFile = new NetUtils();

        public Update()
        {
            this.InitializeComponent();
            this.CurExecDir = SystemInformationMgr.Instance.GetApplicationLocation;
        }

        private void Update_Load(object sender, EventArgs e)
        {

            // URL must be set before the form loads, because Load reads it once and starts the
            // download right away.
            this.MsiFile.URL = this.URL;
            // Set the filename
            this.MsiFile.DownloadFullPathAndFilename = Path.Combine(this.CurExecDir, ExtDownloadPath);
            // Hook into mothafucka
            this.MsiFile.FileDownloadingEvnt += new FileDownloadStatus(MsiFile_FileDownloadingEvnt);
            // Time to download MSI
            this.MsiFile.DownloadFile();
        }

        #region File Download Status

        /// <summary>
        /// Update the gui element of the downloding status
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The event arguments</param>
        private void MsiFile_FileDownloadingEvnt(object sender, ProgressEventArgs args)
        {
            const Boolean Completed = true;
            const Boolean NotCompleted = false;
            switch (args.Completed)
            {
                case NotCompleted:
                    {
                        // Update Progress
                        pb_Progress.Value = args.Percent;
                        break;
                    }
                case Completed:
                    {
                        if (args.Percent != 100)
                        {
                            // Delete file and notify user
                            File.Delete(args.FileName);
                            this.pb_Progress.ColorTable = eProgressBarItemColor.Paused;
                            this.rlbl_UpdatingStatus.Text = String.Format(sb_Status, "Download Failed.");
                            // The designer client height is 107 while btn_Close sits at y 106, so
                            // the button stays mostly hidden until this larger size reveals it.
                            this.Size = new System.Drawing.Size(584, 174);
                            return;
                        }

                        // Remove the POSTFIX
                        String newfile = args.FileName.Substring(0, args.FileName.Length - NetUtils.POSTFIX.Length);

                        // An earlier installer left under that name is deleted because File.Move
                        // will not overwrite an existing file.
                        if (File.Exists(newfile))
                            File.Delete(newfile);

                        File.Move(args.FileName, newfile);
                        // Install MSI
                        Process p = new Process();
                        // The .msi path itself is the process file name, so starting it depends on
                        // the system having a program for that file type.
                        p.StartInfo.FileName = newfile;
                        try
                        {
                            p.Start();
                        }
                        catch (System.ComponentModel.Win32Exception)
                        {
                            // No program here opens an .msi (Mono on Linux): say so and leave Close visible.
                            this.rlbl_UpdatingStatus.Text = String.Format(sb_Status, "Install could not start.");
                            this.Size = new System.Drawing.Size(584, 174);
                            return;
                        }
                        // Blocks the calling thread for one second after the installer starts.
                        // Then Application.Exit closes all forms and ends the application's
                        // message loops.
                        Thread.Sleep(1000);

                        Application.Exit();
                        break;
                    }
            }
        }
        #endregion

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // This button always closes the form and has no cancel state, so it never stops the
            // running download.
            this.Close();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Update));
            this.pb_Progress = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.pnlLbl = new DevComponents.DotNetBar.PanelEx();
            this.rlbl_UpdatingStatus = new DevComponents.DotNetBar.Controls.ReflectionLabel();
            this.btn_Close = new System.Windows.Forms.Button();
            this.pnlLbl.SuspendLayout();
            this.SuspendLayout();
            this.pb_Progress.BackgroundStyle.Class = "";
            this.pb_Progress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pb_Progress.FocusCuesEnabled = false;
            this.pb_Progress.Location = new System.Drawing.Point(12, 77);
            this.pb_Progress.Name = "pb_Progress";
            this.pb_Progress.Size = new System.Drawing.Size(544, 23);
            this.pb_Progress.TabIndex = 0;
            this.pb_Progress.Text = "progressBarX1";
            this.pnlLbl.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlLbl.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlLbl.Controls.Add(this.rlbl_UpdatingStatus);
            this.pnlLbl.Location = new System.Drawing.Point(12, 13);
            this.pnlLbl.Name = "pnlLbl";
            this.pnlLbl.Size = new System.Drawing.Size(543, 52);
            this.pnlLbl.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlLbl.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlLbl.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlLbl.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlLbl.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlLbl.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlLbl.Style.GradientAngle = 90;
            this.pnlLbl.TabIndex = 1;
            this.rlbl_UpdatingStatus.BackgroundStyle.Class = "";
            this.rlbl_UpdatingStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rlbl_UpdatingStatus.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.rlbl_UpdatingStatus.Location = new System.Drawing.Point(115, -4);
            this.rlbl_UpdatingStatus.Name = "rlbl_UpdatingStatus";
            this.rlbl_UpdatingStatus.Size = new System.Drawing.Size(312, 61);
            this.rlbl_UpdatingStatus.TabIndex = 2;
            this.rlbl_UpdatingStatus.Text = "<b><font size=\"+6\" color=\"#550303\"> Updating</font></b>";
            this.btn_Close.Location = new System.Drawing.Point(12, 106);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(544, 23);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.ClientSize = new System.Drawing.Size(568, 107);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.pnlLbl);
            this.Controls.Add(this.pb_Progress);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Update";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Updating Software";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Update_Load);
            this.pnlLbl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
