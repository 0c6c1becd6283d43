/*
 * Shows one feature's videos as a vertical stack of Video controls inside a rounded item panel,
 * which Execute builds from an XMLFeature passed in or held in Tag. Each Video is kept in
 * VideoControlList and also wrapped in a ControlContainerItem of mItmPanel, and each rebuild
 * clears both together. Panel height follows the video count, then grows or shrinks through
 * animated transitions when a video is expanded or all are collapsed. Hiding the main form, forced
 * removal and disposal each cancel downloads and stop playback on the listed videos.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using DevComponents.Instrumentation;
using System.Drawing.Drawing2D;
using System.Drawing;
using ElroLio.Toolbox.Core.Managers.Objects;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Base;
using ElroLio.Toolbox.Core.ExternalData;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Components.Interfaces;
using BelteNia.ExtLib.Transitions;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Forms;

#endregion

namespace ElroLio.Toolbox.Components.BuiltIn.Controls.Features
{
    public class VideoList : PluginBase
    {
        #region Class Data
        /// <summary>
        /// Holds the Video controls in the order they were added to mItmPanel; Execute clears and
        /// refills it.
        /// </summary>
        private ArrayList VideoControlList = new ArrayList();
        private bool m_IsBusy = false;
        private XMLFeature m_XMLFeature;
        string m_ControlName;
        private System.ComponentModel.IContainer components = null;
        private ReflectionLabel lbl_ErrorNoVideo;
        private ItemPanel mItmPanel;
        #endregion

        public VideoList()
        {
            InitializeComponent();
            DoubleBuffered = true;
            ControlName = "VideoList";
            // Any exception while subscribing is ignored, which leaves the control without the
            // hide handler; Dispose removes the same handler.
            try
            {
                SystemInformationMgr.Instance.MainFormHiddenNotifier += HideForm;
            }
            catch { }
        }

        public override IntConstants.PlugInType GetPlugInType
        {
            get { return IntConstants.PlugInType.Tab; }
        }

        public override DockStyle PreferredDockStyle
        {
            get
            {
                return DockStyle.None;
            }
        }

        public override AnchorStyles PreferredAnchorStyle
        {
            get
            {
                return AnchorStyles.Top;
            }
        }

        public override bool IsBusy
        {
            get
            {
                // Reading IsOkToRemove stops playback as a side effect, so even a plain read of
                // IsBusy stops videos. IsBusy is true when a video is downloading or the flag was
                // set.
                if (IsOkToRemove == false)
                {
                    return true;
                }
                if (m_IsBusy == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                // Only the flag is stored; a download in progress still makes the getter return
                // true.
                m_IsBusy = value;
            }
        }

        public override string ControlName { get { return m_ControlName; } protected set { m_ControlName = value; } }

        #region Behavior Events
        void HideForm(object sender, EventArgs e)
        {
            // Cancels the download and stops playback for each listed video; with no videos the
            // loop body never runs.
            for (int i = 0; i < VideoControlList.Count; i++)
            {
                ((Video)VideoControlList[i]).CancelDownload();
                ((Video)VideoControlList[i]).StopVideo();
                CollapseAllVideos();
            }
        }
        #endregion

        #region Data Provider Methods
        public bool IsOkToRemove
        {
            get
            {
                // Videos are stopped in order until the first one still downloading is found; when
                // it returns false, later videos are left untouched.
                for (int i = 0; i < VideoControlList.Count; i++)
                {
                    ((Video)VideoControlList[i]).StopVideo();
                    if (((Video)VideoControlList[i]).IsDownloading == true)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public void ForceRemoval()
        {
            for (int i = 0; i < VideoControlList.Count; i++)
            {
                ((Video)VideoControlList[i]).CancelDownload();
                ((Video)VideoControlList[i]).StopVideo();
            }
            // Clears the stored flag; IsBusy still reports true if any video reports a download in
            // progress.
            IsBusy = false;
        }

        public override void Execute(object arg)
        {
            for (int i = 0; i < VideoControlList.Count; i++)
            {
                ((Video)VideoControlList[i]).CancelDownload();
                ((Video)VideoControlList[i]).StopVideo();
                ((Video)VideoControlList[i]).Dispose();
            }
            // Old videos are cancelled, stopped and disposed before their items and list entries
            // are dropped, so a rebuild starts empty.
            mItmPanel.Items.Clear();
            VideoControlList.Clear();
            lbl_ErrorNoVideo.Visible = false;
            // A non-null arg must be an XMLFeature, or the cast throws. With a null arg the
            // feature comes from Tag, and a missing feature shows the error label and leaves the
            // list empty.
            m_XMLFeature = arg != null ? (XMLFeature)arg : (XMLFeature)Tag;
            if (m_XMLFeature == null)
            {
                lbl_ErrorNoVideo.Visible = true;
                return;
            }

            // Example: three videos with ItemSpacing 4 give CalculateHeight 330 + 12 + 4 + 16 =
            // 362, so the control becomes 382 high and the panel 362.
            this.Size = new Size(this.Size.Width, CalculateHeight() + 20);
            mItmPanel.Size = new Size(mItmPanel.Size.Width, CalculateHeight());
            mItmPanel.SuspendLayout();
            int ItmLength = 0;
            foreach (XMLVideo curVideo in m_XMLFeature.VideoList)
            {
               
                ControlContainerItem cci = new ControlContainerItem();
                Video cc = new Video();
                cc.XMLVideoInfo = curVideo;
                cc.Tag = curVideo;
                VideoControlList.Add(cc);
                cci.Control = cc;
                cci.RecalcSize();
                int i = mItmPanel.Items.Add(cci);
                // ItmLength keeps only the last item's width, and that width sets the panel width
                // below.
                ItmLength = cci.Size.Width;
            }
            // Panel width becomes the last item's width plus 10, and its height shrinks by 8, e.g.
            // 362 becomes 354.
            mItmPanel.Size = new Size(ItmLength + 10, mItmPanel.Height - 8);// Not exactly positioned w/different resolutions
            CenterControl();
            mItmPanel.ResumeLayout(true);

        }

        private void CenterControl()
        {
            // Needs a parent control and centers only horizontally, e.g. a parent width of 800 and
            // a width of 574 give x = 113.
            this.Location = new Point((this.Parent.Width - this.Size.Width) / 2, this.Location.Y);
        }

        private int CalculateHeight()
        {
            // Counts 110 per video plus the panel's ItemSpacing per video, then 4 more and 16 for
            // the scrollbar.
            int Height = 0;
            foreach (XMLVideo curVideo in m_XMLFeature.VideoList)
            {
                Height += 110;
            }
            Height += m_XMLFeature.VideoList.Count * mItmPanel.ItemSpacing;
            Height += 4;
            Height += 16; // Vertical Scrollbar Hieght
            return Height;
        }
        #endregion

        #region Controls Callbacks

        void mItmPanel_Resize(object sender, EventArgs e)
        {
            foreach (BaseItem bi in mItmPanel.Items)
            {
                // The exact type-name match means only plain ControlContainerItem entries are
                // resized; other item types and subclasses are skipped.
                if (bi.GetType().ToString() == "DevComponents.DotNetBar.ControlContainerItem")
                {
                    ControlContainerItem cci = (ControlContainerItem)bi;
                    // Each item is 4 narrower than the panel and its control 8 narrower than the
                    // item, e.g. a panel width of 498 gives an item of 494 and a control of 486.
                    cci.Size = new Size(mItmPanel.Size.Width - 4, cci.Size.Height);
                    cci.Control.Size = new Size(cci.Size.Width - 8, cci.Control.Size.Height);
                }
            }
        }
        #endregion

        #region Image Expanding Support Methods
        internal void CollapseAllVideos()
        {
            // Every item is cast to ControlContainerItem holding a Video, which holds while
            // Execute is the only code adding items.
            foreach (ControlContainerItem bi in mItmPanel.Items)
            {
                if (((Video)bi.Control).Expanded == true)
                {

                    ((Video)bi.Control).Expanded = false;
                }
            }
            // The target height uses 12 per item for spacing rather than CalculateHeight's
            // formula, e.g. 3 videos animate to 366; the wait of 1100 runs just past the
            // transition's 1000.
            Transition.run(mItmPanel, "Height", (mItmPanel.Items.Count) * 110 + (mItmPanel.Items.Count) * 12,
                                           new TransitionType_EaseInEaseOut(1000));
            Transition.SysWait(1100);
        }

        internal void ExpandVideo(Video vT)
        {
            // Grows the panel by 340 from its current height, and the video is marked expanded
            // only after the wait.
            Transition.run(mItmPanel, "Height", mItmPanel.Height + 340,
                                                new TransitionType_EaseInEaseOut(1000));
            Transition.SysWait(1100);
            vT.Expanded = true;
        }
        #endregion

        #region IDispose Methods
        protected override void Dispose(bool disposing)
        {
            // Unsubscribes first, so a main-form hide during teardown no longer reaches this
            // control, then stops all videos whether or not disposing is true.
            SystemInformationMgr.Instance.MainFormHiddenNotifier -= HideForm;
            ForceRemoval();
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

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
            this.mItmPanel.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(235, 231, 213);
            this.mItmPanel.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(235, 231, 213);
            this.mItmPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.mItmPanel.BackgroundStyle.BorderBottomWidth = 3;
            this.mItmPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(181, 168, 98);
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
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mItmPanel);
            this.DoubleBuffered = true;
            this.Name = "VideoList";
            this.Size = new System.Drawing.Size(574, 64);
            this.mItmPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
