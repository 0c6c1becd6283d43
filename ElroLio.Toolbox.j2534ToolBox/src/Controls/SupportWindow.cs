/*
 * Hosts the support area: a left column of collapsible groups, one per catalogue grouping, each
 * listing manufacturer items whose buttons open features in the right-hand host panel.
 * SetupControl rebuilds the column from the Support section of the local settings file. For each
 * manufacturer, CheckIfCanBeInstalled can download missing packages and plugin assemblies,
 * blocking in DownloadFile until the progress handler reports completion. Clicking a feature
 * button runs ObjectHandler, which asks ModifyIPluginObject whether to reuse CurrentPlugin or
 * replace it. Permission bits gathered by PermissionsSheriff decide in ValidateEligibility whether
 * gated plugins may open.
 */
using DevComponents.DotNetBar;
using ElroLio.Shared;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Features;
using ElroLio.Toolbox.Components.BuiltIn.Events;
using ElroLio.Toolbox.Components.BuiltIn.Forms;
using ElroLio.Toolbox.Components.BuiltIn.Objects;
using ElroLio.Toolbox.Components.Interfaces;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Events;
using ElroLio.Toolbox.Core.Managers.Objects;
using ElroLio.Toolbox.Resources.Properties;
using BelteNia.ExtLib.Utilities;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ElroLio.Toolbox.j2534ToolBox.Controls
{
    /// <summary>
    /// User control for the support tab; it also implements IDimableForm so a caller can lay a
    /// translucent overlay over it with Dim and remove it with UnDim.
    /// </summary>
    public class SupportWindow : UserControl, IDimableForm
    {
        private const string E_0x00_Not_Implemented = "Not Implemented (E 0x00)";
        /// <summary>
        /// Written, followed by the satellite-name line below, when a plugin feature is still
        /// invalid after validation and any download attempt.
        /// </summary>
        private const string E_0x01_Unable_To_Download = "Obtaining sattelite code failed. Please check your internet connection and try again. (E 0x01)";
        private const string E_0x01_Satellite_Name = "Satellite name: {0}";
        /// <summary>
        /// Used only as the permission bit index that feeds BIP_SUPPORT in PermissionsSheriff;
        /// nothing in this class uses it as a size.
        /// </summary>
        private const int PANEL_SIZE = 20;

        /// <summary>
        /// Result of the last download; DownloadFile's caller assigns its return value here, and
        /// the progress handler sets -1 or 0 when a download ends.
        /// </summary>
        private int ErrorCode;
        /// <summary>
        /// Cleared when a download starts and set by the progress handler once it finishes;
        /// DownloadFile polls it to know when to stop waiting.
        /// </summary>
        private bool FileIsDownloaded;
        /// <summary>
        /// Time the current download wait began; DownloadFile sets it again when the user chooses
        /// Retry, which starts a fresh wait window.
        /// </summary>
        private DateTime Start;
        /// <summary>
        /// Overlay created by each Dim call and removed by UnDim.
        /// </summary>
        private Panel DimmingPanel;
        private bool m_DebugMode = false;
        /// <summary>
        /// Support section of the local settings file; it provides the groups, the manufacturers
        /// and FindStyle lookups.
        /// </summary>
        private XMLSupport XMLSupportRef;
        /// <summary>
        /// Feature instance currently shown in the host panel. It starts as an InvalidPlugin, so
        /// GetPlugInType and IsBusy can be read before any feature has been opened.
        /// </summary>
        private IPlugin CurrentPlugin = new InvalidPlugin();
        /// <summary>
        /// Application folder, set on each CheckIfCanBeInstalled call and read later by
        /// GetLoadedAssembly to find the Modules folder.
        /// </summary>
        private string CurExecDir = string.Empty;
        /// <summary>
        /// Group panels in the order SetupControl created them, which is the reverse of their order
        /// in the file; ResizeGroupings and the accordion handler walk this list.
        /// </summary>
        private ArrayList ayPanels = new ArrayList();
        /// <summary>
        /// Permission flags for the five gated plugin names. They stay true until
        /// PermissionsSheriff copies the real bits in.
        /// </summary>
        private bool BIP_ICHECK = true;
        private bool BIP_VCHECK = true;
        private bool BIP_DCHECK = true;
        private bool BIP_DBCHECK = true;
        private bool BIP_SUPPORT = true;

        private IContainer components;
        private Bar bar1;
        private LabelItem lbl_Directions;
        private ButtonItem m_UpdateButton;
        private PanelEx panelEx1;
        private PanelEx pnlObjectHome;
        private PanelEx PnlHomeHelp;
        private LabelX labelX1;
        private ExpandableSplitter expandableSplitter1;
        private ExpandablePanel ManXpandablePanel;

        /// <summary>
        /// Set when the user picks Abort in a slow download. After that, every later
        /// CheckIfCanBeInstalled call skips downloading; only the constructor sets it back to
        /// false.
        /// </summary>
        private bool IgnoreUpdates { get; set; }

        #region Events
        /// <summary>
        /// Raised with download status text and progress so a listening window, such as the
        /// Updating dialog, can show them.
        /// </summary>
        public event XMLStatusUpdating XMLStatusUpdated;

        /// <summary>
        /// Raises XMLStatusUpdated; when nothing is subscribed, the call does nothing.
        /// </summary>
        public virtual void OnXMLStatusUpdated(XmlStatusUpdatingEventArgs e)
        {
            if (XMLStatusUpdated != null)
            {
                XMLStatusUpdated(this, e);
            }
        }
        #endregion

        #region Public

        /// <summary>
        /// Builds the designer layout. Updates are allowed from the start, so the first catalogue
        /// load may download packages.
        /// </summary>
        public SupportWindow()
        {
            InitializeComponent();
            IgnoreUpdates = false;
        }

        /// <summary>
        /// Subscribes to permission changes and applies the current permissions once. Does nothing
        /// when no main window exists, as in the designer.
        /// </summary>
        private void SupportWindow_Load(object sender, EventArgs e)
        {
            //avoids check not working in desinger;
            if (ElroLio.Toolbox.Core.Managers.SystemInformationMgr.Instance.MainWindow == null)
                return;

            //overriede the Permissions bits and sets up the permissions bitset
            if (UserInformationMgr.Instance != null)
                UserInformationMgr.Instance.OnPermissionsChangedEvent += Instance_OnPermissionsChangedEvent;

            // Applies the permissions held now; the subscription above only catches later changes.
            PermissionsSheriff(UserInformationMgr.Instance.Permissions);
        }
        /// <summary>
        /// Re-applies the flags each time the user's permissions change, so a plugin opened
        /// afterwards is checked against the new set.
        /// </summary>
        private void Instance_OnPermissionsChangedEvent(object sender, PermissionsChangedEventArgs _void)
        {
            PermissionsSheriff(_void.Permissions);
        }
        /// <summary>
        /// Copies bits 16 to 19 and bit PANEL_SIZE into the BIP flags. The BitArray needs at least
        /// 21 bits, or the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public void PermissionsSheriff(BitArray PermissionSet)
        {
            BIP_ICHECK = PermissionSet[16];
            BIP_VCHECK = PermissionSet[17];
            BIP_DCHECK = PermissionSet[18];
            BIP_DBCHECK = PermissionSet[19];
            BIP_SUPPORT = PermissionSet[PANEL_SIZE];

            // The debug override only shows the Update button; it never hides it. Hiding is done
            // through DebugMode.
            if (ElroLio.Toolbox.Core.Managers.SystemInformationMgr.Instance.MainWindow.AppDebug == true) //used to override visiable on debug mode
            {
                m_UpdateButton.Visible = true;
            }
        }

        /// <summary>
        /// Reloads on demand; the button is visible only in debug mode or when the app runs with
        /// AppDebug.
        /// </summary>
        private void m_UpdateButton_Click(object sender, EventArgs e)
        {
            Reload();
        }
        /// <summary>
        /// The catalogue section is this tab's own, so the item is not needed.
        /// </summary>
        public void LoadXML(object item)
        {
            LoadXML();
        }

        /// <summary>
        /// Rebuilds the group column from the current settings file; an earlier column is cleared
        /// inside SetupControl.
        /// </summary>
        public void LoadXML()
        {
            SetupControl();
        }

        /// <summary>
        /// Shows the Update button when true and hides it when false, so a manual reload is offered
        /// only in debug mode.
        /// </summary>
        public bool DebugMode
        {
            get { return m_DebugMode; }
            set
            {
                m_DebugMode = value;
                if (value == true)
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
        /// Clears the host panel and the group column, then shows the Updating dialog modally with
        /// this control as its BaseForm. It blocks until the dialog closes.
        /// </summary>
        public void Reload()
        {
            // Returns without changes if the user chooses to keep an active video download.
            if (CheckIfDownloading())
                return;

            ClearObjectHomeScreen();
            Updating Updating = new Updating();
            Updating.BaseForm = this;
            Updating.ShowDialog();
        }
        public void RefreshXMLColumn()
        {
            ManXpandablePanel.Refresh();
        }
        #endregion

        #region Events
        /// <summary>
        /// Recomputes the group heights each time the column changes size. Layout is suspended so
        /// the panels resize in one pass.
        /// </summary>
        private void ManXpandablePanel_Resize(object sender, EventArgs e)
        {
            ManXpandablePanel.SuspendLayout();
            ResizeGroupings();
            ManXpandablePanel.ResumeLayout(true);
        }
        /// <summary>
        /// Shows or hides every child except the title bar as the column expands or collapses, so
        /// collapsed group panels do not draw over the narrow strip.
        /// </summary>
        private void ManXpandablePanel_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            foreach (Control ctl in ManXpandablePanel.Controls)
            {
                if (ctl != ManXpandablePanel.TitlePanel)
                {
                    ctl.Visible = e.NewExpandedValue;
                }
            }
        }
        #endregion

        #region Private
        /// <summary>
        /// Empties the column down to its title bar and forgets the group panels, ready for
        /// SetupControl to add new ones.
        /// </summary>
        private void CleanUp()
        {
            ManXpandablePanel.SuspendLayout();
            for (int I = 0; I < ManXpandablePanel.Controls.Count; I++)
            {
                // The title bar is found by its text and full type name. All controls are then
                // cleared and only that bar is re-added; if no control matches, nothing is
                // removed.
                if (ManXpandablePanel.Controls[I].Text == "Manufacturers")
                {
                    if (ManXpandablePanel.Controls[I].GetType().ToString() == "DevComponents.DotNetBar.PanelExTitle")
                    {
                        PanelExTitle TmpPanel = (PanelExTitle)ManXpandablePanel.Controls[I];
                        ManXpandablePanel.Controls.Clear();
                        ManXpandablePanel.Controls.Add(TmpPanel);
                    }
                }
            }

            ManXpandablePanel.ResumeLayout(true);
            // Loads the Support section again and empties ayPanels, so resizing and the accordion
            // handler no longer see the old panels.
            XMLSupportRef = Toolbox.Core.Managers.XMLMgr.Instance.LocalSettingsFile.Support;
            ayPanels.Clear();
        }
        /// <summary>
        /// Builds the column: group panels first, then one sidebar item per manufacturer inside its
        /// group. Manufacturers depend on the ExPanel and ExPanelSideBar that GenerateGrouping
        /// stored on their grouping, so the groups must be built first.
        /// </summary>
        private void SetupControl()
        {
            // Any missing section of the settings file leaves the column as it is.
            if (XMLMgr.Instance.LocalSettingsFile.Flashing == null || XMLMgr.Instance.LocalSettingsFile.Diagnostics == null || XMLMgr.Instance.LocalSettingsFile.Support == null)
            {
                return;
            }

            CleanUp();

            XMLSupportRef = Toolbox.Core.Managers.XMLMgr.Instance.LocalSettingsFile.Support;
            ManXpandablePanel.SuspendLayout();

            // Walks the groups from last to first. With Dock Top, a control added later docks
            // above the ones added before it, so the first group in the file ends up at the top.
            int i = XMLSupportRef.Groups.Count - 1;
            while (i >= 0)
            {
                Grouping DetailedGroup = (Grouping)XMLSupportRef.Groups[i];
                ExpandablePanel xP = GenerateGrouping(ref DetailedGroup);
                ayPanels.Add(xP);
                ManXpandablePanel.Controls.Add(xP);
                // Each panel is expanded once and then collapsed. It stays open only when
                // DefaultOpen is set, so several groups can start open.
                xP.Expanded = true;
                xP.Expanded = false;
                if (DetailedGroup.DefaultOpen)
                {
                    xP.Expanded = true;
                }
                i--;

            }
            // Runs once all panels exist, because the height of each expanded panel depends on the
            // title heights of all of them.
            ResizeGroupings();

            // Checking whether a manufacturer can be installed may download files, so the column
            // can take a long time to fill.
            for (int j = 0; j < XMLSupportRef.Manufacturers.Count; j++)
            {
                XMLManufacturer Manufac = (XMLManufacturer)XMLSupportRef.Manufacturers[j];
                // Both layouts are suspended while the item is added, and they are resumed on both
                // paths before any exception is thrown.
                Manufac.GroupingRef.ExPanel.SuspendLayout();
                Manufac.GroupingRef.ExPanelSideBar.SuspendLayout();
                SideBarPanelItem ButtonsForMan = GenerateManufacturer(Manufac);
                if ((ButtonsForMan != null))
                {
                    Manufac.GroupingRef.ExPanelSideBar.Panels.Add(ButtonsForMan);
                    Manufac.GroupingRef.ExPanel.ResumeLayout(true);
                    Manufac.GroupingRef.ExPanelSideBar.ResumeLayout(true);
                }
                else
                {
                    Manufac.GroupingRef.ExPanel.ResumeLayout(true);
                    Manufac.GroupingRef.ExPanelSideBar.ResumeLayout(true);
                    throw new System.ApplicationException(string.Format("Manufacturer {0} is corrupted.", Manufac.Title));
                }
            }

            ManXpandablePanel.ResumeLayout(true);
        }
        /// <summary>
        /// Shares the column height among the groups. Example: a column 468 high with three groups
        /// whose style PanelSize is 26 and PanelSizeOffset is 0 gives Offset 78, so each expanded
        /// group is 390 high.
        /// </summary>
        private void ResizeGroupings()
        {
            int Offset = 0;
            int AddToOffset = 0;
            //resize
            foreach (ExpandablePanel ePanel in ayPanels)
            {
                // GenerateGrouping always sets Tag to the group's style. The manufacturer style is
                // a fallback, and the title height is used only when both are null.
                XMLItemStyle RefStyle = ePanel.Tag != null ? (XMLItemStyle)ePanel.Tag : Toolbox.Core.Managers.Objects.XMLConstants.MY_MANUFAC; //force it to use the manufacturer style on the panel size to make sure its consistant
                if ((RefStyle != null))
                {
                    Offset += RefStyle.PanelSize;
                    AddToOffset += RefStyle.PanelSizeOffset;
                }
                else
                {
                    Offset += ePanel.TitleHeight;
                }
            }

            // Space left for the one open group after every title bar has been counted.
            int GroupPanelHeight = ManXpandablePanel.Height - Offset;

            foreach (ExpandablePanel ePanel in ayPanels)
            {
                // Only the height of the expanded bounds changes; collapsed panels keep their
                // title height until they are opened.
                ePanel.ExpandedBounds = new System.Drawing.Rectangle(0, ePanel.ExpandedBounds.Y, ePanel.ExpandedBounds.Width, GroupPanelHeight + AddToOffset);
                if (ePanel.Expanded)
                    ePanel.Height = GroupPanelHeight + AddToOffset;
            }
        }
        /// <summary>
        /// Creates a collapsed group panel holding a docked SideBar and styles it from the group's
        /// linked style. The panel and sidebar are written back onto the grouping through the ref
        /// parameter, which is how SetupControl later reaches them.
        /// </summary>
        private ExpandablePanel GenerateGrouping(ref Grouping Grp)
        {
            ExpandablePanel xP = new ExpandablePanel();
            SideBar SideBarPanel = new SideBar();

            Grp.ExPanel = xP;
            Grp.ExPanelSideBar = SideBarPanel;

            XMLItemStyle ObjStyle = XMLSupportRef.FindStyle(Grp.StyleName);

            // A group whose StyleName has no matching style stops the whole column build with an
            // ApplicationException.
            if (ObjStyle == null)
            {
                throw new System.ApplicationException(string.Format("Can not find linked style: {0}", Grp.StyleName));
            }

            // The style is stored on the panel so ResizeGroupings can read PanelSize and
            // PanelSizeOffset without looking it up again.
            xP.Tag = ObjStyle;

            xP.ColorSchemeStyle = eDotNetBarStyle.Office2010;
            xP.Controls.Add(SideBarPanel);
            xP.Dock = DockStyle.Top;
            xP.Expanded = false;
            // Starting expanded bounds; ResizeGroupings overwrites their height once all groups
            // exist.
            xP.ExpandedBounds = new System.Drawing.Rectangle(0, 18, 176, 150);
            xP.ExpandButtonVisible = ObjStyle.ExpandButton.Visible;
            xP.Style.Alignment = StringAlignment.Center;
            xP.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            xP.Style.BackColor1.Color = Color.FromArgb(194, 180, 112);
            xP.Style.BackColor1.Alpha = 255;
            xP.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            xP.Style.BackColor2.Color = Color.FromArgb(194, 180, 112);
            xP.Style.BackColor2.Alpha = 255;
            xP.CanvasColor = Color.FromArgb(194, 180, 112);
            xP.Style.Border = eBorderType.SingleLine;
            xP.Style.BorderColor.ColorSchemePart = ObjStyle.BorderColor.ColorSchemePart;
            xP.Style.BorderColor.Color = Color.Black;
            xP.Style.BorderColor.Alpha = 255;
            xP.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            xP.Style.GradientAngle = (int)ObjStyle.GradientAngle;
            // The title height comes from the style's PanelSize, the same value ResizeGroupings
            // subtracts for each group.
            xP.TitleHeight = ObjStyle.PanelSize;

            xP.TitleStyle.Alignment = StringAlignment.Center;
            xP.TitleStyle.BackColor1.ColorSchemePart = ObjStyle.Background1.ColorSchemePart;
            xP.TitleStyle.BackColor1.Color = ObjStyle.Background1.bgColor;
            xP.TitleStyle.BackColor2.ColorSchemePart = ObjStyle.Background2.ColorSchemePart;
            xP.TitleStyle.BackColor2.Color = ObjStyle.Background2.bgColor;
            xP.TitleStyle.Border = eBorderType.RaisedInner;
            xP.TitleStyle.BorderColor.ColorSchemePart = ObjStyle.BorderColor.ColorSchemePart;
            xP.TitleStyle.BorderColor.Color = ObjStyle.BorderColor.bgColor;
            xP.TitleStyle.GradientAngle = (int)ObjStyle.GradientAngle;
            xP.TitleText = Grp.Title;

            // A custom title font is used only when the style gives both a font name and a
            // non-zero size; otherwise the default font stays.
            if (ObjStyle.FontString != string.Empty & ObjStyle.FontSize != 0)
            {
                xP.TitleStyle.Font = new Font(ObjStyle.FontString, ObjStyle.FontSize);
            }

            if (ObjStyle.FontColor.IsEmpty)
            {
                xP.TitleStyle.ForeColor.Color = Color.Black;
            }
            else
            {
                xP.TitleStyle.ForeColor.Color = ObjStyle.FontColor;
            }
            xP.ExpandOnTitleClick = true;
            // Lets user clicks on a title bar work as an accordion; see xP_ExpandedChanging.
            xP.ExpandedChanging += xP_ExpandedChanging;
            xP.ShowFocusRectangle = false;

            SideBarPanel.AccessibleRole = AccessibleRole.ToolBar;
            SideBarPanel.Appearance = eSideBarAppearance.Flat;
            SideBarPanel.Dock = DockStyle.Fill;
            SideBarPanel.Style = eDotNetBarStyle.Office2007;
            SideBarPanel.AllowUserCustomize = false;

            return xP;
        }
        /// <summary>
        /// Keeps only one group open at a time when the user opens one. Closing a group never
        /// touches the others.
        /// </summary>
        private void xP_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            // Changes made from code, such as SetupControl opening DefaultOpen groups or this
            // handler closing panels, are left alone, so several groups may be open at once only
            // through code.
            if (e.EventSource == eEventSource.Code)
                return;

            if (e.NewExpandedValue == true)
            {
                foreach (ExpandablePanel ePanel in ayPanels)
                {
                    if ((ExpandablePanel)sender != ePanel)
                    {
                        ePanel.Expanded = false;
                    }
                }
            }
        }
        /// <summary>
        /// Returns a styled sidebar item for one manufacturer, with a button for each visible
        /// feature, or null when the manufacturer cannot be installed. Checking installability may
        /// download files and may mark plugin features as IGNORE before the buttons are built.
        /// </summary>
        private SideBarPanelItem GenerateManufacturer(XMLManufacturer objManufac)
        {
            ValidatedObject ValidObject;

            // Fills ValidObject with the manufacturer's image when it can be loaded from its
            // package.
            if (CheckIfCanBeInstalled(objManufac, out ValidObject) == true)
            {
                XMLItemStyle TmpParentStyle = objManufac.Style;

                // Create an instance of a SidebarPanelItem
                SideBarPanelItem SBPItem = new SideBarPanelItem();

                // Define the style of the sidebar panel
                SBPItem.BackgroundStyle.BackColor1.Color = Color.FromArgb(246, 246, 246);
                SBPItem.BackgroundStyle.BackColor2.Color = Color.FromArgb(250, 250, 250);
                SBPItem.BackgroundStyle.Border = eBorderType.SingleLine;
                SBPItem.BackgroundStyle.BorderColor.Color = objManufac.Style.BorderColor.bgColor;
                SBPItem.BackgroundStyle.ForeColor.Color = SystemColors.ControlText;

                // The hot styles swap Background1 and Background2, so on hover the gradient runs
                // the other way from the normal header.
                SBPItem.HeaderHotStyle.GradientAngle = (int)objManufac.Style.GradientAngle;
                SBPItem.HeaderHotStyle.BackColor1.Color = objManufac.Style.Background2.bgColor;
                SBPItem.HeaderHotStyle.BackColor2.Color = objManufac.Style.Background1.bgColor;
                SBPItem.HeaderHotStyle.ForeColor.Color = SystemColors.ControlText;

                SBPItem.HeaderSideHotStyle.GradientAngle = (int)objManufac.Style.GradientAngle;
                SBPItem.HeaderSideHotStyle.BackColor1.Color = objManufac.Style.Background2.bgColor;
                SBPItem.HeaderSideHotStyle.BackColor2.Color = objManufac.Style.Background1.bgColor;

                SBPItem.HeaderSideStyle.BackColor1.Color = objManufac.Style.Background1.bgColor;
                SBPItem.HeaderSideStyle.BackColor2.Color = objManufac.Style.Background2.bgColor;
                SBPItem.HeaderSideStyle.GradientAngle = (int)objManufac.Style.GradientAngle;
                // The XML border type is mapped to eBorderType by name; Enum.Parse throws if no
                // member has that name.
                SBPItem.HeaderSideStyle.Border = (eBorderType)System.Enum.Parse(typeof(eBorderType), objManufac.Style.BorderType.ToString());
                SBPItem.HeaderSideStyle.BorderColor.Color = objManufac.Style.BorderColor.bgColor;
                SBPItem.HeaderSideStyle.BorderSide = eBorderSide.Left | eBorderSide.Top | eBorderSide.Bottom;

                SBPItem.HeaderStyle.BackColor1.Color = objManufac.Style.Background1.bgColor;
                SBPItem.HeaderStyle.BackColor2.Color = objManufac.Style.Background2.bgColor;
                SBPItem.WordWrap = true;
                SBPItem.HeaderStyle.Border = (eBorderType)System.Enum.Parse(typeof(eBorderType), objManufac.Style.BorderType.ToString());
                SBPItem.HeaderStyle.BorderColor.Color = objManufac.Style.BorderColor.bgColor;
                SBPItem.HeaderStyle.BorderSide = eBorderSide.Right | eBorderSide.Top | eBorderSide.Bottom;
                SBPItem.HeaderStyle.Font = new Font("Arial", 9, FontStyle.Bold);
                SBPItem.HeaderStyle.ForeColor.Color = SystemColors.ControlText;
                SBPItem.HeaderStyle.GradientAngle = (int)objManufac.Style.GradientAngle;

                // LoadedImage stays null when no image could be loaded, so the item then has no
                // picture.
                SBPItem.Image = ValidObject.LoadedImage;
                SBPItem.Text = objManufac.Title;

                //set panel font style
                if (TmpParentStyle.FontString != string.Empty & TmpParentStyle.FontSize != 0)
                {
                    SBPItem.BackgroundStyle.Font = new Font(TmpParentStyle.FontString, TmpParentStyle.FontSize);
                }
                if (TmpParentStyle.FontColor.IsEmpty)
                {
                    SBPItem.BackgroundStyle.ForeColor.Color = Color.Black;
                }
                else
                {
                    SBPItem.BackgroundStyle.ForeColor.Color = TmpParentStyle.FontColor;
                }
                // Buttons are built after the installability check, so features set to IGNORE
                // there get no button.
                SBPItem.SubItems.AddRange(GenerateSubItems(objManufac));
                return SBPItem;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Creates one button per feature that is not hidden, tagged with its feature for
        /// ObjectHandler. Each button uses the feature's icon from shared resources, or a built-in
        /// image for its type when the icon is empty.
        /// </summary>
        private BaseItem[] GenerateSubItems(XMLManufacturer objManufac)
        {
            ArrayList ayButtons = new ArrayList();

            foreach (XMLFeature Feature in objManufac.FeatureList)
            {
                if (!Feature.Hidden)
                {
                    ButtonItem DynButton = new ButtonItem();
                    DynButton.ButtonStyle = eButtonStyle.ImageAndText;
                    switch (Feature.FeatureType)
                    {
                        case Toolbox.Core.Managers.Objects.XMLConstants.FT_Types.HTTP:
                            // Features opened in an external website get a different default globe
                            // image from those opened inside the window.
                            if (Feature.Icon == string.Empty)
                            {
                                if (Feature.OpenExternally)
                                {
                                    DynButton.Image = Toolbox.Resources.Properties.Resources.worldbl;
                                }
                                else
                                {
                                    DynButton.Image = Toolbox.Resources.Properties.Resources.world;
                                }
                            }
                            else
                            {
                                DynButton.Image = GetImageResource(Feature.Icon);
                            }
                            // ObjectHandler reads the feature back from Tag to decide what to
                            // open.
                            DynButton.Tag = Feature;
                            DynButton.Text = Feature.Title;
                            DynButton.Click += ObjectHandler;
                            break;
                        case Toolbox.Core.Managers.Objects.XMLConstants.FT_Types.VID:
                            if (Feature.Icon == string.Empty)
                            {
                                DynButton.Image = Toolbox.Resources.Properties.Resources.films;
                            }
                            else
                            {
                                DynButton.Image = GetImageResource(Feature.Icon);
                            }
                            DynButton.Tag = Feature;
                            DynButton.Text = Feature.Title;
                            DynButton.Click += ObjectHandler;
                            break;
                        case Toolbox.Core.Managers.Objects.XMLConstants.FT_Types.Plugin:
                            if (Feature.Icon == string.Empty)
                            {
                                DynButton.Image = Toolbox.Resources.Properties.Resources.cog;
                            }
                            else
                            {
                                DynButton.Image = GetImageResource(Feature.Icon);
                            }
                            DynButton.Tag = Feature;
                            DynButton.Text = Feature.Title;
                            DynButton.Click += ObjectHandler;
                            break;
                        // Inside the switch, continue moves on to the next feature, so IGNORE and
                        // blank entries add no button. A type matched by no case still adds a
                        // button with no tag, text or click handler.
                        case Toolbox.Core.Managers.Objects.XMLConstants.FT_Types.IGNORE:
                            continue;
                        case Toolbox.Core.Managers.Objects.XMLConstants.FT_Types.BLANK_OBJECT:
                            continue;
                    }

                    int I = ayButtons.Add(DynButton);
                }
            }

            // The list holds only ButtonItem objects, so the typed array converts to BaseItem[]
            // through array covariance.
            return (ButtonItem[])ayButtons.ToArray(typeof(ButtonItem));
        }
        /// <summary>
        /// Opens the clicked feature in the host panel. When ModifyIPluginObject returns a new
        /// instance, the old controls are cleared and the new one is docked or anchored as it
        /// prefers; a reused instance is only executed again.
        /// </summary>
        private void ObjectHandler(object sender, System.EventArgs e)
        {
            // The user may keep an active video download, and then the click is ignored.
            if (CheckIfDownloading())
            {
                return;
            }
            // A button with no feature in its Tag is reported, and nothing opens.
            XMLFeature Feature = (XMLFeature)((ButtonItem)sender).Tag;
            if ((Feature == null))
            {
                MsgMgr.Instance.WriteSystemMsg("ButtonItem Tag Registered Null; Please repair your installation of the Toolbox (E 0x01)", ElroLio.Toolbox.Core.Managers.MsgMgr.WarningIcon.Critical);
                return;
            }

            bool ClearObjects = false;
            // ClearObjects becomes true only when a new instance was created, which tells this
            // handler to swap the hosted control.
            IPlugin TmpObj = ModifyIPluginObject(Feature, ref ClearObjects);

            pnlObjectHome.SuspendLayout();
            if (ClearObjects == true)
            {
                pnlObjectHome.Controls.Clear();
                Control ObjControl = (Control)TmpObj;
                // DockStyle.None means the plugin wants anchoring instead of docking.
                if (TmpObj.PreferredDockStyle == DockStyle.None)
                {
                    ObjControl.Anchor = TmpObj.PreferredAnchorStyle;
                }
                else
                {
                    ObjControl.Dock = TmpObj.PreferredDockStyle;
                }

                pnlObjectHome.Controls.Add(ObjControl);
                TmpObj.Execute(null);
            }
            else
            {
                // A reused instance stays in place and simply runs again with the feature now on
                // its Tag.
                TmpObj.Execute(null);
            }
            pnlObjectHome.ResumeLayout(true);
        }
        /// <summary>
        /// Empties the host panel and takes the group panels out of the column. CurrentPlugin is
        /// reset, so the next click creates a new instance.
        /// </summary>
        public void ClearObjectHomeScreen()
        {
            pnlObjectHome.Controls.Clear();
            foreach (object ExPnlObj in ayPanels)
            {
                ManXpandablePanel.Controls.Remove((Control)ExPnlObj);
            }
            // The old instance is replaced, not disposed, here.
            CurrentPlugin = new InvalidPlugin();
        }
        /// <summary>
        /// Returns true only when a video list is downloading and the user answers No to
        /// cancelling. In every other case with a video list current, ForceRemoval is called before
        /// false is returned, so the caller can go on.
        /// </summary>
        private bool CheckIfDownloading()
        {
            if (this.CurrentPlugin.GetPlugInType == IntConstants.PlugInType.VideoList)
            {
                VideoList CurObj = (VideoList)CurrentPlugin;
                if (CurObj.IsOkToRemove == false)
                {
                    DialogResult dl = MessageBox.Show(this, "Switching to a different feature will cancel the current download.\r\nAre you sure you want to do this?", "Cancel Download", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dl == DialogResult.No)
                        return true;
                }
                // Reached both when removal was already allowed and when the user agreed to
                // cancel.
                CurObj.ForceRemoval();
            }
            return false;
        }
        /// <summary>
        /// Picks the plugin to show for a feature, reusing CurrentPlugin when it already has the
        /// right kind, or disposing it and creating a replacement. ClearObjects is set to true
        /// whenever a replacement is made; it stays false when the current instance is returned.
        /// </summary>
        private IPlugin ModifyIPluginObject(XMLFeature Feature, ref bool ClearObjects)
        {
            //this ensure only one object is forced to load at any one time so when the current main thread is halted; the div also halts drawing causing cross threads and paint isuses
            if (CurrentPlugin == null)
            {
                CurrentPlugin = new InvalidPlugin();
            }

            // A busy plugin that refuses the override stays current, and the caller executes it
            // again.
            if (CurrentPlugin.IsBusy)
            {
                if (!CurrentPlugin.TryOverrideIsBusyWindow())
                {
                    return CurrentPlugin;
                }
            }


            switch (Feature.FeatureType)
            {
                case Toolbox.Core.Managers.Objects.XMLConstants.FT_Types.HTTP:
                    bool OpenExternally = Feature.OpenExternally;
                    if (OpenExternally == false)
                    {
                        // An internal page reuses the current website control only when it is
                        // already an internal one; a non-website, an external control or a local
                        // control is disposed and replaced.
                        if (!this.CurrentPlugin.GetPlugInType.Equals(IntConstants.PlugInType.Website))
                        {
                            if ((CurrentPlugin != null))
                            {
                                CurrentPlugin.Dispose();
                            }
                            CurrentPlugin = new InternalWebsite();
                            ClearObjects = true;
                        }
                        else
                        {
                            // A website control of the Internal type falls through both branches
                            // and is reused.
                            IWebsite TmpObj = (IWebsite)CurrentPlugin;
                            if (TmpObj.GetTypeOfWebsiteControl == OEMConstants.WebSiteTypeConstants.External)
                            {
                                if ((CurrentPlugin != null))
                                {
                                    CurrentPlugin.Dispose();
                                }
                                CurrentPlugin = new InternalWebsite();
                                ClearObjects = true;
                            }
                            else if (TmpObj.GetTypeOfWebsiteControl == OEMConstants.WebSiteTypeConstants.Local)
                            {
                                if ((CurrentPlugin != null))
                                {
                                    CurrentPlugin.Dispose();
                                }
                                CurrentPlugin = new InternalWebsite();
                                ClearObjects = true;
                            }
                        }

                        InternalWebsite UserCtl = (InternalWebsite)CurrentPlugin;
                        UserCtl.Tag = Feature;
                        UserCtl.SetControlName(Feature.ObjectName);
                        return UserCtl;
                    }
                    else if (OpenExternally)
                    {
                        // Mirror of the internal branch: only an existing external website control
                        // is kept.
                        if (!this.CurrentPlugin.GetPlugInType.Equals(IntConstants.PlugInType.Website))
                        {
                            if ((CurrentPlugin != null))
                            {
                                CurrentPlugin.Dispose();
                            }
                            CurrentPlugin = new ExternalWebsite();
                            ClearObjects = true;
                        }
                        else
                        {
                            IWebsite TmpObj = (IWebsite)CurrentPlugin;
                            if (TmpObj.GetTypeOfWebsiteControl == OEMConstants.WebSiteTypeConstants.Internal)
                            {
                                if ((CurrentPlugin != null))
                                {
                                    CurrentPlugin.Dispose();
                                }
                                CurrentPlugin = new ExternalWebsite();
                                ClearObjects = true;
                            }
                            else if (TmpObj.GetTypeOfWebsiteControl == OEMConstants.WebSiteTypeConstants.Local)
                            {
                                if ((CurrentPlugin != null))
                                {
                                    CurrentPlugin.Dispose();
                                }
                                CurrentPlugin = new ExternalWebsite();
                                ClearObjects = true;
                            }
                        }

                        ExternalWebsite UserCtl = (ExternalWebsite)CurrentPlugin;
                        UserCtl.Tag = Feature;
                        UserCtl.SetControlName(Feature.ObjectName);
                        return UserCtl;
                    }

                    break;
                case Toolbox.Core.Managers.Objects.XMLConstants.FT_Types.VID:
                    // A video list already showing is reused and gets the new feature on its Tag.
                    if (!this.CurrentPlugin.GetPlugInType.Equals(IntConstants.PlugInType.VideoList))
                    {
                        if ((this.CurrentPlugin != null))
                        {
                            this.CurrentPlugin.Dispose();
                        }
                        CurrentPlugin = new VideoList();
                        ClearObjects = true;
                    }
                    VideoList UserCtlx = (VideoList)CurrentPlugin;
                    UserCtlx.Tag = Feature;

                    return UserCtlx;
                case Toolbox.Core.Managers.Objects.XMLConstants.FT_Types.Plugin:
                    // A plugin is reloaded when the current instance is not a plugin, or when its
                    // Tag holds a different feature, compared with !=.
                    if (!this.CurrentPlugin.GetPlugInType.Equals(IntConstants.PlugInType.IPlugin) || ((XMLFeature)(CurrentPlugin.Tag) != Feature))
                    {
                        //functions logic; makes sure a single instance is running at a time; if current plugin is valid and it's the currently selected plugin
                        Assembly ActiveAssembly = GetLoadedAssembly(Feature.ObjectContainer);

                        // When the container assembly cannot be found, an ErrorPlugin is shown in
                        // the panel.
                        if (ActiveAssembly == null)
                        {
                            if ((CurrentPlugin != null))
                            {
                                CurrentPlugin.Dispose();
                            }
                            CurrentPlugin = new ErrorPlugin("Failure in Opening Plugin");
                            ClearObjects = true;
                            return CurrentPlugin;
                        }

                        Type ObjectType = ActiveAssembly.GetType(Feature.ObjectType);

                        if (this.CurrentPlugin.GetPlugInType.Equals(ObjectType) == true) //check if the object is the same object
                        {
                            return CurrentPlugin;
                        }
                        else
                        {
                            if ((CurrentPlugin != null) == true)
                            {
                                CurrentPlugin.Dispose();
                            }
                            // Creates the type named by the feature through its parameterless
                            // constructor and casts it to IPlugin.
                            CurrentPlugin = (IPlugin)Activator.CreateInstance(ObjectType);
                            CurrentPlugin.SetControlName(Feature.ObjectName);
                            CurrentPlugin.Tag = Feature;
                            ClearObjects = true;

                            // May replace CurrentPlugin with an InvalidPlugin if the user lacks
                            // the permission for it; ClearObjects is already true, so the
                            // replacement is shown.
                            ValidateEligibility(ref CurrentPlugin);
                        }
                    }

                    UserControl TmpUser;
                    // A plugin that is not a UserControl is reported, and an InvalidPlugin carries
                    // the feature instead; CurrentPlugin itself is not changed.
                    try //added because we First don't know if we got the object as we expected; second, if we can cast it as a usercontrol
                    {
                        TmpUser = (UserControl)CurrentPlugin;
                    }
                    catch (InvalidCastException)
                    {
                        MessageBox.Show("An error occured while attempting to load a module. Please update your client or contact support.");
                        TmpUser = new InvalidPlugin();
                    }

                    TmpUser.Tag = Feature;
                    return (IPlugin)TmpUser;
            }
            // Reached for feature types handled by no case, such as IGNORE; the current instance
            // is returned as it is.
            return CurrentPlugin;

        }
        /// <summary>
        /// Gates five known plugin names behind their permission flags. Any other name passes at
        /// once. The parameter has the same name as the field and is passed by ref, so the
        /// assignment at the end changes the field.
        /// </summary>
        private void ValidateEligibility(ref IPlugin CurrentPlugin)
        {
            //stops users from access support forms unless they are permitted; this is the last check before loading data.
            //Additional checks are located inside loaded plugin.
            switch (CurrentPlugin.ControlName)
            {
                // Each case returns when its flag is set. Only a denied name reaches the debug
                // check and the dialog below.
                case "InstallCheck":
                    if (BIP_ICHECK == true)
                    {
                        return;
                    }
                    break;
                case "VehicleCheck":
                    if (BIP_VCHECK == true)
                    {
                        return;
                    }
                    break;
                case "DeviceCheck":
                    if (BIP_DCHECK == true)
                    {
                        return;
                    }
                    break;
                case "DebugCheck":
                    if (BIP_DBCHECK == true)
                    {
                        return;
                    }
                    break;
                case "Support":
                    if (BIP_SUPPORT == true)
                    {
                        return;
                    }
                    break;
                // Names outside the gated set are always allowed.
                default:
                    return;
            }

            // AppDebug lets any gated plugin open.
            if (Core.Managers.SystemInformationMgr.Instance.MainWindow.AppDebug == true)
            {
                return;
            }

            // The notice is shown modally over the main window, and the denied plugin is then
            // replaced.
            Form ParentWin = ElroLio.Toolbox.Core.Managers.SystemInformationMgr.Instance.MainWindow.FrmRefPtr;

            TaskDialogInfo TmpInfo = new TaskDialogInfo();

            TmpInfo.DialogButtons = eTaskDialogButton.Ok;
            TmpInfo.DialogColor = eTaskDialogBackgroundColor.Office2007;
            TmpInfo.TaskDialogIcon = eTaskDialogIcon.Information;
            TmpInfo.Header = "Unsupported Action";
            TmpInfo.Title = "Unsupported";
            TmpInfo.Text = "This function is not supported using this tool. Please reference the OEM Software to use this function.";
            TaskDialog.Show(ParentWin, TmpInfo);

            CurrentPlugin = new InvalidPlugin();
        }

        /// <summary>
        /// Makes sure a manufacturer's package and its plugin assemblies are present, downloading
        /// them when needed and allowed. Plugin features that still fail are set to IGNORE so no
        /// button is built for them. Every path returns true.
        /// </summary>
        private bool CheckIfCanBeInstalled(XMLManufacturer objManufac, out ValidatedObject ValidObject)
        {
            ValidObject = new ValidatedObject();

            string StrContainerFileName = objManufac.LocalImage;

            CurExecDir = SystemInformationMgr.Instance.GetApplicationLocation;
            // The local file name is the text after the last slash of RemotePackage, for example
            // a/b/Pkg.dll becomes Pkg.dll and then Modules\Pkg.dll. With no slash, LastIndexOf
            // gives -1 and the whole string is kept.
            string Filename = objManufac.RemotePackage.Substring((objManufac.RemotePackage.LastIndexOf("/") + 1));
            string StrNewPath = Path.Combine("Modules", Filename);

            bool DownloadUpdate = true;
            // DownloadUpdate starts as true, and the check clears it when the image can be read or
            // no check applies.
            CheckImageValidity(ref ValidObject, ref DownloadUpdate, Filename, StrContainerFileName, StrNewPath);

            // The second check after a successful download loads the image from the new file.
            if (DownloadUpdate == true)
            {
                if (IgnoreUpdates == false)
                {
                    ErrorCode = DownloadFile(objManufac.Title, objManufac.RemotePackage, StrNewPath, ref ValidObject);
                    if (ErrorCode == 0)
                    {
                        CheckImageValidity(ref ValidObject, ref DownloadUpdate, Filename, StrContainerFileName, StrNewPath);
                    }
                    else
                    {
                        ValidObject.IsValid = false;
                    }
                }
            }

            // Each plugin feature is checked on its own, using its ObjectContainer as the file
            // name and its URL as the download source.
            foreach (XMLFeature TmpFeature in objManufac.FeatureList)
            {
                if (TmpFeature.FeatureType == Toolbox.Core.Managers.Objects.XMLConstants.FT_Types.Plugin) //hack - should enumerator for featuretype
                {
                    DownloadUpdate = true;
                    ValidatedObject TmpValidatedObject = new ValidatedObject();
                    Filename = TmpFeature.ObjectContainer; //references item in the xml file
                    StrNewPath = Path.Combine("Modules", Filename);
                    // The file is checked as named and then under the relative Modules folder.
                    CheckObjectValidity(ref TmpValidatedObject, ref DownloadUpdate, Filename, TmpFeature, StrNewPath);

                    if (DownloadUpdate == true)
                    {
                        if (IgnoreUpdates == false)
                        {
                            ErrorCode = DownloadFile(TmpFeature.Title, TmpFeature.URL, StrNewPath, ref TmpValidatedObject);
                            if (ErrorCode == 0)
                            {
                                CheckObjectValidity(ref TmpValidatedObject, ref DownloadUpdate, Filename, TmpFeature, StrNewPath);
                            }
                            else
                            {
                                TmpValidatedObject.IsValid = false;
                            }
                        }
                    }
                    // A feature still invalid after the download attempt is set to IGNORE, which
                    // GenerateSubItems and ModifyIPluginObject both skip.
                    if (TmpValidatedObject.IsValid == false)
                    {
                        TmpFeature.FeatureType = Toolbox.Core.Managers.Objects.XMLConstants.FT_Types.IGNORE;
                        MsgMgr.Instance.WriteSystemMsg(E_0x01_Unable_To_Download, MsgMgr.WarningIcon.Critical);
                        MsgMgr.Instance.WriteSystemMsg(string.Format(E_0x01_Satellite_Name, Filename), MsgMgr.WarningIcon.Critical);
                    }
                }
            }

            // The return value does not depend on the checks above.
            return true;
        }
        /// <summary>
        /// Loads the container assembly, creates the feature's type and disposes the instance at
        /// once, just to prove it can be built. Once an instance exists, the object is marked valid
        /// and the download is dropped; the return value is false only when the cast or Dispose
        /// threw. With neither file present, nothing is set and DownloadUpdate stays true.
        /// </summary>
        private bool CheckObjectValidity(ref ValidatedObject ValidObject, ref bool DownloadUpdate, string ContainerFileName, XMLFeature Feature, string StrNewPath)
        {

            // The name is checked as given, relative to the working directory unless it is rooted,
            // before the Modules path.
            if (File.Exists(ContainerFileName))
            {
                Assembly AssemblyRef = Assembly.LoadFrom(Feature.ObjectContainer);
                Type ObjectType = AssemblyRef.GetType(Feature.ObjectType);
                ValidObject.LoadedObject = Activator.CreateInstance(ObjectType);

                if (ValidObject.LoadedObject != null)
                {
                    // A cast or Dispose failure still counts as present, so no download is
                    // started; only the return value tells the two apart.
                    try
                    {
                        IPlugin TmpPlugin = (IPlugin)ValidObject.LoadedObject;
                        TmpPlugin.Dispose();
                    }
                    catch (Exception)
                    {
                        ValidObject.IsValid = true;
                        DownloadUpdate = false;
                        AssemblyRef = null;
                        ObjectType = null;
                        ValidObject.LoadedObject = null;
                        return false;
                    }

                    ValidObject.IsValid = true;
                    DownloadUpdate = false;
                    AssemblyRef = null;
                    ObjectType = null;
                    ValidObject.LoadedObject = null;
                    return true;
                }
            }
            else if (File.Exists(StrNewPath))
            {
                // Same test against the copy in the Modules folder.
                Assembly AssemblyRef = Assembly.LoadFrom(StrNewPath);
                Type ObjectType = AssemblyRef.GetType(Feature.ObjectType);
                ValidObject.LoadedObject = Activator.CreateInstance(ObjectType);
                if (ValidObject.LoadedObject != null)
                {
                    try
                    {
                        IPlugin TmpPlugin = (IPlugin)ValidObject.LoadedObject;
                        TmpPlugin.Dispose();
                    }
                    catch (Exception)
                    {
                        ValidObject.IsValid = true;
                        DownloadUpdate = false;
                        AssemblyRef = null;
                        ObjectType = null;
                        ValidObject.LoadedObject = null;
                        return false;
                    }

                    ValidObject.IsValid = true;
                    DownloadUpdate = false;
                    AssemblyRef = null;
                    ObjectType = null;
                    ValidObject.LoadedObject = null;
                    return true;
                }
            }
            // Reached when neither file exists, or when creating the instance gave null.
            return false;
        }
        /// <summary>
        /// Finds a plugin container as named or in the Modules folder under CurExecDir, and loads
        /// it; returns null when neither file exists. CurExecDir is set during
        /// CheckIfCanBeInstalled, so this depends on the column having been built.
        /// </summary>
        private Assembly GetLoadedAssembly(string ContainerName)
        {
            string FullPath = Path.Combine(Path.Combine(CurExecDir, "Modules"), ContainerName);

            if (File.Exists(ContainerName))
            {
                return Assembly.LoadFrom(ContainerName);
            }
            else if (File.Exists(FullPath))
            {
                return Assembly.LoadFrom(FullPath);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Downloads one file to StrNewPath and blocks until the progress handler reports
        /// completion. Returns 0 when the wait ends normally, -1 if the user aborts all updates and
        /// -2 if they skip this one; both failures mark ValidObject invalid.
        /// </summary>
        public int DownloadFile(string Title, string URL, string StrNewPath, ref ValidatedObject ValidObject)
        {
            // Tells listeners which item is being updated before any progress arrives.
            OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs(string.Format("Updating Software: {0}", Title), null, null, null, null, UpdateFocus.All));

            FileIsDownloaded = false;

            NetUtils NetDownloader = new NetUtils();
            NetDownloader.FileDownloadingEvnt += NetDownloader_FileDownloadingEvnt;
            NetDownloader.URL = URL;
            NetDownloader.DownloadFullPathAndFilename = StrNewPath;
            Start = DateTime.Now;
            // The downloader reports through NetDownloader_FileDownloadingEvnt, which sets
            // FileIsDownloaded to end the loop below.
            NetDownloader.DownloadFile();

            // Sleeps 50 ms between checks and pumps messages with DoEvents, so the window keeps
            // painting while it waits for the handler.
            while (FileIsDownloaded == false)
            {
                System.Threading.Thread.Sleep(50);
                TimeSpan Tim = new TimeSpan(DateTime.Now.Ticks - Start.Ticks);
                // Minutes is the whole-minute part of the elapsed time, so the prompt first
                // appears once three full minutes have passed.
                if (Tim.Minutes > 2)
                {
                    DialogResult Dia = MessageBox.Show("Downloading is take much longer than expected ( > 2 Minutes). Would you like to skip this download?\r\nThis can be due to an unstable internet connection; unavailable DNS servers, or other ISP related issues.\r\n Abort: Cancels all software updates\r\nRetry: Attempts again to download.Ignore: Cancels current download, but will attempt the next upgrade.", "Issues with download", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);
                    switch (Dia)
                    {
                        case System.Windows.Forms.DialogResult.Retry:
                            // Retry restarts the timer and goes on waiting for the same download.
                            Start = DateTime.Now;
                            break;
                        case System.Windows.Forms.DialogResult.Abort:
                            // Abort stops every later download in this session through
                            // IgnoreUpdates.
                            IgnoreUpdates = true;
                            ValidObject.IsValid = false;
                            return -1;
                        default:
                            // Ignore, or closing the box, gives up on this file only.
                            ValidObject.IsValid = false;
                            return -2;
                    }

                }
                else
                {
                    Application.DoEvents();
                }
            }

            return 0;

        }

        /// <summary>
        /// Lays a nearly transparent panel over the whole control and brings it to the front. Each
        /// call creates a new panel and replaces the reference held in DimmingPanel.
        /// </summary>
        public void Dim()
        {
            DimmingPanel = new Panel();
            // An alpha of 10 out of 255 gives only a faint tint over the content.
            DimmingPanel.BackColor = Color.FromArgb(10, 47, 47, 47);
            DimmingPanel.Size = this.Size;
            DimmingPanel.Location = new System.Drawing.Point(0, 0);
            // Anchored on all sides, so the overlay follows the control when it is resized.
            DimmingPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(DimmingPanel);
            DimmingPanel.BringToFront();
            Application.DoEvents(); //helps to ensure paning goes through before we divert the current thread
        }

        /// <summary>
        /// Removes the panel from the most recent Dim call.
        /// </summary>
        public void UnDim()
        {
            this.Controls.Remove(DimmingPanel);
        }

        /// <summary>
        /// Decides whether a manufacturer package must be downloaded, and loads its image when
        /// possible. ContainerFileName is the package file name and LocalImage the resource name.
        /// An empty package name turns checking and downloading off. An image found in the file as
        /// named or in Modules marks the object valid. A pending _x file also stops a new download.
        /// </summary>
        private void CheckImageValidity(ref ValidatedObject ValidObject, ref bool DownloadUpdate, string ContainerFileName, string LocalImage, string StrNewPath)
        {
            //if one of these is null then no verification will be checked
            if (string.IsNullOrEmpty(ContainerFileName))
            {
                // With no package name, downloading is turned off whether or not an image name was
                // given; ValidObject is left unchanged.
                if (string.IsNullOrEmpty(LocalImage))
                {
                    DownloadUpdate = false;
                    ContainerFileName = "ElroLio.Toolbox.Resources.dll";
                    LocalImage = "empty.png";
                    return;
                }
            }

            if (string.IsNullOrEmpty(ContainerFileName) && !string.IsNullOrEmpty(LocalImage))
            {
                DownloadUpdate = false;
                ContainerFileName = "ElroLio.Toolbox.Resources.dll";
                return;
            }

            // The name as given wins over the Modules copy. If it exists but lacks the image, the
            // Modules copy is not tried.
            if (File.Exists(ContainerFileName))
            {
                ValidObject.LoadedImage = GetImageResource(ContainerFileName, LocalImage, ref ValidObject);
                if (ValidObject.LoadedImage != null)
                {
                    ValidObject.IsValid = true;
                    DownloadUpdate = false;
                    return;
                }
            }
            else if (File.Exists(StrNewPath))
            {
                ValidObject.LoadedImage = GetImageResource(StrNewPath, LocalImage, ref ValidObject);
                if (ValidObject.LoadedImage != null)
                {
                    ValidObject.IsValid = true;
                    DownloadUpdate = false;
                    return;
                }
            }

            // A file ending in _x is a finished download kept for the next start, so it is not
            // downloaded again.
            if (File.Exists(StrNewPath + "_x"))
            {
                DownloadUpdate = false;
            }
        }

        /// <summary>
        /// Handles downloader progress. Partial updates report a percentage from 0 to 100. On
        /// completion below 100 percent the partial file is deleted and ErrorCode becomes -1. At
        /// 100 percent the file is moved to its final name and ErrorCode becomes 0. Any completion
        /// sets FileIsDownloaded to release DownloadFile.
        /// </summary>
        private void NetDownloader_FileDownloadingEvnt(object sender, ProgressEventArgs args)
        {
            if (args.Completed == false)
            {
                OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs(string.Empty, 0, 100, args.Percent, null, UpdateFocus.Current));
            }
            else
            {
                // Completed below 100 percent counts as a failed download.
                if (args.Percent != 100)
                {
                    OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs(string.Empty, null, null, args.Percent, true, UpdateFocus.Current));
                    File.Delete(args.FileName);
                    ErrorCode = -1;
                }
                else
                {
                    OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs(string.Empty, 0, 100, 100, null, UpdateFocus.Current));
                    // The downloader saves under the target name plus NetUtils.POSTFIX; cutting
                    // that many characters from the end gives the target path.
                    string PathNoDownload = args.FileName.Substring(0, (args.FileName.Length - NetUtils.POSTFIX.Length)); //cut out postfix name;

                    // When the target already exists, the new file is parked as target_x, and
                    // CheckImageValidity then treats it as pending. If a _x file is already there,
                    // the download stays under its temporary name.
                    if (File.Exists(PathNoDownload))
                    {
                        PathNoDownload = PathNoDownload + "_x";
                        if (!File.Exists(PathNoDownload))
                        {
                            MessageBox.Show("Additional components were added to support the new updates. These components will be available the next time the Toolbox is run.", "Update Successful", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            File.Move(args.FileName, PathNoDownload);
                        }
                    }
                    else
                    {
                        File.Move(args.FileName, PathNoDownload);
                    }
                    ErrorCode = 0;
                }

                FileIsDownloaded = true;
            }
        }

        /// <summary>
        /// Loads FileName as an assembly, keeps it on ObjValidated.AssemblyRef, and reads an
        /// embedded resource named from Utility.ReturnFileNameOnly, then .Resources., then
        /// ResourceName. Returns null when no such resource exists.
        /// </summary>
        private Image GetImageResource(string FileName, string ResourceName, ref ValidatedObject ObjValidated)
        {
            Stream fStream = null;
            ObjValidated.AssemblyRef = Assembly.LoadFrom(FileName);
            //Attempt to retrieve internal resource
            string TmpStr = Utility.ReturnFileNameOnly(FileName, false);
            fStream = ObjValidated.AssemblyRef.GetManifestResourceStream(TmpStr + ".Resources." + ResourceName);
            if (fStream == null)
            {
                return null;
            }
            // The stream is left open, which Image.FromStream needs for as long as the image is in
            // use.
            return Image.FromStream(fStream);
        }

        /// <summary>
        /// Icons named in feature entries come from the shared resource images, not from a
        /// manufacturer package.
        /// </summary>
        private Image GetImageResource(string ResourceName)
        {
            return SystemInformationMgr.Instance.GetResourceImage(ResourceName);
        }
        #endregion

        /// <summary>
        /// Disposes designer components; feature plugins and the dimming panel are not handled
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout: a toolbar with the direction label and the hidden Update button, a
        /// left-docked column 176 wide that the splitter can collapse, and a host panel that fills
        /// the rest and starts with the help panel. It also wires the Load, Update click, column
        /// resize and column expand handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupportWindow));
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.lbl_Directions = new DevComponents.DotNetBar.LabelItem();
            this.m_UpdateButton = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pnlObjectHome = new DevComponents.DotNetBar.PanelEx();
            this.PnlHomeHelp = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.ManXpandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.pnlObjectHome.SuspendLayout();
            this.PnlHomeHelp.SuspendLayout();
            this.SuspendLayout();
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
            this.bar1.TabIndex = 15;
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
            this.panelEx1.TabIndex = 16;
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
            this.ManXpandablePanel.TitleText = "Support Options";
            this.ManXpandablePanel.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.ManXpandablePanel_ExpandedChanging);
            this.ManXpandablePanel.Resize += new System.EventHandler(this.ManXpandablePanel_Resize);
            // 
            // SupportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.bar1);
            this.Name = "SupportWindow";
            this.Size = new System.Drawing.Size(750, 495);
            this.Load += new System.EventHandler(this.SupportWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.pnlObjectHome.ResumeLayout(false);
            this.PnlHomeHelp.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
