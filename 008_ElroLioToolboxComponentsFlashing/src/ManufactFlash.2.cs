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
using ElroLio.Toolbox.Components.Flashing.Forms;
using ElroLio.Toolbox.Components.Interfaces;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Objects;
using BelteNia.ExtLib;

namespace ElroLio.Toolbox.Components.Flashing
{
    /// <summary>
    /// A <see cref="UserControl"/> encompassing the main firmware flashing software for the Toolbox.
    /// </summary>
    public partial class ManufactFlash : UserControl, IDimableForm
    {
        #region Global Variables

        const string DEFAULT_ERROR_MESSAGE = "Not Implemented (E 0x00)";
		const string ERROR_DOWNLOAD_SOLUTION = "Obtaining satellite code failed. Please check your internet connection and try again. (E 0x01)";
		const string ERROR_DOWNLOAD_SATNAME = "Satellite name: {0}";

        public event XMLStatusUpdating XMLStatusUpdated;

        private IPlugin m_ActiveUserControl = new InvalidPlugin();
        private const int MARGIN_SPACER = 20;
        private string m_AppDirectory = string.Empty;
        private ArrayList ExpandablePanels = new ArrayList();
        private int m_NetStatus;
        private bool m_spawnedAborted;
        private DateTime m_spawnedByTime;
        private bool m_DebugMode;
        private XMLFlashing m_toolbox;
        #endregion

        /// <summary>
        /// Initializes an instance of the <see cref="ManufactFlash"/> class.
        /// </summary>
        public ManufactFlash()
        {
            InitializeComponent();
            DimManager.SetDim(this, false);
        }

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
            BuildTools();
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

        private void NullXPanelRoot()
        {
            ManXpandablePanel.SuspendLayout();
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
            m_toolbox = null;
            ExpandablePanels.Clear();
        }

        private void BuildTools()
        {
            //This only runs once at startup
            //We can also run it again to refresh the whole GUI
            //We can just call this function
            if (ToolboxManager.LoadedManufacturers == null)
                return;

            NullXPanelRoot();
            m_toolbox = ToolboxManager.LoadedManufacturers;
            ManXpandablePanel.SuspendLayout();

            int iTotal = m_toolbox.Groupings.Count + m_toolbox.Manufacturers.Count;
            SplashManager.UpdateSpash(this, new FlashingUpdateEventArgs("Loading Groups", 0, iTotal, 0, null, UpdateFocus.Primary));
            for (int i = m_toolbox.Groupings.Count-1; i >= 0 ; i--)
            {
                Grouping group = (Grouping) m_toolbox.Groupings[i];

                ExpandablePanel expand = BuildExpand(ref group);

                ExpandablePanels.Add(expand);

                ManXpandablePanel.Controls.Add(expand);
                expand.Expanded = true;
                expand.Expanded = false;
                if (Groupings.IsExpanded(group))
                {
                    expand.Expanded = true;
                }
            }

            int iGroupingsCount = m_toolbox.Groupings.Count;

            SetHeights();

            SplashManager.UpdateSpash(this, new FlashingUpdateEventArgs("Loading Plugins", null, null, m_toolbox.Groupings.Count, null, UpdateFocus.Primary));
            //Now we are populating the panels with items
            for (int i = 0; i < m_toolbox.Manufacturers.Count; i++)
            {
                XMLManufacturer manufactuer = (XMLManufacturer)m_toolbox.Manufacturers[i];

                ManufactSidebars[XMLManufacturers.Path(manufactuer)].SuspendLayout();
                PanelEx_ManufactFeatures[XMLManufacturers.Path(manufactuer)].SuspendLayout();

                SideBarPanelItem sideBar = BuildSideBar(manufactuer);

                //Populate the UI of this Manufacturer
                if (sideBar != null)
                {
                    PanelEx_ManufactFeatures[XMLManufacturers.Path(manufactuer)].Panels.Add(sideBar);

                    ManufactSidebars[XMLManufacturers.Path(manufactuer)].ResumeLayout(true);
                    PanelEx_ManufactFeatures[XMLManufacturers.Path(manufactuer)].ResumeLayout(true);
                }
                else //Something is wrong with this manufacturer
                {
                    ManufactSidebars[XMLManufacturers.Path(manufactuer)].ResumeLayout(true);
                    PanelEx_ManufactFeatures[XMLManufacturers.Path(manufactuer)].ResumeLayout(true);
                    throw new ApplicationException(String.Format("Manufacturer {0} is corrupted.", XMLManufacturers.Name(manufactuer)));
                }
            }
            SplashManager.UpdateSpash(this, new FlashingUpdateEventArgs("Starting Up. . .", null, null, iGroupingsCount+m_toolbox.Manufacturers.Count + 1, null, UpdateFocus.Primary));
            ManXpandablePanel.ResumeLayout(true);
        }

