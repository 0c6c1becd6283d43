/*
 * A user control that shows a start page in an embedded web browser beneath a headline banner, and
 * falls back to a bundled offline page when loading fails. InitializeComponent builds the layout
 * and locks the browser down. DocumentCompleted watches for the failure title, briefly allows
 * navigation to load the local page, and then uses DisableNav so the next completed load locks
 * navigation again.
 */
using System;
using System.Drawing;
using ElroLio.Toolbox.Core.Managers;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace ElroLio.Toolbox.j2534ToolBox.Controls
{
    public class WelcomePage : UserControl
    {
        /// <summary>
        /// The exact document title treated as a failed load; the == comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        private const string NO_INTERNET = "Navigation Canceled";

        private System.ComponentModel.IContainer components;
        private TabItem m_tb_WelcomePage_tabItem;
        private TabControlPanel m_tb_WelcomePage;
        private PanelEx pnl_Border;
        private PanelEx m_Headlines;
        private LabelX labelX1;
        private TabItem m_tb_SupportTicket_tabItem;
        private TabControlPanel m_tb_Support;
        private TabItem m_tb_VehicleCheck_tabItem;
        private TabControlPanel m_tb_VehicleCheck;
        private TabItem m_tb_DebugCheck_tabItem;
        private TabControlPanel m_tb_DebugCheck;
        private GroupPanel groupPanel5;
        private ListViewEx listViewEx1;
        private GroupPanel groupPanel4;
        private GroupPanel groupPanel3;
        private GroupPanel groupPanel2;
        private GroupPanel groupPanel1;
        private CheckBoxX checkBoxX1;
        private CheckBoxX checkBoxX2;
        private CheckBoxX checkBoxX3;
        private CheckBoxX checkBoxX4;
        private CheckBoxX checkBoxX5;
        private ButtonX bn_Enable;
        private ButtonX buttonX2;
        private CheckBoxX checkBoxX6;
        private CheckBoxX checkBoxX7;
        private CheckBoxX checkBoxX8;
        private PanelEx panelEx2;
        private LabelX labelX2;
        private CheckBoxX cb_Desktop;
        private ButtonX buttonX4;
        private ButtonX buttonX1;
        private ButtonX buttonX3;
        private ButtonX buttonX5;
        private PanelEx panelEx1;
        private WebBrowser webBrowser1;
        private PanelEx panelEx3;
        private LabelX labelX3;
        private LabelX labelX4;

        public WelcomePage()
        {
            InitializeComponent();

        }
        /// <summary>
        /// True only between requesting the offline page and that page finishing, so
        /// DocumentCompleted knows which completion ends the fallback.
        /// </summary>
        private bool DisableNav { get; set; }


        public void SetUrl(Uri Url)
        {
            webBrowser1.Url = Url;
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            //if no internet, then direct to offline homepage
            if (((WebBrowser)sender).DocumentTitle == NO_INTERNET)
            {
                // The browser is configured with AllowNavigation false, so this must be enabled
                // first or the redirect below would be blocked.
                webBrowser1.AllowNavigation = true;
                // Resolves to the application folder plus Static and NoInternet.html, for example
                // <app dir>\Static\NoInternet.html on Windows.
                Uri ErrorPage = new Uri(Path.Combine(
                    SystemInformationMgr.Instance.GetApplicationLocation,
                    "Static" + Path.DirectorySeparatorChar + "NoInternet.html"));
                webBrowser1.Url = ErrorPage;
                // The next DocumentCompleted, for the offline page, then takes the else branch and
                // clears this flag.
                DisableNav = true;
            }
            else
            {
                //Once the offline page has loaded, block navigation again
                if (DisableNav)
                {
                    DisableNav = false;
                    // Restores the locked state, so links in the offline page cannot navigate
                    // away.
                    webBrowser1.AllowNavigation = false;
                }
            }
           
        }

        private void webBrowser1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Every key pressed while the browser has focus overwrites the clipboard with this
            // fixed text.
            Clipboard.SetText("© Copyright Sample Vendor 2010");
        }

        /// <summary>
        /// The container owns the TabItem components created with it, so disposing it releases
        /// them.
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
        /// Only panelEx3 and panelEx1 are added to this control. The browser starts with
        /// navigation, the context menu and shortcuts disabled and script errors suppressed, and
        /// both handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            m_tb_WelcomePage = new TabControlPanel();
            pnl_Border = new PanelEx();
            m_Headlines = new PanelEx();
            labelX1 = new LabelX();
            m_tb_WelcomePage_tabItem = new TabItem(components);
            m_tb_Support = new TabControlPanel();
            m_tb_SupportTicket_tabItem = new TabItem(components);
            m_tb_VehicleCheck = new TabControlPanel();
            m_tb_VehicleCheck_tabItem = new TabItem(components);
            m_tb_DebugCheck = new TabControlPanel();
            groupPanel5 = new GroupPanel();
            listViewEx1 = new ListViewEx();
            groupPanel4 = new GroupPanel();
            groupPanel3 = new GroupPanel();
            groupPanel2 = new GroupPanel();
            groupPanel1 = new GroupPanel();
            m_tb_DebugCheck_tabItem = new TabItem(components);
            checkBoxX1 = new CheckBoxX();
            checkBoxX2 = new CheckBoxX();
            checkBoxX3 = new CheckBoxX();
            checkBoxX4 = new CheckBoxX();
            checkBoxX5 = new CheckBoxX();
            bn_Enable = new ButtonX();
            buttonX2 = new ButtonX();
            checkBoxX6 = new CheckBoxX();
            checkBoxX7 = new CheckBoxX();
            checkBoxX8 = new CheckBoxX();
            panelEx2 = new PanelEx();
            labelX2 = new LabelX();
            cb_Desktop = new CheckBoxX();
            buttonX4 = new ButtonX();
            buttonX1 = new ButtonX();
            buttonX3 = new ButtonX();
            buttonX5 = new ButtonX();
            panelEx1 = new PanelEx();
            webBrowser1 = new WebBrowser();
            panelEx3 = new PanelEx();
            labelX4 = new LabelX();
            labelX3 = new LabelX();
            m_tb_WelcomePage.SuspendLayout();
            m_Headlines.SuspendLayout();
            m_tb_DebugCheck.SuspendLayout();
            panelEx1.SuspendLayout();
            panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tb_WelcomePage
            // 
            m_tb_WelcomePage.Controls.Add(pnl_Border);
            m_tb_WelcomePage.Controls.Add(m_Headlines);
            m_tb_WelcomePage.DisabledBackColor = Color.Empty;
            m_tb_WelcomePage.Dock = DockStyle.Fill;
            m_tb_WelcomePage.Location = new Point(0, 30);
            m_tb_WelcomePage.Name = "m_tb_WelcomePage";
            m_tb_WelcomePage.Padding = new System.Windows.Forms.Padding(1);
            m_tb_WelcomePage.Size = new Size(722, 486);
            m_tb_WelcomePage.Style.BackColor1.Color = Color.FromArgb(224, 224, 224);
            m_tb_WelcomePage.Style.BackColor2.Color = Color.DarkGray;
            m_tb_WelcomePage.Style.Border = eBorderType.SingleLine;
            m_tb_WelcomePage.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            m_tb_WelcomePage.Style.GradientAngle = 90;
            m_tb_WelcomePage.TabIndex = 1;
            m_tb_WelcomePage.TabItem = m_tb_WelcomePage_tabItem;
            // 
            // pnl_Border
            // 
            pnl_Border.Anchor = AnchorStyles.Top;
            pnl_Border.CanvasColor = SystemColors.Control;
            pnl_Border.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            pnl_Border.DisabledBackColor = Color.Empty;
            pnl_Border.Location = new Point(13, 59);
            pnl_Border.Name = "pnl_Border";
            pnl_Border.Size = new Size(696, 406);
            pnl_Border.Style.Alignment = StringAlignment.Center;
            pnl_Border.Style.BackColor1.Color = Color.White;
            pnl_Border.Style.BackColor2.Color = Color.White;
            pnl_Border.Style.Border = eBorderType.SingleLine;
            pnl_Border.Style.BorderColor.Color = Color.Black;
            pnl_Border.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            pnl_Border.Style.GradientAngle = 90;
            pnl_Border.TabIndex = 2;
            pnl_Border.Text = "pnl_Border";
            // 
            // m_Headlines
            // 
            m_Headlines.Anchor = AnchorStyles.Top;
            m_Headlines.CanvasColor = SystemColors.Control;
            m_Headlines.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            m_Headlines.Controls.Add(labelX1);
            m_Headlines.DisabledBackColor = Color.Empty;
            m_Headlines.Location = new Point(13, 15);
            m_Headlines.Name = "m_Headlines";
            m_Headlines.Size = new Size(696, 24);
            m_Headlines.Style.Alignment = StringAlignment.Center;
            m_Headlines.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            m_Headlines.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            m_Headlines.Style.Border = eBorderType.SingleLine;
            m_Headlines.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            m_Headlines.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            m_Headlines.Style.GradientAngle = 90;
            m_Headlines.TabIndex = 0;
            // 
            // labelX1
            // 
            labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            labelX1.Font = new Font("Verdana", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelX1.Location = new Point(11, 0);
            labelX1.Name = "labelX1";
            labelX1.Size = new Size(476, 24);
            labelX1.TabIndex = 0;
            labelX1.Text = "Headlines, News, Events, and Announcements";
            // 
            // m_tb_WelcomePage_tabItem
            // 
            m_tb_WelcomePage_tabItem.AttachedControl = m_tb_WelcomePage;
            m_tb_WelcomePage_tabItem.Image = Properties.Resources.feed;
            m_tb_WelcomePage_tabItem.Name = "m_tb_WelcomePage_tabItem";
            m_tb_WelcomePage_tabItem.Text = "Start Page";
            // 
            // m_tb_Support
            // 
            m_tb_Support.DisabledBackColor = Color.Empty;
            m_tb_Support.Dock = DockStyle.Fill;
            m_tb_Support.Location = new Point(0, 30);
            m_tb_Support.Name = "m_tb_Support";
            m_tb_Support.Padding = new System.Windows.Forms.Padding(1);
            m_tb_Support.Size = new Size(722, 486);
            m_tb_Support.Style.BackColor1.Color = Color.FromArgb(224, 224, 224);
            m_tb_Support.Style.BackColor2.Color = Color.DarkGray;
            m_tb_Support.Style.Border = eBorderType.SingleLine;
            m_tb_Support.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            m_tb_Support.Style.GradientAngle = 90;
            m_tb_Support.TabIndex = 4;
            m_tb_Support.TabItem = m_tb_SupportTicket_tabItem;
            // 
            // m_tb_SupportTicket_tabItem
            // 
            m_tb_SupportTicket_tabItem.AttachedControl = m_tb_Support;
            m_tb_SupportTicket_tabItem.Image = Properties.Resources.lifebuoy;
            m_tb_SupportTicket_tabItem.Name = "m_tb_SupportTicket_tabItem";
            m_tb_SupportTicket_tabItem.Text = "Support";
            // 
            // m_tb_VehicleCheck
            // 
            m_tb_VehicleCheck.DisabledBackColor = Color.Empty;
            m_tb_VehicleCheck.Dock = DockStyle.Fill;
            m_tb_VehicleCheck.Location = new Point(0, 30);
            m_tb_VehicleCheck.Name = "m_tb_VehicleCheck";
            m_tb_VehicleCheck.Padding = new System.Windows.Forms.Padding(1);
            m_tb_VehicleCheck.Size = new Size(722, 486);
            m_tb_VehicleCheck.Style.BackColor1.Color = Color.FromArgb(224, 224, 224);
            m_tb_VehicleCheck.Style.BackColor2.Color = Color.DarkGray;
            m_tb_VehicleCheck.Style.Border = eBorderType.SingleLine;
            m_tb_VehicleCheck.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            m_tb_VehicleCheck.Style.GradientAngle = 90;
            m_tb_VehicleCheck.TabIndex = 3;
            m_tb_VehicleCheck.TabItem = m_tb_VehicleCheck_tabItem;
            // 
            // m_tb_VehicleCheck_tabItem
            // 
            m_tb_VehicleCheck_tabItem.AttachedControl = m_tb_VehicleCheck;
            m_tb_VehicleCheck_tabItem.Image = Properties.Resources.car3;
            m_tb_VehicleCheck_tabItem.Name = "m_tb_VehicleCheck_tabItem";
            m_tb_VehicleCheck_tabItem.Text = "Vehicle Check";
            // 
            // m_tb_DebugCheck
            // 
            m_tb_DebugCheck.Controls.Add(groupPanel5);
            m_tb_DebugCheck.Controls.Add(listViewEx1);
            m_tb_DebugCheck.Controls.Add(groupPanel4);
            m_tb_DebugCheck.Controls.Add(groupPanel3);
            m_tb_DebugCheck.Controls.Add(groupPanel2);
            m_tb_DebugCheck.Controls.Add(groupPanel1);
            m_tb_DebugCheck.DisabledBackColor = Color.Empty;
            m_tb_DebugCheck.Dock = DockStyle.Fill;
            m_tb_DebugCheck.Location = new Point(0, 30);
            m_tb_DebugCheck.Name = "m_tb_DebugCheck";
            m_tb_DebugCheck.Padding = new System.Windows.Forms.Padding(1);
            m_tb_DebugCheck.Size = new Size(722, 486);
            m_tb_DebugCheck.Style.BackColor1.Color = Color.FromArgb(224, 224, 224);
            m_tb_DebugCheck.Style.BackColor2.Color = Color.DarkGray;
            m_tb_DebugCheck.Style.Border = eBorderType.SingleLine;
            m_tb_DebugCheck.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            m_tb_DebugCheck.Style.GradientAngle = 90;
            m_tb_DebugCheck.TabIndex = 2;
            m_tb_DebugCheck.TabItem = m_tb_DebugCheck_tabItem;
            // 
            // groupPanel5
            // 
            groupPanel5.BackColor = Color.Transparent;
            groupPanel5.CanvasColor = Color.Transparent;
            groupPanel5.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            groupPanel5.DisabledBackColor = Color.Empty;
            groupPanel5.Location = new Point(10, 187);
            groupPanel5.Name = "groupPanel5";
            groupPanel5.Size = new Size(707, 46);
            groupPanel5.Style.BackColor = Color.Transparent;
            groupPanel5.Style.BackColor2 = Color.Transparent;
            groupPanel5.Style.BackColorGradientAngle = 90;
            groupPanel5.Style.BorderBottom = eStyleBorderType.Solid;
            groupPanel5.Style.BorderBottomWidth = 1;
            groupPanel5.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            groupPanel5.Style.BorderLeft = eStyleBorderType.Solid;
            groupPanel5.Style.BorderLeftWidth = 1;
            groupPanel5.Style.BorderRight = eStyleBorderType.Solid;
            groupPanel5.Style.BorderRightWidth = 1;
            groupPanel5.Style.BorderTop = eStyleBorderType.Solid;
            groupPanel5.Style.BorderTopWidth = 1;
            groupPanel5.Style.CornerDiameter = 4;
            groupPanel5.Style.CornerType = eCornerType.Rounded;
            groupPanel5.Style.TextAlignment = eStyleTextAlignment.Center;
            groupPanel5.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            groupPanel5.Style.TextLineAlignment = eStyleTextAlignment.Near;
            groupPanel5.StyleMouseDown.CornerType = eCornerType.Square;
            groupPanel5.StyleMouseOver.CornerType = eCornerType.Square;
            groupPanel5.TabIndex = 5;
            groupPanel5.Text = "Commands";
            // 
            // listViewEx1
            // 
            listViewEx1.AutoArrange = false;
            listViewEx1.Border.BorderBottom = eStyleBorderType.Solid;
            listViewEx1.Border.BorderBottomColor = Color.FromArgb(0, 0, 0);
            listViewEx1.Border.BorderBottomWidth = 1;
            listViewEx1.Border.BorderColor = Color.Black;
            listViewEx1.Border.BorderColor2 = Color.Black;
            listViewEx1.Border.BorderColorLight = Color.Black;
            listViewEx1.Border.BorderColorLight2 = Color.Black;
            listViewEx1.Border.BorderGradientAngle = 0;
            listViewEx1.Border.BorderLeft = eStyleBorderType.Solid;
            listViewEx1.Border.BorderLeftColor = Color.Black;
            listViewEx1.Border.BorderLeftWidth = 2;
            listViewEx1.Border.BorderRight = eStyleBorderType.Solid;
            listViewEx1.Border.BorderRightColor = Color.Black;
            listViewEx1.Border.BorderRightWidth = 2;
            listViewEx1.Border.BorderTop = eStyleBorderType.Solid;
            listViewEx1.Border.BorderTopColor = Color.Black;
            listViewEx1.Border.BorderTopWidth = 2;
            listViewEx1.Border.Class = "ListViewBorder";
            listViewEx1.Border.CornerDiameter = 0;
            listViewEx1.Border.CornerType = eCornerType.Square;
            listViewEx1.Border.CornerTypeBottomLeft = eCornerType.Square;
            listViewEx1.Border.CornerTypeBottomRight = eCornerType.Square;
            listViewEx1.Border.CornerTypeTopLeft = eCornerType.Square;
            listViewEx1.Border.CornerTypeTopRight = eCornerType.Square;
            listViewEx1.DisabledBackColor = Color.Empty;
            listViewEx1.Dock = DockStyle.Bottom;
            listViewEx1.Location = new Point(1, 237);
            listViewEx1.Name = "listViewEx1";
            listViewEx1.Size = new Size(720, 248);
            listViewEx1.TabIndex = 4;
            listViewEx1.UseCompatibleStateImageBehavior = false;
            // 
            // groupPanel4
            // 
            groupPanel4.BackColor = Color.Transparent;
            groupPanel4.CanvasColor = Color.Transparent;
            groupPanel4.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            groupPanel4.DisabledBackColor = Color.Empty;
            groupPanel4.Location = new Point(208, 122);
            groupPanel4.Name = "groupPanel4";
            groupPanel4.Size = new Size(510, 59);
            groupPanel4.Style.BackColor = Color.Transparent;
            groupPanel4.Style.BackColor2 = Color.Transparent;
            groupPanel4.Style.BackColorGradientAngle = 90;
            groupPanel4.Style.BorderBottom = eStyleBorderType.Solid;
            groupPanel4.Style.BorderBottomWidth = 1;
            groupPanel4.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            groupPanel4.Style.BorderLeft = eStyleBorderType.Solid;
            groupPanel4.Style.BorderLeftWidth = 1;
            groupPanel4.Style.BorderRight = eStyleBorderType.Solid;
            groupPanel4.Style.BorderRightWidth = 1;
            groupPanel4.Style.BorderTop = eStyleBorderType.Solid;
            groupPanel4.Style.BorderTopWidth = 1;
            groupPanel4.Style.CornerDiameter = 4;
            groupPanel4.Style.CornerType = eCornerType.Rounded;
            groupPanel4.Style.TextAlignment = eStyleTextAlignment.Center;
            groupPanel4.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            groupPanel4.Style.TextLineAlignment = eStyleTextAlignment.Near;
            groupPanel4.StyleMouseDown.CornerType = eCornerType.Square;
            groupPanel4.StyleMouseOver.CornerType = eCornerType.Square;
            groupPanel4.TabIndex = 3;
            groupPanel4.Text = "Save File";
            // 
            // groupPanel3
            // 
            groupPanel3.BackColor = Color.Transparent;
            groupPanel3.CanvasColor = Color.Transparent;
            groupPanel3.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            groupPanel3.DisabledBackColor = Color.Empty;
            groupPanel3.Location = new Point(360, 14);
            groupPanel3.Name = "groupPanel3";
            groupPanel3.Size = new Size(358, 102);
            groupPanel3.Style.BackColor = Color.Transparent;
            groupPanel3.Style.BackColor2 = Color.Transparent;
            groupPanel3.Style.BackColorGradientAngle = 90;
            groupPanel3.Style.BorderBottom = eStyleBorderType.Solid;
            groupPanel3.Style.BorderBottomWidth = 1;
            groupPanel3.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            groupPanel3.Style.BorderLeft = eStyleBorderType.Solid;
            groupPanel3.Style.BorderLeftWidth = 1;
            groupPanel3.Style.BorderRight = eStyleBorderType.Solid;
            groupPanel3.Style.BorderRightWidth = 1;
            groupPanel3.Style.BorderTop = eStyleBorderType.Solid;
            groupPanel3.Style.BorderTopWidth = 1;
            groupPanel3.Style.CornerDiameter = 4;
            groupPanel3.Style.CornerType = eCornerType.Rounded;
            groupPanel3.Style.TextAlignment = eStyleTextAlignment.Center;
            groupPanel3.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            groupPanel3.Style.TextLineAlignment = eStyleTextAlignment.Near;
            groupPanel3.StyleMouseDown.CornerType = eCornerType.Square;
            groupPanel3.StyleMouseOver.CornerType = eCornerType.Square;
            groupPanel3.TabIndex = 2;
            groupPanel3.Text = "Debug Status";
            // 
            // groupPanel2
            // 
            groupPanel2.BackColor = Color.Transparent;
            groupPanel2.CanvasColor = Color.Transparent;
            groupPanel2.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            groupPanel2.DisabledBackColor = Color.Empty;
            groupPanel2.Location = new Point(208, 14);
            groupPanel2.Name = "groupPanel2";
            groupPanel2.Size = new Size(146, 102);
            groupPanel2.Style.BackColor = Color.Transparent;
            groupPanel2.Style.BackColor2 = Color.Transparent;
            groupPanel2.Style.BackColorGradientAngle = 90;
            groupPanel2.Style.BorderBottom = eStyleBorderType.Solid;
            groupPanel2.Style.BorderBottomWidth = 1;
            groupPanel2.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            groupPanel2.Style.BorderLeft = eStyleBorderType.Solid;
            groupPanel2.Style.BorderLeftWidth = 1;
            groupPanel2.Style.BorderRight = eStyleBorderType.Solid;
            groupPanel2.Style.BorderRightWidth = 1;
            groupPanel2.Style.BorderTop = eStyleBorderType.Solid;
            groupPanel2.Style.BorderTopWidth = 1;
            groupPanel2.Style.CornerDiameter = 4;
            groupPanel2.Style.CornerType = eCornerType.Rounded;
            groupPanel2.Style.TextAlignment = eStyleTextAlignment.Center;
            groupPanel2.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            groupPanel2.Style.TextLineAlignment = eStyleTextAlignment.Near;
            groupPanel2.StyleMouseDown.CornerType = eCornerType.Square;
            groupPanel2.StyleMouseOver.CornerType = eCornerType.Square;
            groupPanel2.TabIndex = 1;
            groupPanel2.Text = "Debug Control";
            // 
            // groupPanel1
            // 
            groupPanel1.BackColor = Color.Transparent;
            groupPanel1.CanvasColor = Color.Transparent;
            groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            groupPanel1.DisabledBackColor = Color.Empty;
            groupPanel1.Location = new Point(4, 14);
            groupPanel1.Name = "groupPanel1";
            groupPanel1.Size = new Size(198, 167);
            groupPanel1.Style.BackColor = Color.Transparent;
            groupPanel1.Style.BackColor2 = Color.Transparent;
            groupPanel1.Style.BackColorGradientAngle = 90;
            groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
            groupPanel1.Style.BorderBottomWidth = 1;
            groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
            groupPanel1.Style.BorderLeftWidth = 1;
            groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
            groupPanel1.Style.BorderRightWidth = 1;
            groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
            groupPanel1.Style.BorderTopWidth = 1;
            groupPanel1.Style.CornerDiameter = 4;
            groupPanel1.Style.CornerType = eCornerType.Rounded;
            groupPanel1.Style.TextAlignment = eStyleTextAlignment.Center;
            groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
            groupPanel1.StyleMouseDown.CornerType = eCornerType.Square;
            groupPanel1.StyleMouseOver.CornerType = eCornerType.Square;
            groupPanel1.TabIndex = 0;
            groupPanel1.Text = "Product Selection";
            // 
            // m_tb_DebugCheck_tabItem
            // 
            m_tb_DebugCheck_tabItem.AttachedControl = m_tb_DebugCheck;
            m_tb_DebugCheck_tabItem.Image = Properties.Resources.HW;
            m_tb_DebugCheck_tabItem.Name = "m_tb_DebugCheck_tabItem";
            m_tb_DebugCheck_tabItem.Text = "Debug Check";
            // 
            // checkBoxX1
            // 
            checkBoxX1.BackgroundStyle.CornerType = eCornerType.Square;
            checkBoxX1.Location = new Point(3, 3);
            checkBoxX1.Name = "checkBoxX1";
            checkBoxX1.Size = new Size(100, 23);
            checkBoxX1.Style = eDotNetBarStyle.StyleManagerControlled;
            checkBoxX1.TabIndex = 0;
            // 
            // checkBoxX2
            // 
            checkBoxX2.BackgroundStyle.CornerType = eCornerType.Square;
            checkBoxX2.Location = new Point(3, 32);
            checkBoxX2.Name = "checkBoxX2";
            checkBoxX2.Size = new Size(177, 23);
            checkBoxX2.Style = eDotNetBarStyle.StyleManagerControlled;
            checkBoxX2.TabIndex = 1;
            // 
            // checkBoxX3
            // 
            checkBoxX3.BackgroundStyle.CornerType = eCornerType.Square;
            checkBoxX3.Location = new Point(3, 61);
            checkBoxX3.Name = "checkBoxX3";
            checkBoxX3.Size = new Size(100, 23);
            checkBoxX3.Style = eDotNetBarStyle.StyleManagerControlled;
            checkBoxX3.TabIndex = 2;
            // 
            // checkBoxX4
            // 
            checkBoxX4.BackgroundStyle.CornerType = eCornerType.Square;
            checkBoxX4.Location = new Point(3, 90);
            checkBoxX4.Name = "checkBoxX4";
            checkBoxX4.Size = new Size(100, 23);
            checkBoxX4.Style = eDotNetBarStyle.StyleManagerControlled;
            checkBoxX4.TabIndex = 3;
            // 
            // checkBoxX5
            // 
            checkBoxX5.BackgroundStyle.CornerType = eCornerType.Square;
            checkBoxX5.Location = new Point(3, 119);
            checkBoxX5.Name = "checkBoxX5";
            checkBoxX5.Size = new Size(100, 23);
            checkBoxX5.Style = eDotNetBarStyle.StyleManagerControlled;
            checkBoxX5.TabIndex = 4;
            // 
            // bn_Enable
            // 
            bn_Enable.AccessibleRole = AccessibleRole.PushButton;
            bn_Enable.ColorTable = eButtonColor.OrangeWithBackground;
            bn_Enable.Location = new Point(5, 3);
            bn_Enable.Name = "bn_Enable";
            bn_Enable.Size = new Size(130, 29);
            bn_Enable.Style = eDotNetBarStyle.VS2005;
            bn_Enable.TabIndex = 0;
            // 
            // buttonX2
            // 
            buttonX2.AccessibleRole = AccessibleRole.PushButton;
            buttonX2.ColorTable = eButtonColor.OrangeWithBackground;
            buttonX2.Location = new Point(5, 44);
            buttonX2.Name = "buttonX2";
            buttonX2.Size = new Size(130, 29);
            buttonX2.Style = eDotNetBarStyle.VS2005;
            buttonX2.TabIndex = 1;
            // 
            // checkBoxX6
            // 
            checkBoxX6.BackgroundStyle.CornerType = eCornerType.Square;
            checkBoxX6.Location = new Point(3, -2);
            checkBoxX6.Name = "checkBoxX6";
            checkBoxX6.Size = new Size(198, 23);
            checkBoxX6.Style = eDotNetBarStyle.StyleManagerControlled;
            checkBoxX6.TabIndex = 2;
            // 
            // checkBoxX7
            // 
            checkBoxX7.BackgroundStyle.CornerType = eCornerType.Square;
            checkBoxX7.Location = new Point(3, 29);
            checkBoxX7.Name = "checkBoxX7";
            checkBoxX7.Size = new Size(140, 23);
            checkBoxX7.Style = eDotNetBarStyle.StyleManagerControlled;
            checkBoxX7.TabIndex = 3;
            // 
            // checkBoxX8
            // 
            checkBoxX8.BackgroundStyle.CornerType = eCornerType.Square;
            checkBoxX8.Location = new Point(3, 60);
            checkBoxX8.Name = "checkBoxX8";
            checkBoxX8.Size = new Size(140, 23);
            checkBoxX8.Style = eDotNetBarStyle.StyleManagerControlled;
            checkBoxX8.TabIndex = 4;
            // 
            // panelEx2
            // 
            panelEx2.CanvasColor = SystemColors.Control;
            panelEx2.ColorSchemeStyle = eDotNetBarStyle.VS2005;
            panelEx2.DisabledBackColor = Color.Empty;
            panelEx2.Location = new Point(224, 6);
            panelEx2.Name = "panelEx2";
            panelEx2.Size = new Size(115, 66);
            panelEx2.Style.Alignment = StringAlignment.Center;
            panelEx2.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelEx2.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            panelEx2.Style.Border = eBorderType.SingleLine;
            panelEx2.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelEx2.Style.GradientAngle = 90;
            panelEx2.TabIndex = 5;
            // 
            // labelX2
            // 
            labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            labelX2.Dock = DockStyle.Fill;
            labelX2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelX2.ForeColor = SystemColors.ControlLightLight;
            labelX2.Location = new Point(0, 0);
            labelX2.Name = "labelX2";
            labelX2.Size = new Size(115, 66);
            labelX2.TabIndex = 0;
            labelX2.TextAlignment = StringAlignment.Center;
            labelX2.WordWrap = true;
            // 
            // cb_Desktop
            // 
            cb_Desktop.BackgroundStyle.CornerType = eCornerType.Square;
            cb_Desktop.Location = new Point(5, 3);
            cb_Desktop.Name = "cb_Desktop";
            cb_Desktop.Size = new Size(100, 23);
            cb_Desktop.Style = eDotNetBarStyle.StyleManagerControlled;
            cb_Desktop.TabIndex = 1;
            // 
            // buttonX4
            // 
            buttonX4.AccessibleRole = AccessibleRole.PushButton;
            buttonX4.ColorTable = eButtonColor.OrangeWithBackground;
            buttonX4.Location = new Point(111, 3);
            buttonX4.Name = "buttonX4";
            buttonX4.Size = new Size(390, 23);
            buttonX4.Style = eDotNetBarStyle.VS2005;
            buttonX4.TabIndex = 2;
            // 
            // buttonX1
            // 
            buttonX1.AccessibleRole = AccessibleRole.PushButton;
            buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
            buttonX1.Location = new Point(64, -1);
            buttonX1.Name = "buttonX1";
            buttonX1.Size = new Size(164, 23);
            buttonX1.Style = eDotNetBarStyle.VS2005;
            buttonX1.TabIndex = 3;
            // 
            // buttonX3
            // 
            buttonX3.AccessibleRole = AccessibleRole.PushButton;
            buttonX3.ColorTable = eButtonColor.OrangeWithBackground;
            buttonX3.Location = new Point(268, -1);
            buttonX3.Name = "buttonX3";
            buttonX3.Size = new Size(164, 23);
            buttonX3.Style = eDotNetBarStyle.VS2005;
            buttonX3.TabIndex = 4;
            // 
            // buttonX5
            // 
            buttonX5.AccessibleRole = AccessibleRole.PushButton;
            buttonX5.ColorTable = eButtonColor.OrangeWithBackground;
            buttonX5.Location = new Point(472, -1);
            buttonX5.Name = "buttonX5";
            buttonX5.Size = new Size(164, 23);
            buttonX5.Style = eDotNetBarStyle.VS2005;
            buttonX5.TabIndex = 5;
            // 
            // panelEx1
            // 
            panelEx1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelEx1.CanvasColor = SystemColors.Control;
            panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelEx1.Controls.Add(webBrowser1);
            panelEx1.DisabledBackColor = Color.Empty;
            panelEx1.Location = new Point(13, 70);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new Size(696, 402);
            panelEx1.Style.Alignment = StringAlignment.Center;
            panelEx1.Style.BackColor1.Color = Color.White;
            panelEx1.Style.BackColor2.Color = Color.White;
            panelEx1.Style.Border = eBorderType.SingleLine;
            panelEx1.Style.BorderColor.Color = Color.Black;
            panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 4;
            panelEx1.Text = "panelEx1";
            // 
            // webBrowser1
            // 
            webBrowser1.AllowNavigation = false;
            webBrowser1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            webBrowser1.IsWebBrowserContextMenuEnabled = false;
            webBrowser1.Location = new Point(1, 1);
            webBrowser1.MinimumSize = new Size(694, 400);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser1.Size = new Size(694, 400);
            webBrowser1.TabIndex = 2;
            webBrowser1.Url = new Uri("http://launchpad.vendor.example/j2534toolbox/Ver/3.4.0/launchpad/GeneralPageEx.php", UriKind.Absolute);
            webBrowser1.WebBrowserShortcutsEnabled = false;
            webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);
            webBrowser1.PreviewKeyDown += new PreviewKeyDownEventHandler(webBrowser1_PreviewKeyDown);
            // 
            // panelEx3
            // 
            panelEx3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelEx3.CanvasColor = SystemColors.Control;
            panelEx3.ColorSchemeStyle = eDotNetBarStyle.Office2010;
            panelEx3.Controls.Add(labelX4);
            panelEx3.Controls.Add(labelX3);
            panelEx3.DisabledBackColor = Color.Empty;
            panelEx3.Location = new Point(13, 12);
            panelEx3.Name = "panelEx3";
            panelEx3.Size = new Size(696, 69);
            panelEx3.Style.Alignment = StringAlignment.Center;
            panelEx3.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelEx3.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            panelEx3.Style.Border = eBorderType.SingleLine;
            panelEx3.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelEx3.Style.CornerType = eCornerType.Rounded;
            panelEx3.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelEx3.Style.GradientAngle = 90;
            panelEx3.TabIndex = 3;
            // 
            // labelX4
            // 
            labelX4.Anchor = AnchorStyles.Top;
            labelX4.BackgroundStyle.CornerType = eCornerType.Square;
            labelX4.Image = Properties.Resources.PushPinGreen;
            labelX4.Location = new Point(636, -3);
            labelX4.Name = "labelX4";
            labelX4.Size = new Size(60, 66);
            labelX4.TabIndex = 1;
            // 
            // labelX3
            // 
            labelX3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            labelX3.Font = new Font("Verdana", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelX3.Location = new Point(110, 20);
            labelX3.Name = "labelX3";
            labelX3.Size = new Size(476, 24);
            labelX3.TabIndex = 0;
            labelX3.Text = "Headlines, News, Events, and Announcements";
            labelX3.TextAlignment = StringAlignment.Center;
            // 
            // WelcomePage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(222, 222, 222);
            this.Controls.Add(panelEx1);
            this.Controls.Add(panelEx3);
            this.Name = "WelcomePage";
            this.Size = new Size(722, 499);
            m_tb_WelcomePage.ResumeLayout(false);
            m_Headlines.ResumeLayout(false);
            m_tb_DebugCheck.ResumeLayout(false);
            panelEx1.ResumeLayout(false);
            panelEx3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
