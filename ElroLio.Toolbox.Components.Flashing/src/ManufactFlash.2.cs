/*
 * Builds the flashing tab's accordion from the Section catalogue and hosts whichever feature
 * control the user picks. BuildTools empties the panel and makes one ExpandablePanel per group.
 * Then, for each manufacturer, BuildSideBar fetches or loads its package and plugin assemblies
 * through DownloadFromSatellite and DownloadFile, and adds one button per shown feature. A click
 * goes through SwitchPlugins and GetCorrectUserControl, which reuse or replace
 * m_ActiveUserControl, and the result is placed in pnlObjectHome. Downloads block in a polling
 * loop until OnDownload_Feedback sets m_spawnedAborted and m_NetStatus, and Reload rebuilds
 * everything through the Updating window.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ElroLio.Shared;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Features;
using ElroLio.Toolbox.Components.BuiltIn.Events;
using ElroLio.Toolbox.Components.BuiltIn.Objects;
using ElroLio.Toolbox.Components.BuiltIn.Forms;
using ElroLio.Toolbox.Components.Interfaces;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Objects;
using BelteNia.ExtLib.Utilities;

namespace ElroLio.Toolbox.Components.Flashing
{
    /// <summary>
    /// A <see cref="UserControl"/> encompassing the main firmware flashing software for the Toolbox.
    /// </summary>
    public partial class ManufactFlash : UserControl, IDimableForm
    {
        #region Global Variables

        const string DEFAULT_ERROR_MESSAGE = "Not Implemented (E 0x00)";
		/// <summary>
		/// Both download messages are written together when a plugin container cannot be loaded or
		/// fetched; the {0} in ERROR_DOWNLOAD_SATNAME receives the container file name.
		/// </summary>
		const string ERROR_DOWNLOAD_SOLUTION = "Obtaining satellite code failed. Please check your internet connection and try again. (E 0x01)";
		const string ERROR_DOWNLOAD_SATNAME = "Satellite name: {0}";

        /// <summary>
        /// Raised with progress text and counts during BuildTools and during downloads. The primary
        /// focus carries the overall build steps and the secondary focus carries the percent of the
        /// current file.
        /// </summary>
        public event XMLStatusUpdating XMLStatusUpdated;

        /// <summary>
        /// Starts as an InvalidPlugin so the type and busy checks in SwitchPlugins and
        /// GetCorrectUserControl always have an object to ask. Each replacement below disposes the
        /// previous control first.
        /// </summary>
        private IPlugin m_ActiveUserControl = new InvalidPlugin();
        private const int MARGIN_SPACER = 20;
        /// <summary>
        /// Set from SystemInformationMgr on each DownloadFromSatellite call.
        /// valObjPlugin_LoadResource combines it with the module folder, so it stays empty until
        /// the first catalogue build.
        /// </summary>
        private string m_AppDirectory = string.Empty;
        /// <summary>
        /// Holds one ExpandablePanel per group in build order, last catalogue group first.
        /// SetHeights sizes these panels, the ExpandedChanging handler closes them, and
        /// NullXPanelRoot empties the list.
        /// </summary>
        private ArrayList ExpandablePanels = new ArrayList();
        /// <summary>
        /// Shared result between OnDownload_Feedback and the DownloadFile wait loop: 0 after a full
        /// download, -1 after an incomplete one.
        /// </summary>
        private int m_NetStatus;
        /// <summary>
        /// Loop-exit flag. DownloadFile clears it before starting a download, and
        /// OnDownload_Feedback sets it once the download reports completion.
        /// </summary>
        private bool m_spawnedAborted;
        /// <summary>
        /// Start time for the DownloadFile time-out; choosing Retry resets it so the wait starts
        /// over.
        /// </summary>
        private DateTime m_spawnedByTime;
        private bool m_DebugMode;
        private XMLFunctionAdd m_toolbox;
        /// <summary>
        /// Becomes true when the user picks Abort in the slow-download prompt. From then on
        /// DownloadFromSatellite skips every download and uses only files already on disk.
        /// </summary>
        private bool IgnoreUpdates { get; set; }
        #endregion

        /// <summary>
        /// Initializes an instance of the <see cref="ManufactFlash"/> class.
        /// </summary>
        public ManufactFlash()
        {
            InitializeComponent();
            IgnoreUpdates = false;
        }

        /// <summary>
        /// Raises XMLStatusUpdated with this control as sender; when nothing is subscribed, the
        /// status is dropped.
        /// </summary>
        public virtual void OnXMLStatusUpdated(XmlStatusUpdatingEventArgs e)
        {
            if (XMLStatusUpdated != null)
            {
                XMLStatusUpdated(this, e);
            }
        }

        /// <summary>
        /// Loads the XML data from MemoryCache or FileSystem
        /// </summary>
        public void LoadXML()
        {
            // Rebuilds the whole panel from the catalogue; the Updating window calls this between
            // Dim and UnDim.
            BuildTools();
        }

        public void LoadXML(object item)
        {
            // The argument is ignored; this overload behaves exactly like LoadXML().
            LoadXML();
        }

        /// <summary>
        /// The settings catalogue's section this tab shows.
        /// </summary>
        protected virtual XMLFunctionAdd Section
        {
            // Virtual so a derived tab can show another section. BuildTools stops without touching
            // the panel when this is null.
            get { return XMLMgr.Instance.LocalSettingsFile.Flashing; }
        }

        /// <summary>
        /// Gets and Sets the Debug Mode for the application.
        /// </summary>
        /// <value>The debug mode.</value>
        public bool DebugMode
        {
            get { return m_DebugMode; }
            set
            {
                // The update button, which runs Reload, is visible only while debug mode is on.
                m_DebugMode = value;
                if (value)
                {
                    m_UpdateButton.Visible = true;
                }
                else
                {
                    m_UpdateButton.Visible = false;
                }
            }
        }

        /// <summary>
        /// Empties the outer panel down to its title before a rebuild; layout is suspended so the
        /// clear and the re-add are laid out only once.
        /// </summary>
        private void NullXPanelRoot()
        {
            ManXpandablePanel.SuspendLayout();
            // Keeps only the "Manufacturers" title. Once it is found, all children are cleared and
            // the title is added back, so Count drops to 1 and the loop ends on its next check.
            // Every child is cast to PanelEx before its text is read.
            for (int i = 0; i < ManXpandablePanel.Controls.Count; i++)
            {
                if (((PanelEx)ManXpandablePanel.Controls[i]).Text == "Manufacturers")
                    if (ManXpandablePanel.Controls[i].GetType().ToString() == "DevComponents.DotNetBar.PanelExTitle")
                    {
                        PanelExTitle xpnl_Title = (PanelExTitle)ManXpandablePanel.Controls[i];
                        ManXpandablePanel.Controls.Clear();
                        ManXpandablePanel.Controls.Add(xpnl_Title);
                    }
            }
            ManXpandablePanel.ResumeLayout(true);
            // Clearing the catalogue reference and the panel list keeps SetHeights and the
            // accordion handler from acting on panels that were just removed.
            m_toolbox = null;
            ExpandablePanels.Clear();
        }

        /// <summary>
        /// Runs at first load and on every Reload. Groups must be built before manufacturers,
        /// because each manufacturer finds its panel and side bar through GroupingRef, which
        /// BuildExpand fills in. A manufacturer whose side bar cannot be built throws, which stops
        /// the rest of the build.
        /// </summary>
        private void BuildTools()
        {
            //This only runs once at startup
            //We can also run it again to refresh the whole GUI
            //We can just call this function
            if (Section == null)
                return;

            // Old panels are removed first so the rebuilt list holds only this build's groups.
            NullXPanelRoot();
            m_toolbox = Section;
            ManXpandablePanel.SuspendLayout();

            // Groups plus manufacturers is the total the status steps count against. For 3 groups
            // and 5 manufacturers the total is 8, the step after the groups is 3, and the closing
            // step is 3 + 5 + 1 = 9.
            int iTotal = m_toolbox.Groups.Count + m_toolbox.Manufacturers.Count;
            OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("Loading Groups", 0, iTotal, 0, null, UpdateFocus.Primary));
            // Groups are added in reverse because, with DockStyle.Top, a control added later docks
            // above the earlier ones; this way group 0 ends up at the top.
            for (int i = m_toolbox.Groups.Count-1; i >= 0 ; i--)
            {
                Grouping group = (Grouping) m_toolbox.Groups[i];

                ExpandablePanel expand = BuildExpand(ref group);

                ExpandablePanels.Add(expand);

                ManXpandablePanel.Controls.Add(expand);
                // GroupPanel_ExpandedChanging ignores this open-and-shut toggle because it comes
                // from code. As a result a DefaultOpen group does not close the others, and
                // several groups can start open.
                expand.Expanded = true;
                expand.Expanded = false;
                if (group.DefaultOpen)
                {
                    expand.Expanded = true;
                }
            }

            int iGroupingsCount = m_toolbox.Groups.Count;

            // Heights are set only once every group panel exists, because each panel's share
            // depends on the sum of all title heights.
            SetHeights();

            OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("Loading Plugins", null, null, m_toolbox.Groups.Count, null, UpdateFocus.Primary));
            //Now we are populating the panels with items
            for (int i = 0; i < m_toolbox.Manufacturers.Count; i++)
            {
                // manufactuer.GroupingRef must point to a group already built above; otherwise its
                // ExPanel and ExPanelSideBar are not set.
                XMLManufacturer manufactuer = (XMLManufacturer)m_toolbox.Manufacturers[i];

                manufactuer.GroupingRef.ExPanel.SuspendLayout();
                manufactuer.GroupingRef.ExPanelSideBar.SuspendLayout();

                SideBarPanelItem sideBar = BuildSideBar(manufactuer);

                //Populate the UI of this Manufacturer
                if (sideBar != null)
                {
                    manufactuer.GroupingRef.ExPanelSideBar.Panels.Add(sideBar);

                    manufactuer.GroupingRef.ExPanel.ResumeLayout(true);
                    manufactuer.GroupingRef.ExPanelSideBar.ResumeLayout(true);
                }
                else //Something is wrong with this manufacturer
                {
                    // Layout is resumed before throwing so these two panels are not left
                    // suspended; the exception ends BuildTools and reaches the caller.
                    manufactuer.GroupingRef.ExPanel.ResumeLayout(true);
                    manufactuer.GroupingRef.ExPanelSideBar.ResumeLayout(true);
                    throw new ApplicationException(String.Format("Manufacturer {0} is corrupted.", manufactuer.Title));
                }
            }
            OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("Starting Up. . .", null, null, iGroupingsCount+m_toolbox.Manufacturers.Count + 1, null, UpdateFocus.Primary));
            ManXpandablePanel.ResumeLayout(true);
        }

        /// <summary>
        /// Gives every group panel the same expanded height: the outer panel's height minus all
        /// title heights and a 5-pixel margin, plus the summed offsets. For a 500-pixel panel and
        /// three styles with PanelSize 30 and offset 4, that is 500 - 90 - 5 + 12 = 417.
        /// </summary>
        private void SetHeights()
        {
            int iHeight = 0, iExtra = 0;
            foreach (ExpandablePanel expandablePanel in ExpandablePanels)
            {
                // BuildExpand stores the group's style in Tag; a panel without one counts only its
                // current title height.
                XMLItemStyle thatStyle = expandablePanel.Tag != null
                                             ? (XMLItemStyle) expandablePanel.Tag
                                             : null;
                if (thatStyle != null)
                {
                    iHeight += thatStyle.PanelSize;
                    iExtra += thatStyle.PanelSizeOffset;
                }
                else
                    iHeight += expandablePanel.TitleHeight;
            }

            int iManufacturerHeight = ManXpandablePanel.Height - iHeight - 5;
            foreach (ExpandablePanel x in ExpandablePanels)
            {
                // Collapsed panels get the new bounds too, so they open at the right size; only
                // expanded panels change height now.
                x.ExpandedBounds = new Rectangle(0, x.ExpandedBounds.Y, x.ExpandedBounds.Width, iManufacturerHeight + iExtra);
                if (x.Expanded)
                    x.Height = iManufacturerHeight + iExtra;
            }
        }

        /// <summary>
        /// Creates a group's collapsible panel with a side bar inside and records both on the
        /// group, which is how manufacturers later find where to add their items. The group's named
        /// style must exist in the catalogue, or an ApplicationException is thrown. Its PanelSize
        /// becomes the title height that SetHeights sums.
        /// </summary>
        private ExpandablePanel BuildExpand(ref Grouping group)
        {
            ExpandablePanel expand = new ExpandablePanel();
            SideBar sideBar = new SideBar();

            //Unique Tag for each panel (With XML Info)
            group.ExPanel = expand;
            group.ExPanelSideBar = sideBar;
            XMLItemStyle style = m_toolbox.FindStyle(group.StyleName);

            if (style == null)
            {
                throw new ApplicationException(String.Format("Can not find linked style: {0}", group.StyleName));
            }

            expand.Tag = style;

            expand.ColorSchemeStyle = eDotNetBarStyle.Windows7;
            expand.Controls.Add(sideBar);
            expand.Dock = DockStyle.Top;
            expand.Expanded = false;
            expand.ExpandedBounds = new Rectangle(0, 18, 176, 150);
            expand.ExpandButtonVisible = style.ExpandButton.Visible;
            expand.Style.Alignment = StringAlignment.Center;
            expand.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            expand.Style.BackColor1.Color = Color.FromArgb(194, 180, 112); //Inner Box
            expand.Style.BackColor1.Alpha = 255;
            expand.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            expand.Style.BackColor2.Color = Color.FromArgb(194, 180, 112);
            expand.Style.BackColor2.Alpha = 255;
            expand.CanvasColor = Color.FromArgb(194, 180, 112);
            expand.Style.Border = eBorderType.SingleLine;
            expand.Style.BorderColor.ColorSchemePart = style.BorderColor.ColorSchemePart;
            expand.Style.BorderColor.Color = Color.Black;
            expand.Style.BorderColor.Alpha = 255;
            expand.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            expand.Style.GradientAngle = (int)style.GradientAngle;
            expand.TitleHeight = style.PanelSize;
            expand.TitleStyle.Alignment = StringAlignment.Center;
            expand.TitleStyle.BackColor1.ColorSchemePart = style.Background1.ColorSchemePart;
            expand.TitleStyle.BackColor1.Color = style.Background1.bgColor;
            expand.TitleStyle.BackColor2.ColorSchemePart = style.Background2.ColorSchemePart;
            expand.TitleStyle.BackColor2.Color = style.Background2.bgColor;
            expand.TitleStyle.Border = eBorderType.RaisedInner;
            expand.TitleStyle.BorderColor.ColorSchemePart = style.BorderColor.ColorSchemePart;
            expand.TitleStyle.BorderColor.Color = style.BorderColor.bgColor;
            // A custom title font is used only when both a font name and a non-zero size are
            // given; otherwise the panel keeps its default font.
            if (style.FontString != String.Empty)
            {
                if (style.FontSize != 0)
                {
                    expand.TitleStyle.Font = new Font(style.FontString, style.FontSize);
                }
            }
            // An empty FontColor means no colour was set, so the title falls back to black.
            if (style.FontColor.IsEmpty)
            {
                expand.TitleStyle.ForeColor.Color = Color.Black;
            }
            else
            {
                expand.TitleStyle.ForeColor.Color = style.FontColor;
            }


            expand.TitleStyle.GradientAngle = (int)style.GradientAngle;
            expand.TitleText = group.Title;
            expand.ExpandOnTitleClick = true;
            // Hooks up the accordion rule: opening one group by hand closes the others.
            expand.ExpandedChanging += GroupPanel_ExpandedChanging;
            expand.ShowFocusRectangle = false;

            sideBar.AccessibleRole = AccessibleRole.ToolBar;
            sideBar.Appearance = eSideBarAppearance.Flat;
            sideBar.Dock = DockStyle.Fill;
            sideBar.Style = eDotNetBarStyle.VS2005;
            sideBar.AllowUserCustomize = false;
            return expand;
        }


        /// <summary>
        /// Changes made from code return at once. This also covers the Expanded = false calls
        /// below, so closing the other panels does not re-enter this logic. Closing a panel by hand
        /// leaves the others as they are.
        /// </summary>
        private void GroupPanel_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            if (e.EventSource == eEventSource.Code)
                return;

            if (e.NewExpandedValue)
            {
                foreach (ExpandablePanel tmpExpand in ExpandablePanels)
                {
                    if ((ExpandablePanel) sender != tmpExpand)
                    {
                        tmpExpand.Expanded = false;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches or loads the manufacturer's package first, then builds the side-bar entry. The
        /// entry is styled from the manufacturer's style, uses the package image as its icon, and
        /// holds one button per shown feature. Returns null only when DownloadFromSatellite reports
        /// failure, which BuildTools treats as a corrupted manufacturer.
        /// </summary>
        private SideBarPanelItem BuildSideBar(XMLManufacturer manufacturer)
        {

            ValidatedObject valObj;

            if (DownloadFromSatellite(manufacturer, out valObj))
            {
                XMLItemStyle thatStyle = manufacturer.Style;

                SideBarPanelItem sideBarPanelItem = new SideBarPanelItem();

                //This object sets up everything that is rendered when the side panel is "opened"

                sideBarPanelItem.BackgroundStyle.BackColor1.Color = Color.FromArgb(246, 246, 246);
                sideBarPanelItem.BackgroundStyle.BackColor2.Color = Color.FromArgb(250, 250, 250);
                sideBarPanelItem.BackgroundStyle.Border = eBorderType.SingleLine;
                sideBarPanelItem.BackgroundStyle.BorderColor.Color = manufacturer.Style.BorderColor.bgColor;
                sideBarPanelItem.BackgroundStyle.ForeColor.Color = SystemColors.ControlText;
                sideBarPanelItem.HeaderHotStyle.GradientAngle = (int)manufacturer.Style.GradientAngle;
                sideBarPanelItem.HeaderHotStyle.BackColor1.Color = manufacturer.Style.Background2.bgColor;
                sideBarPanelItem.HeaderHotStyle.BackColor2.Color = manufacturer.Style.Background1.bgColor;
                sideBarPanelItem.HeaderHotStyle.ForeColor.Color = SystemColors.ControlText;
                sideBarPanelItem.HeaderSideHotStyle.GradientAngle = (int)manufacturer.Style.GradientAngle;
                sideBarPanelItem.HeaderSideHotStyle.BackColor1.Color = manufacturer.Style.Background2.bgColor;
                sideBarPanelItem.HeaderSideHotStyle.BackColor2.Color = manufacturer.Style.Background1.bgColor;
                sideBarPanelItem.HeaderSideStyle.BackColor1.Color = manufacturer.Style.Background1.bgColor;
                sideBarPanelItem.HeaderSideStyle.BackColor2.Color = manufacturer.Style.Background2.bgColor;
                sideBarPanelItem.HeaderSideStyle.GradientAngle = (int)manufacturer.Style.GradientAngle;
                // BorderType is mapped to the library's border enum by member name, so that name
                // must match an eBorderType member or Enum.Parse throws.
                sideBarPanelItem.HeaderSideStyle.Border = (eBorderType)Enum.Parse(typeof(eBorderType), manufacturer.Style.BorderType.ToString());
                sideBarPanelItem.HeaderSideStyle.BorderColor.Color = manufacturer.Style.BorderColor.bgColor;
                sideBarPanelItem.HeaderSideStyle.BorderSide = eBorderSide.Left | eBorderSide.Top | eBorderSide.Bottom;
                sideBarPanelItem.HeaderStyle.BackColor1.Color = manufacturer.Style.Background1.bgColor;
                sideBarPanelItem.HeaderStyle.BackColor2.Color = manufacturer.Style.Background2.bgColor;
                sideBarPanelItem.WordWrap = true;
                sideBarPanelItem.HeaderStyle.Border = (eBorderType)Enum.Parse(typeof(eBorderType), manufacturer.Style.BorderType.ToString());
                sideBarPanelItem.HeaderStyle.BorderColor.Color = manufacturer.Style.BorderColor.bgColor;
                sideBarPanelItem.HeaderStyle.BorderSide = eBorderSide.Right | eBorderSide.Top | eBorderSide.Bottom;
                sideBarPanelItem.HeaderStyle.Font = new Font("Arial", 9F, FontStyle.Bold);
                sideBarPanelItem.HeaderStyle.ForeColor.Color = SystemColors.ControlText;
                sideBarPanelItem.HeaderStyle.GradientAngle = (int)manufacturer.Style.GradientAngle;
                sideBarPanelItem.Image = valObj.LoadedImage;
                sideBarPanelItem.Text = manufacturer.Title;
                if (thatStyle.FontString != String.Empty)
                {
                    if (thatStyle.FontSize != 0)
                    {
                        sideBarPanelItem.BackgroundStyle.Font = new Font(thatStyle.FontString, thatStyle.FontSize);
                    }

                }
                if (thatStyle.FontColor.IsEmpty)
                {
                    sideBarPanelItem.BackgroundStyle.ForeColor.Color = Color.Black;
                }
                else
                {
                    sideBarPanelItem.BackgroundStyle.ForeColor.Color = thatStyle.FontColor;
                }

                //The buttonItem that is added once it is "open"
                sideBarPanelItem.SubItems.AddRange(LoadManufFeatures(manufacturer));

                return sideBarPanelItem;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Turns each visible feature into a button. Manuals and Error features hit continue, which
        /// moves the foreach to the next feature before any button is added. DownloadFromSatellite
        /// has already turned any plugin it could not load into Error, so such plugins get no
        /// button. Website, VideoList and Plugin buttons all carry the feature in Tag and share
        /// AppWeb_Click, which picks the control by FeatureType.
        /// </summary>
        private BaseItem[] LoadManufFeatures(XMLManufacturer manufacturer)
        {
            ArrayList newButtons = new ArrayList();
            //Go through the features that this vendor supports
            foreach (XMLFeature feature in manufacturer.FeatureList)
            {
                if (!feature.Hidden)
                {
                    //Set config for this button
                    ButtonItem btnFlashFeature = new ButtonItem();
                    btnFlashFeature.ButtonStyle = eButtonStyle.ImageAndText;
                    switch (feature.FeatureType)
                    {
                        case XMLConstants.FT_Types.Manuals:
                            continue;
                        case XMLConstants.FT_Types.Error:
                            continue;
                        case XMLConstants.FT_Types.Website:
                            // With no icon name, a built-in image is used, and external sites get
                            // a different one. A named icon is read from this assembly's embedded
                            // resources and may come back null.
                            if (feature.Icon == String.Empty)
                            {
                                if (feature.OpenExternally)
                                {
                                    btnFlashFeature.Image = ElroLio.Toolbox.Resources.Properties.Resources.worldbl;
                                }
                                else
                                {
                                    btnFlashFeature.Image = ElroLio.Toolbox.Resources.Properties.Resources.world;
                                }
                            }
                            else
                                btnFlashFeature.Image = valObjManuaf_LoadResource(feature.Icon);
                            btnFlashFeature.Tag = feature;
                            btnFlashFeature.Text = feature.Title;
                            btnFlashFeature.Click += AppWeb_Click;
                            break;
                        case XMLConstants.FT_Types.VideoList:
                            if (feature.Icon == String.Empty)
                            {
                                btnFlashFeature.Image = ElroLio.Toolbox.Resources.Properties.Resources.films;
                            }
                            else
                                btnFlashFeature.Image = valObjManuaf_LoadResource(feature.Icon);
                            btnFlashFeature.Tag = feature;
                            btnFlashFeature.Text = feature.Title;
                            btnFlashFeature.Click += AppWeb_Click;
                            break;
                        case XMLConstants.FT_Types.Plugin:
                            if (feature.Icon == String.Empty)
                            {
                                btnFlashFeature.Image = ElroLio.Toolbox.Resources.Properties.Resources.cog;
                            }
                            else
                                btnFlashFeature.Image = valObjManuaf_LoadResource(feature.Icon);
                            btnFlashFeature.Tag = feature;
                            btnFlashFeature.Text = feature.Title;
                            btnFlashFeature.Click += AppWeb_Click;
                            break;
                    }
                    newButtons.Add(btnFlashFeature);
                }
            }

            // The ArrayList is converted to a ButtonItem array, which array covariance lets the
            // method return as BaseItem[].
            return (ButtonItem[])newButtons.ToArray(typeof(ButtonItem));
        }

        /// <summary>
        /// Opens the feature behind a clicked button. SwitchPlugins runs first so a pending video
        /// download can veto the switch. When GetCorrectUserControl made a new control, the home
        /// panel is emptied and the new control is docked or anchored as it prefers. Otherwise the
        /// existing control is executed again with the new feature in its Tag.
        /// </summary>
        private void AppWeb_Click(object sender, EventArgs e)
        {
            if (SwitchPlugins())//Spawns a prompt if you have download pending
                return;

            XMLFeature thatFeature = (XMLFeature)((ButtonItem)sender).Tag;
            // The Tag is set in LoadManufFeatures, so null here means the button was not built
            // there.
            if (thatFeature == null)
            {
                MsgMgr.Instance.WriteSystemMsg("ButtonItem Tag Registered Null; Please repair your installation of the Toolbox (E 0x01)", MsgMgr.WarningIcon.Error);
                return;
            }
            bool Valid = false;
            IPlugin Display = GetCorrectUserControl(thatFeature, ref Valid);

            //now that we know if we set up the control for the user
            //lets tell it to load the XML info so it can do what it needs to fully load up.
            //we mus supress paining right here.
            pnlObjectHome.SuspendLayout();
            if (Valid)
            {
                pnlObjectHome.Controls.Clear();
                Control userControl = (Control)Display;
                // A control that asks for no docking is anchored instead, using its own preferred
                // anchor style.
                if (Display.PreferredDockStyle == DockStyle.None)
                {
                    userControl.Anchor = Display.PreferredAnchorStyle;
                }
                else
                {
                    userControl.Dock = Display.PreferredDockStyle;
                }
                pnlObjectHome.Controls.Add(userControl);
                Display.Execute(null);
            }
            else
            {
                Display.Execute(null);
            }
            pnlObjectHome.ResumeLayout(true);
        }

        /// <summary>
        /// Disposes the active feature control and removes it and all group panels. It leaves an
        /// InvalidPlugin behind so later type checks never meet a disposed control. Reload calls
        /// this before the rebuild.
        /// </summary>
        public void ClearObjectHomeScreen()
        {
            m_ActiveUserControl.Dispose();
            pnlObjectHome.Controls.Clear();
            foreach (Object control in ExpandablePanels)
            {
                ManXpandablePanel.Controls.Remove((Control)control);
            }
            m_ActiveUserControl = new InvalidPlugin();
        }

        /// <summary>
        /// Returns true when the switch must be cancelled. Only an active video list can cancel it.
        /// If the list is not ready to be removed, the user is asked and No cancels; on every other
        /// path the video list is forced out before the switch goes on.
        /// </summary>
        private bool SwitchPlugins()
        {
            if (m_ActiveUserControl.GetPlugInType == IntConstants.PlugInType.VideoList)//Is a video list active
            {
                VideoList videoControl = (VideoList)m_ActiveUserControl;
                if (!videoControl.IsOkToRemove)
                {
                    //They are going to lose all their data again
                    DialogResult result = MessageBox.Show(this, "Switching to a different feature will cancel the current download.\r\nAre you sure you want to do this?", "Cancel Download",
                                                          MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.No)
                        return true;
                }
                videoControl.ForceRemoval();
            }
            return false;
        }
        /// <summary>
        /// This function loads the User Control Plugin. Either it finds the .DLL or the faults back to the default web controller.
        /// this function builds the user control with the correct xml info.
        /// </summary>
        /// <param name="feature">XML Featre with all the details</param>
        /// <param name="NewControl">out if we we changed the type</param>
        /// <returns>User Control</returns>
        private IPlugin GetCorrectUserControl(XMLFeature feature, ref bool NewControl)
        {
            //INIT the first user control is NULL so we are forced to check the
            //current status instead
            const bool bDefaultPlugin = true;
            if (m_ActiveUserControl == null)
            {
                m_ActiveUserControl = new InvalidPlugin();
            }

            //First make sure the we not busy
            if (m_ActiveUserControl.IsBusy)
            {
                // A busy control is returned unchanged and NewControl is left as the caller set
                // it, so nothing is swapped while the control works.
                DialogResult result = MessageBox.Show("The current module is performing a requested action. Please wait for the process to be completed, then switch modules.", "Error: Currently Busy", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return m_ActiveUserControl;
            }
            //Keep in mind this does not load the correct
            //plugin to the system we only create it for now
            switch (feature.FeatureType)
            {
                    #region Website

                // Internal sites reuse the active control only when it is a built-in whose website
                // type is neither External nor Plugin; any other control is disposed and replaced.
                // For example, an active ExternalWebsite followed by an internal link gives a new
                // InternalWebsite with NewControl true. The built-in branches cast to IWebsite, so
                // every BuiltIn plugin must implement it.
                case XMLConstants.FT_Types.Website:
                    bool externalWebsite = feature.OpenExternally;
                    if (!externalWebsite) //False will = Internal Website
                    {
                        if (m_ActiveUserControl.GetPlugInType != IntConstants.PlugInType.BuiltIn)//Built ins
                        {
                            m_ActiveUserControl.Dispose();
                            m_ActiveUserControl = new InternalWebsite();
                            NewControl = true;
                        }
                        else if (((IWebsite)m_ActiveUserControl).GetTypeOfWebsiteControl == OEMConstants.WebSiteTypeConstants.External) //Config built in but its the wrong type of built in
                        {
                            m_ActiveUserControl.Dispose();
                            m_ActiveUserControl = new InternalWebsite();
                            NewControl = true;
                        }
                        else if (((IWebsite)m_ActiveUserControl).GetTypeOfWebsiteControl == OEMConstants.WebSiteTypeConstants.Plugin)//Its a built in but its blank
                        {
                            m_ActiveUserControl.Dispose();
                            m_ActiveUserControl = new InternalWebsite();
                            NewControl = true;
                        }
                        var Control = ((InternalWebsite) m_ActiveUserControl);
                        Control.Tag = feature;
                        return Control;
                    }
                    else if (externalWebsite == bDefaultPlugin)
                    {
                        //Default Plugin
                        if (m_ActiveUserControl.GetPlugInType != IntConstants.PlugInType.BuiltIn)//Built ins
                        {
                            // External sites follow the mirrored rule: only a built-in whose
                            // website type is neither Internal nor Plugin is kept.
                            m_ActiveUserControl.Dispose();
                            m_ActiveUserControl = new ExternalWebsite();
                            NewControl = true;
                        }
                        else if (((IWebsite)m_ActiveUserControl).GetTypeOfWebsiteControl == OEMConstants.WebSiteTypeConstants.Internal) //Config built in but its the wrong type of built in
                        {
                            m_ActiveUserControl.Dispose();
                            m_ActiveUserControl = new ExternalWebsite();
                            NewControl = true;
                        }
                        else if (((IWebsite)m_ActiveUserControl).GetTypeOfWebsiteControl == OEMConstants.WebSiteTypeConstants.Plugin)
                        {
                            m_ActiveUserControl.Dispose();
                            m_ActiveUserControl = new ExternalWebsite();
                            NewControl = true;
                        }
                        var Control = ((ExternalWebsite) m_ActiveUserControl);
                        Control.Tag = feature;
                        return Control;
                    }
                    break;

                #endregion

                #region VideoList

                case XMLConstants.FT_Types.VideoList:
                    // A video list is kept across video features and only its Tag changes; any
                    // other control is disposed and replaced.
                    if (m_ActiveUserControl.GetPlugInType != IntConstants.PlugInType.VideoList)
                    {
                        m_ActiveUserControl.Dispose();
                        m_ActiveUserControl = new VideoList();
                        NewControl = true;
                    }
                    var VidControl = ((VideoList) m_ActiveUserControl);
                    VidControl.Tag = feature;
                    return VidControl ;
                #endregion

                #region Plugin

                case XMLConstants.FT_Types.Plugin:
                    //Plugins are always new since we dont know what the user will be doing.
                    //we have no clue what controls are out there know or in the future.
                    //Keep in mind we are not destoying the form we are simply checking to see
                    //if its in the correct spot
                    if (m_ActiveUserControl.GetPlugInType != IntConstants.PlugInType.ViaPlugIn ||
                        (object)(XMLFeature)m_ActiveUserControl.Tag != (object)feature)
                    {
                        // A plugin control is reloaded when the active one is not a ViaPlugIn
                        // control or was opened for a different feature object; features are
                        // compared by reference. The assembly is looked up by container name,
                        // first as given and then under the module folder.
                        Assembly TheAssembly = valObjPlugin_LoadResource(feature.ObjectContainer);
                        if (TheAssembly == null)
                        {
                            m_ActiveUserControl.Dispose();
                            // A missing assembly leaves an ErrorPlugin as the active control,
                            // marked new so AppWeb_Click shows it.
                            m_ActiveUserControl = new ErrorPlugin("Failure in Opening Plugin");
                            NewControl = true;
                            return m_ActiveUserControl;
                        }

                        Type DllClass = TheAssembly.GetType(feature.ObjectType);
                        if (m_ActiveUserControl.GetPlugInType.GetType().ToString() == DllClass.ToString())
                        {
                            return m_ActiveUserControl;
                        }

                        m_ActiveUserControl.Dispose();
                        // The feature's ObjectType is created through its parameterless
                        // constructor and must implement IPlugin.
                        m_ActiveUserControl = (IPlugin)Activator.CreateInstance(DllClass);

                        m_ActiveUserControl.Tag = feature;
                        NewControl = true;
                    }
                    UserControl PlugInControl;
                    try
                    {
                        // Plugins are hosted as UserControls. One that is not a UserControl
                        // triggers a message, and an InvalidPlugin is returned in its place.
                        PlugInControl = (UserControl)m_ActiveUserControl;
                    }
                    catch (InvalidCastException)
                    {
                        DialogResult result = MessageBox.Show(
                            "An error occured while attempting to load a module. Please update your client or contact support.");
                        PlugInControl = new InvalidPlugin();
                    }
                    PlugInControl.Tag = feature;
                    return (IPlugin)PlugInControl;
                #endregion

            } //End Switch
            // Reached for feature types the switch does not handle; the active control is returned
            // unchanged.
            return m_ActiveUserControl;

        }

        /// <summary>
        /// Makes sure the manufacturer's resource package and every plugin assembly it lists are
        /// present and loadable, downloading missing ones unless IgnoreUpdates is set. It returns
        /// true whatever happens. The package result is left in ValidObject, and a plugin that is
        /// still not valid has its FeatureType set to Error, so LoadManufFeatures leaves it out.
        /// </summary>
        private bool DownloadFromSatellite(XMLManufacturer manufacturer, out ValidatedObject ValidObject)
        {
            ValidObject = new ValidatedObject();

            m_AppDirectory = SystemInformationMgr.Instance.GetApplicationLocation;
            string strRemoteFile = manufacturer.RemotePackage;//this needs to be unique
            // The local name is the part after the last '/': "pkgs/Pkg.dll" gives "Pkg.dll". A
            // name with no '/' is kept whole, because LastIndexOf returns -1 and adding 1 gives
            // index 0.
            string strLocalFile = strRemoteFile.Substring(strRemoteFile.LastIndexOf("/") + 1);
            string strNewPath = Path.Combine(Globals.ModuleFolder, strLocalFile);
            bool needDownload = true;
            // The package is tried locally first. needDownload stays true only if no copy loaded
            // and no staged update is waiting on disk.
            LoadResourceForManuf(ref ValidObject, ref needDownload, strLocalFile, manufacturer.LocalImage, strNewPath);

            if (needDownload)//Only download files we dont have
            {
                if (!IgnoreUpdates)
                {
                    m_NetStatus = DownloadFile(manufacturer.Title, strRemoteFile, strNewPath, ref ValidObject);
                    // A status of 0 means the file was fully downloaded and put in place, so
                    // loading is tried again; any other status marks the package invalid.
                    if (m_NetStatus == 0)
                    {
                        LoadResourceForManuf(ref ValidObject, ref needDownload, strLocalFile, manufacturer.LocalImage, strNewPath);
                    }
                    else
                    {
                        ValidObject.IsValid = false;
                    }
                }
            }

            foreach (XMLFeature feature in manufacturer.FeatureList)
            {
                if (feature.FeatureType == XMLConstants.FT_Types.Plugin)
                {
                    // Each plugin starts over with needDownload true and a fresh ValidatedObject.
                    // Its container name serves as both the local file name and the module-folder
                    // file name, while the download itself comes from the feature's URL.
                    needDownload = true;
                    ValidatedObject ValObj = new ValidatedObject();
                    strRemoteFile = feature.ObjectContainer;//this needs to be unique
                    strNewPath = Path.Combine(Globals.ModuleFolder, strRemoteFile);
                    LoadResourceForPlugin(ref ValObj, ref needDownload, strRemoteFile, feature, strNewPath);

                    if (needDownload)//Only download files we dont have
                    {
                        if (!IgnoreUpdates)
                        {
                            m_NetStatus = DownloadFile(feature.Title, feature.URL, strNewPath, ref ValObj);
                            if (m_NetStatus == 0)
                            {
                                LoadResourceForPlugin(ref ValObj, ref needDownload, strRemoteFile, feature, strNewPath);
                            }
                            else
                            {
                                ValObj.IsValid = false;
                            }
                        }
                    }

                    // The plugin is downgraded to Error, which hides its button, and both download
                    // messages are written with the container name.
                    if (!ValObj.IsValid)
                    {
                        feature.FeatureType = XMLConstants.FT_Types.Error;
                        MsgMgr.Instance.WriteSystemMsg(ERROR_DOWNLOAD_SOLUTION, MsgMgr.WarningIcon.Error);
                        MsgMgr.Instance.WriteSystemMsg(String.Format(ERROR_DOWNLOAD_SATNAME, strRemoteFile), MsgMgr.WarningIcon.Error);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks that a plugin assembly on disk can be loaded and its ObjectType created, trying
        /// the container name as given before the module-folder path. When an instance is created,
        /// IsValid becomes true and needDownload false. The return value is true only if that
        /// instance also casts to IPlugin, and the test instance is dropped either way. If neither
        /// file exists, nothing changes and false is returned.
        /// </summary>
        private bool LoadResourceForPlugin(ref ValidatedObject ValObj, ref bool needDownload, string strRemoteFile, XMLFeature feature, string strNewPath)
        {
            if (File.Exists(strRemoteFile))
            {
                Assembly TempAssembly = Assembly.LoadFrom(feature.ObjectContainer);
                Type DllClass = TempAssembly.GetType(feature.ObjectType);

                ValObj.LoadedObject = Activator.CreateInstance(DllClass);

                if (ValObj.LoadedObject != null)
                {
                    //We definitly loaded up properly from file
                    //No need for downloading
                    try
                    {
                        var TestPlugin =
                            (IPlugin)ValObj.LoadedObject;
                        TestPlugin.Dispose();
                    }
                    catch (Exception)
                    {
                        ValObj.IsValid = true;
                        needDownload = false;
                        ValObj.LoadedObject = null;
                        return false;
                    }
                    ValObj.IsValid = true;
                    needDownload = false;
                    ValObj.LoadedObject = null;
                    return true;
                }
            }
            else if (File.Exists(strNewPath))
            {
                Assembly TempAssembly = Assembly.LoadFrom(strNewPath);
                Type DllClass = TempAssembly.GetType(feature.ObjectType);
                ValObj.LoadedObject = Activator.CreateInstance(DllClass);

                if (ValObj.LoadedObject != null)
                {
                    //We definitly loaded up properly from file
                    //No need for downloading
                    try
                    {
                        var TestPlugin =
                            (IPlugin)ValObj.LoadedObject;
                        TestPlugin.Dispose();
                    }
                    catch (Exception)
                    {
                        ValObj.IsValid = true;
                        needDownload = false;
                        ValObj.LoadedObject = null;
                        return false;
                    }
                    ValObj.IsValid = true;
                    needDownload = false;
                    ValObj.LoadedObject = null;
                    return true;
                }

            }

            return false;
        }

        /// <summary>
        /// Finds a plugin assembly by name, first relative to the working directory, then under the
        /// application folder's module folder; returns null when neither exists. It relies on
        /// m_AppDirectory, which DownloadFromSatellite sets during a build.
        /// </summary>
        private Assembly valObjPlugin_LoadResource(string Filename)
        {
            string CombinedPath = Path.Combine(Path.Combine(m_AppDirectory, Globals.ModuleFolder), Filename);
            if (File.Exists(Filename))
            {
                return Assembly.LoadFrom(Filename);
            }
                //Lets see if its in the modules directory
            else if (File.Exists(CombinedPath))
            {
                return Assembly.LoadFrom(CombinedPath);
            }
            return null;
        }
        /// <summary>
        /// Starts a NetUtils download and blocks until OnDownload_Feedback reports completion,
        /// pumping messages every 50 ms so the window stays responsive. It returns m_NetStatus as
        /// the handler left it: 0 for a complete download, -1 for an incomplete one. If the
        /// time-out prompt is answered Abort, it returns -1 and sets IgnoreUpdates; Ignore returns
        /// -2. Both choices mark ValidObject invalid.
        /// </summary>
        public int DownloadFile(string Title, string URL, string StrNewPath, ref ValidatedObject ValidObject)
        {
            OnXMLStatusUpdated(
                                      new XmlStatusUpdatingEventArgs(
                                          String.Format("Updating Software: {0}", Title), null, null, null, null,
                                          UpdateFocus.Primary));
            m_spawnedAborted = false;
            NetUtils webDownload = new NetUtils();
            // The feedback handler is what ends the wait loop below, so it is attached before the
            // download starts.
            webDownload.FileDownloadingEvnt += OnDownload_Feedback;
            webDownload.URL = URL;
            webDownload.DownloadFullPathAndFilename = StrNewPath;
            m_spawnedByTime = DateTime.Now;
            webDownload.DownloadFile();
            while (!m_spawnedAborted)
            {
                Thread.Sleep(50);
                // Minutes is the whole-minute part of the elapsed time, so the prompt first
                // appears after three full minutes: 2 min 59 s gives 2, and 3 min gives 3.
                if (new TimeSpan(DateTime.Now.Ticks - m_spawnedByTime.Ticks).Minutes > 2)
                {
                    DialogResult result = MessageBox.Show(
                        "Downloading is take much longer than expected ( > 2 Minutes). Would you like to skip this download?\r\n" +
                        "This can be due to an unstable internet connection; unavailable DNS servers, or other ISP related issues.\r\n" +
                        " Abort: Cancels all software updates\r\nRetry: Attempts again to download." +
                        "Ignore: Cancels current download, but will attempt the next upgrade.",
                        "Issues with download", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.Retry)
                    {
                        // Retry restarts the clock and keeps waiting on the same running download.
                        m_spawnedByTime = DateTime.Now;
                    }
                    else if (result == DialogResult.Abort)
                    {
                        IgnoreUpdates = true;
                        ValidObject.IsValid = false;
                        return -1;
                    }
                    else
                    {
                        ValidObject.IsValid = false;
                        return -2;
                    }
                }
                else
                {
                    Application.DoEvents();
                }
            }
            return m_NetStatus;
        }

        /// <summary>
        /// Dims the <see cref="UserControl"/>.
        /// </summary>
        public void Dim()
        {
            // Lays a nearly transparent dark panel over the whole control and brings it to the
            // front, then pumps messages so it paints before the blocking LoadXML that the
            // Updating window runs next. The panel is kept in the panel field so UnDim can remove
            // it.
            panel = new Panel();
            // An alpha of 10 out of 255 only slightly darkens what lies underneath.
            panel.BackColor = Color.FromArgb(10, Color.FromArgb(47, 47, 47));
            panel.Size = Size;
            panel.Location = new Point(0, 0);
            panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(panel);
            panel.BringToFront();
            Application.DoEvents();
        }
        Panel panel;
        /// <summary>
        /// Undims the <see cref="UserControl"/>.
        /// </summary>
        public void UnDim()
        {
            // Removes the panel added by the most recent Dim.
            Controls.Remove(panel);
        }

        /// <summary>
        /// Tries to load the package image, first from the bare file name relative to the working
        /// directory and, only if that file is absent, from the module folder. A loaded image sets
        /// IsValid and clears needDownload. If neither path gives an image but a staged copy (the
        /// module path plus POSTFIX_RESOURCES) exists, needDownload is also cleared, so the
        /// download is not repeated while that copy waits.
        /// </summary>
        private void LoadResourceForManuf(ref ValidatedObject ValObj, ref bool needDownload, String strLocalFile, String strDllName, String strNewPath)
        {
            if (File.Exists(strLocalFile))
            {
                ValObj.LoadedImage = valObjManuaf_LoadResource(strLocalFile, strDllName, ref ValObj);
                if (ValObj.LoadedImage != null)
                {
                    //We definitly loaded up properly from file
                    //No need for downloading
                    ValObj.IsValid = true;
                    needDownload = false;
                    return;
                }
            }
            else
            {
                if (File.Exists(strNewPath))
                {
                    ValObj.LoadedImage = valObjManuaf_LoadResource(strNewPath, strDllName, ref ValObj);
                    if (ValObj.LoadedImage != null)
                    {
                        //We definitly loaded up properly from file
                        //No need for downloading
                        ValObj.IsValid = true;
                        needDownload = false;
                        return;
                    }
                }
            }

            if (File.Exists(strNewPath + Globals.POSTFIX_RESOURCES))
            {
                needDownload = false; //We failed to load, just lets wait till the next update
            }
        }

        /// <summary>
        /// Loads the package assembly, keeps it in ValidObject.AssemblyRef, and reads the embedded
        /// image named from the file and LocalImage. If Utility.ReturnFileNameOnly gives "Pkg" and
        /// LocalImage is "logo.png", the resource looked up is "Pkg.Resources.logo.png". A missing
        /// resource gives null.
        /// </summary>
        private Image valObjManuaf_LoadResource(string Filename, String strDllName, ref ValidatedObject ValidObject)
        {
            ValidObject.AssemblyRef = Assembly.LoadFrom(Filename);
            String sNameSpace = Utility.ReturnFileNameOnly(Filename, false);
            Stream filestream = ValidObject.AssemblyRef.GetManifestResourceStream(sNameSpace + ".Resources." + strDllName);
            if (filestream == null) return null;
            Image MyImage = Image.FromStream(filestream);
            return MyImage;
        }

        /// <summary>
        /// Reads a feature icon embedded in this assembly by appending the icon name to
        /// applicationNamespace with a dot, so "cog.png" becomes applicationNamespace + ".cog.png".
        /// Returns null when no such resource exists.
        /// </summary>
        private Image valObjManuaf_LoadResource(string Filename)
        {
            var TheAssembly = Assembly.GetExecutingAssembly();
            var DoOpsFile = Filename;
            var applicationNamespace = "ElroLio.Toolbox.Components.Flashing.Resources";
            var CXFNamespace = applicationNamespace + "." + DoOpsFile;
            Stream filestream = TheAssembly.GetManifestResourceStream(CXFNamespace);
            if (filestream == null) //Not a resource, try the binary
            {
                return null;
            }

            //try to open then return
            Image MyImage = Image.FromStream(filestream);
            if (MyImage == null) //Null Object
                return null;
            return MyImage;
        }

        private void m_UpdateButton_Click(object sender, EventArgs e)
        {
            Reload();
        }

        /// <summary>
        /// Rebuilds the tab. A pending video download can cancel the rebuild; otherwise the home
        /// screen and group panels are cleared, and the modal Updating window dims this control,
        /// calls LoadXML and undims it. ShowDialog blocks until the rebuild is done.
        /// </summary>
        public void Reload()
        {
            if (SwitchPlugins())
                return;
            ClearObjectHomeScreen();
            Updating updating = new Updating();
            updating.BaseForm = this;
            updating.ShowDialog();
        }

        /// <summary>
        /// Collapsing the outer panel hides every child except its title panel; expanding it shows
        /// them again.
        /// </summary>
        private void ManXpandablePanel_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            foreach (Control pan in ManXpandablePanel.Controls)
            {
                if (pan != ManXpandablePanel.TitlePanel)
                {
                    pan.Visible = e.NewExpandedValue;
                }
            }
        }

        /// <summary>
        /// Group heights depend on the outer panel's height, so they are recomputed on every resize
        /// with layout suspended.
        /// </summary>
        private void ManXpandablePanel_Resize(object sender, EventArgs e)
        {
            ManXpandablePanel.SuspendLayout();
            SetHeights();
            ManXpandablePanel.ResumeLayout(true);
        }

        public void RefreshXMLColumn()
        {
            // Repaints the outer panel without rebuilding it.
            ManXpandablePanel.Refresh();
        }

        /// <summary>
        /// Reports progress while the download runs. If the download completes below 100 percent,
        /// the partial file is deleted and m_NetStatus becomes -1. At 100 percent, the file named
        /// with NetUtils.POSTFIX is moved to the name without it. If that file already exists, the
        /// download goes to that name plus POSTFIX_RESOURCES instead, unless a staged copy is
        /// already there, and the user is told it applies on the next run. In both cases
        /// m_NetStatus becomes 0.
        /// </summary>
        private void OnDownload_Feedback(object sender, ProgressEventArgs e)
        {
            string exeLoc;
            if (!e.Completed)
            {
                OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs(String.Empty, 0, 100, e.Percent, null, UpdateFocus.Secondary));
            }
            else if (e.Completed == true)
            {
                if (e.Percent != 100)
                {
                    OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs(String.Empty, null, null, e.Percent, true, UpdateFocus.Secondary));
                    File.Delete(e.FileName);
                    m_NetStatus = -1; //Not Updating
                }
                else
                {
                    OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs(String.Empty, 0, 100, 100, null, UpdateFocus.Secondary));
                    // For example, a download saved as "Pkg.dll" followed by NetUtils.POSTFIX
                    // gives exeLoc "Pkg.dll".
                    exeLoc = e.FileName.Substring(0, e.FileName.Length - NetUtils.POSTFIX.Length);
                    if (File.Exists(exeLoc))
                    {
                        exeLoc += Globals.POSTFIX_RESOURCES;
                        if (!File.Exists(exeLoc)) //If its there we dont have to move it again
                        {
                            DialogResult result = MessageBox.Show(
                                "Additional components were added to support the new updates. These components will be available the next time the Toolbox is run.",
                                "Update Successful",
                                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            File.Move(e.FileName, exeLoc);
                        }
                    }
                    else
                    {
                        File.Move(e.FileName, exeLoc);
                    }
                    m_NetStatus = 0; //lets not download files if we already have
                }
                // Set only after completion has been handled, so the DownloadFile wait loop reads
                // the final m_NetStatus.
                m_spawnedAborted = true;
            }
        }

    }
}