        private void SetHeights()
        {
            int iHeight = 0, iExtra = 0;
            foreach (ExpandablePanel expandablePanel in ExpandablePanels)
            {
                XMLItemStyle thatStyle = expandablePanel.Tag != null
                                             ? (XMLItemStyle) expandablePanel.Tag
                                             : null;
                if (thatStyle != null)
                {
                    iHeight += XMLItemStyles.TitleHeight(thatStyle);
                    iExtra += XMLItemStyles.FrameHeight(thatStyle);
                }
                else
                    iHeight += expandablePanel.TitleHeight;
            }

            int iManufacturerHeight = ManXpandablePanel.Height - iHeight - 5;
            foreach (ExpandablePanel x in ExpandablePanels)
            {
                x.ExpandedBounds = new Rectangle(0, x.ExpandedBounds.Y, x.ExpandedBounds.Width, iManufacturerHeight + iExtra);
                if (x.Expanded)
                    x.Height = iManufacturerHeight + iExtra;
            }
        }

        private ExpandablePanel BuildExpand(ref Grouping group)
        {
            ExpandablePanel expand = new ExpandablePanel();
            SideBar sideBar = new SideBar();

            //Unique Tag for each panel (With XML Info)
            Groupings.SetExpandablePanel(group, expand);
            Groupings.SetSideBar(group, sideBar);
            XMLItemStyle style = XMLStyles.FindStyle(m_toolbox, Groupings.Style(group));

            if (style == null)
            {
                throw new ApplicationException(String.Format("Can not find linked style: {0}", Groupings.Style(group)));
            }

            expand.Tag = style;

            expand.ColorSchemeStyle = eDotNetBarStyle.Windows7;
            expand.Controls.Add(sideBar);
            expand.Dock = DockStyle.Top;
            expand.Expanded = false;
            expand.ExpandedBounds = new Rectangle(0, 18, 176, 150);
            expand.ExpandButtonVisible = XMLItemStyles.ExpandButton(style);
            expand.Style.Alignment = StringAlignment.Center;
            expand.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            expand.Style.BackColor1.Color = Color.FromArgb(194, 180, 112); //Inner Box
            expand.Style.BackColor1.Alpha = 255;
            expand.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            expand.Style.BackColor2.Color = Color.FromArgb(194, 180, 112);
            expand.Style.BackColor2.Alpha = 255;
            expand.CanvasColor = Color.FromArgb(194, 180, 112);
            expand.Style.Border = eBorderType.SingleLine;
            expand.Style.BorderColor.ColorSchemePart = XMLItemStyles.BorderColor(style);
            expand.Style.BorderColor.Color = Color.Black;
            expand.Style.BorderColor.Alpha = 255;
            expand.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            expand.Style.GradientAngle = (int)XMLItemStyles.FrameGradientAngle(style);
            expand.TitleHeight = XMLItemStyles.TitleHeight(style);
            expand.TitleStyle.Alignment = StringAlignment.Center;
            expand.TitleStyle.BackColor1.ColorSchemePart = XMLItemStyles.FirstTitleGradient(style);
            expand.TitleStyle.BackColor1.Color = XMLItemStyles.FirstTitleGradient(style);
            expand.TitleStyle.BackColor2.ColorSchemePart = XMLItemStyles.SecondTitleGradient(style);
            expand.TitleStyle.BackColor2.Color = XMLItemStyles.SecondTitleGradient(style);
            expand.TitleStyle.Border = eBorderType.RaisedInner;
            expand.TitleStyle.BorderColor.ColorSchemePart = XMLItemStyles.BorderColor(style);
            expand.TitleStyle.BorderColor.Color = XMLItemStyles.BorderColor(style);
            if (XMLItemStyles.TitleFontName(style) != String.Empty)
            {
                if (XMLItemStyles.TitleFontSize(style) != 0)
                {
                    expand.TitleStyle.Font = new Font(XMLItemStyles.TitleFontName(style), XMLItemStyles.TitleFontSize(style));
                }
            }
            if (XMLItemStyles.ForeColor(style).IsEmpty)
            {
                expand.TitleStyle.ForeColor.Color = Color.Black;
            }
            else
            {
                expand.TitleStyle.ForeColor.Color = XMLItemStyles.ForeColor(style);
            }


            expand.TitleStyle.GradientAngle = (int)XMLItemStyles.TitleGradientAngle(style);
            expand.TitleText = Groupings.Name(group);
            expand.ExpandOnTitleClick = true;
            expand.ExpandedChanging += GroupPanel_ExpandedChanging;
            expand.ShowFocusRectangle = false;

            sideBar.AccessibleRole = AccessibleRole.ToolBar;
            sideBar.Appearance = eSideBarAppearance.Flat;
            sideBar.Dock = DockStyle.Fill;
            sideBar.Style = eDotNetBarStyle.VS2005;
            sideBar.AllowUserCustomize = false;
            return expand;
        }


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

