/*
 * Builds a training menu from the training section of the local settings. Each group becomes a
 * collapsible panel in the left column, each manufacturer becomes a side-bar item inside its
 * group, and each feature becomes a button. A button opens a video list, a website view or a
 * plugin loaded from an assembly in the right-hand content area. Before a manufacturer is shown,
 * its image package and every object feature's module are looked for on disk, downloaded unless
 * updates are ignored, and checked again; features whose module stays invalid become None
 * features, which the menu leaves out. Only one plugin is live at a time, held in CurrentPlugin
 * and reused or replaced on each click, and a running video download can veto switching away.
 * SetupControl must run before any click, because it fills ayPanels, the grouping references and
 * CurExecDir that later steps read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Reflection;

using DevComponents.DotNetBar;
using BelteNia.ExtLib.Shared;

using ElroLio.Toolbox.Resources.Properties;
using ElroLio.Shared;

using ElroLio.Toolbox.Core.Managers;

using ElroLio.Toolbox.Components.Interfaces;
using ElroLio.Toolbox.Core.Managers.Objects;
using ElroLio.Toolbox.Debug;
using ElroLio.Toolbox.Core.Managers.Events;
using ElroLio.Toolbox.Components.BuiltIn.Events;
using ElroLio.Toolbox.Components.BuiltIn.Objects;
using ElroLio.Toolbox.Components.BuiltIn.Forms;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Features;

using static BelteNia.ExtLib.Utilities.Utility;


namespace ElroLio.Toolbox.j2534ToolBox.Controls
{
    /// <summary>
    /// Implements IDimableForm through Dim and UnDim, which cover and uncover the whole control
    /// with a translucent panel.
    /// </summary>
    public class TrainingWindow : UserControl, IDimableForm
    {
        #region Private Constants
        private const string E_0x00_Not_Implemented = "Not Implemented (E 0x00)";
        /// <summary>
        /// Both messages are written together when an object feature's module cannot be made valid;
        /// the second takes the module file name as {0}.
        /// </summary>
        private const string E_0x01_Unable_To_Download = "Obtaining sattelite code failed. Please check your internet connection and try again. (E 0x01)";
        private const string E_0x01_Satellite_Name = "Satellite name: {0}";
        #endregion

        #region Attributes
        /// <summary>
        /// Holds the outcome of the last download. CheckIfCanBeInstalled stores DownloadFile's
        /// return value here (0 success, -1 aborted, -2 skipped), and the progress handler also
        /// writes 0 or -1 when a download completes.
        /// </summary>
        private int ErrorCode = 0;
        /// <summary>
        /// Set false when a download starts and true by the progress handler on completion;
        /// DownloadFile polls it to know when to stop waiting.
        /// </summary>
        private Boolean FileIsDownloaded = false;
        /// <summary>
        /// Start time of the current download wait; the timeout prompt measures from it and Retry
        /// resets it.
        /// </summary>
        private DateTime Start;
        #endregion

        #region Private Members

        /// <summary>
        /// The single feature control hosted in pnlObjectHome. InvalidPlugin stands for no feature,
        /// so GetPlugInType and IsBusy can be read without a null check.
        /// </summary>
        private IPlugin CurrentPlugin = new InvalidPlugin();

        private const int PANEL_SIZE = 20;
        /// <summary>
        /// Application location, filled in by CheckIfCanBeInstalled and read by GetLoadedAssembly.
        /// Plugin lookup in its Modules folder therefore depends on the menu having been built
        /// first.
        /// </summary>
        private string CurExecDir = string.Empty;
        private Panel DimmingPanel;

        /// <summary>
        /// Group panels in the order SetupControl created them, which is the reverse of the XML
        /// group order. The accordion handler and ResizeGroupings walk this list, and CleanUp
        /// empties it.
        /// </summary>
        private ArrayList ayPanels = new ArrayList();

        private Boolean m_DebugMode = false;

        /// <summary>
        /// Training section the menu was last built from; SetupControl sets it and CleanUp clears
        /// it.
        /// </summary>
        private XMLTraining XMLTrainingRef;

        #endregion

        #region Designer Members

        private System.ComponentModel.IContainer components;
        private PanelEx pnlObjectHome;
        private PanelEx PnlHomeHelp;
        private LabelX labelX1;
        private Bar bar1;
        private LabelItem lbl_Directions;
        private ButtonItem m_UpdateButton;
        private PanelEx panelEx1;
        private ExpandableSplitter expandableSplitter1;
        private ExpandablePanel ManXpandablePanel;

        #endregion

        #region Public Properties

        /// <summary>
        /// Starts false. Choosing Abort in the download timeout prompt sets it true, after which
        /// CheckIfCanBeInstalled skips every download; only the constructor sets it false.
        /// </summary>
        private bool IgnoreUpdates { get; set; }

        #endregion

        #region Public Methods
        /// <summary>
        /// The Update button starts hidden, as set in the designer, until debug mode or the
        /// permission check shows it.
        /// </summary>
        public TrainingWindow()
        {
            InitializeComponent();
            this.IgnoreUpdates = false;
        }

        #region Delegates

        /// <summary>
        /// Backing delegate for XMLStatusUpdated, combined and removed by the accessors below and
        /// invoked by OnXMLStatusUpdated.
        /// </summary>
        private XMLStatusUpdating m_XMLStatusUpdated;

        public event XMLStatusUpdating XMLStatusUpdated
        {
            // Lock-free add: builds the combined delegate from a snapshot and swaps it in only if
            // the field still holds that snapshot. If another thread changed the field meanwhile,
            // CompareExchange returns the newer value and the loop retries with it.
            add
            {
                XMLStatusUpdating Handler = m_XMLStatusUpdated;
                XMLStatusUpdating Comparand;
                do
                {
                    Comparand = Handler;
                    XMLStatusUpdating newHandler = (XMLStatusUpdating)Delegate.Combine(Comparand, value);
                    Handler = System.Threading.Interlocked.CompareExchange(ref m_XMLStatusUpdated, newHandler, Comparand);
                }

                while ((object)Handler != Comparand);
            }

            // Same retry loop as add, using Delegate.Remove; removing a handler that was never
            // subscribed leaves the delegate unchanged.
            remove
            {
                XMLStatusUpdating Handler = m_XMLStatusUpdated;
                XMLStatusUpdating Comparand;
                do
                {
                    Comparand = Handler;
                    XMLStatusUpdating newHandler = (XMLStatusUpdating)Delegate.Remove(Comparand, value);
                    Handler = System.Threading.Interlocked.CompareExchange(ref m_XMLStatusUpdated, newHandler, Comparand);
                }

                while ((object)Handler != Comparand);
            }
        }

        /// <summary>
        /// Raises the status event with this control as sender. DownloadFile and the progress
        /// handler send status text and percent updates through it, and nothing is raised when no
        /// one has subscribed.
        /// </summary>
        public virtual void OnXMLStatusUpdated(XmlStatusUpdatingEventArgs e)
        {
            if ((object)m_XMLStatusUpdated != null)
            {
                m_XMLStatusUpdated(this, e);
            }
        }

        #endregion

        #endregion

        #region Public Handlers

        /// <summary>
        /// Without a main window there is nothing to check permissions against, so the handler
        /// returns before subscribing.
        /// </summary>
        private void TrainingWindow_Load(object sender, EventArgs e)
        {
            if(SystemInformationMgr.Instance.MainWindow == null)
            {
                return;
            }

            if(UserInformationMgr.Instance != null)
            {
                // Keeps the Update button in step with later permission changes, through the same
                // PermissionsSheriff path.
                UserInformationMgr.Instance.OnPermissionsChangedEvent += new ElroLio.Toolbox.Core.Managers.PermissionsCommand(Instance_OnPermissionsChangedEvent);
            }

            PermissionsSheriff(UserInformationMgr.Instance.Permissions);
        }

        private void Instance_OnPermissionsChangedEvent(object sender, PermissionsChangedEventArgs _void)
        {
            PermissionsSheriff(_void.Permissions);
        }

        /// <summary>
        /// The permission bits are not read. In app debug mode the Update button is shown;
        /// otherwise its visibility is left as it was.
        /// </summary>
        public void PermissionsSheriff(System.Collections.BitArray PermissionSet)
        {
            if(SystemInformationMgr.Instance.MainWindow.AppDebug)
            {
                m_UpdateButton.Visible = true;
            }
        }

        private void m_UpdateButton_Click(object sender, EventArgs e)
        {
            this.Reload();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The catalogue section is this tab's own, so the item is not needed.
        /// </summary>
        public void LoadXML(object item)
        {
            LoadXML();
        }

        /// <summary>
        /// Entry point that builds the menu from the current settings; SetupControl returns without
        /// any change when a settings section is missing.
        /// </summary>
        public void LoadXML()
        {
            SetupControl();
        }

        /// <summary>
        /// Debug mode only controls the Update button: true shows it and false hides it.
        /// </summary>
        public bool DebugMode { get { return m_DebugMode; } set { m_DebugMode = value; if (value) { m_UpdateButton.Visible = true; } else { m_UpdateButton.Visible = false; } } }

        /// <summary>
        /// A video download the user refuses to cancel stops the reload. Otherwise the menu and
        /// content are cleared before the Updating dialog is shown modally, with this control as
        /// its base form.
        /// </summary>
        public void Reload()
        {
            if (CheckIfDownloading())
            {
                return;
            }

            this.ClearObjectHomeScreen();
            new ElroLio.Toolbox.Components.BuiltIn.Forms.Updating() { BaseForm = this }.ShowDialog();
        }

        public void RefreshXMLColumn()
        {
            this.ManXpandablePanel.Refresh();
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Suspending and then resuming with performLayout true forces a full layout of the column
        /// after every resize.
        /// </summary>
        private void ManXpandablePanel_Resize(object sender, EventArgs e)
        {
            ManXpandablePanel.SuspendLayout();
            ManXpandablePanel.ResumeLayout(true);
        }

        /// <summary>
        /// Shows or hides every child except the title panel to match the new expanded state, so a
        /// collapsed column leaves only its title visible.
        /// </summary>
        private void ManXpandablePanel_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            foreach (Control Exp in ManXpandablePanel.Controls)
            {
                if(Exp == ManXpandablePanel.TitlePanel)
                { continue; }

                Exp.Visible = e.NewExpandedValue;
            }
        }

        private void ManXpandablePanel_SizeChanged(object sender, EventArgs e)
        {
            ResizeGroupings();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Strips the column back to its Manufacturers title before a rebuild. When a child whose
        /// Text is Manufacturers is a PanelExTitle, all children are cleared and only that title is
        /// added back.
        /// </summary>
        private void CleanUp()
        {
            ManXpandablePanel.SuspendLayout();

            for (int ProjMgrCon = 0; ProjMgrCon < ManXpandablePanel.Controls.Count; ProjMgrCon++)
            {
                if (((PanelEx)ManXpandablePanel.Controls[ProjMgrCon]).Text == "Manufacturers")
                {
                    if (ManXpandablePanel.Controls[ProjMgrCon].GetType().ToString() == "DevComponents.DotNetBar.PanelExTitle")
                    {
                        PanelExTitle ManufacteringHeader = (PanelExTitle)ManXpandablePanel.Controls[ProjMgrCon];
                        ManXpandablePanel.Controls.Clear();
                        ManXpandablePanel.Controls.Add(ManufacteringHeader);
                    }
                }
            }

            ManXpandablePanel.ResumeLayout(true);

            // Clearing ayPanels matters because ResizeGroupings and the accordion handler would
            // otherwise still size and collapse panels from the previous build.
            XMLTrainingRef = null;
            ayPanels.Clear();
        }

        /// <summary>
        /// All three settings sections must be present. If any is missing, the method returns
        /// before CleanUp and leaves the previous menu in place.
        /// </summary>
        private void SetupControl()
        {
            if ((XMLMgr.Instance.LocalSettingsFile.Flashing == null)
            || (XMLMgr.Instance.LocalSettingsFile.Diagnostics == null)
            || (XMLMgr.Instance.LocalSettingsFile.Training == null))
            {
                return;
            }

            // Groups are drawn first because GenerateGrouping stores each panel and side bar on
            // its Grouping, and the manufacturer loop reaches them through GroupingRef.
            CleanUp();

            XMLTrainingRef = XMLMgr.Instance.LocalSettingsFile.Training;
            ManXpandablePanel.SuspendLayout();
            int NumOfGroups = XMLTrainingRef.Groups.Count;
            int NumOfManufac = XMLTrainingRef.Manufacturers.Count;

            //Draw the outer grouping
            ExpandablePanel TempRecord;
            // Panels dock to the top, and the control added last is docked first and sits highest.
            // Walking the groups backwards therefore shows Groups[0] at the top and the rest below
            // it in XML order.
            for (int iGRP = XMLTrainingRef.Groups.Count - 1; iGRP >= 0; iGRP--)
            {
                //Cast
                Grouping TempGroup = (Grouping)XMLTrainingRef.Groups[iGRP];

                //Draw outside panel
                TempRecord = GenerateGrouping(ref TempGroup);
                int panelIndex = ayPanels.Add(TempRecord);
                ManXpandablePanel.Controls.Add(TempRecord);

                // Opening a panel in code passes through xP_ExpandedChanging, which collapses
                // every panel already in ayPanels. Each new panel's open-then-close pass therefore
                // also closes earlier ones, and only Groups[0], handled last, can stay open. For
                // example, with three groups where [2] and [0] are DefaultOpen: [2] opens, [1]'s
                // pass closes it, and [0] ends open.
                TempRecord.Expanded = true;
                TempRecord.Expanded = false;

                if (TempGroup.DefaultOpen)
                {
                    TempRecord.Expanded = true;
                }
            }


            NumOfGroups = XMLTrainingRef.Groups.Count;

            // Sizing runs only once all group panels exist, since each expanded height depends on
            // the sum of every title.
            this.ResizeGroupings();

            // Each manufacturer is added to the side bar of its own group; the group's panel and
            // side bar stay suspended while the item is built.
            for (int iMan = 0; iMan < XMLTrainingRef.Manufacturers.Count; iMan++)
            {
                XMLManufacturer TempMan = (XMLManufacturer)XMLTrainingRef.Manufacturers[iMan];
                TempMan.GroupingRef.ExPanel.SuspendLayout();
                TempMan.GroupingRef.ExPanelSideBar.SuspendLayout();
                SideBarPanelItem SBPI = GenerateManufacturer(TempMan);
                if(SBPI != null)
                {
                    TempMan.GroupingRef.ExPanelSideBar.Panels.Add(SBPI);
                    TempMan.GroupingRef.ExPanel.ResumeLayout(true);
                    TempMan.GroupingRef.ExPanelSideBar.ResumeLayout(true);
                }
                else
                {
                    TempMan.GroupingRef.ExPanel.ResumeLayout(true);
                    TempMan.GroupingRef.ExPanelSideBar.ResumeLayout(true);
                    // A null item aborts the whole build with an exception; layout of that group
                    // is resumed first.
                    throw new ApplicationException(string.Format("Manufacturer {0} is corrupted.", TempMan.Title));
                }
            }

            ManXpandablePanel.ResumeLayout(true);
        }

        /// <summary>
        /// Gives every group the same expanded height: the column height minus all group title
        /// heights, plus the sum of style offsets. For example, a 468-pixel column with three
        /// styled groups of PanelSize 26 and offset 0 gives 468 - 78 = 390 for each.
        /// </summary>
        private void ResizeGroupings()
        {
            int SizeTitles = 0;
            int SizeOffset = 0;

            foreach (ExpandablePanel exp in ayPanels)
            {
                // GenerateGrouping always tags its panels with their style; a panel without one
                // counts its actual TitleHeight and adds no offset.
                XMLItemStyle TempStyle = (exp.Tag != null) ? (XMLItemStyle)exp.Tag : null;
                if(TempStyle != null)
                {
                    SizeTitles += TempStyle.PanelSize;
                    SizeOffset += TempStyle.PanelSizeOffset;
                }
                else
                {
                    SizeTitles += exp.TitleHeight;
                }
            }


            int AvailSize = this.ManXpandablePanel.Height - SizeTitles;
            foreach (ExpandablePanel exp in ayPanels)
            {
                //Since width property is only readonly, it requires a re-original of the whole rectangle.
                exp.ExpandedBounds = new Rectangle(0, exp.ExpandedBounds.Y, exp.ExpandedBounds.Width, AvailSize + SizeOffset);
                
                // Collapsed panels only get new ExpandedBounds, which apply when they next open;
                // the open panel is resized now.
                if(exp.Expanded)
                {
                    exp.Height = AvailSize + SizeOffset;
                }
            }
        }

        /// <summary>
        /// Creates a group panel holding a side bar that fills it, and links both back to the
        /// Grouping through the ref parameter so manufacturers can later be placed in it.
        /// </summary>
        private ExpandablePanel GenerateGrouping(ref Grouping Grp)
        {
            ExpandablePanel XPanel = new ExpandablePanel();
            SideBar SBar = new SideBar();

            Grp.ExPanel = XPanel;
            Grp.ExPanelSideBar = SBar;
            //Find an apply the style
            XMLItemStyle Style = XMLTrainingRef.FindStyle(Grp.StyleName);
            // Every group must name an existing style; a missing one stops SetupControl with an
            // exception.
            if(Style == null)
            {
                throw new ApplicationException(string.Format("Can not find linked style: {0}",Grp.StyleName));
            }

            // ResizeGroupings reads the style stored on Tag for title size and offset.
            XPanel.Tag = Style;

            //ExpandablePanel (General Stuff)
            XPanel.ColorSchemeStyle = eDotNetBarStyle.VS2005;
            XPanel.Controls.Add(SBar);
            XPanel.Dock = System.Windows.Forms.DockStyle.Top;
            XPanel.AutoSize = false;
            XPanel.Expanded = false;
            XPanel.ExpandButtonVisible = Style.ExpandButton.Visible;

            //ExpandablePanel (Styling)
            XPanel.Style.Alignment = StringAlignment.Center;
            XPanel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            XPanel.Style.BackColor1.Color = Color.FromArgb(194, 180, 112);
            XPanel.Style.BackColor1.Alpha = 255;
            XPanel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            XPanel.Style.BackColor2.Color = Color.FromArgb(194, 180, 112);
            XPanel.Style.BackColor2.Alpha = 255;
            XPanel.CanvasColor = Color.FromArgb(194, 180, 112);
            XPanel.Style.Border = eBorderType.SingleLine;
            XPanel.Style.BorderColor.ColorSchemePart = Style.BorderColor.ColorSchemePart;
            XPanel.Style.BorderColor.Color = Color.Black;
            XPanel.Style.BorderColor.Alpha = 255;
            XPanel.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            XPanel.Style.GradientAngle = (int)Style.GradientAngle;
            XPanel.TitleHeight = Style.PanelSize;

            //TitleStyle (Styling)
            XPanel.TitleStyle.Alignment = StringAlignment.Center;
            XPanel.TitleStyle.BackColor1.ColorSchemePart = Style.Background1.ColorSchemePart;
            XPanel.TitleStyle.BackColor1.Color = Style.Background1.bgColor;
            XPanel.TitleStyle.BackColor2.ColorSchemePart = Style.Background2.ColorSchemePart;
            XPanel.TitleStyle.BackColor2.Color = Style.Background2.bgColor;
            XPanel.TitleStyle.Border = eBorderType.RaisedInner;
            XPanel.TitleStyle.BorderColor.ColorSchemePart = Style.BorderColor.ColorSchemePart;
            XPanel.TitleStyle.BorderColor.Color = Style.BorderColor.bgColor;
            XPanel.TitleStyle.GradientAngle = (int)Style.GradientAngle;
            XPanel.TitleText = Grp.Title;
            // A custom title font needs both a name and a non-zero size; otherwise the default
            // title font stays.
            if(Style.FontString != string.Empty)
            {
                if(Style.FontSize != 0)
                {
                    XPanel.TitleStyle.Font = new Font(Style.FontString, Style.FontSize);
                }
            }
            Color TempColor = Style.FontColor;
            // An unset font colour falls back to black.
            if (Style.FontColor.IsEmpty)
            {
                XPanel.TitleStyle.ForeColor.Color = Color.Black;
            }
            else
            {
                XPanel.TitleStyle.ForeColor.Color = Style.FontColor;
            }

            XPanel.ExpandOnTitleClick = true;

            // Hooks each group into the accordion handler, so opening one by its title closes the
            // others.
            XPanel.ExpandedChanging += new ExpandChangeEventHandler(xP_ExpandedChanging);

            //SideBar (Styling)
            XPanel.ShowFocusRectangle = false;
            SBar.AccessibleRole = AccessibleRole.ToolBar;
            SBar.Appearance = eSideBarAppearance.Flat;
            SBar.Dock = System.Windows.Forms.DockStyle.Fill;
            SBar.Style = eDotNetBarStyle.Office2003;
            SBar.AllowUserCustomize = false;

            return XPanel;
        }

        /// <summary>
        /// Accordion behaviour: when a panel opens by any means other than its expand indicator,
        /// every other group in ayPanels collapses. Closing a panel never affects the others, and
        /// the indicator can open several panels at once.
        /// </summary>
        private void xP_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            //AccordianBehien is posetive.
            if(e.EventSource == eEventSource.ExpandIndicator)
            { return; }

            if (e.NewExpandedValue)
            {
                foreach (ExpandablePanel XPanel in ayPanels)
                {
                    if ((ExpandablePanel)sender != XPanel)
                    {
                        XPanel.Expanded = false;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the side-bar item for one manufacturer after CheckIfCanBeInstalled has located or
        /// downloaded its image package and checked its object modules. The image comes from that
        /// check and may be null when none was loaded.
        /// </summary>
        private SideBarPanelItem GenerateManufacturer(XMLManufacturer objManufac)
        {
            ValidatedObject ImageItem;

            if (CheckIfCanBeInstalled(objManufac, out ImageItem))
            {
                XMLItemStyle istyle = objManufac.Style;

                SideBarPanelItem SideBarItem = new SideBarPanelItem();

                SideBarItem.BackgroundStyle.BackColor1.Color = System.Drawing.Color.FromArgb(246, 246, 246);
                SideBarItem.BackgroundStyle.BackColor2.Color = System.Drawing.Color.FromArgb(250, 250, 250);
                SideBarItem.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                SideBarItem.BackgroundStyle.BorderColor.Color = objManufac.Style.BorderColor.bgColor;
                SideBarItem.BackgroundStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;

                // The hot styles swap Background1 and Background2, so the header gradient reverses
                // under the mouse.
                SideBarItem.HeaderHotStyle.GradientAngle = (int)objManufac.Style.GradientAngle;
                SideBarItem.HeaderHotStyle.BackColor1.Color = objManufac.Style.Background2.bgColor;
                SideBarItem.HeaderHotStyle.BackColor2.Color = objManufac.Style.Background1.bgColor;
                SideBarItem.HeaderHotStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;

                SideBarItem.HeaderSideHotStyle.GradientAngle = (int)objManufac.Style.GradientAngle;
                SideBarItem.HeaderSideHotStyle.BackColor1.Color = objManufac.Style.Background2.bgColor;
                SideBarItem.HeaderSideHotStyle.BackColor2.Color = objManufac.Style.Background1.bgColor;

                SideBarItem.HeaderSideStyle.BackColor1.Color = objManufac.Style.Background1.bgColor;
                SideBarItem.HeaderSideStyle.BackColor2.Color = objManufac.Style.Background2.bgColor;
                SideBarItem.HeaderSideStyle.GradientAngle = (int)objManufac.Style.GradientAngle;
                // The style's border type is converted by name; a name that is not an eBorderType
                // member makes Enum.Parse throw.
                SideBarItem.HeaderSideStyle.Border = (eBorderType)Enum.Parse(typeof(eBorderType), objManufac.Style.BorderType.ToString());
                SideBarItem.HeaderSideStyle.BorderColor.Color = objManufac.Style.BorderColor.bgColor;
                SideBarItem.HeaderSideStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;

                SideBarItem.HeaderStyle.BackColor1.Color = objManufac.Style.Background1.bgColor;
                SideBarItem.HeaderStyle.BackColor2.Color = objManufac.Style.Background2.bgColor;
                SideBarItem.WordWrap = true;
                SideBarItem.HeaderStyle.Border = (eBorderType)Enum.Parse(typeof(eBorderType), objManufac.Style.BorderType.ToString());
                SideBarItem.HeaderStyle.BorderColor.Color = objManufac.Style.BorderColor.bgColor;
                SideBarItem.HeaderStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom;
                SideBarItem.HeaderStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                SideBarItem.HeaderStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
                SideBarItem.HeaderStyle.GradientAngle = (int)objManufac.Style.GradientAngle;
                SideBarItem.Image = ImageItem.LoadedImage;
                SideBarItem.Text = objManufac.Title;
                
                if (istyle.FontString != string.Empty && istyle.FontSize != 0)
                {
                    SideBarItem.BackgroundStyle.Font = new Font(istyle.FontString, istyle.FontSize);
                }

                Color TempColorFont = istyle.FontColor;
                if (istyle.FontColor.IsEmpty)
                {
                    SideBarItem.BackgroundStyle.ForeColor.Color = Color.Black;
                }
                else
                {
                    SideBarItem.BackgroundStyle.ForeColor.Color = istyle.FontColor;
                }

                // Sub items are built after the install check, so features it marked as None are
                // already left out.
                SideBarItem.SubItems.AddRange(GenerateSubItems(objManufac));

                return SideBarItem;
            }

            return null;
        }

        /// <summary>
        /// Turns each visible feature into a button tagged with its XMLFeature, which ObjectHandler
        /// reads back on click.
        /// </summary>
        private ButtonItem[] GenerateSubItems(XMLManufacturer objManufac)
        {
            ArrayList ay = new ArrayList();

            foreach (XMLFeature feat in objManufac.FeatureList)
            {
                //If hidden...do not display.
                if(feat.Hidden) { continue; }

                ButtonItem NewButton = new ButtonItem();
                NewButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;

                switch (feat.FeatureType)
                {
                    // Continue here skips to the next feature, so Header and None entries get no
                    // button.
                    case XMLConstants.FT_Types.Header:
                        {
                            continue;
                        }
                    case XMLConstants.FT_Types.None:
                        {
                            continue;
                        }
                    case XMLConstants.FT_Types.Video:
                        {
                            // An empty Icon uses the built-in film image; any other value is
                            // looked up as a named resource.
                            if (feat.Icon == string.Empty)
                            {
                                NewButton.Image = Toolbox.Resources.Properties.Resources.films;
                            }
                            else
                            {
                                NewButton.Image = GetImageResource(feat.Icon);
                            }

                            NewButton.Tag = feat;
                            NewButton.Text = feat.Title;
                            NewButton.Click += new EventHandler(ObjectHandler);
                            break;
                        }
                    case XMLConstants.FT_Types.Object:
                        {
                            if (feat.Icon == string.Empty)
                            {
                                NewButton.Image = Toolbox.Resources.Properties.Resources.cog;
                            }
                            else
                            {
                                NewButton.Image = GetImageResource(feat.Icon);
                            }

                            NewButton.Tag = feat;
                            NewButton.Text = feat.Title;
                            NewButton.Click += new EventHandler(ObjectHandler);
                            break;
                        }
                    case XMLConstants.FT_Types.Website:
                        {
                            if (feat.Icon == string.Empty)
                            {
                                // Without a custom icon, external and embedded websites get
                                // different globe images.
                                if (feat.OpenExternally)
                                {
                                    NewButton.Image = Toolbox.Resources.Properties.Resources.worldbl;
                                }
                                else
                                {
                                    NewButton.Image = Toolbox.Resources.Properties.Resources.world;
                                }
                            }
                            else
                            {
                                NewButton.Image = GetImageResource(feat.Icon);
                            }

                            NewButton.Tag = feat;
                            NewButton.Text = feat.Title;
                            NewButton.Click += new EventHandler(ObjectHandler);
                            break;
                        }
                }

                ay.Add(NewButton);
            }

            return (ButtonItem[])ay.ToArray(typeof(ButtonItem));
        }

        /// <summary>
        /// Opens the clicked feature in the content area, unless the user chooses to keep a running
        /// video download, which vetoes the switch.
        /// </summary>
        private void ObjectHandler(object sender, EventArgs e)
        {
            if(CheckIfDownloading())
            {
                return;
            }

            XMLFeature objFeature = (XMLFeature)((ButtonItem)sender).Tag;
            // A button without a feature tag only logs an error.
            if (objFeature == null)
            {
                MsgMgr.Instance.WriteSystemMsg("ButtonItem Tag Registered Null; Please repair your installation of the Toolbox (E 0x01)", MsgMgr.WarningIcon.Error);
                return;
            }

            //Create Object
            bool BolClearObjects = false;
            // BolClearObjects comes back true only when ModifyIPluginObject created a new plugin;
            // a reused plugin keeps its place and is simply run again.
            IPlugin LoadedPlugin = ModifyIPluginObject(objFeature, ref BolClearObjects);

            this.pnlObjectHome.SuspendLayout();
            if (BolClearObjects)
            {
                // The new plugin replaces whatever was shown, including the help panel, and must
                // be a Control for this cast.
                pnlObjectHome.Controls.Clear();
                Control tempCtrl = (Control)LoadedPlugin;

                // A plugin that asks for no docking is placed by its anchors instead.
                if (LoadedPlugin.PreferredDockStyle == DockStyle.None)
                {
                    tempCtrl.Anchor = LoadedPlugin.PreferredAnchorStyle;
                    //Anchoring and docking are complicated by the use of a layout manager, and in particular by an AutoSize property being set to true,
                    //so exercise caution when combining anchoring and docking.
                    //What you want to do is set the Dock property to DockStyle.None on the control you are anchoring and the parent control.
                }
                else
                {
                    tempCtrl.Dock = LoadedPlugin.PreferredDockStyle;
                }

                pnlObjectHome.Controls.Add(tempCtrl);

                //Load the control
                LoadedPlugin.Execute(null);
            }
            else
            {
                //Reload the control
                LoadedPlugin.Execute(null);
            }

            this.pnlObjectHome.ResumeLayout(true);
        }

        /// <summary>
        /// Empties the content area, takes the group panels out of the column and drops back to the
        /// InvalidPlugin placeholder. ayPanels keeps its entries until CleanUp runs.
        /// </summary>
        public void ClearObjectHomeScreen()
        {
            this.pnlObjectHome.Controls.Clear();

            foreach (object XPanel in ayPanels)
            {
                ManXpandablePanel.Controls.Remove((Control)XPanel);
            }


            CurrentPlugin = new InvalidPlugin();
        }

        /// <summary>
        /// Returns true only when a video list still has a download running and the user answers
        /// No. In every other video case the list is forced to release its download, and false lets
        /// the caller continue. Non-video plugins never block.
        /// </summary>
        private bool CheckIfDownloading()
        {
            if(CurrentPlugin.GetPlugInType == IntConstants.PlugInType.Video)
            {
                VideoList tempCtrl = (VideoList)CurrentPlugin;
                if(!tempCtrl.IsOkToRemove)
                {
                    DialogResult Result = MessageBox.Show(this, "Switching to a different feature will cancel the current download.\r\nAre you sure you want to do this?", "Cancel Download", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (Result == DialogResult.No) { return true; }
                }

                tempCtrl.ForceRemoval();
            }

            return false;
        }

        #endregion

        #region Images

        /// <summary>
        /// Loads the assembly at FileName and keeps it on ObjValidated. It then reads an embedded
        /// image whose name is ReturnFileNameOnly(false) of the file, then ".Resources.", then
        /// ResourceName. A missing resource gives null, which CheckImageValidity treats as no
        /// image.
        /// </summary>
        private System.Drawing.Image GetImageResource(string FileName, string ResourceName, ref ValidatedObject ObjValidated)
        {
            ObjValidated.AssemblyRef = Assembly.LoadFrom(FileName);
            string FilenameWE = FileName.ReturnFileNameOnly(false);
            Stream StrStream = ObjValidated.AssemblyRef.GetManifestResourceStream(FilenameWE + ".Resources." + ResourceName);

            if (StrStream == null)
            {
                return null;
            }

            return Image.FromStream(StrStream);
        }

        /// <summary>
        /// Feature icons are looked up by name through SystemInformationMgr.
        /// </summary>
        private System.Drawing.Image GetImageResource(string ResourceName)
        {
            return SystemInformationMgr.Instance.GetResourceImage(ResourceName);
        }

        #endregion

        #region Plugins

        /// <summary>
        /// Decides which plugin shows a feature: it reuses CurrentPlugin when it fits, and
        /// otherwise disposes it and creates a new one. ClearObjects is set true exactly when a new
        /// control goes into CurrentPlugin, and is never reset to false here.
        /// </summary>
        private IPlugin ModifyIPluginObject(XMLFeature Feature, ref bool ClearObjects)
        {
            if (CurrentPlugin == null)
            {
                //Create Plugin if not avaliable.
                CurrentPlugin = new InvalidPlugin();
            }

            // A busy plugin that refuses to be overridden is returned as is, with ClearObjects
            // unchanged, so the click just runs it again.
            if(CurrentPlugin.IsBusy)
            {
                if(!CurrentPlugin.TryOverrideIsBusyWindow())
                {
                    //CurrentPlugin should already have written a message here.
                    return CurrentPlugin;
                }
            }

            switch (Feature.FeatureType)
            {
                case XMLConstants.FT_Types.Website:
                    {
                        bool OpenExternally = Feature.OpenExternally;

                        IWebsite TempObject;
                        // An embedded website reuses an InternalWebsite control and only retags
                        // and renames it. A different plugin type, or an external or update-window
                        // website, is replaced.
                        if(OpenExternally == false)
                        {
                            if (CurrentPlugin.GetPlugInType != IntConstants.PlugInType.Website)
                            {
                                if (CurrentPlugin != null)
                                {
                                    CurrentPlugin.Dispose();
                                }

                                CurrentPlugin = new InternalWebsite();
                                ClearObjects = true;
                            }
                            else
                            {
                                //2 Websites are the same, but which type? Recreate object
                                TempObject = (IWebsite)CurrentPlugin;
                                if (TempObject.GetTypeOfWebsiteControl == OEMConstants.WebSiteTypeConstants.External)
                                {
                                    if (CurrentPlugin != null)
                                    {
                                        CurrentPlugin.Dispose();
                                    }

                                    CurrentPlugin = new InternalWebsite();
                                    ClearObjects = true;
                                }
                                else if (TempObject.GetTypeOfWebsiteControl == OEMConstants.WebSiteTypeConstants.UpdateWindow)
                                {
                                    if (CurrentPlugin != null)
                                    {
                                        CurrentPlugin.Dispose();
                                    }

                                    CurrentPlugin = new InternalWebsite();
                                    ClearObjects = true;
                                }
                            }
                            
                            InternalWebsite OutputIntWeb = (InternalWebsite)CurrentPlugin;
                            OutputIntWeb.Tag = Feature; //Organize
                            OutputIntWeb.SetControlName(Feature.ObjectName); //Organize
                            return OutputIntWeb;
                        }
                        else if (OpenExternally == true)
                        {
                            // External websites follow the same rule with ExternalWebsite,
                            // replacing internal and update-window websites.
                            if (CurrentPlugin.GetPlugInType != IntConstants.PlugInType.Website)
                            {
                                if (CurrentPlugin != null)
                                {
                                    CurrentPlugin.Dispose();
                                }

                                CurrentPlugin = new ExternalWebsite();
                                ClearObjects = true;
                            }
                            else
                            {
                                //2 Websites are the same, but which type? Recreate object

                                TempObject = (IWebsite)CurrentPlugin;
                                if (TempObject.GetTypeOfWebsiteControl == OEMConstants.WebSiteTypeConstants.Internal)
                                {
                                    if (CurrentPlugin != null)
                                    {
                                        CurrentPlugin.Dispose();
                                    }

                                    CurrentPlugin = new ExternalWebsite();
                                    ClearObjects = true;
                                }
                                else if (TempObject.GetTypeOfWebsiteControl == OEMConstants.WebSiteTypeConstants.UpdateWindow)
                                {
                                    if (CurrentPlugin != null)
                                    {
                                        CurrentPlugin.Dispose();
                                    }

                                    CurrentPlugin = new ExternalWebsite();
                                    ClearObjects = true;
                                }
                            }
                            
                            ExternalWebsite OutputIntWeb = (ExternalWebsite)CurrentPlugin;
                            OutputIntWeb.Tag = Feature; //Organize
                            OutputIntWeb.SetControlName(Feature.ObjectName); //Organize
                            return OutputIntWeb;
                        }                       
                        break;
                    }
                case XMLConstants.FT_Types.Video:
                    {
                        // One VideoList serves all video features; switching videos only changes
                        // its Tag.
                        if (CurrentPlugin.GetPlugInType != IntConstants.PlugInType.Video)
                        {
                            if (CurrentPlugin != null)
                            {
                                CurrentPlugin.Dispose();
                            }

                            CurrentPlugin = new VideoList();
                            ClearObjects = true;
                        }

                        VideoList OutputVideoPlayer = (VideoList)CurrentPlugin;
                        OutputVideoPlayer.Tag = Feature;
                        
                        return OutputVideoPlayer;
                    }
                case XMLConstants.FT_Types.Object:
                    {
                        // An object plugin is rebuilt when another kind of plugin is shown or when
                        // the current one was created for a different feature object.
                        if (CurrentPlugin.GetPlugInType != IntConstants.PlugInType.Object || (XMLFeature)CurrentPlugin.Tag != Feature)
                        {
                            Assembly plugInAssembly = GetLoadedAssembly(Feature.ObjectContainer);

                            // When the container is found in neither place GetLoadedAssembly
                            // checks, an ErrorPlugin is shown in place of the feature.
                            if (plugInAssembly == null)
                            {
                                if (CurrentPlugin != null)
                                {
                                    CurrentPlugin.Dispose();
                                }

                                CurrentPlugin = new ErrorPlugin("Failure in Opening Plugin");
                                ClearObjects = true;
                                return CurrentPlugin;
                            }

                            Type ObjType = plugInAssembly.GetType(Feature.ObjectType);


                            if (CurrentPlugin.GetPlugInType.GetType().ToString() == ObjType.ToString())
                            {
                                return CurrentPlugin;
                            }

                            if (CurrentPlugin != null)
                            {
                                CurrentPlugin.Dispose();
                            }

                            // The type named by ObjectType is created through its parameterless
                            // constructor and must implement IPlugin.
                            CurrentPlugin = (IPlugin)Activator.CreateInstance(ObjType);
                            CurrentPlugin.SetControlName(Feature.ObjectName);
                            CurrentPlugin.Tag = Feature;
                            ClearObjects = true;


                            //Check
                            ValidateEligibility(ref CurrentPlugin);
                        }

                        UserControl OutputObject;
                        // A plugin that is not a UserControl is reported to the user and replaced
                        // by an InvalidPlugin for display.
                        try
                        {
                            OutputObject = (UserControl)CurrentPlugin;
                        }
                        catch (InvalidCastException)
                        {
                            MessageBox.Show("An error occured while attempting to load a module. Please update your client or contact support.");
                            OutputObject = new InvalidPlugin();
                        }
                        // The feature stored on the returned control's Tag is how the next click
                        // tells whether the same feature is already shown.
                        OutputObject.Tag = Feature;

                        return (IPlugin)OutputObject;
                    }
                default:
                    {
                        return CurrentPlugin;
                    }
            }

            return CurrentPlugin;
        }

        /// <summary>
        /// Outside app debug mode, every newly created object plugin is answered with an
        /// unsupported-action dialog and replaced by InvalidPlugin. Because the caller passes the
        /// CurrentPlugin field by ref, the replacement lands in that field. In debug mode the
        /// plugin is kept.
        /// </summary>
        private void ValidateEligibility(ref IPlugin CurrentPlugin)
        {
            if (SystemInformationMgr.Instance.MainWindow.AppDebug)
            {
                return;
            }

            System.Windows.Forms.Form Frm = SystemInformationMgr.Instance.MainWindow.FrmRefPtr;
            TaskDialogInfo objRef = new TaskDialogInfo
            {
                DialogButtons = eTaskDialogButton.Ok,
                DialogColor = eTaskDialogBackgroundColor.Red,
                TaskDialogIcon = eTaskDialogIcon.ShieldStop,
                Header = "Unsupported Action",
                Title = "Unsupported",
                Text = "This function is not supported using this tool. Please reference the OEM Software to use this function."
            };

            eTaskDialogResult result = TaskDialog.Show(Frm, objRef);
            CurrentPlugin = new InvalidPlugin();
        }

        #endregion

        #region Installer

        /// <summary>
        /// Prepares one manufacturer: loads its image from the package named by the last part of
        /// RemotePackage, downloading it when missing, then checks each object feature's module the
        /// same way. For example, a RemotePackage ending in /pkg.dll gives pkg.dll and pkg.dll
        /// under Modules; with no slash, LastIndexOf gives -1 and the whole string is used. It
        /// always returns true.
        /// </summary>
        private bool CheckIfCanBeInstalled(XMLManufacturer objManufac, out ValidatedObject ValidObject)
        {
            ValidObject = new ValidatedObject();
            // Stored for GetLoadedAssembly; the paths checked in this method stay relative to the
            // current directory.
            CurExecDir = SystemInformationMgr.Instance.GetApplicationLocation;

            string NewFileName = objManufac.RemotePackage.Substring(objManufac.RemotePackage.LastIndexOf("/") + 1);
            string StrNewPath = Path.Combine("Modules", NewFileName);

            bool DownloadUpdate = true;

            CheckImageValidity(ref ValidObject, ref DownloadUpdate, NewFileName, objManufac.LocalImage, StrNewPath);

            if (DownloadUpdate) //Equals true
            {
                if (!this.IgnoreUpdates)
                {
                    // A failed or skipped download marks the image invalid; a successful one runs
                    // the image check again on the new file.
                    ErrorCode = this.DownloadFile(objManufac.Title, objManufac.RemotePackage, StrNewPath, ref ValidObject);

                    //If the download was successful, try again?
                    if (ErrorCode == 0)
                    {
                        CheckImageValidity(ref ValidObject, ref DownloadUpdate, NewFileName, objManufac.LocalImage, StrNewPath);
                    }
                    else
                    {
                        ValidObject.IsValid = false;
                    }
                }
            }

            foreach (XMLFeature Features in objManufac.FeatureList)
            {
                //Verify each objet.
                if (Features.FeatureType == XMLConstants.FT_Types.Object)
                {
                    // Each object feature starts out assuming a download is needed, until
                    // CheckObjectValidity finds a usable module.
                    DownloadUpdate = true;

                        ValidatedObject ValidObjectFeature = new ValidatedObject();

                        NewFileName = Features.ObjectContainer;
                        StrNewPath = Path.Combine("Modules", NewFileName);

                        CheckObjectValidity(ref ValidObjectFeature, ref DownloadUpdate, NewFileName, Features, StrNewPath);

                        if (DownloadUpdate && !this.IgnoreUpdates) //Equals True
                        {
                            ErrorCode = this.DownloadFile(Features.Title, Features.URL, StrNewPath, ref ValidObjectFeature);

                            if (ErrorCode == 0)
                            {
                                bool DoTask = CheckObjectValidity(ref ValidObjectFeature, ref DownloadUpdate, NewFileName, Features, StrNewPath);
                            }
                            else
                            {
                                ValidObjectFeature.IsValid = false;
                            }

                        }

                    // A feature whose module is still invalid after the check and any download is
                    // disabled and logged.
                    if (!ValidObjectFeature.IsValid)
                    {
                        // Setting the type to None hides the feature from GenerateSubItems and
                        // sends ModifyIPluginObject to its default branch.
                        Features.FeatureType = XMLConstants.FT_Types.None;
                        MsgMgr.Instance.WriteSystemMsg(TrainingWindow.E_0x01_Unable_To_Download, MsgMgr.WarningIcon.Error);
                        MsgMgr.Instance.WriteSystemMsg(string.Format(TrainingWindow.E_0x01_Satellite_Name, NewFileName), MsgMgr.WarningIcon.Error);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Looks for the module first under its own name, then under Modules; if one exists, the
        /// ObjectType type is created and disposed as an IPlugin to prove it loads. Either way
        /// DownloadUpdate is cleared and the object marked valid, but a throwing Dispose makes it
        /// return false. If neither file exists, nothing changes and false comes back, so the
        /// caller still downloads. A missing type name gives a null type, which
        /// Activator.CreateInstance throws on.
        /// </summary>
        private bool CheckObjectValidity(ref ValidatedObject ValidObject, ref bool DownloadUpdate, string ContainerFileName, XMLFeature Feature, string StrNewPath)
        {
            if (System.IO.File.Exists(ContainerFileName)) //Not in Debug Mode
            {
                Assembly RemoteAssemblyRef = Assembly.LoadFrom(Feature.ObjectContainer);
                Type RemoteObjType = RemoteAssemblyRef.GetType(Feature.ObjectType);
                ValidObject.LoadedObject = Activator.CreateInstance(RemoteObjType);

                if (ValidObject.LoadedObject != null)
                {
                    try
                    {
                        IPlugin Object2Dispose = (IPlugin)ValidObject.LoadedObject;
                        Object2Dispose.Dispose();
                    }
                    catch (Exception objEx) //To dispose previous versions of the class.
                    {
                        ValidObject.IsValid = true;
                        DownloadUpdate = false;
                        RemoteAssemblyRef = null;
                        RemoteObjType = null;
                        ValidObject.LoadedObject = null;
                        return false;
                    }

                    ValidObject.IsValid = true;
                    DownloadUpdate = false;
                    RemoteAssemblyRef = null;
                    RemoteObjType = null;
                    ValidObject.LoadedObject = null;

                    return true;
                }
            }
            else if (System.IO.File.Exists(StrNewPath)) //Not in Debug Mode
            {
                Assembly RemoteAssemblyRef = Assembly.LoadFrom(StrNewPath);
                Type RemoteObjType = RemoteAssemblyRef.GetType(Feature.ObjectType);
                ValidObject.LoadedObject = Activator.CreateInstance(RemoteObjType);

                if (ValidObject.LoadedObject != null)
                {
                    try
                    {
                        IPlugin Object2Dispose = (IPlugin)ValidObject.LoadedObject;
                        Object2Dispose.Dispose();
                    }
                    catch (Exception objEx) //To dispose previous versions of the class.
                    {
                        ValidObject.IsValid = true;
                        DownloadUpdate = false;
                        RemoteAssemblyRef = null;
                        RemoteObjType = null;
                        ValidObject.LoadedObject = null;
                        return false;
                    }

                    ValidObject.IsValid = true;
                    DownloadUpdate = false;
                    RemoteAssemblyRef = null;
                    RemoteObjType = null;
                    ValidObject.LoadedObject = null;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Finds a plugin container by its name relative to the current directory first, then in
        /// the Modules folder under CurExecDir; returns null when neither exists.
        /// </summary>
        private Assembly GetLoadedAssembly(string ContainerName)
        {
            string StrNewPath = Path.Combine(Path.Combine(CurExecDir, "Modules"), ContainerName);

            if (System.IO.File.Exists(ContainerName))
            {
                return Assembly.LoadFrom(ContainerName);
            }
            else if (System.IO.File.Exists(StrNewPath))
            {
                return Assembly.LoadFrom(StrNewPath);
            }

            return null;
        }

        /// <summary>
        /// Starts a download to StrNewPath and blocks in a loop until the progress handler sets
        /// FileIsDownloaded, sleeping 50 ms and pumping messages on each pass. Returns -1 when the
        /// user aborts all updates, -2 when this one is skipped, and otherwise 0.
        /// </summary>
        public int DownloadFile(string Title, string URL, string StrNewPath, ref ValidatedObject ValidObject)
        {
            this.OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs(string.Format("Updating Software: {0}", Title), null, null, null, null, UpdateFocus.Status));
            FileIsDownloaded = false;
            NetUtils NetDownloader = new NetUtils();
            // A new downloader is created and subscribed on every call.
            NetDownloader.FileDownloadingEvnt += new FileDownloadStatus(NetDownloader_FileDownloadingEvnt);
            NetDownloader.URL = URL;
            NetDownloader.DownloadFullPathAndFilename = StrNewPath;
            Start = DateTime.Now;
            NetDownloader.DownloadFile();

            while (FileIsDownloaded == false)
            {
                Thread.Sleep(50);

                TimeSpan CurrentTimeSpan = new TimeSpan(DateTime.Now.Ticks - Start.Ticks); //3 Minute Timeout.
                // Minutes is the whole-minute part, so the prompt first appears at three minutes:
                // at 2:59 it is 2, and at 3:00 it is 3.
                if (CurrentTimeSpan.Minutes > 2)
                {
                    DialogResult Result = MessageBox.Show("Downloading is take much longer than expected ( > 2 Minutes). Would you like to skip this download?\r\nThis can be due to an unstable internet connection; unavailable DNS servers, or other ISP related issues.\r\n Abort: Cancels all software updates\r\nRetry: Attempts again to download.Ignore: Cancels current download, but will attempt the next upgrade.", "Issues with download", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);

                    if (Result == DialogResult.Retry)
                    {
                        // Retry only restarts the clock; the same download keeps running.
                        Start = DateTime.Now;
                    }
                    else if (Result == DialogResult.Abort)
                    {
                        // Abort also stops every later download in this control, through
                        // IgnoreUpdates.
                        IgnoreUpdates = true;
                        ValidObject.IsValid = false;
                        return -1;
                    }
                    else
                    {
                        ValidObject.IsValid = false;
                        //Ignore
                        return -2;
                    }
                }
                else
                {
                    // Pumping messages keeps the window responsive while it waits.
                    Application.DoEvents();
                }
            }
            return 0;
        }
        #endregion

        #region Dimming

        /// <summary>
        /// Covers the whole control with a panel whose colour has alpha 10 of 255, anchored on all
        /// sides so it follows resizing, and brings it to the front. DoEvents lets it paint at
        /// once.
        /// </summary>
        public void Dim()
        {
            this.DimmingPanel = new Panel();
            this.DimmingPanel.BackColor = Color.FromArgb(10, 47, 47, 47);
            this.DimmingPanel.Size = this.Size;
            this.DimmingPanel.Location = new Point(0, 0);
            this.DimmingPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.Controls.Add(this.DimmingPanel);
            this.DimmingPanel.BringToFront();
            Application.DoEvents();
        }

        /// <summary>
        /// Takes the dimming panel back out of the control.
        /// </summary>
        public void UnDim()
        {
            this.Controls.Remove(this.DimmingPanel);
        }

        #endregion

        /// <summary>
        /// Finds the manufacturer image and decides whether its package must be downloaded. With no
        /// package name, nothing is downloaded and no image is loaded. Otherwise the package is
        /// tried under its own name and then under Modules, and a found image marks it valid and
        /// cancels the download. A waiting file with the _x suffix, left by the progress handler,
        /// also cancels the download so the same update is not fetched twice.
        /// </summary>
        private void CheckImageValidity(ref ValidatedObject ValidObject, ref bool DownloadUpdate, string ContainerFileName, string LocalImage, string StrNewPath)
        {
            if (String.IsNullOrEmpty(ContainerFileName) && String.IsNullOrEmpty(LocalImage))
            {
                DownloadUpdate = false;
                ContainerFileName = "ElroLio.Toolbox.Resources.dll";
                LocalImage = "empty.png";
                return;
            }
            else if (String.IsNullOrEmpty(ContainerFileName))
            {
                if (!String.IsNullOrEmpty(LocalImage))
                {
                    DownloadUpdate = false;
                    ContainerFileName = "ElroLio.Toolbox.Resources.dll";
                    return;
                }
            }

            if (File.Exists(ContainerFileName)) //Not in Debug Mode
            {
                ValidObject.LoadedImage = GetImageResource(ContainerFileName, LocalImage, ref ValidObject);
                if (ValidObject.LoadedImage != null)
                {
                    ValidObject.IsValid = true;
                    DownloadUpdate = false;
                    return;
                }
            }
            else if (File.Exists(StrNewPath)) //In Debug Mode
            {
                ValidObject.LoadedImage = GetImageResource(StrNewPath, LocalImage, ref ValidObject);
                if (ValidObject.LoadedImage != null)
                {
                    ValidObject.IsValid = true;
                    DownloadUpdate = false;
                    return;
                }
            }

            if (File.Exists(StrNewPath + "_x"))
            {
                DownloadUpdate = false;
            }
        }

        #region Event Handlers

        /// <summary>
        /// Forwards progress as a 0 to 100 status, and on completion either discards an incomplete
        /// file or moves the finished one into place.
        /// </summary>
        private void NetDownloader_FileDownloadingEvnt(object sender, ProgressEventArgs args)
        {
            if (!args.Completed)
            {
                this.OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("", 0, 100, args.Percent, null, UpdateFocus.Progress));
            }
            else if (args.Completed == true)
            {
                // Completion below 100 percent counts as failure: the partial file is deleted and
                // ErrorCode is set to -1.
                if (args.Percent != 100)
                {
                    this.OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("", null, null, args.Percent, true, UpdateFocus.Progress));
                    File.Delete(args.FileName);
                    ErrorCode = -1;
                }
                else
                {
                    this.OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("", 0, 100, 100, null, UpdateFocus.Progress));

                    // The downloader's file name carries NetUtils.POSTFIX; removing it gives the
                    // target path that was passed to DownloadFile.
                    string OriginalFileName = args.FileName.Substring(0, args.FileName.Length - NetUtils.POSTFIX.Length);

                    // When the target already exists, the new file is moved to the target plus _x
                    // and the user is told it will be used on the next run. If such a file is
                    // already waiting, nothing is moved.
                    if (File.Exists(OriginalFileName))
                    {
                        OriginalFileName += "_x";
                        if (!File.Exists(OriginalFileName))
                        {
                            DialogResult drRes = System.Windows.Forms.MessageBox.Show("Additional components were added to support the new updates. These components will be available the next time the Toolbox is run.",
                                "Update Successful", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                            File.Move(args.FileName, OriginalFileName); //Override with new one.
                        }
                    }
                    else //No other version exists, so just move it.
                    {
                        File.Move(args.FileName, OriginalFileName); //Override with new one.
                    }

                    ErrorCode = 0;
                }

                // Every completion ends DownloadFile's wait loop.
                FileIsDownloaded = true;
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a toolbar, holding the directions and a hidden Update button, above a panel.
        /// That panel holds the collapsible group column on the left, a splitter, and the content
        /// area that plugins fill. Size changes of the column drive ResizeGroupings.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingWindow));
            this.pnlObjectHome = new DevComponents.DotNetBar.PanelEx();
            this.PnlHomeHelp = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.lbl_Directions = new DevComponents.DotNetBar.LabelItem();
            this.m_UpdateButton = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.ManXpandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.pnlObjectHome.SuspendLayout();
            this.PnlHomeHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlObjectHome
            // 
            this.pnlObjectHome.AutoScroll = true;
            this.pnlObjectHome.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlObjectHome.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlObjectHome.Controls.Add(this.PnlHomeHelp);
            this.pnlObjectHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlObjectHome.Location = new System.Drawing.Point(182, 0);
            this.pnlObjectHome.Name = "pnlObjectHome";
            this.pnlObjectHome.Size = new System.Drawing.Size(568, 468);
            this.pnlObjectHome.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlObjectHome.Style.BackColor1.Color = System.Drawing.Color.FromArgb(244, 242, 232);
            this.pnlObjectHome.Style.BackColor2.Color = System.Drawing.Color.FromArgb(244, 242, 232);
            this.pnlObjectHome.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlObjectHome.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlObjectHome.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlObjectHome.Style.GradientAngle = 90;
            this.pnlObjectHome.TabIndex = 15;
            // 
            // PnlHomeHelp
            // 
            this.PnlHomeHelp.CanvasColor = System.Drawing.SystemColors.Control;
            this.PnlHomeHelp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PnlHomeHelp.Controls.Add(this.labelX1);
            this.PnlHomeHelp.Location = new System.Drawing.Point(41, 19);
            this.PnlHomeHelp.Name = "PnlHomeHelp";
            this.PnlHomeHelp.Size = new System.Drawing.Size(492, 401);
            this.PnlHomeHelp.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.PnlHomeHelp.Style.BackColor1.Color = System.Drawing.Color.White;
            this.PnlHomeHelp.Style.BackColor2.Color = System.Drawing.Color.FromArgb(244, 239, 234);
            this.PnlHomeHelp.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.PnlHomeHelp.Style.BorderColor.Color = System.Drawing.Color.FromArgb(177, 148, 86);
            this.PnlHomeHelp.Style.BorderWidth = 2;
            this.PnlHomeHelp.Style.CornerDiameter = 30;
            this.PnlHomeHelp.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.PnlHomeHelp.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.PnlHomeHelp.Style.GradientAngle = 90;
            this.PnlHomeHelp.TabIndex = 1;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Image = ((System.Drawing.Image)(resources.GetObject("labelX1.Image")));
            this.labelX1.Location = new System.Drawing.Point(22, 2);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(449, 397);
            this.labelX1.TabIndex = 0;
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "bar1 (bar1)";
            this.bar1.AccessibleName = "bar1";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.AntiAlias = true;
            this.bar1.CanAutoHide = false;
            this.bar1.CanCustomize = false;
            this.bar1.CanDockBottom = false;
            this.bar1.CanDockLeft = false;
            this.bar1.CanDockRight = false;
            this.bar1.CanDockTab = false;
            this.bar1.CanReorderTabs = false;
            this.bar1.CanUndock = false;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockedBorderStyle = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lbl_Directions,
            this.m_UpdateButton});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(750, 27);
            this.bar1.Stretch = true;
            this.bar1.TabIndex = 17;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // lbl_Directions
            // 
            this.lbl_Directions.Name = "lbl_Directions";
            this.lbl_Directions.Text = "<i>\u00A0Select a support option\u00A0below: </i>";
            // 
            // m_UpdateButton
            // 
            this.m_UpdateButton.BeginGroup = true;
            this.m_UpdateButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.m_UpdateButton.CanCustomize = false;
            this.m_UpdateButton.ForeColor = System.Drawing.Color.Blue;
            this.m_UpdateButton.HotFontBold = true;
            this.m_UpdateButton.Image = ((System.Drawing.Image)(resources.GetObject("m_UpdateButton.Image")));
            this.m_UpdateButton.ImagePaddingVertical = 3;
            this.m_UpdateButton.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.m_UpdateButton.Name = "m_UpdateButton";
            this.m_UpdateButton.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.m_UpdateButton.Text = "Update";
            this.m_UpdateButton.Visible = false;
            this.m_UpdateButton.Click += new System.EventHandler(this.m_UpdateButton_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.pnlObjectHome);
            this.panelEx1.Controls.Add(this.expandableSplitter1);
            this.panelEx1.Controls.Add(this.ManXpandablePanel);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 27);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(750, 468);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(244, 242, 232);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(244, 242, 232);
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.StyleMouseOver.BackColor1.Color = System.Drawing.Color.FromArgb(251, 247, 244);
            this.panelEx1.TabIndex = 18;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(185, 169, 104);
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandableControl = this.ManXpandablePanel;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(167, 173, 182);
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(205, 208, 213);
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(252, 151, 61);
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(255, 184, 94);
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(167, 173, 182);
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(167, 173, 182);
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(205, 208, 213);
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(176, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 468);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 14;
            this.expandableSplitter1.TabStop = false;
            // 
            // ManXpandablePanel
            // 
            this.ManXpandablePanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.ManXpandablePanel.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.RightToLeft;
            this.ManXpandablePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ManXpandablePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.ManXpandablePanel.Location = new System.Drawing.Point(0, 0);
            this.ManXpandablePanel.Name = "ManXpandablePanel";
            this.ManXpandablePanel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.ManXpandablePanel.Size = new System.Drawing.Size(176, 468);
            this.ManXpandablePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.ManXpandablePanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(249, 248, 240);
            this.ManXpandablePanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(244, 242, 232);
            this.ManXpandablePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.ManXpandablePanel.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.ManXpandablePanel.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.ManXpandablePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.ManXpandablePanel.Style.GradientAngle = 90;
            this.ManXpandablePanel.TabIndex = 13;
            this.ManXpandablePanel.TitleHeight = 18;
            this.ManXpandablePanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.ManXpandablePanel.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(238, 235, 219);
            this.ManXpandablePanel.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(225, 220, 193);
            this.ManXpandablePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.ManXpandablePanel.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(181, 168, 98);
            this.ManXpandablePanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.ManXpandablePanel.TitleStyle.GradientAngle = 90;
            this.ManXpandablePanel.TitleText = "Training Options";
            this.ManXpandablePanel.SizeChanged += new System.EventHandler(this.ManXpandablePanel_SizeChanged);
            this.ManXpandablePanel.Resize += new System.EventHandler(this.ManXpandablePanel_Resize);
            // 
            // TrainingWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.bar1);
            this.Name = "TrainingWindow";
            this.Size = new System.Drawing.Size(750, 495);
            this.Load += new System.EventHandler(this.TrainingWindow_Load);
            this.pnlObjectHome.ResumeLayout(false);
            this.PnlHomeHelp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
