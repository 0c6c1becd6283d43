/*
 * Builds the manufacturer sidebar and plugin host pane for the flashing toolbox from an XML
 * description, and downloads any missing or updated module assemblies while it loads.
 * `LoadXML_Final` turns each grouping into a collapsible panel holding a sidebar, and then adds
 * one sidebar item per manufacturer. `ValidateModule` checks each manufacturer first: it loads the
 * manufacturer image from its module assembly, or downloads the module through `DownloadFile`,
 * which waits for `F_DownloadFiles` to flag completion. Clicking a feature button runs
 * `button_Clicked`, which asks `GetPlugin` for a pane to reuse or create and places it in
 * `PnlObjectHome`. The shared fields `m_display_pane`, `m_manfacturer_panels`, `m_install_state`
 * and `m_downloaded` carry state between these steps.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Reflection;
using ElroLio.Shared;
using Microsoft.Win32;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Features;
using ElroLio.Toolbox.Components.BuiltIn.Objects;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Objects;
using ElroLio.Toolbox.Shared;
using ElroLio.Toolbox.Components.Interfaces;
using ElroLio.Toolbox.Components.BuiltIn.Events;
using ElroLio.Toolbox.Components.Flashing.Forms;

using System.Collections;


namespace ElroLio.Toolbox.Components.Flashing
{
    public class ManufactFlash : UserControl, IDimableForm
    {
        /// <summary>
        /// Result of the last download, written by `F_DownloadFiles`: 0 on success, -1 on failure.
        /// `DownloadFile` returns it after its wait loop ends.
        /// </summary>
        int m_install_state = 0;
        /// <summary>
        /// Set true by `F_DownloadFiles` when a download finishes or fails; this ends the polling
        /// loop in `DownloadFile`.
        /// </summary>
        bool m_downloaded = false;
        /// <summary>
        /// Start of the current download wait; `DownloadFile` resets it on Retry so the timeout is
        /// measured again from that moment.
        /// </summary>
        DateTime m_start_time;
        /// <summary>
        /// Backing field of `IgnoreUpdates`. Once `DownloadFile` sets it after Abort, every later
        /// module check skips downloading.
        /// </summary>
        bool m_CurrentlyDownloading = false;

        /// <summary>
        /// Updates are allowed from the start; only an Abort answer in `DownloadFile` turns them
        /// off.
        /// </summary>
        public ManufactFlash()
        {
            InitializeComponent();
            IgnoreUpdates = false;
        }

        private bool IgnoreUpdates
        {
            get { return m_CurrentlyDownloading; }
            set { m_CurrentlyDownloading = value; }
        }

        /// <summary>
        /// Overlay panel created by `Dim` and removed by `UnDim`.
        /// </summary>
        Panel m_dimmed_screen;

        /// <summary>
        /// The plugin currently shown in `PnlObjectHome`. It starts as an `InvalidPlugin`, so the
        /// type checks in `GetPlugin` and `CloseCurrentTool` always have an object to read.
        /// </summary>
        IPlugin m_display_pane = new InvalidPlugin();

        /// <summary>
        /// Folder of the executing assembly, filled in by `ValidateModule`. `GetAssembly` builds
        /// its Modules path from it, so at least one manufacturer must be validated before an
        /// internal utility can be opened.
        /// </summary>
        string m_path_to_exe = string.Empty;

        /// <summary>
        /// Group panels in the order they were added, which is the reverse of the grouping order.
        /// `HandleHeights` sizes them and the accordion handler collapses them.
        /// </summary>
        ArrayList m_manfacturer_panels = new ArrayList();

        private const string NotImplementedMessage = "Not Implemented (E 0x00)";
        private const string SatelliteFailedMessage = "Obtaining satellite code failed. Please check your internet connection and try again. (E 0x01)";
        private const string SatelliteNameFormat = "Satellite name: {0}";

        private const int m_height_offset = 20;

        /// <summary>
        /// The XML description in use. `LoadXML_Final` fills it with the first stored document when
        /// it is still null.
        /// </summary>
        XMLFlashing MyXML;

        /// <summary>
        /// Raised with a text and progress numbers at each loading and download stage, so a host
        /// form can show progress.
        /// </summary>
        public event XMLStatusUpdating XMLStatusUpdated;
        public virtual void OnXMLStatusUpdated(XmlStatusUpdatingEventArgs e)
        {
            if (XMLStatusUpdated != null)
                XMLStatusUpdated(this, e);
        }

        #region Loading XML

        /// <summary>
        /// Loads the XML file
        /// </summary>
        public void LoadXML()
        {
            // Reads the documents stored under the application's app-data path; with no documents
            // the field stays null and `LoadXML_Final` decides what to do.
            var docs = XMLManager.GetDocument(Shared.AppData.GetAppDataPath(Application.ProductName));
            this.MyXML = docs == null ? null : docs[0];

            LoadXML_Final();
        }

        /// <summary>
        /// Loads the XML file
        /// </summary>
        public void LoadXML(object FlashRef)
        {
            // A non-null argument that is not an `XMLFlashing` makes this cast throw
            // `InvalidCastException`. A null argument leads `LoadXML_Final` to fall back to the
            // stored document.
            this.MyXML = (XMLFlashing)FlashRef;

            LoadXML_Final();
        }

        private bool m_debug_mode = false;

        public bool DebugMode
        {
            get { return m_debug_mode; }
            set { }
        }

        // Removes all items in the flash panel
        private void PurgeFlashPanel()
        {
            // Layout is suspended so removing and re-adding controls does not trigger a layout for
            // each change.
            FlashPanel.SuspendLayout();

            // Searches for the "Manufacturers" title control. When it is found, every control is
            // cleared and only that title is put back, so the group panels from an earlier load
            // disappear and the header stays.
            for (int index = 0; index < FlashPanel.Controls.Count; index++)
            {
                // Three tests must all pass: the short type name, the displayed text, and the full
                // type name.
                if (FlashPanel.Controls[index].GetType().Name.Equals("PanelExTitle"))
                {
                    if (((PanelEx)FlashPanel.Controls[index]).Text == "Manufacturers")
                    {
                        if (FlashPanel.Controls[index].GetType().ToString() ==
                            "DevComponents.DotNetBar.PanelExTitle")
                        {

                            PanelExTitle title = (PanelExTitle)FlashPanel.Controls[index];

                            // `Clear` removes the title as well, which is why a reference to it
                            // was kept in `title` just before this line.
                            FlashPanel.Controls.Clear();

                            FlashPanel.Controls.Add(title);
                        }
                    }
                }
            }

            FlashPanel.ResumeLayout(true);

            // Clearing the list keeps `HandleHeights` and the accordion handler from acting on
            // panels that are no longer shown.
            m_manfacturer_panels.Clear();
        }

        /// <summary>
        /// Loads the XML and determines what is and isn't valid
        /// </summary>
        private void LoadXML_Final()
        {
            // Without a stored document nothing is loaded, and the panel keeps whatever it showed
            // before.
            if (XMLManager.GetDocument(Shared.AppData.GetAppDataPath(Application.ProductName)) == null)
                return;

            PurgeFlashPanel();

            // Reached when `LoadXML()` found no document earlier or `LoadXML(object)` was passed
            // null.
            if (MyXML == null)
                this.MyXML = XMLManager.GetDocument(Shared.AppData.GetAppDataPath(Application.ProductName))[0];

            FlashPanel.SuspendLayout();

            // Progress runs over one step per grouping plus one per manufacturer. For example, 3
            // groupings and 5 manufacturers give 8.
            int total_heights = MyXML.MyGroupings.Count + MyXML.MyManufacturers.Count;

            OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("Loading Groups", 0, total_heights, 0, null, UpdateFocus.Importance));

            // Add the groups
            int x;
            // Groupings are added from last to first. WinForms docks the most recently added
            // Top-docked control first, so grouping 0 ends up at the top of the sidebar.
            for (x = MyXML.MyGroupings.Count - 1; x >= 0; x--)
            {
                Grouping group = (Grouping)MyXML.MyGroupings[x];

                ExpandablePanel xp = CreateNewGroup(ref group);

                m_manfacturer_panels.Add(xp);

                FlashPanel.Controls.Add(xp);

                // Each group is opened and then closed, so every group starts collapsed. Only the
                // groups marked default are expanded again. Both changes come from code, so
                // `panel_ExpandedChanging` ignores them.
                xp.Expanded = true;
                xp.Expanded = false;

                // If several groups are default, all of them stay expanded here, because the
                // accordion handler reacts only to user clicks.
                if (group.IsDefault)
                {
                    xp.Expanded = true;
                }
            }

            // `x` is reused as the progress count of groups already loaded, for the final status
            // message.
            x = MyXML.MyGroupings.Count;

            // An empty or whitespace title in the XML keeps the designer title.
            FlashPanel.TitleText = String.IsNullOrWhiteSpace(MyXML.TitlePanelText) ? FlashPanel.TitleText : MyXML.TitlePanelText;

            // Heights must be set after all group panels exist, because each panel's expanded
            // height depends on the title heights of every panel.
            HandleHeights();

            OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("Loading Plugins", null, null, MyXML.MyGroupings.Count, null, UpdateFocus.Importance));

            for (int i = 0; i < MyXML.MyManufacturers.Count; i++)
            {
                var man = (XMLManufacturer)MyXML.MyManufacturers[i];

                // Layout is suspended on the panel and sidebar that this manufacturer refers to
                // while its item and buttons are built. It is resumed on both paths below.
                man.SideBarManfacturerReference.ExpandablePanelReference.SuspendLayout();
                man.SideBarManfacturerReference.SideBarReference.SuspendLayout();

                var item = LoadXMLManufacturer(man);

                // A null item means the manufacturer failed validation. Layout is resumed before
                // throwing, so the controls are not left suspended.
                if (item != null)
                {
                    int id = man.SideBarManfacturerReference.SideBarReference.Panels.Add(item);

                    man.SideBarManfacturerReference.ExpandablePanelReference.ResumeLayout(true);
                    man.SideBarManfacturerReference.SideBarReference.ResumeLayout(true);
                }
                else
                {

                    man.SideBarManfacturerReference.ExpandablePanelReference.ResumeLayout(true);
                    man.SideBarManfacturerReference.SideBarReference.ResumeLayout(true);

                    // Loading stops at the first corrupted manufacturer. Groups and items added
                    // before it stay in place.
                    throw new ApplicationException(String.Format("Manufacturer {0} is corrupted.", man.ManufacturerName));
                }
            }

            // With 3 groups and 5 manufacturers, this final step reports 3 + 5 + 1 = 9.
            OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("Starting Up. . .", null, null, x + MyXML.MyManufacturers.Count + 1, null, UpdateFocus.Importance));
            FlashPanel.ResumeLayout(true);
            return;
        }


        /// <summary>
        /// Gives every group panel the same expanded height: the sidebar height minus all the title
        /// bars, so one open group fills the space the titles leave.
        /// </summary>
        private void HandleHeights()
        {
            //
            // This function handles setting the heights for the panels.
            //

            int InvalidHeight = 0;
            int PaddingHeight = 0;

            // Totals the title heights and padding of all panels, taken from the style stored in
            // `Tag` by `CreateNewGroup`, or from `XMLManager.StyleItm` when the tag is empty. With
            // no style at all, the panel's own title height counts and it adds no padding.
            foreach (ExpandablePanel pnl in m_manfacturer_panels)
            {
                XMLItemStyle itemstyle = (pnl.Tag != null) ? (XMLItemStyle)pnl.Tag : XMLManager.StyleItm;

                if (itemstyle != null)
                {
                    InvalidHeight += itemstyle.TitleHeight;
                    PaddingHeight += itemstyle.PaddingHeight;
                }
                else
                {
                    InvalidHeight += pnl.TitleHeight;
                }
            }

            // For example, a 465-pixel sidebar with three 25-pixel titles gives 465 - 75 - 5 =
            // 385.
            int item_height = FlashPanel.Height - InvalidHeight - 5;


            foreach (ExpandablePanel pnl in m_manfacturer_panels)
            {
                // The expanded bounds keep their Y and width, with X forced to 0. Adding the
                // padding total to the 385 above, with paddings of 2 each, gives 391.
                pnl.ExpandedBounds = new Rectangle(0, pnl.ExpandedBounds.Y, pnl.ExpandedBounds.Width, item_height + PaddingHeight);
                
                // Collapsed panels get only the new expanded bounds; they take that height when
                // next opened.
                if (pnl.Expanded)
                    pnl.Height = item_height + PaddingHeight;

            }
        }


        /// <summary>
        /// Adds all the manufacturers to the list
        /// </summary>
        private ExpandablePanel CreateNewGroup(ref Grouping group)
        {
            // Each group is an expandable panel with a fill-docked sidebar inside it; the
            // manufacturers' items go into that sidebar.
            ExpandablePanel XPanel = new ExpandablePanel();
            SideBar SidePanel = new SideBar();

            // Map each other
            group.LinkExpandablePanel(XPanel);
            // The grouping keeps references to both controls, and manufacturers later reach their
            // panel and sidebar through them.
            group.LinkSideBar(SidePanel);

            XMLItemStyle itemstyle = MyXML.GetLinkedStyle(group.Link);

            // Every group must link to a style defined in the XML; a missing style stops the whole
            // load.
            if (itemstyle == null)
                throw new ApplicationException(String.Format("Can not find linked style: {0}", group.Link));

            // The style is kept in `Tag` for `HandleHeights`, which reads each panel's title and
            // padding heights from it.
            XPanel.Tag = itemstyle;
            XPanel.ColorSchemeStyle = eDotNetBarStyle.Office2007;

            XPanel.Controls.Add(SidePanel);
            XPanel.Dock = DockStyle.Top;
            XPanel.Expanded = false;

            // The width of 176 matches the designer width of `FlashPanel`; the height is replaced
            // by `HandleHeights`.
            XPanel.ExpandedBounds = new Rectangle(0, 18, 176, 150);
            XPanel.ExpandButtonVisible = itemstyle.Groups.ExpandVisible;

            XPanel.Style.Alignment = StringAlignment.Center;
            XPanel.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            XPanel.Style.BackColor1.Color = Color.FromArgb(194, 180, 112);
            XPanel.Style.BackColor1.Alpha = 255;
            XPanel.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            XPanel.Style.BackColor2.Color = Color.FromArgb(194, 180, 112);
            XPanel.Style.BackColor2.Alpha = 255;
            XPanel.CanvasColor = Color.FromArgb(194, 180, 112);
            XPanel.Style.Border = eBorderType.SingleLine;
            XPanel.Style.BorderColor.ColorSchemePart = SettingsManager.GetSchemeColorPart(itemstyle.xmlBorderColor);
            XPanel.Style.BorderColor.Color = System.Drawing.Color.Black;
            XPanel.Style.BorderColor.Alpha = 255;
            XPanel.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            XPanel.Style.GradientAngle = ((int)itemstyle.xmlGradientAngle);
            XPanel.TitleHeight = itemstyle.TitleHeight;
            XPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            XPanel.TitleStyle.BackColor1.ColorSchemePart = SettingsManager.GetSchemeColorPart(itemstyle.xmlBackColor1);
            XPanel.TitleStyle.BackColor1.Color = SettingsManager.GetColor(itemstyle.xmlBackColor1);
            XPanel.TitleStyle.BackColor2.ColorSchemePart = SettingsManager.GetSchemeColorPart(itemstyle.xmlBackColor2);
            XPanel.TitleStyle.BackColor2.Color = SettingsManager.GetColor(itemstyle.xmlBackColor2);
            XPanel.TitleStyle.Border = eBorderType.RaisedInner;
            XPanel.TitleStyle.BorderColor.ColorSchemePart = SettingsManager.GetSchemeColorPart(itemstyle.xmlBorderColor);
            XPanel.TitleStyle.BorderColor.Color = SettingsManager.GetColor(itemstyle.xmlBorderColor);

            // A custom title font is used only when both a font name and a non-zero size are
            // given; otherwise the panel's default font stays.
            if (itemstyle.xmlFont != string.Empty)
                if (itemstyle.xmlFontSize != 0)
                    XPanel.TitleStyle.Font = new Font(itemstyle.xmlFont, itemstyle.xmlFontSize);

            // An empty fore colour in the style falls back to black text.
            if (itemstyle.xmlForeColor.IsEmpty)
                XPanel.TitleStyle.ForeColor.Color = Color.Black;
            else
                XPanel.TitleStyle.ForeColor.Color = itemstyle.xmlForeColor;


            XPanel.TitleStyle.GradientAngle = ((int)itemstyle.xmlGradientAngle);

            XPanel.TitleText = group.GroupName;
            XPanel.ExpandOnTitleClick = true;
            // Hooks the accordion behaviour: a user opening this group closes the others.
            XPanel.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(panel_ExpandedChanging);
            XPanel.ShowFocusRectangle = false;
            SidePanel.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            SidePanel.Appearance = eSideBarAppearance.Flat;
            SidePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            SidePanel.Style = eDotNetBarStyle.VS2005;
            SidePanel.AllowUserCustomize = false;

            return XPanel;
        }

        /// <summary>
        /// Keeps at most one group open when the user clicks, while allowing code to set any state.
        /// </summary>
        void panel_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            // Changes made by code, including the collapses done below, return here at once.
            // Without this check each collapse would run the loop again.
            if (e.EventSource == eEventSource.Code)
                return;

            // Only opening triggers the loop. A user can still close the open group, leaving all
            // groups closed.
            if (e.NewExpandedValue)
                foreach (ExpandablePanel pnl in m_manfacturer_panels)
                    if ((ExpandablePanel)sender != pnl)
                        pnl.Expanded = false;
        }

        /// <summary>
        /// Loads an XMLManufacturer and a list containing all of the plugins it provides
        /// </summary>
        private SideBarPanelItem LoadXMLManufacturer(XMLManufacturer xmlMan)
        {
            // Validates the manufacturer's module, then builds its sidebar item with the module
            // image and one button per visible feature.
            ValidatedObject o;

            // `ValidateModule` also downloads missing modules and marks failed features as `ERROR`
            // before the buttons are built below.
            if (ValidateModule(xmlMan, out o))
            {
                // Supplies the border, gradient, font and colours used throughout this item.
                XMLItemStyle itemstyle = XMLManager.GetItemStyle(xmlMan);

                // Prepare the button for the top bar
                SideBarPanelItem SidePanelItem = new SideBarPanelItem();

                SidePanelItem.BackgroundStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
                SidePanelItem.BackgroundStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
                SidePanelItem.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                SidePanelItem.BackgroundStyle.BorderColor.Color = SettingsManager.GetColor(itemstyle.xmlBorderColor);
                SidePanelItem.BackgroundStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
                // The hot (hover) styles swap BackColor1 and BackColor2 compared with the normal
                // header, so the gradient reverses while the pointer is over the header.
                SidePanelItem.HeaderHotStyle.GradientAngle = ((int)itemstyle.xmlGradientAngle);
                SidePanelItem.HeaderHotStyle.BackColor1.Color = SettingsManager.GetColor(itemstyle.xmlBackColor2);
                SidePanelItem.HeaderHotStyle.BackColor2.Color = SettingsManager.GetColor(itemstyle.xmlBackColor1);
                SidePanelItem.HeaderHotStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
                SidePanelItem.HeaderSideHotStyle.GradientAngle = ((int)itemstyle.xmlGradientAngle);
                SidePanelItem.HeaderSideHotStyle.BackColor1.Color = SettingsManager.GetColor(itemstyle.xmlBackColor2);
                SidePanelItem.HeaderSideHotStyle.BackColor2.Color = SettingsManager.GetColor(itemstyle.xmlBackColor1);
                SidePanelItem.HeaderSideStyle.BackColor1.Color = SettingsManager.GetColor(itemstyle.xmlBackColor1);
                SidePanelItem.HeaderSideStyle.BackColor2.Color = SettingsManager.GetColor(itemstyle.xmlBackColor2);
                SidePanelItem.HeaderSideStyle.GradientAngle = ((int)itemstyle.xmlGradientAngle);
                // Maps the XML border type to `eBorderType` by name. A name that `eBorderType`
                // does not define makes `Enum.Parse` throw `ArgumentException`.
                SidePanelItem.HeaderSideStyle.Border = ((DevComponents.DotNetBar.eBorderType)(Enum.Parse(typeof(eBorderType), itemstyle.xmlBorderType.ToString())));
                SidePanelItem.HeaderSideStyle.BorderColor.Color = SettingsManager.GetColor(itemstyle.xmlBorderColor);
                // The side part of the header has no right edge, and the main header part has no
                // left edge, so together they draw one closed outline.
                SidePanelItem.HeaderSideStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom)));
                SidePanelItem.HeaderStyle.BackColor1.Color = SettingsManager.GetColor(itemstyle.xmlBackColor1);
                SidePanelItem.HeaderStyle.BackColor2.Color = SettingsManager.GetColor(itemstyle.xmlBackColor2);
                SidePanelItem.WordWrap = true;

                SidePanelItem.HeaderStyle.Border = ((DevComponents.DotNetBar.eBorderType)(Enum.Parse(typeof(eBorderType), itemstyle.xmlBorderType.ToString())));
                SidePanelItem.HeaderStyle.BorderColor.Color = SettingsManager.GetColor(itemstyle.xmlBorderColor);
                SidePanelItem.HeaderStyle.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Bottom)));
                SidePanelItem.HeaderStyle.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Bold);
                SidePanelItem.HeaderStyle.ForeColor.Color = System.Drawing.SystemColors.ControlText;
                SidePanelItem.HeaderStyle.GradientAngle = ((int)itemstyle.xmlGradientAngle);
                // The picture was loaded from the module assembly by `ValidateModule` through
                // `DownloadModule`.
                SidePanelItem.Image = o.Picture;
                SidePanelItem.Text = xmlMan.ManufacturerName;

                if (itemstyle.xmlFont != String.Empty && itemstyle.xmlFontSize != 0)
                    SidePanelItem.BackgroundStyle.Font = new Font(itemstyle.xmlFont, itemstyle.xmlFontSize);

                Color xx = itemstyle.xmlForeColor;

                if (itemstyle.xmlForeColor.IsEmpty)
                    SidePanelItem.BackgroundStyle.ForeColor.Color = Color.Black;
                else
                    SidePanelItem.BackgroundStyle.ForeColor.Color = itemstyle.xmlForeColor;

                // The item's sub-items are the feature buttons; hidden and failed features are
                // left out.
                SidePanelItem.SubItems.AddRange(LoadManufacturerPlugins(xmlMan));

                return SidePanelItem;
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// Loads all child plugins
        /// </summary>
        private DevComponents.DotNetBar.BaseItem[] LoadManufacturerPlugins(XMLManufacturer xmlMan)
        {
            // Builds one button per visible feature. The icon comes from the feature's embedded
            // image name, or from a default icon chosen by feature type.
            ArrayList fts = new ArrayList();

            foreach (XMLFeature feature in xmlMan.MyFeatures)
            {
                // Hidden features get no button at all.
                if (!feature.IsFeatureHidden)
                {
                    var _button = new DevComponents.DotNetBar.ButtonItem();

                    _button.ButtonStyle = eButtonStyle.ImageAndText;

                    switch (feature.FeatureType)
                    {
                        // `continue` skips the `fts.Add` below, so separators and failed features
                        // (set to `ERROR` by `ValidateModule`) add nothing. Any feature type not
                        // listed here falls out of the switch and still adds a button, with no
                        // tag, text or click handler.
                        case XMLConstants.FT_Types.SEPERATOR:
                            continue;
                        case XMLConstants.FT_Types.ERROR:
                            continue;
                        case XMLConstants.FT_Types.EXTERNAL_WEBSITE:

                            // Without a named image, the icon depends on `BuildUsedXMLContent`.
                            // The same flag decides in `GetPlugin` whether the external or the
                            // internal website pane opens.
                            if (feature.FeatureImage == string.Empty)
                            {

                                //
                                // Check to see if we want fugue-image.png or toolbox-website.png
                                //
                                if (feature.BuildUsedXMLContent)
                                {
                                    _button.Image = InstallRes.ToolBox_Internal_web_32x321;
                                }
                                else
                                {
                                    _button.Image = InstallRes.fugue_image;
                                }
                            }
                            else
                            {
                                _button.Image = GotoResGetImage(feature.FeatureImage);
                            }
                            _button.Tag = feature;
                            _button.Text = feature.FigureName;
                            _button.Click += new EventHandler(button_Clicked);

                            break;

                        // For each listed type, `Tag` carries the feature that `button_Clicked`
                        // reads back to pick the plugin.
                        case XMLConstants.FT_Types.EXTERNAL_UTILITY:

                            if (feature.FeatureImage == string.Empty)
                            {
                                _button.Image = InstallRes.fugue_toolbox_black;
                            }
                            else
                            {
                                _button.Image = GotoResGetImage(feature.FeatureImage);
                            }

                            _button.Tag = feature;
                            _button.Text = feature.FigureName;
                            _button.Click += new EventHandler(button_Clicked);

                            break;

                        case XMLConstants.FT_Types.INTERNAL_UTILITY:

                            if (feature.FeatureImage == string.Empty)
                            {
                                _button.Image = InstallRes.info;
                            }
                            else
                            {
                                _button.Image = GotoResGetImage(feature.FeatureImage);
                            }

                            _button.Tag = feature;
                            _button.Text = feature.FigureName;
                            _button.Click += new EventHandler(button_Clicked);

                            break;
                    }

                    // `fts` holds only `ButtonItem` objects, so the typed `ToArray` below cannot
                    // fail.
                    fts.Add(_button);
                }
            }

            // A `ButtonItem[]` can be returned as `BaseItem[]` through array covariance.
            return (DevComponents.DotNetBar.ButtonItem[])fts.ToArray(typeof(DevComponents.DotNetBar.ButtonItem));
        }

        /// <summary>
        /// Switches the main pane to the feature behind the clicked button, reusing the current
        /// plugin pane when `GetPlugin` allows it.
        /// </summary>
        void button_Clicked(object sender, EventArgs e)
        {
            // True means the user chose to keep a running download, so the click is ignored.
            if (CloseCurrentTool()) return;

            XMLFeature XPlugin = (XMLFeature)((DevComponents.DotNetBar.ButtonItem)sender).Tag;

            if (XPlugin == null)
            {
                MsgMgr.ShowMessage(MsgMgr.WarningTitle, "ButtonItem Tag Registered Null; Please repair your installation of the Toolbox (E 0x01)", MsgMgr.WarningIcon.Error);
                return;
            }

            bool valid_plugin = false;

            // `valid_plugin` starts false and is set true only when `GetPlugin` replaced
            // `m_display_pane` with a new control.
            IPlugin iPlugin = GetPlugin(XPlugin, ref valid_plugin);

            PnlObjectHome.SuspendLayout();

            // A new control replaces everything in the pane, including the help panel from the
            // designer. A reused control is already in the pane and is only given settings again.
            if (valid_plugin)
            {
                // Impliments our Plug In
                PnlObjectHome.Controls.Clear();

                Control AddingControl = (Control)iPlugin;
                // A plugin position of 0 (`DockStyle.None`) places the control by its anchors; any
                // other value docks it.
                if ((int)iPlugin.GetPluginPosition == 0)
                {
                    AddingControl.Anchor = iPlugin.GetAnchorStyles;
                }
                else
                {
                    AddingControl.Dock = ((IPlugin)iPlugin).GetPluginPosition;
                }
                PnlObjectHome.Controls.Add(AddingControl);

                // Both branches call `SetSettings(null)`, so a reused plugin reinitialises for the
                // newly clicked feature in its `Tag`.
                iPlugin.SetSettings(null);
            }
            else
            {
                // Sets our Plug In
                iPlugin.SetSettings(null);
            }

            PnlObjectHome.ResumeLayout(true);
        }


        /// <summary>
        /// Forces the current plugin to stop running
        /// </summary>
        public void ClearObjectHomeScreen()
        {
            // Closes the current plugin before its control leaves the pane.
            m_display_pane.CloseDownControl();

            PnlObjectHome.Controls.Clear();

            // The group panels leave the sidebar, but `m_manfacturer_panels` keeps them until the
            // next `PurgeFlashPanel`.
            foreach (Control exp in m_manfacturer_panels)
                FlashPanel.Controls.Remove(exp);

            // Putting a fresh `InvalidPlugin` in place means the next `GetPlugin` call always
            // builds a new pane.
            m_display_pane = InvalidPlugin.LoadControl();
        }



        /// <summary>
        /// Closes down the currently running plugin. Returns true if the
        /// user chose to keep the current download running.
        /// </summary>
        private bool CloseCurrentTool()
        {
            // Only the external-utility pane, which `GetPlugin` always creates as a `VideoList`,
            // needs this check; other panes close without asking.
            if (m_display_pane.GetPluginType == IntConstants.PlugInType.EXTERNAL_UTILITY)
            {
                var _video = (VideoList)m_display_pane;

                // The user is asked only when the video list reports it is not used. Answering No
                // returns true, and the caller abandons the switch.
                if (!_video.IsUsed)
                    if (MessageBox.Show(this, "Switching to a different feature will cancel the current download.\r\nAre you sure you want to do this?", "Cancel Download", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return true;

                // Otherwise, any data loading in progress is cancelled before the caller switches
                // panes.
                _video.CancelDataLoading();
            }

            return false;
        }

        #endregion



        #region Plugin Loading
        /// <summary>
        /// Loads a plugin defined by the Manufacturer
        /// </summary>
        private IPlugin GetPlugin(XMLFeature xmlFet, ref bool isReset)
        {
            // Compared with `EmbedType` below; the external-website path runs only when both are
            // true.
            bool boolNull = true;

            // Guards against a null pane after a failed plugin creation, so the property reads
            // below always work.
            if (m_display_pane == null)
                m_display_pane = InvalidPlugin.LoadControl();

            // A busy pane is returned unchanged and `isReset` is left as it was, so
            // `button_Clicked` only calls `SetSettings` on it again.
            if (m_display_pane.BusyState)
            {
                MessageBox.Show("The current module is performing a requested action. Please wait for the process to be completed, then switch modules.", "Error: Currently Busy", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return m_display_pane;
            }

            switch (xmlFet.FeatureType)
            {
                // Website features choose between two panes by `BuildUsedXMLContent`: true opens
                // `ExternalWebsite`, false opens `InternalWebsite`. An existing website pane is
                // reused unless its `WebSiteType` is one the branch replaces.
                case XMLConstants.FT_Types.EXTERNAL_WEBSITE:

                    bool EmbedType = xmlFet.BuildUsedXMLContent;

                    if (EmbedType)
                    {
                        if (EmbedType == boolNull)
                        {
                            // Used when external_website is the required platform type
                            if (m_display_pane.GetPluginType != IntConstants.PlugInType.WEBSITE)
                            {
                                m_display_pane.CloseDownControl();
                                m_display_pane = ExternalWebsite.LoadControl();
                                isReset = true;
                            }
                            else
                            {
                                IWebsite TargetPlugin = (IWebsite)m_display_pane;

                                // The external branch replaces website panes of type `TOOLBOXWEB`
                                // or `TOOLBOXWEBXML`; the internal branch below replaces `WEBSITE`
                                // or `TOOLBOXWEBXML`.
                                if (TargetPlugin.WebSiteType == OEMConstants.WebSiteTypeConstants.TOOLBOXWEB)
                                {
                                    m_display_pane.CloseDownControl();
                                    m_display_pane = ExternalWebsite.LoadControl();
                                    isReset = true;
                                }
                                else if (TargetPlugin.WebSiteType == OEMConstants.WebSiteTypeConstants.TOOLBOXWEBXML)
                                {
                                    m_display_pane.CloseDownControl();
                                    m_display_pane = ExternalWebsite.LoadControl();
                                    isReset = true;
                                }
                            }

                            // The feature goes in `Tag` so the pane can read which site to show
                            // when `SetSettings` runs.
                            ExternalWebsite XPlugin1 = (ExternalWebsite)m_display_pane;

                            XPlugin1.Tag = xmlFet;

                            return XPlugin1;
                        }
                    }
                    else
                    {
                        // Used when internal_website is the required platform type
                        if (m_display_pane.GetPluginType != IntConstants.PlugInType.WEBSITE)
                        {
                            m_display_pane.CloseDownControl();
                            m_display_pane = InternalWebsite.LoadControl();
                            isReset = true;
                        }
                        else
                        {
                            IWebsite TargetPlugin = (IWebsite)m_display_pane;

                            // Any other website type keeps the current pane, which is then used as
                            // the `InternalWebsite`.
                            if (TargetPlugin.WebSiteType == OEMConstants.WebSiteTypeConstants.WEBSITE)
                            {
                                m_display_pane.CloseDownControl();
                                m_display_pane = InternalWebsite.LoadControl();
                                isReset = true;
                            }
                            else if (TargetPlugin.WebSiteType == OEMConstants.WebSiteTypeConstants.TOOLBOXWEBXML)
                            {
                                m_display_pane.CloseDownControl();
                                m_display_pane = InternalWebsite.LoadControl();
                                isReset = true;
                            }
                        }

                        InternalWebsite XPlugin = (InternalWebsite)m_display_pane;

                        XPlugin.Tag = xmlFet;

                        return XPlugin;
                    }

                    break;

                // All external utilities share one `VideoList` pane, which is created only when
                // the current pane is of another type.
                case XMLConstants.FT_Types.EXTERNAL_UTILITY:
                    if (m_display_pane.GetPluginType != IntConstants.PlugInType.EXTERNAL_UTILITY)
                    {
                        m_display_pane.CloseDownControl();
                        m_display_pane = VideoList.LoadControl();
                        isReset = true;
                    }

                    VideoList ExTool = (VideoList)m_display_pane;

                    ExTool.Tag = xmlFet;

                    return ExTool;

                case XMLConstants.FT_Types.INTERNAL_UTILITY:

                    // A new pane is built when the current one is not an internal utility, or when
                    // it was created for a different feature (compared through `MyXML`).
                    if (m_display_pane.GetPluginType != IntConstants.PlugInType.INTERNAL_UTILITY || (((IPlugin)m_display_pane).MyXML != xmlFet)
                        )
                    {
                        // `GetAssembly` looks for the module file as given, and then under the
                        // Modules folder next to the executable.
                        Assembly _asm = GetAssembly(xmlFet.BuildAdvancedResource);

                        // When the assembly is not found, an error pane replaces the current one,
                        // so the user sees the failure in the main area.
                        if (_asm == null)
                        {
                            m_display_pane.CloseDownControl();
                            m_display_pane = ErrorReport.LoadControl("Failure in Opening Plugin");
                            isReset = true;
                            return m_display_pane;
                        }

                        // `BuildPluginClass` is the full type name inside the module assembly.
                        Type UserControlType = _asm.GetType(xmlFet.BuildPluginClass);

                        if (m_display_pane.GetPluginType.GetType().ToString() == UserControlType.ToString())
                            return m_display_pane;

                        m_display_pane.CloseDownControl();

                        // Creating the instance runs the plugin's parameterless constructor.
                        // Storing the feature in `MyXML` lets the next click on the same feature
                        // reuse this pane.
                        m_display_pane = (IPlugin)Activator.CreateInstance(UserControlType);
                        ((IPlugin)m_display_pane).MyXML = xmlFet;
                        isReset = true;
                    }

                    UserControl XPlugin2;

                    // Internal utilities must derive from `UserControl`. If the cast fails, the
                    // user is told and an `InvalidPlugin` is returned in its place.
                    try
                    {
                        XPlugin2 = (UserControl)m_display_pane;
                    }
                    catch (InvalidCastException)
                    {
                        DialogResult message = MessageBox.Show("An error occured while attempting to load a module. Please update your client or contact support.");
                        XPlugin2 = InvalidPlugin.LoadControl();
                    }
                    XPlugin2.Tag = xmlFet;

                    return (IPlugin)XPlugin2;

            }

            // Feature types not handled above get the current pane back unchanged.
            return m_display_pane;
        }

        /// <summary>
        /// Validates a module
        /// </summary>
        private bool ValidateModule(XMLManufacturer xmlFet, out ValidatedObject pigeon)
        {
            // `pigeon` collects the manufacturer image and the validity flag that
            // `LoadXMLManufacturer` reads afterwards.
            pigeon = XMLManager.GetValidedObject();

            // Also sets the folder `GetAssembly` depends on, so validation must run before any
            // internal utility is opened.
            m_path_to_exe = GetPath.GetExecutingAssemblyFolder();

            // The file name is the part after the last '/': "mods/Acme.dll" gives "Acme.dll", and
            // the Modules path becomes "Modules\Acme.dll".
            string path_name = xmlFet.ImageLocation.Substring(xmlFet.ImageLocation.LastIndexOf("/") + 1);

            string to_size = System.IO.Path.Combine("Modules", path_name);


            bool install = true;

            // `install` stays true unless `DownloadModule` finds the image or a pending "_x"
            // update file.
            DownloadModule(ref pigeon, ref install, path_name, xmlFet.ImageResource, to_size);
            
            // A download runs only when the image was not found and updates are still allowed. A
            // failed or skipped download marks the manufacturer invalid.
            if (install)
            {
                if (!IgnoreUpdates)
                {
                    // A return of 0 means the file arrived, so the image is read again from the
                    // new file.
                    m_install_state = DownloadFile(xmlFet.ManufacturerName, xmlFet.ImageLocation, to_size, ref pigeon);

                    // Reload in the images if the file has been updated.
                    if (m_install_state == 0)
                        DownloadModule(ref pigeon, ref install, path_name, xmlFet.ImageResource, to_size);
                    else
                        XMLManager.SetValidObj(pigeon, false);
                }
            }

            // Each internal utility's plugin assembly is checked in the same way: it is loaded
            // from disk if possible, otherwise downloaded and checked again.
            foreach (XMLFeature fet in xmlFet.MyFeatures)
            {
                if (fet.FeatureType == XMLConstants.FT_Types.INTERNAL_UTILITY)
                {
                    install = true;
                    ValidatedObject tempObj = XMLManager.GetValidedObject();

                    path_name = fet.BuildAdvancedResource;
                    to_size = System.IO.Path.Combine("Modules", path_name);

                    // A module counts as present only when it loads and its plugin class can be
                    // created and closed; see `DownloadAdditionalModules`.
                    bool success = DownloadAdditionalModules(ref tempObj, ref install, path_name, fet, to_size);

                    // After an Abort in an earlier download, `IgnoreUpdates` stops all later
                    // downloads here too.
                    if (install && !IgnoreUpdates)
                    {
                        m_install_state = DownloadFile(fet.FigureName, fet.BuildDownloadLocation, to_size, ref tempObj);

                        if (m_install_state == 0)
                        {
                            success = DownloadAdditionalModules(ref tempObj, ref install, path_name, fet, to_size);
                        }
                        else
                        {
                            XMLManager.SetValidObj(tempObj, false);
                        }
                    }

                    // Problem with downloading
                    if (!ValidatedObjects.ValidData(tempObj))
                    {
                        // Setting the type to `ERROR` makes `LoadManufacturerPlugins` skip the
                        // feature's button, so a broken module cannot be opened. The user is told
                        // which module failed.
                        fet.FeatureType = XMLConstants.FT_Types.ERROR;

                        MsgMgr.ShowMessage(MsgMgr.WarningTitle, "Obtaining satellite code failed. Please check your internet connection and try again. (E 0x01)", MsgMgr.WarningIcon.Error);
                        MsgMgr.ShowMessage(MsgMgr.WarningTitle, String.Format("Satellite name: {0}", path_name), MsgMgr.WarningIcon.Error);
                    }
                }
            }

            // The manufacturer is accepted even when its own module or some of its features
            // failed.
            return true;
        }


        /// <summary>
        /// Loads and validates the additional module a utility requires
        /// </summary>
        private bool DownloadAdditionalModules(ref ValidatedObject pigeon, ref bool install, string path_name, XMLFeature xmlFet, string to_size)
        {
            // The bare name is tried first (relative to the working directory), then the Modules
            // path. In both cases the plugin class is instantiated and closed again as a load
            // test.
            if (File.Exists(path_name))
            {
                // From `ValidateModule`, `path_name` and `BuildAdvancedResource` are the same
                // name, so this loads the file that was just found.
                Assembly _asm1 = Assembly.LoadFrom(xmlFet.BuildAdvancedResource);

                Type types1 = _asm1.GetType(xmlFet.BuildPluginClass);

                // Creating the instance proves the class exists and can be constructed; the object
                // is detached again before returning.
                ValidatedObjects.AttachOBJECT(pigeon, Activator.CreateInstance(types1));

                // If `ObjectForm` is null, the method falls to `return false` with `install` still
                // true, so the caller tries a download.
                if (pigeon.ObjectForm != null)
                {
                    try
                    {
                        ((IPlugin)pigeon.ObjectForm).CloseDownControl();
                    }
                    catch (Exception)
                    {
                        // Even when `CloseDownControl` throws, the module is marked valid and no
                        // download follows; only the return value reports the failure.
                        XMLManager.SetValidObj(pigeon, true);
                        install = false;
                        types1 = null;
                        ValidatedObjects.AttachOBJECT(pigeon, null);

                        return false;
                    }

                    XMLManager.SetValidObj(pigeon, true);
                    install = false;
                    types1 = null;
                    ValidatedObjects.AttachOBJECT(pigeon, null);

                    return true;
                }
            }
            else if (File.Exists(to_size))
            {
                // Same test as above, on the copy under the Modules folder.
                Assembly _asm1 = Assembly.LoadFrom(to_size);


                Type types1 = _asm1.GetType(xmlFet.BuildPluginClass);

                ValidatedObjects.AttachOBJECT(pigeon, Activator.CreateInstance(types1));
                if (pigeon.ObjectForm != null)
                {
                    try
                    {
                        ((IPlugin)pigeon.ObjectForm).CloseDownControl();
                    }
                    catch (Exception)
                    {
                        XMLManager.SetValidObj(pigeon, true);
                        install = false;
                        types1 = null;
                        ValidatedObjects.AttachOBJECT(pigeon, null);
                        return false;
                    }

                    XMLManager.SetValidObj(pigeon, true);
                    install = false;
                    types1 = null;
                    ValidatedObjects.AttachOBJECT(pigeon, null);
                    return true;
                }
            }

            // Reached when neither file exists or no object was attached; `install` is left true.
            return false;
        }



        /// <summary>
        /// Loads an assembly
        /// </summary>
        private Assembly GetAssembly(string fileName)
        {
            // The Modules folder here is under the executable's folder, as stored by
            // `ValidateModule`.
            string xString = Path.Combine(Path.Combine(m_path_to_exe, "Modules"), fileName);

            // A name that exists relative to the working directory takes priority over the Modules
            // copy.
            if (File.Exists(fileName))
            {
                return Assembly.LoadFrom(fileName);
            }

            if (File.Exists(xString))
            {
                return Assembly.LoadFrom(xString);
            }

            return null;
        }

        #endregion


        #region File Download


        /// <summary>
        /// Downloads the file from NetUtils
        /// </summary>
        public int DownloadFile(string Title, string URL, string StrNewPath, ref ValidatedObject ValidObject)
        {
            // Downloads one file and blocks until `F_DownloadFiles` reports the end. It returns 0
            // on success, -1 on failure or Abort, and -2 when the user chooses Ignore.
            OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs(String.Format("Updating Software: {0}", Title), null, null, null, null, UpdateFocus.Importance));

            // The flag is cleared before starting, so the loop below waits for this download's
            // completion event and not an earlier one.
            m_downloaded = false;

            NetUtils nUtil = Toolkit.CreateNewInstance();

            // A new `NetUtils` instance is used for each call, with the progress handler attached
            // before the download starts.
            nUtil.OnFileDownloadStatus += new FileDownloadStatus(F_DownloadFiles);

            nUtil.SetURL = URL;

            nUtil.SetPATH = StrNewPath;

            // The timeout is measured from here, just before the download begins.
            m_start_time = System.DateTime.Now;

            nUtil.DOWNLOADFILE();

            // Polls every 50 ms and pumps the message queue with `DoEvents`, so progress events
            // and repaints are handled while this method blocks the caller.
            while (m_downloaded == false)
            {
                Thread.Sleep(50);

                // `Minutes` is the minutes part of the elapsed time, so the dialog first appears
                // once three whole minutes have passed.
                if (new System.TimeSpan(System.DateTime.Now.Ticks - m_start_time.Ticks).Minutes > 2)
                {
                    DialogResult dr = MessageBox.Show("Downloading is take much longer than expected ( > 2 Minutes). Would you like to skip this download?\r\nThis can be due to an unstable internet connection; unavailable DNS servers, or other ISP related issues.\r\n Abort: Cancels all software updates\r\nRetry: Attempts again to download.Ignore: Cancels current download, but will attempt the next upgrade.",
                            "Issues with download", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning);

                    // Retry restarts the timer and keeps waiting for the same download.
                    if (dr == DialogResult.Retry)
                    {
                        m_start_time = System.DateTime.Now;
                        continue;
                    }
                    else if (dr == DialogResult.Abort)
                    {
                        // Abort turns updates off for every later module check, and marks this
                        // object invalid.
                        IgnoreUpdates = true;
                        XMLManager.SetValidObj(ValidObject, false);
                        return -1;
                    }
                    else
                    {
                        // Ignore (the only other button) gives up on this file only; later modules
                        // are still downloaded.
                        XMLManager.SetValidObj(ValidObject, false);
                        return -2;
                    }
                }

                Application.DoEvents();
            }

            // Returns the 0 or -1 set by `F_DownloadFiles`.
            return m_install_state;
        }

        public void Dim()
        {
            // Covers the whole control with an overlay panel while another form works over it.
            m_dimmed_screen = new Panel();
            m_dimmed_screen.BackColor = Color.FromArgb(10, 47, 47, 47);
            m_dimmed_screen.Size = this.Size;
            m_dimmed_screen.Location = new Point(0, 0);
            // Anchored on all four sides so the overlay follows the control's size.
            m_dimmed_screen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(m_dimmed_screen);
            m_dimmed_screen.BringToFront();
            // Pumping messages here lets the overlay paint before the caller continues.
            Application.DoEvents();
        }

        public void UnDim()
        {
            // Only the overlay from the most recent `Dim` call is removed.
            this.Controls.Remove(m_dimmed_screen);
        }

        /// <summary>
        /// Loads the manufacturer picture from the module, if it is present
        /// </summary>
        private void DownloadModule(ref ValidatedObject pigeon, ref bool install, string path_name, string resource, string to_size)
        {
            // The image is read from the module found by its bare name, or else from the Modules
            // copy. Finding it marks the object valid and cancels the download.
            if (File.Exists(path_name))
            {
                pigeon.Picture = GetResource(path_name, resource, ref pigeon);

                if (pigeon.Picture != null)
                {
                    XMLManager.SetValidObj(pigeon, true);
                    install = false;
                    return;
                }
            }
            else if (File.Exists(to_size))
            {
                // Same lookup on the copy under the Modules folder.
                pigeon.Picture = GetResource(to_size, resource, ref pigeon);

                if (pigeon.Picture != null)
                {
                    XMLManager.SetValidObj(pigeon, true);
                    install = false;
                    return;
                }
            }

            // A "_x" file is an update that `F_DownloadFiles` parked next to a module that already
            // existed. Its presence means the download already happened, so none is started even
            // without an image.
            if (File.Exists(to_size + "_x"))
            {
                install = false;
                return;
            }
        }

        // Handles the progress and the completion of a download
        void F_DownloadFiles(Object sender, ProgressEventArgs e)
        {
            // `DownloadingStatus` true marks the end of a download; false is a progress report
            // only.
            if (e.DownloadingStatus)
            {
                // A finished download at 100 percent counts as success; any other final percentage
                // is treated as a failure.
                if (e.DownloadPercentage == 100)
                {
                    OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("", 0, 100, 100, null, UpdateFocus.Neutral));

                    // The downloaded file carries `NetUtils.POSTFIX` at the end of its name;
                    // removing it gives the target name.
                    string newFile = e.DownloadFile.Substring(0, e.DownloadFile.Length - NetUtils.POSTFIX.Length);

                    // An existing module is never overwritten: the new file is moved to the "_x"
                    // name instead, and the user is told it takes effect on the next run.
                    if (File.Exists(newFile))
                    {
                        // When a "_x" file is already present, the new download is left under its
                        // temporary name and no message is shown.
                        newFile = newFile + "_x";

                        if (!File.Exists(newFile))
                        {
                            DialogResult clickedOK = MessageBox.Show("Additional components were added to support the new updates. These components will be available the next time the Toolbox is run.", "Update Successful", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            File.Move(e.DownloadFile, newFile);
                        }
                    }
                    else
                    {
                        // With no existing module, the download is moved straight into place.
                        File.Move(e.DownloadFile, newFile);
                    }

                    // The state is set before the flag, so `DownloadFile` reads the final state
                    // once the wait ends.
                    m_install_state = 0;

                    m_downloaded = true;

                }

                else
                {
                    // An incomplete download is deleted and reported as failed with -1.
                    OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("", null, null, e.DownloadPercentage, true, UpdateFocus.Neutral));

                    // Cancels the installtion
                    File.Delete(e.DownloadFile);

                    m_install_state = -1;

                    m_downloaded = true;
                }
            }
            else
            {
                // Progress only; `DownloadFile` keeps waiting.
                OnXMLStatusUpdated(new XmlStatusUpdatingEventArgs("", 0, 100, e.DownloadPercentage, null, UpdateFocus.Neutral));
            }
        }

        #endregion

        #region Misc


        /// <summary>
        /// Determines the image to put on a plugin
        /// </summary>
        private Image GetResource(string strPath, string res, ref ValidatedObject pigeon)
        {
            // The module assembly is loaded and attached to `pigeon`, and its embedded resource is
            // then read through `pigeon.Plugin`.
            ValidatedObjects.AttachImg(pigeon, Assembly.LoadFrom(strPath));

            // The resource name is built from this class name: for class name "Acme" and resource
            // "logo.png" it is "Acme.Resources.logo.png".
            string xxx = GetPath.GetPluginClassName(strPath, false);

            Stream s = pigeon.Plugin.GetManifestResourceStream(xxx + ".Resources." + res);

            // A missing resource returns null, and `DownloadModule` then treats the module as
            // needing a download.
            if (s == null)
            {
                return null;
            }

            // The stream is left open, as `Image.FromStream` requires for the life of the image.
            Image x = Image.FromStream(s);

            return x;
        }

        private Image GotoResGetImage(string imagefilename)
        {
            // Feature icons come from resources embedded in this assembly, not from the module.
            Assembly _asm = Assembly.GetExecutingAssembly();

            string filename = imagefilename;

            // For example, "tool.png" becomes
            // "ElroLio.Toolbox.Components.Flashing.Resources.tool.png"; a null result leaves the
            // button without an image.
            string newname = "ElroLio.Toolbox.Components.Flashing.Resources" + "." + filename;

            Stream s = _asm.GetManifestResourceStream(newname);

            if (s == null)
            {
                // image not found
                return null;
            }

            Image i = Image.FromStream(s);

            if (i == null)
            {
                return null;
            }

            return i;
        }


        /// <summary>
        /// Opens the help site for this control.
        /// </summary>
        private void FlashHelpLink(object sender, EventArgs e)
        {
            // Launch the help site
            ActionHelper.ToHelpSite(this);
        }

        #endregion

        #region Investigation
        /// <summary>
        /// Reloads from scratch: it checks first that no download should be kept, then removes a
        /// stored file and shows the `Updating` form modally with this control.
        /// </summary>
        public void Reload()
        {
            // If the user keeps the running download, nothing is reloaded.
            if (CloseCurrentTool()) return;
            
            FileCleaner.RemoveXARFile(this);

            Updating form = new Updating();
            form.SetControl(this);
            form.ShowDialog();
        }

        /// <summary>
        /// Runs when the whole sidebar is collapsed or expanded (by the splitter or its title). It
        /// hides or shows every child except the title, so collapsed groups do not draw in the
        /// narrow strip.
        /// </summary>
        private void FlashPanel_ExpandedChanging(object sender, ExpandedChangeEventArgs e)
        {
            foreach (object control in FlashPanel.Controls)
            {
                Control cnl = (Control)control;

                if (cnl != FlashPanel.TitlePanel)
                {
                    if (e.NewExpandedValue)
                        cnl.Visible = true;
                    else
                        cnl.Visible = false;
                }
            }
        }


        /// <summary>
        /// The group panels' expanded heights depend on the sidebar height, so they are computed
        /// again on every resize.
        /// </summary>
        private void FlashPanel_Resize(object sender, EventArgs e)
        {
            FlashPanel.SuspendLayout();

            HandleHeights();

            FlashPanel.ResumeLayout(true);
        }

        /// <summary>
        /// Repaints the sidebar without rebuilding it.
        /// </summary>
        public void RefreshXMLColumn()
        {
            FlashPanel.Refresh();
        }
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ExpandablePanel FlashPanel;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx PnlObjectHome;
        private DevComponents.DotNetBar.PanelEx PnlHomeHelp;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.LabelX labelX1;

        /// <summary>
        /// Disposes the designer container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the control: the sidebar is docked left at 176 pixels and the splitter sits at
        /// 176 with a width of 6. The plugin pane fills the rest, starting at 182 with a width of
        /// 750 - 182 = 568.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManufactFlash));
            this.FlashPanel = new DevComponents.DotNetBar.ExpandablePanel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.PnlObjectHome = new DevComponents.DotNetBar.PanelEx();
            this.PnlHomeHelp = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panelEx1.SuspendLayout();
            this.PnlObjectHome.SuspendLayout();
            this.PnlHomeHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // FlashPanel
            // 
            this.FlashPanel.CanvasColor = System.Drawing.SystemColors.Control;
            this.FlashPanel.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.LeftToRight;
            this.FlashPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.FlashPanel.DisabledBackColor = System.Drawing.Color.Empty;
            this.FlashPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.FlashPanel.Location = new System.Drawing.Point(0, 0);
            this.FlashPanel.Name = "ManXpandablePanel";
            this.FlashPanel.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.FlashPanel.Size = new System.Drawing.Size(176, 465);
            this.FlashPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.FlashPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(249, 248, 240);
            this.FlashPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(244, 242, 232);
            this.FlashPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.FlashPanel.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.FlashPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.FlashPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.FlashPanel.Style.GradientAngle = 90;
            this.FlashPanel.TabIndex = 13;
            this.FlashPanel.TitleHeight = 18;
            this.FlashPanel.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.FlashPanel.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(238, 235, 219);
            this.FlashPanel.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(225, 220, 193);
            this.FlashPanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.FlashPanel.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(181, 168, 98);
            this.FlashPanel.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.FlashPanel.TitleStyle.GradientAngle = 90;
            this.FlashPanel.TitleText = "Manufacturers";
            this.FlashPanel.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.FlashPanel_ExpandedChanging);
            this.FlashPanel.Resize += new System.EventHandler(this.FlashPanel_Resize);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.PnlObjectHome);
            this.panelEx1.Controls.Add(this.expandableSplitter1);
            this.panelEx1.Controls.Add(this.FlashPanel);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(750, 465);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(244, 242, 232);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(244, 242, 232);
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 15;
            // 
            // PnlObjectHome
            // 
            this.PnlObjectHome.AutoScroll = true;
            this.PnlObjectHome.CanvasColor = System.Drawing.SystemColors.Control;
            this.PnlObjectHome.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PnlObjectHome.Controls.Add(this.PnlHomeHelp);
            this.PnlObjectHome.DisabledBackColor = System.Drawing.Color.Empty;
            this.PnlObjectHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlObjectHome.Location = new System.Drawing.Point(182, 0);
            this.PnlObjectHome.Name = "pnlObjectHome";
            this.PnlObjectHome.Size = new System.Drawing.Size(568, 465);
            this.PnlObjectHome.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.PnlObjectHome.Style.BackColor1.Color = System.Drawing.Color.FromArgb(244, 242, 232);
            this.PnlObjectHome.Style.BackColor2.Color = System.Drawing.Color.FromArgb(244, 242, 232);
            this.PnlObjectHome.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.PnlObjectHome.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.PnlObjectHome.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.PnlObjectHome.Style.GradientAngle = 90;
            this.PnlObjectHome.TabIndex = 15;
            // 
            // PnlHomeHelp
            // 
            this.PnlHomeHelp.CanvasColor = System.Drawing.SystemColors.Control;
            this.PnlHomeHelp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.PnlHomeHelp.Controls.Add(this.labelX1);
            this.PnlHomeHelp.DisabledBackColor = System.Drawing.Color.Empty;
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
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Image = ((System.Drawing.Image)(resources.GetObject("labelX1.Image")));
            this.labelX1.Location = new System.Drawing.Point(22, 2);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(449, 397);
            this.labelX1.TabIndex = 1;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(185, 169, 104);
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandableControl = this.FlashPanel;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(185, 169, 104);
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.Black;
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(252, 151, 61);
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(255, 184, 94);
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(185, 169, 104);
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(185, 169, 104);
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.Black;
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.Location = new System.Drawing.Point(176, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 465);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 14;
            this.expandableSplitter1.TabStop = false;
            // 
            // ManufactFlash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(244, 242, 232);
            this.Controls.Add(this.panelEx1);
            this.Name = "ManufactFlash";
            this.Size = new System.Drawing.Size(750, 465);
            this.panelEx1.ResumeLayout(false);
            this.PnlObjectHome.ResumeLayout(false);
            this.PnlHomeHelp.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