        private SideBarPanelItem BuildSideBar(XMLManufacturer manufacturer)
        {

            ValidatedObject valObj;

            if (DownloadFromSatellite(manufacturer, out valObj))
            {
                XMLItemStyle thatStyle = XMLManufacturers.Style(manufacturer);

                SideBarPanelItem sideBarPanelItem = new SideBarPanelItem();

                //This object sets up everything that is rendered when the side panel is "opened"

                sideBarPanelItem.BackgroundStyle.BackColor1.Color = Color.FromArgb(246, 246, 246);
                sideBarPanelItem.BackgroundStyle.BackColor2.Color = Color.FromArgb(250, 250, 250);
                sideBarPanelItem.BackgroundStyle.Border = eBorderType.SingleLine;
                sideBarPanelItem.BackgroundStyle.BorderColor.Color = XMLItemStyles.BorderColor(XMLManufacturers.Style(manufacturer));
                sideBarPanelItem.BackgroundStyle.ForeColor.Color = SystemColors.ControlText;
                sideBarPanelItem.HeaderHotStyle.GradientAngle = (int)XMLItemStyles.FrameGradientAngle(XMLManufacturers.Style(manufacturer));
                sideBarPanelItem.HeaderHotStyle.BackColor1.Color = XMLItemStyles.SecondTitleGradient(XMLManufacturers.Style(manufacturer));
                sideBarPanelItem.HeaderHotStyle.BackColor2.Color = XMLItemStyles.FirstTitleGradient(XMLManufacturers.Style(manufacturer));
                sideBarPanelItem.HeaderHotStyle.ForeColor.Color = SystemColors.ControlText;
                sideBarPanelItem.HeaderSideHotStyle.GradientAngle = (int)XMLItemStyles.FrameGradientAngle(XMLManufacturers.Style(manufacturer));
                sideBarPanelItem.HeaderSideHotStyle.BackColor1.Color = XMLItemStyles.SecondTitleGradient(XMLManufacturers.Style(manufacturer));
                sideBarPanelItem.HeaderSideHotStyle.BackColor2.Color = XMLItemStyles.FirstTitleGradient(XMLManufacturers.Style(manufacturer));
                sideBarPanelItem.HeaderSideStyle.BackColor1.Color = XMLItemStyles.FirstTitleGradient(XMLManufacturers.Style(manufacturer));
                sideBarPanelItem.HeaderSideStyle.BackColor2.Color = XMLItemStyles.SecondTitleGradient(XMLManufacturers.Style(manufacturer));
                sideBarPanelItem.HeaderSideStyle.GradientAngle = (int)XMLItemStyles.FrameGradientAngle(XMLManufacturers.Style(manufacturer));
                sideBarPanelItem.HeaderSideStyle.Border = (eBorderType)Enum.Parse(typeof(eBorderType), XMLItemStyles.FrameBorder(XMLManufacturers.Style(manufacturer)).ToString());
                sideBarPanelItem.HeaderSideStyle.BorderColor.Color = XMLItemStyles.BorderColor(XMLManufacturers.Style(manufacturer));
                sideBarPanelItem.HeaderSideStyle.BorderSide = eBorderSide.Left | eBorderSide.Top | eBorderSide.Bottom;
                sideBarPanelItem.HeaderStyle.BackColor1.Color = XMLItemStyles.FirstTitleGradient(XMLManufacturers.Style(manufacturer));
                sideBarPanelItem.HeaderStyle.BackColor2.Color = XMLItemStyles.SecondTitleGradient(XMLManufacturers.Style(manufacturer));
                sideBarPanelItem.WordWrap = true;
                sideBarPanelItem.HeaderStyle.Border = (eBorderType)Enum.Parse(typeof(eBorderType), XMLItemStyles.FrameBorder(XMLManufacturers.Style(manufacturer)).ToString());
                sideBarPanelItem.HeaderStyle.BorderColor.Color = XMLItemStyles.BorderColor(XMLManufacturers.Style(manufacturer));
                sideBarPanelItem.HeaderStyle.BorderSide = eBorderSide.Right | eBorderSide.Top | eBorderSide.Bottom;
                sideBarPanelItem.HeaderStyle.Font = new Font("Arial", 9F, FontStyle.Bold);
                sideBarPanelItem.HeaderStyle.ForeColor.Color = SystemColors.ControlText;
                sideBarPanelItem.HeaderStyle.GradientAngle = (int)XMLItemStyles.FrameGradientAngle(XMLManufacturers.Style(manufacturer));
                sideBarPanelItem.Image = ValidatedObjectManager.GetValidateImage(valObj);
                sideBarPanelItem.Text = XMLManufacturers.Name(manufacturer);
                if (XMLItemStyles.TitleFontName(thatStyle) != String.Empty)
                {
                    if (XMLItemStyles.TitleFontSize(thatStyle) != 0)
                    {
                        sideBarPanelItem.BackgroundStyle.Font = new Font(XMLItemStyles.TitleFontName(thatStyle), XMLItemStyles.TitleFontSize(thatStyle));
                    }

                }
                if (XMLItemStyles.ForeColor(thatStyle).IsEmpty)
                {
                    sideBarPanelItem.BackgroundStyle.ForeColor.Color = Color.Black;
                }
                else
                {
                    sideBarPanelItem.BackgroundStyle.ForeColor.Color = XMLItemStyles.ForeColor(thatStyle);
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

        private BaseItem[] LoadManufFeatures(XMLManufacturer manufacturer)
        {
            ArrayList newButtons = new ArrayList();
            //Go through the features that this vendor supports
            foreach (XMLFeature feature in XMLManufacturers.Features(manufacturer))
            {
                if (!XMLFeatures.Unsupported(feature))
                {
                    //Set config for this button
                    ButtonItem btnFlashFeature = new ButtonItem();
                    btnFlashFeature.ButtonStyle = eButtonStyle.ImageAndText;
                    switch (XMLFeatures.FeatureTypeID(feature))
                    {
                        case XMLConstants.FT_Types.Manuals:
                            continue;
                        case XMLConstants.FT_Types.Error:
                            continue;
                        case XMLConstants.FT_Types.Website:
                            if (XMLFeatures.Icon(feature) == String.Empty)
                            {
                                if (XMLFeatures.Website_NeedsLoading(feature))
                                {
                                    btnFlashFeature.Image = CommonUtils.LoadImage_ExternalWebsiteIcon();
                                }
                                else
                                {
                                    btnFlashFeature.Image = CommonUtils.LoadImage_WebsiteIcon();
                                }
                            }
                            else
                                btnFlashFeature.Image = valObjManuaf_LoadResource(XMLFeatures.Icon(feature));
                            btnFlashFeature.Tag = feature;
                            btnFlashFeature.Text = XMLFeatures.Name(feature);
                            btnFlashFeature.Click += AppWeb_Click;
                            break;
                        case XMLConstants.FT_Types.VideoList:
                            if (XMLFeatures.Icon(feature) == String.Empty)
                            {
                                btnFlashFeature.Image = CommonUtils.LoadImage_VideoIcon();
                            }
                            else
                                btnFlashFeature.Image = valObjManuaf_LoadResource(XMLFeatures.Icon(feature));
                            btnFlashFeature.Tag = feature;
                            btnFlashFeature.Text = XMLFeatures.Name(feature);
                            btnFlashFeature.Click += AppWeb_Click;
                            break;
                        case XMLConstants.FT_Types.Plugin:
                            if (XMLFeatures.Icon(feature) == String.Empty)
                            {
                                btnFlashFeature.Image = CommonUtils.LoadImage_PluginIcon();
                            }
                            else
                                btnFlashFeature.Image = valObjManuaf_LoadResource(XMLFeatures.Icon(feature));
                            btnFlashFeature.Tag = feature;
                            btnFlashFeature.Text = XMLFeatures.Name(feature);
                            btnFlashFeature.Click += AppWeb_Click;
                            break;
                    }
                    newButtons.Add(btnFlashFeature);
                }
            }

            return (ButtonItem[])newButtons.ToArray(typeof(ButtonItem));
        }

        private void AppWeb_Click(object sender, EventArgs e)
        {
            if (SwitchPlugins())//Spawns a prompt if you have download pending
                return;

            XMLFeature thatFeature = (XMLFeature)((ButtonItem)sender).Tag;
            if (thatFeature == null)
            {
                MsgMgr.Show(Form.ActiveForm, "ButtonItem Tag Registered Null; Please repair your installation of the Toolbox (E 0x01)", MsgMgr.WarningIcon.Error);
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
                if (Plugin.Dock(Display) == DockStyle.None)
                {
                    userControl.Anchor = Plugin.DockConfig(Display);
                }
                else
                {
                    userControl.Dock = Plugin.Dock(Display);
                }
                pnlObjectHome.Controls.Add(userControl);
                CommonUtils.LoadPlugin(Display, null);
            }
            else
            {
                CommonUtils.LoadPlugin(Display, null);
            }
            pnlObjectHome.ResumeLayout(true);
        }

        public void ClearObjectHomeScreen()
        {
            CommonUtils.ReleaseOldPlugin(m_ActiveUserControl);
            pnlObjectHome.Controls.Clear();
            foreach (Object control in ExpandablePanels)
            {
                ManXpandablePanel.Controls.Remove((Control)control);
            }
            m_ActiveUserControl = new InvalidPlugin();
        }

        private bool SwitchPlugins()
        {
            if (m_ActiveUserControl.PlugInType == IntConstants.PlugInType.VideoList)//Is a video list active
            {
                VideoList videoControl = (VideoList)m_ActiveUserControl;
                if (!videoControl.IsUpdating)
                {
                    //They are going to lose all their data again
                    DialogResult result = MessageBox.Show(this, "Switching to a different feature will cancel the current download.\r\nAre you sure you want to do this?", "Cancel Download",
                                                          MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.No)
                        return true;
                }
                videoControl.Cancel();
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
            if (CommonUtils.Busy(m_ActiveUserControl))
            {
                DialogResult result = MessageBox.Show("The current module is performing a requested action. Please wait for the process to be completed, then switch modules.", "Error: Currently Busy", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return m_ActiveUserControl;
            }
            //Keep in mind this does not load the correct
            //plugin to the system we only create it for now
            switch (XMLFeatures.FeatureTypeID(feature))
            {
                    #region Website

                case XMLConstants.FT_Types.Website:
                    bool externalWebsite = XMLFeatures.Website_NeedsLoading(feature);
                    if (!externalWebsite) //False will = Internal Website
                    {
                        if (m_ActiveUserControl.PlugInType != IntConstants.PlugInType.BuiltIn)//Built ins
                        {
                            CommonUtils.ReleaseOldPlugin(m_ActiveUserControl);
                            m_ActiveUserControl = new InternalWebsite();
                            NewControl = true;
                        }
                        else if (InternalWebsite.InternalWebsiteType(((IWebsite)m_ActiveUserControl)) == OEMConstants.WebSiteTypeConstants.External) //Config built in but its the wrong type of built in
                        {
                            CommonUtils.ReleaseOldPlugin(m_ActiveUserControl);
                            m_ActiveUserControl = new InternalWebsite();
                            NewControl = true;
                        }
                        else if (InternalWebsite.InternalWebsiteType(((IWebsite)m_ActiveUserControl)) == OEMConstants.WebSiteTypeConstants.Plugin)//Its a built in but its blank
                        {
                            CommonUtils.ReleaseOldPlugin(m_ActiveUserControl);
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
                        if (m_ActiveUserControl.PlugInType != IntConstants.PlugInType.BuiltIn)//Built ins
                        {
                            CommonUtils.ReleaseOldPlugin(m_ActiveUserControl);
                            m_ActiveUserControl = new ExternalWebsite();
                            NewControl = true;
                        }
                        else if (InternalWebsite.InternalWebsiteType(((IWebsite)m_ActiveUserControl)) == OEMConstants.WebSiteTypeConstants.Internal) //Config built in but its the wrong type of built in
                        {
                            CommonUtils.ReleaseOldPlugin(m_ActiveUserControl);
                            m_ActiveUserControl = new ExternalWebsite();
                            NewControl = true;
                        }
                        else if (InternalWebsite.InternalWebsiteType(((IWebsite)m_ActiveUserControl)) == OEMConstants.WebSiteTypeConstants.Plugin)
                        {
                            CommonUtils.ReleaseOldPlugin(m_ActiveUserControl);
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
                    if (m_ActiveUserControl.PlugInType != IntConstants.PlugInType.VideoList)
                    {
                        CommonUtils.ReleaseOldPlugin(m_ActiveUserControl);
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
                    if (m_ActiveUserControl.PlugInType != IntConstants.PlugInType.ViaPlugIn ||
                        (object)(XMLFeature)Plugin.Feature(m_ActiveUserControl) != (object)feature)
                    {
                        Assembly TheAssembly = valObjPlugin_LoadResource(XMLFeatures.Location(feature));
                        if (TheAssembly == null)
                        {
                            CommonUtils.ReleaseOldPlugin(m_ActiveUserControl);
                            m_ActiveUserControl = CommonUtils.BuiltInErrorPlugin("Failure in Opening Plugin");
                            NewControl = true;
                            return m_ActiveUserControl;
                        }

                        Type DllClass = TheAssembly.GetType(XMLFeatures.Namespace(feature));
                        if (m_ActiveUserControl.PlugInType.GetType().ToString() == DllClass.ToString())
                        {
                            return m_ActiveUserControl;
                        }

                        CommonUtils.ReleaseOldPlugin(m_ActiveUserControl);
                        m_ActiveUserControl = (IPlugin)Activator.CreateInstance(DllClass);

                        Plugin.SetFeature(m_ActiveUserControl, feature);
                        NewControl = true;
                    }
                    UserControl PlugInControl;
                    try
                    {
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
            return m_ActiveUserControl;

        }

        private bool DownloadFromSatellite(XMLManufacturer manufacturer, out ValidatedObject ValidObject)
        {
            ValidObject = ValidatedObject.Default;

            m_AppDirectory = DirectoryUtils.ExecutablePath(ApplicationManager.GetType());
            string strRemoteFile = XMLManufacturers.StyleSheetURL(manufacturer);//this needs to be unique
            string strLocalFile = strRemoteFile.Substring(strRemoteFile.LastIndexOf("/") + 1);
            string strNewPath = Path.Combine("Modules", strLocalFile);
            bool needDownload = true;
            LoadResourceForManuf(ref ValidObject, ref needDownload, strLocalFile, XMLManufacturers.StyleDLLName(manufacturer), strNewPath);

            if (needDownload)//Only download files we dont have
            {
                if (!NetConnectManager.DontConnect(this))
                {
                    m_NetStatus = DownloadFile(XMLManufacturers.Name(manufacturer), strRemoteFile, strNewPath, ref ValidObject);
                    if (m_NetStatus == 0)
                    {
                        LoadResourceForManuf(ref ValidObject, ref needDownload, strLocalFile, XMLManufacturers.StyleDLLName(manufacturer), strNewPath);
                    }
                    else
                    {
                        ValidatedObjectManager.ReleaseValidatedObjectLicense(ValidObject, false);
                    }
                }
            }

            foreach (XMLFeature feature in XMLManufacturers.Features(manufacturer))
            {
                if (XMLFeatures.FeatureTypeID(feature) == XMLConstants.FT_Types.Plugin)
                {
                    needDownload = true;
                    ValidatedObject ValObj = ValidatedObject.Default;
                    strRemoteFile = XMLFeatures.Location(feature);//this needs to be unique
                    strNewPath = Path.Combine("Modules", strRemoteFile);
                    LoadResourceForPlugin(ref ValObj, ref needDownload, strRemoteFile, feature, strNewPath);

                    if (needDownload)//Only download files we dont have
                    {
                        if (!NetConnectManager.DontConnect(this))
                        {
                            m_NetStatus = DownloadFile(XMLFeatures.Name(feature), XMLFeatures.DownladURL(feature), strNewPath, ref ValObj);
                            if (m_NetStatus == 0)
                            {
                                LoadResourceForPlugin(ref ValObj, ref needDownload, strRemoteFile, feature, strNewPath);
                            }
                            else
                            {
                                ValidatedObjectManager.ReleaseValidatedObjectLicense(ValObj, false);
                            }
                        }
                    }

                    if (!ValidatedObjectManager.Valid(ValObj))
                    {
                        XMLFeatures.Unsupport(feature, XMLConstants.FT_Types.Error);
                        MsgMgr.Show(Form.ActiveForm, ERROR_DOWNLOAD_SOLUTION, MsgMgr.WarningIcon.Error);
                        MsgMgr.Show(Form.ActiveForm, String.Format(ERROR_DOWNLOAD_SATNAME, strRemoteFile), MsgMgr.WarningIcon.Error);
                    }
                }
            }
            return true;
        }

        private bool LoadResourceForPlugin(ref ValidatedObject ValObj, ref bool needDownload, string strRemoteFile, XMLFeature feature, string strNewPath)
        {
            if (File.Exists(strRemoteFile))
            {
                Assembly TempAssembly = Assembly.LoadFrom(XMLFeatures.Location(feature));
                Type DllClass = TempAssembly.GetType(XMLFeatures.Namespace(feature));

                ValueMgr.SetValidatedObjectPlugin(ValObj, Activator.CreateInstance(DllClass));

                if (ValidatedObjectManager.GetValidatePlugin(ValObj) != null)
                {
                    //We definitly loaded up properly from file
                    //No need for downloading
                    try
                    {
                        var TestPlugin =
                            (IPlugin)ValidatedObjectManager.GetValidatePlugin(ValObj);
                        CommonUtils.ReleaseOldPlugin(TestPlugin);
                    }
                    catch (Exception)
                    {
                        ValidatedObjectManager.ReleaseValidatedObjectLicense(ValObj, true);
                        needDownload = false;
                        ValueMgr.SetValidatedObjectPlugin(ValObj, null);
                        return false;
                    }
                    ValidatedObjectManager.ReleaseValidatedObjectLicense(ValObj, true);
                    needDownload = false;
                    ValueMgr.SetValidatedObjectPlugin(ValObj, null);
                    return true;
                }
            }
            else if (File.Exists(strNewPath))
            {
                Assembly TempAssembly = Assembly.LoadFrom(strNewPath);
                Type DllClass = TempAssembly.GetType(XMLFeatures.Namespace(feature));
                ValueMgr.SetValidatedObjectPlugin(ValObj, Activator.CreateInstance(DllClass));

                if (ValidatedObjectManager.GetValidatePlugin(ValObj) != null)
                {
                    //We definitly loaded up properly from file
                    //No need for downloading
                    try
                    {
                        var TestPlugin =
                            (IPlugin)ValidatedObjectManager.GetValidatePlugin(ValObj);
                        CommonUtils.ReleaseOldPlugin(TestPlugin);
                    }
                    catch (Exception)
                    {
                        ValidatedObjectManager.ReleaseValidatedObjectLicense(ValObj, true);
                        needDownload = false;
                        ValueMgr.SetValidatedObjectPlugin(ValObj, null);
                        return false;
                    }
                    ValidatedObjectManager.ReleaseValidatedObjectLicense(ValObj, true);
                    needDownload = false;
                    ValueMgr.SetValidatedObjectPlugin(ValObj, null);
                    return true;
                }

            }

            return false;
        }

        private Assembly valObjPlugin_LoadResource(string Filename)
        {
            string CombinedPath = Path.Combine(Path.Combine(m_AppDirectory, "Modules"), Filename);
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
        public int DownloadFile(string Title, string URL, string StrNewPath, ref ValidatedObject ValidObject)
        {
            SplashManager.UpdateSpash(this,
                                      new FlashingUpdateEventArgs(
                                          String.Format("Updating Software: {0}", Title), null, null, null, null,
                                          UpdateFocus.Primary));
            m_spawnedAborted = false;
            NetUtils webDownload = Downloader.WebDownloader;
            webDownload.FileDownloadStatus += OnDownload_Feedback;
            NetConfig.AddURL(webDownload, URL);
            NetConfig.SetLocalFile(webDownload, StrNewPath);
            m_spawnedByTime = DateTime.Now;
            NetConfig.StartDownload(webDownload);
            while (!m_spawnedAborted)
            {
                Thread.Sleep(50);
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
                        m_spawnedByTime = DateTime.Now;
                    }
                    else if (result == DialogResult.Abort)
                    {
                        DimManager.SetDim(this, true);
                        ValidatedObjectManager.ReleaseValidatedObjectLicense(ValidObject, false);
                        return -1;
                    }
                    else
                    {
                        ValidatedObjectManager.ReleaseValidatedObjectLicense(ValidObject, false);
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
        /// Dims the <see cref="UserControl"/>.
        /// </summary>
        public void Dim()
        {
            panel = new Panel();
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
            Controls.Remove(panel);
        }

        private void LoadResourceForManuf(ref ValidatedObject ValObj, ref bool needDownload, String strLocalFile, String strDllName, String strNewPath)
        {
            if (File.Exists(strLocalFile))
            {
                ValueMgr.SetValidatedObjectImage(ValObj, valObjManuaf_LoadResource(strLocalFile, strDllName, ref ValObj));
                if (ValidatedObjectManager.GetValidateImage(ValObj) != null)
                {
                    //We definitly loaded up properly from file
                    //No need for downloading
                    ValidatedObjectManager.ReleaseValidatedObjectLicense(ValObj, true);
                    needDownload = false;
                    return;
                }
            }
            else
            {
                if (File.Exists(strNewPath))
                {
                    ValueMgr.SetValidatedObjectImage(ValObj, valObjManuaf_LoadResource(strNewPath, strDllName, ref ValObj));
                    if (ValidatedObjectManager.GetValidateImage(ValObj) != null)
                    {
                        //We definitly loaded up properly from file
                        //No need for downloading
                        ValidatedObjectManager.ReleaseValidatedObjectLicense(ValObj, true);
                        needDownload = false;
                        return;
                    }
                }
            }

            if (File.Exists(strNewPath + "_x"))
            {
                needDownload = false; //We failed to load, just lets wait till the next update
            }
        }

        private Image valObjManuaf_LoadResource(string Filename, String strDllName, ref ValidatedObject ValidObject)
        {
            ValueMgr.SetValidatedObjectAssembly(ValidObject, Assembly.LoadFrom(Filename));
            String sNameSpace = ControlLocator.GetMainNamespace(Filename, false);
            Stream filestream = ValueMgr.GetValidatedObjectAssembly(ValidObject).GetManifestResourceStream(sNameSpace + ".Resources." + strDllName);
            if (filestream == null) return null;
            Image MyImage = Image.FromStream(filestream);
            return MyImage;
        }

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

        public void Reload()
        {
            if (SwitchPlugins())
                return;
            ToolboxManager.CacheManufacturers(this);
            Updating updating = new Updating();
            updating.SetFlashingControl(this);
            updating.ShowDialog();
        }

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

        private void ManXpandablePanel_Resize(object sender, EventArgs e)
        {
            ManXpandablePanel.SuspendLayout();
            SetHeights();
            ManXpandablePanel.ResumeLayout(true);
        }

        public void RefreshXMLColumn()
        {
            ManXpandablePanel.Refresh();
        }

        private void OnDownload_Feedback(object sender, ProgressEventArgs e)
        {
            string exeLoc;
            if (!ProgressEventArgsManager.IsFileDownloading(e))
            {
                SplashManager.UpdateSpash(this, new FlashingUpdateEventArgs(String.Empty, 0, 100, ProgressEventArgsManager.GetPercentComplete(e), null, UpdateFocus.Secondary));
            }
            else if (ProgressEventArgsManager.IsFileDownloading(e) == true)
            {
                if (ProgressEventArgsManager.GetPercentComplete(e) != 100)
                {
                    SplashManager.UpdateSpash(this, new FlashingUpdateEventArgs(String.Empty, null, null, ProgressEventArgsManager.GetPercentComplete(e), true, UpdateFocus.Secondary));
                    File.Delete(ProgressEventArgsManager.GetFileName(e));
                    m_NetStatus = -1; //Not Updating
                }
                else
                {
                    SplashManager.UpdateSpash(this, new FlashingUpdateEventArgs(String.Empty, 0, 100, 100, null, UpdateFocus.Secondary));
                    exeLoc = ProgressEventArgsManager.GetFileName(e).Substring(0, ProgressEventArgsManager.GetFileName(e).Length - NetUtils.POSTFIX.Length);
                    if (File.Exists(exeLoc))
                    {
                        exeLoc += "_x";
                        if (!File.Exists(exeLoc)) //If its there we dont have to move it again
                        {
                            DialogResult result = MessageBox.Show(
                                "Additional components were added to support the new updates. These components will be available the next time the Toolbox is run.",
                                "Update Successful",
                                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            File.Move(ProgressEventArgsManager.GetFileName(e), exeLoc);
                        }
                    }
                    else
                    {
                        File.Move(ProgressEventArgsManager.GetFileName(e), exeLoc);
                    }
                    m_NetStatus = 0; //lets not download files if we already have
                }
                m_spawnedAborted = true;
            }
        }

    }
}
