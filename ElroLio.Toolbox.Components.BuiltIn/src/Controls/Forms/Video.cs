/*
 * Shows one downloadable video as a small panel. The Play button either starts the player on a
 * file that is already stored or starts a NetUtils download whose progress events update the bar.
 * On completion the downloaded file is renamed to VideoFile and played. The control keeps the
 * current download, the last player process it launched and its expanded state. The enclosing
 * VideoList decides which entry is expanded: Play asks it to collapse the others and expand this
 * one. Progress events may arrive on another thread and are handed to the UI thread before any
 * control is touched.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ElroLio.Shared;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Features;
using ElroLio.Toolbox.Core.Managers.Objects;

namespace ElroLio.Toolbox.Components.BuiltIn.Controls.Forms
{
    /// <summary>
    /// One entry of a VideoList: the video's name and version and a Play button. Play downloads
    /// the video (XMLVideo.Value is its address) into the Videos folder beside the program, unless
    /// it is already there, expands the entry and opens the file in the system's video player.
    /// </summary>
    public class Video : UserControl
    {
        private readonly Label lbl_Name = new Label();
        private readonly Label lbl_Status = new Label();
        private readonly Button btn_Play = new Button();
        private readonly ProgressBar pb_Download = new ProgressBar();
        private NetUtils m_Download;
        private Process m_Player;
        private bool m_Expanded;
        private XMLVideo m_XMLVideo;

        public Video()
        {
            // 106 px is the collapsed height; expanding adds 340, giving 446.
            Size = new Size(420, 106);
            lbl_Name.SetBounds(8, 8, 300, 40);
            lbl_Name.Font = new Font(Font.FontFamily, 10F, FontStyle.Bold);
            btn_Play.SetBounds(320, 8, 90, 28);
            btn_Play.Text = "Play";
            btn_Play.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_Play.Click += new EventHandler(btn_Play_Click);
            pb_Download.SetBounds(8, 56, 402, 16);
            pb_Download.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // The bar stays hidden until a download starts and is hidden again when it completes.
            pb_Download.Visible = false;
            lbl_Status.SetBounds(8, 78, 402, 20);
            Controls.AddRange(new Control[] { lbl_Name, btn_Play, pb_Download, lbl_Status });
        }

        public XMLVideo XMLVideoInfo
        {
            get { return m_XMLVideo; }
            set
            {
                m_XMLVideo = value;
                // Shows two lines, the name and then "Version" followed by the version; a null
                // video clears the label.
                lbl_Name.Text = value == null ? string.Empty : string.Format("{0}\r\nVersion {1}", value.Name, value.Version);
            }
        }

        public bool IsDownloading
        {
            // False before the first download, because m_Download is still null.
            get { return m_Download != null && m_Download.IsDownloading; }
        }

        /// <summary>
        /// An expanded entry is 340 px taller.
        /// </summary>
        public bool Expanded
        {
            get { return m_Expanded; }
            set
            {
                // Height changes only on a real change, so setting true twice grows the control
                // once: 106 becomes 446 and goes back to 106 on false.
                if (value != m_Expanded)
                    Height += value ? 340 : -340;
                m_Expanded = value;
            }
        }

        /// <summary>
        /// The file the video is kept in.
        /// </summary>
        public string VideoFile
        {
            get
            {
                // The file is named by Key, or by Name when Key is empty, and takes its extension
                // from the address: Key "intro" with a ".../clip.mp4" address gives
                // Videos\intro.mp4. XMLVideoInfo must be set first.
                string Name = string.IsNullOrEmpty(m_XMLVideo.Key) ? m_XMLVideo.Name : m_XMLVideo.Key;
                return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Videos"), Name + Path.GetExtension(m_XMLVideo.Value));
            }
        }

        public void CancelDownload()
        {
            // Only sets the Cancelled flag on the running download; the progress handler deals
            // with what it then reports.
            if (IsDownloading)
                m_Download.Cancelled = true;
        }

        public void StopVideo()
        {
            // The process is killed only while it is still running, and the reference is dropped
            // either way.
            if (m_Player != null && !m_Player.HasExited)
                m_Player.Kill();
            m_Player = null;
        }

        private void btn_Play_Click(object sender, EventArgs e)
        {
            VideoList Owner = FindOwner();
            // Expansion happens before the file check, so the entry opens whether the video plays
            // now or starts downloading.
            if (Owner != null && !Expanded)
            {
                Owner.CollapseAllVideos();
                Owner.ExpandVideo(this);
            }

            if (File.Exists(VideoFile))
            {
                Play();
                return;
            }
            // A second click during a download only expands the entry and never starts another
            // download.
            if (IsDownloading)
                return;

            // Creates the Videos folder if needed; if it already exists nothing changes.
            Directory.CreateDirectory(Path.GetDirectoryName(VideoFile));
            m_Download = new NetUtils(m_XMLVideo.Value, VideoFile);
            m_Download.FileDownloadingEvnt += new FileDownloadStatus(Download_Progress);
            pb_Download.Value = 0;
            pb_Download.Visible = true;
            lbl_Status.Text = "Downloading...";
            m_Download.DownloadFile();
        }

        private void Download_Progress(object sender, ProgressEventArgs e)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the same handler on the UI thread and returns without
                // waiting.
                BeginInvoke(new FileDownloadStatus(Download_Progress), sender, e);
                return;
            }
            // Clamped to the bar's default 0 to 100 range, because ProgressBar throws for values
            // outside Minimum and Maximum.
            pb_Download.Value = Math.Max(0, Math.Min(100, e.Percent));
            // Progress reports before completion only move the bar.
            if (!e.Completed)
                return;

            pb_Download.Visible = false;
            // The download is written to the file name with NetUtils.POSTFIX appended.
            if (e.Percent == 100 && File.Exists(e.FileName))
            {
                if (e.FileName != VideoFile)
                    File.Move(e.FileName, VideoFile);
                Play();
            }
            else
                lbl_Status.Text = "The video could not be downloaded.";
        }

        private void Play()
        {
            // Any earlier player started by this entry is closed first, so at most one player
            // process is tracked.
            StopVideo();
            try
            {
                // UseShellExecute opens the file with whatever program is associated with its
                // extension. Process.Start can return null when no new process is started.
                m_Player = Process.Start(new ProcessStartInfo(VideoFile) { UseShellExecute = true });
                lbl_Status.Text = "Playing in the video player.";
            }
            catch (Exception)
            {
                // Any failure, such as a missing file association, shows a status message instead
                // of throwing.
                lbl_Status.Text = "The video player could not be opened.";
            }
        }

        private VideoList FindOwner()
        {
            // Walks up through any intermediate containers to the nearest VideoList, and returns
            // null when the control is not inside one.
            Control c = Parent;
            while (c != null && !(c is VideoList))
                c = c.Parent;
            return (VideoList)c;
        }
    }
}
