/*
 * Lists the videos of one XMLFeature as a vertical stack of Video controls inside a rounded item
 * panel, and tells the plugin host whether it may be removed. Execute clears the previous videos
 * and takes the feature from its argument or from Tag. It then sizes this control and the panel
 * from the video count, adds one container per video and centers itself in its parent. AyVideoRef
 * keeps every Video it created, so IsOkToRemove, ForceRemoval and the next Execute can check or
 * cancel their downloads.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls; 
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Components.Flashing.Controls;
using ElroLio.Toolbox.Core.Managers.Objects; 
using ElroLio.Toolbox.Components.Interfaces;

namespace ElroLio.Toolbox.Components.Flashing.Features
{
    public partial class VideoList : UserControl , IPlugin 
    {
        /// <summary>
        /// Height allowed per video in ComputeHeight, in pixels.
        /// </summary>
        private const int SIZE_VIDEO = 110;

        private bool m_IsBusy;
        /// <summary>
        /// Feature shown by the last Execute; ComputeHeight reads its VideoList, so it must be set
        /// first.
        /// </summary>
        private XMLFeature m_XMF; 

        /// <summary>
        /// Video controls, in the same order as the panel's items.
        /// </summary>
        private ArrayList AyVideoRef = new ArrayList();
        
        public VideoList()
        {
            InitializeComponent();

            ControlName = "VideoList";
        }

        #region INTERFACE IPLUGIN 
        public IntConstants.PlugInType GetPlugInType
        {
            get { return IntConstants.PlugInType.Assist ; }
        }
        #endregion

        public DockStyle PreferredDockStyle
        {
            get { return DockStyle.None; }
        }

        public AnchorStyles PreferredAnchorStyle 
        {
            get { return AnchorStyles.Top  ; }
        }

        public bool IsBusy
        {
            get 
            {
                // The setter only stores m_IsBusy, so setting false does not clear busy while any
                // video is still downloading.
                if (!IsOkToRemove) return true; 
                if (m_IsBusy) return true; 
                
                return false; 
            }
            set { m_IsBusy = value; }
        }
        public string ControlName { get; set; }

        public bool IsOkToRemove
        {
            get
            {
                for (int i = 0; i < AyVideoRef.Count; i++)
                {
                    if (((Video)AyVideoRef[i]).IsDownloading) return false;
                }
                return true;
            }
        }
        public void ForceRemoval()
        {
            for (int i = 0; i < AyVideoRef.Count; i++)
            {
                ((Video)AyVideoRef[i]).CancelDownload(); 
            }
            IsBusy = false;
        }

        public void Execute(object arg)
        {
            // Clearing first keeps repeated calls from stacking items; the earlier videos are
            // cancelled and disposed.
            for (int i = 0; i < AyVideoRef.Count; i++)
            {
                ((Video)AyVideoRef[i]).CancelDownload();
                ((Video)AyVideoRef[i]).Dispose();
            }
            mItmPanel.Items.Clear();

            AyVideoRef.Clear();

            lbl_ErrorNoVideo.Visible = false;

            if (arg != null)
            {
                m_XMF = (XMLFeature)arg;
            }else
            {
                m_XMF = (XMLFeature)Tag; 
            }
            
            // With no feature, the error label shown here stays inside the panel because it is a
            // child control rather than an item and survives Items.Clear; the panel keeps its old
            // size.
            if (m_XMF == null)
            {

                lbl_ErrorNoVideo.Visible = true;
                return ; 
            }
          
            // Example: three videos with ItemSpacing 4 give 3*110 + 3*4 + 4 + 16 = 362, so this
            // control becomes 382 high and the panel 362.
            Size = new Size(Size.Width  , ComputeHeight() + 20);
            mItmPanel.Size = new Size(mItmPanel.Size.Width, ComputeHeight());
          
            mItmPanel.SuspendLayout();

            int m_Width =0;
            foreach (XMLVideo media in m_XMF.VideoList )
            {
                ControlContainerItem cont = new ControlContainerItem();
                Video m_Vid = new Video();

                m_Vid.XMLVideoInfo = media;
                m_Vid.Tag = media;
                AyVideoRef.Add(m_Vid);

                cont.Control = m_Vid;
                cont.RecalcSize();
                mItmPanel.Items.Add(cont);

                // Overwritten on every pass, so the last container's width sets the panel width
                // below; with no videos it stays 0 and the panel becomes 10 wide.
                m_Width = cont.Size.Width ; 
            }
            // Height drops by 8, e.g. 362 to 354; setting the size raises mItmPanel_Resize, which
            // refits every container to the new width.
            mItmPanel.Size = new Size(m_Width +10  , mItmPanel.Height - 8  );
            ResizeToSupportContainer(); 

            mItmPanel.ResumeLayout(true);


        }

        private void ResizeToSupportContainer()
        {
            // Centers the control horizontally; Parent must be set, since a null Parent throws
            // NullReferenceException here.
            this.Location = new Point((this.Parent.Width - this.Size.Width ) / 2 , this.Location.Y);
        }


        private int ComputeHeight()
        {
            int index = 0;

            index += m_XMF.VideoList.Count * SIZE_VIDEO;
            index += m_XMF.VideoList.Count * mItmPanel.ItemSpacing;
            index += 4;
            index += 16; // bottom white space; 
            return index ; 
        }

        /// <summary>
        /// Each container is 4 narrower than the panel, keeping its own height, and its control is
        /// 8 narrower again, keeping its own height. Only items whose type name matches exactly are resized.
        /// </summary>
        private void mItmPanel_Resize(object sender, EventArgs e)
        {
            foreach (BaseItem item in mItmPanel.Items)
            {
                if ( item.GetType().ToString () == "DevComponents.DotNetBar.ControlContainerItem")
                {
                    ControlContainerItem mCont = (ControlContainerItem)item;
                    // For a 498-wide panel, the container becomes 494 wide and its control 486.
                    mCont.Size = new Size (mItmPanel.Size.Width - 4 , mCont.Size.Height);
                    mCont.Control.Size = new Size (mCont.Size.Width - 8 , mCont.Control.Size.Height);
                }
            }
            
        }
        #region INTERFACE IPLUGIN 
        object IPlugin.Tag
        {
            get { return this.Tag; }
            set { this.Tag = value; }
        }
        #endregion
    }
}
