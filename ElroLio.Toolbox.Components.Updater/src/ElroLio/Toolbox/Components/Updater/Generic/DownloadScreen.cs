/*
 * Shows a fixed-size dialog that downloads one file from URL, reports progress, and on success
 * renames the finished file and closes itself two seconds later. The caller sets URL and,
 * optionally, FileName, SaveFileDirectory, UseDefaultDirectory and TitleScreen before showing the
 * form. The Load handler reads them once to choose the target path and start the NetUtils
 * download. Progress events then drive the bar and, on completion, the percent and size checks and
 * the rename. The close button's text doubles as its state, and afterwards IsCanceled and
 * DownloadedFile tell the caller the outcome.
 */
namespace ElroLio.Toolbox.Components.Updater.Generic
{
    using System;
    using System.IO;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar;
    using ElroLio.Shared;
    using System.Windows.Forms;
    using ElroLio.Toolbox.Core.Managers;
    using System.Threading;

    public class DownloadScreen : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Status of Messages
        /// </summary>
        private string sb_Status = @"<b><font size=""+6"" color=""#003F03"">{0}</font></b>";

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
        /// One-shot timer, started only after a successful download; its Tick closes the form.
        /// </summary>
        private System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();

        /// <summary>
        /// URL of the file to download
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// When left empty, Load generates a name made of tmp_ followed by the current tick count,
        /// and sets UseSuppliedFileName.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Where to download the file into
        /// </summary>
        public string SaveFileDirectory { get; set; }
        
        /// <summary>
        /// File to download into
        /// </summary>
        private NetUtils Downloader = new NetUtils();

        /// <summary>
        /// Set this if you want to downlaod the file in the toolbox folder
        /// </summary>
        public bool UseDefaultDirectory { get; set; }

        /// <summary>
        /// These two texts are also the states compared in btn_Close_Click, so the button label
        /// must match one of them exactly.
        /// </summary>
        private const string BTN_TXT_CLOSE = "Close Window";
        private const string BTN_TXT_CANCEL = "Cancel Download";

        /// <summary>
        /// Replaces the window caption when not empty.
        /// </summary>
        public string TitleScreen { get; set; }

        /// <summary>
        /// When true, the completed file is renamed to args.OriginalFileName, if the event supplies
        /// one, instead of just dropping the postfix.
        /// </summary>
        public bool UseSuppliedFileName { get; set; }

        /// <summary>
        /// True after the user cancels, or after a completed download fails the percent or size
        /// check, since all of these set Downloader.Cancelled.
        /// </summary>
        public bool IsCanceled
        {
            get
            {
                if (Downloader == null)
                    return false;
                return Downloader.Cancelled;
            }
        }

        /// <summary>
        /// After a successful download this is the renamed path written by the completion handler,
        /// not the path the download started with.
        /// </summary>
        public string DownloadedFile
        {
            get
            {
                if (Downloader == null)
                    return String.Empty;
                return Downloader.DownloadFullPathAndFilename;
            }
        }

        /// <summary>
        /// Disables the timer first so the close runs only once.
        /// </summary>
        void t_Tick(object sender, EventArgs e)
        {
            t.Enabled = false;
            this.Close();
        }

        public DownloadScreen()
        {
            this.InitializeComponent();
            // Overrides the designer text "Cancel", which matches neither button constant and
            // would make the first click close the form instead of cancelling.
            btn_Close.Text = BTN_TXT_CANCEL;
            this.CurExecDir = SystemInformationMgr.Instance.GetApplicationLocation;

            // 2000 ms: after a successful download the completion message stays up for two seconds
            // before the form closes.
            t.Interval = 2000;
            t.Tick += new EventHandler(t_Tick);
            this.UseSuppliedFileName = false;
        }

        private void Update_Load(object sender, EventArgs e)
        {

            if (String.IsNullOrEmpty(this.URL))
                throw new InvalidOperationException("Invalid URL");
            if (String.IsNullOrEmpty(this.FileName))
                this.UseSuppliedFileName = true;

            if (!String.IsNullOrEmpty(TitleScreen))
            {
                this.Text = TitleScreen;
            }
            try
            {
                this.Downloader.URL = this.URL;
                // Target choice: UseDefaultDirectory or an empty SaveFileDirectory puts the file
                // next to the running toolbox. A SaveFileDirectory starting with a backslash is
                // taken as relative to that folder, and anything else is used as given.
                if (this.UseDefaultDirectory)
                {
                    if (String.IsNullOrEmpty(this.FileName))
                    {
                        FileName = "tmp_" + DateTime.Now.Ticks.ToString();
                        this.UseSuppliedFileName = true;
                    }
                    Downloader.DownloadFullPathAndFilename = Path.Combine(this.CurExecDir, this.FileName);
                }
                else if (String.IsNullOrEmpty(this.SaveFileDirectory))
                {
                    if (String.IsNullOrEmpty(this.FileName))
                    {
                        FileName = "tmp_" + DateTime.Now.Ticks.ToString();
                        this.UseSuppliedFileName = true;
                    }
                    Downloader.DownloadFullPathAndFilename = Path.Combine(this.CurExecDir, this.FileName);
                }
                else if (SaveFileDirectory.StartsWith(@"\"))
                {
                    // Trimming matters because Path.Combine returns its second argument alone when
                    // that argument is rooted, and a leading backslash makes it rooted, which
                    // would drop CurExecDir.
                    String SaveDir = this.SaveFileDirectory.TrimStart(@"\".ToCharArray());
                    if (String.IsNullOrEmpty(this.FileName))
                    {
                        FileName = "tmp_" + DateTime.Now.Ticks.ToString();
                        this.UseSuppliedFileName = true;
                    }

                    // DownloadFullPathAndFilename briefly holds only the directory, so it can be
                    // created before the file name is appended.
                    Downloader.DownloadFullPathAndFilename = Path.Combine(this.CurExecDir, SaveDir);
                    EnsureDirectoryExists(Downloader.DownloadFullPathAndFilename);
                    Downloader.DownloadFullPathAndFilename = Path.Combine(Downloader.DownloadFullPathAndFilename, FileName);
                }
                else
                {
                    {
                        if (String.IsNullOrEmpty(this.FileName))
                        {
                            FileName = "tmp_" + DateTime.Now.Ticks.ToString();
                            this.UseSuppliedFileName = true;
                        }

                        // CreateDirectory also builds any missing parent folders of
                        // SaveFileDirectory.
                        EnsureDirectoryExists(SaveFileDirectory);
                        Downloader.DownloadFullPathAndFilename = Path.Combine(this.SaveFileDirectory, this.FileName);
                    }
                }
                // Subscribed before DownloadFile is called, so the first progress and completion
                // events reach the handler.
                Downloader.FileDownloadingEvnt += new FileDownloadStatus(MsiFile_FileDownloadingEvnt);
                btn_Close.Text = BTN_TXT_CANCEL;
            }
            catch (Exception ex)
            {
                // An exception while building or creating the target path shows the paused bar
                // colour and switches the button to its close state.
                this.pb_Progress.ColorTable = eProgressBarItemColor.Paused;
                this.rlbl_UpdatingStatus.Text = String.Format(sb_Status, "Directory Creation Failed.");
                btn_Close.Text = BTN_TXT_CLOSE;
            }
            Downloader.DownloadFile();
        }

        /// <summary>
        /// Create directory if it does not exist.
        /// </summary>
        /// <param name="Path"></param>
        private void EnsureDirectoryExists(String Path)
        {
            if (!Directory.Exists(Path))
                Directory.CreateDirectory(Path);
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
            // Incomplete events only move the bar. A completed event counts as success only when
            // Percent is 100 and the file holds at least 1024 bytes. Otherwise the file is
            // deleted, the failure is shown, and Cancelled is set so IsCanceled reports it.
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
                            btn_Close.Text = BTN_TXT_CLOSE;
                            Downloader.Cancelled = true;
                            return;
                        }
                        else
                        {

                            System.IO.FileInfo fInfo = new System.IO.FileInfo(args.FileName);
                            if (fInfo.Length < 1024)
                            {
                                File.Delete(args.FileName);
                                this.pb_Progress.ColorTable = eProgressBarItemColor.Paused;
                                this.rlbl_UpdatingStatus.Text = String.Format(sb_Status, "Download Failed.");
                                btn_Close.Text = BTN_TXT_CLOSE;
                                Downloader.Cancelled = true;
                                return;
                            }


                            // The final name drops the last NetUtils.POSTFIX.Length characters of
                            // the downloaded path. When UseSuppliedFileName is set and
                            // OriginalFileName is present, that name is used in the same folder
                            // instead.
                            String newfile;
                            // Remove the POSTFIX
                            if (this.UseSuppliedFileName)
                            {
                                if (!String.IsNullOrEmpty(args.OriginalFileName))
                                {
                                    newfile = Path.Combine(Path.GetDirectoryName(args.FileName), args.OriginalFileName);
                                }
                                else
                                    newfile = args.FileName.Substring(0, args.FileName.Length - NetUtils.POSTFIX.Length);
                            }
                            else
                                newfile = args.FileName.Substring(0, args.FileName.Length - NetUtils.POSTFIX.Length);




                            // File.Move throws when the destination exists, so an older copy is
                            // removed first.
                            if (File.Exists(newfile))
                                File.Delete(newfile);

                            File.Move(args.FileName, newfile);
                            // Stores the final path so DownloadedFile returns the renamed file.
                            Downloader.DownloadFullPathAndFilename = newfile;
                            btn_Close.Text = BTN_TXT_CLOSE;
                            // Notify User
                            rlbl_UpdatingStatus.Text = String.Format(sb_Status, "Downloading Complete.");

                            t.Enabled = true;
                            break;
                        }
                    }
            }
        }
        #endregion

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // With the cancel text, a click only sets Cancelled and relabels the button. Any other
            // text closes the form, so a second click closes it.
            switch (btn_Close.Text)
            {
                case BTN_TXT_CANCEL: Downloader.Cancelled = true; btn_Close.Text = BTN_TXT_CLOSE; return;
                case BTN_TXT_CLOSE: break;
            }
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

        /// <summary>
        /// Equal minimum and maximum sizes of 584 by 170 fix the window size, and the hidden
        /// control box leaves the button as the only way to close.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadScreen));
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
            this.rlbl_UpdatingStatus.Location = new System.Drawing.Point(3, -4);
            this.rlbl_UpdatingStatus.Name = "rlbl_UpdatingStatus";
            this.rlbl_UpdatingStatus.Size = new System.Drawing.Size(537, 61);
            this.rlbl_UpdatingStatus.TabIndex = 2;
            this.rlbl_UpdatingStatus.Text = "<b><font size=\"+6\" color=\"#003F03\"> Currently Downloading</font></b>";
            this.btn_Close.Location = new System.Drawing.Point(12, 106);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(544, 23);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "Cancel";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.ClientSize = new System.Drawing.Size(568, 132);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.pnlLbl);
            this.Controls.Add(this.pb_Progress);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(584, 170);
            this.MinimumSize = new System.Drawing.Size(584, 170);
            this.Name = "DownloadScreen";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Updating Software";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Update_Load);
            this.pnlLbl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
