/*
 * Lets the user choose which J2534 interface an installed diagnostic application uses. The
 * constructor first reads the install location from the registry, which also sets the launcher
 * path. It then builds the path to the properties file, shows the file's current vendor line, and
 * fills the combo box with the installed drivers that match a fixed table. Save rewrites that
 * vendor line through a temporary file and then re-reads it. The launch button starts the launcher
 * path found at construction. If the install location or the vendor line is missing, the selector
 * panel is hidden and the error panel is shown.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using BelteNia.ExtLib;
using Microsoft.Win32;

#endregion

namespace ElroLio.Toolbox.Components.BuiltIn.GM
{
    /// <summary>
    /// Plugin control whose constructor does all detection, so the panels, label and list reflect
    /// the machine's state at the time the control is created.
    /// </summary>
    public class GDS2VimSelector : Controls.Base.PluginBase
    {
        /// <summary>
        /// VendorProductTable takes its Vendor values from this array by index, so reordering or
        /// inserting names here changes which vendor each table entry carries. Matching itself
        /// never reads Vendor.
        /// </summary>
        public static readonly string[] ElroLioVendors =
            {
                "Drew Technologies Inc.",
                "Dortatro Inc.",
                "Bosch",
                "AE Tools",
                "Ease Diagnostics",
                "Nissan"

            };

        /// <summary>
        /// Order sets the order shown in the combo box. RegistryHeader is matched against driver
        /// subkeys and is also the text written to the config file and shown in the list.
        /// </summary>
        public static CustomVendorProduct[] VendorProductTable =
                                       {
                                           new CustomVendorProduct(ElroLioVendors[0], "Drew Technologies Inc. - CarDAQ PLUS"),
                                           new CustomVendorProduct(ElroLioVendors[2], "Bosch – FlasherPro"),
                                           new CustomVendorProduct(ElroLioVendors[1], "Dortatro Inc. - PassThruPro"),
                                           new CustomVendorProduct(ElroLioVendors[3], "AE Tools - AEZ Flasher"),
                                           new CustomVendorProduct(ElroLioVendors[4], "Ease Diagnostics - Universal Reprogrammer II"),
                                           new CustomVendorProduct(ElroLioVendors[0], "Drew Technologies Inc. - Mongoose GM"),
                                           new CustomVendorProduct(ElroLioVendors[0], "Drew Technologies Inc. - CarDAQ-M"),
                                           new CustomVendorProduct(ElroLioVendors[0], "Drew Technologies Inc. - MongoosePro GM"),
                                           new CustomVendorProduct(ElroLioVendors[0], "Drew Technologies Inc. - MongoosePro GM II")
                                       };

        /// <summary>
        /// Opened under HKEY_LOCAL_MACHINE. The three value names below are read from this one key.
        /// </summary>
        private readonly string RegPath = @"SOFTWARE\MAHLE Test Systems\SERVICELOGIQ\";
        private readonly string InstallData = "INSTALL_DATA";
        private readonly string InstallDir = "INSTALL_DIRECTORY";
        private readonly string LauncherFilename = "LAUNCHER_FILENAME";
        /// <summary>
        /// Relative to the INSTALL_DATA root, not to the install directory.
        /// </summary>
        private readonly string ConfigPath = @"AppData\Configuration";
        private readonly string GDS2Config = @"JRTK.properties";
        /// <summary>
        /// Set only by ReadGDS2Path. It stays empty when the registry read fails.
        /// </summary>
        private string sLauncherPath = string.Empty;
        /// <summary>
        /// Set only in the constructor, and only when an install location was found. Save and
        /// ReadCurrentConfig both depend on sGDS2Config having been set.
        /// </summary>
        private string sConfigPath = string.Empty;
        private string sGDS2Config = string.Empty;

        #region Constructors

        /// <summary>
        /// The order matters: InitializeComponent must run before the panels and label are touched,
        /// and ReadGDS2Path must run before the config paths can be built.
        /// </summary>
        public GDS2VimSelector()
        {

            this.InitializeComponent();

            var sInstallDir = this.ReadGDS2Path();
            if (sInstallDir == string.Empty)
            {
                //Not installed
                this.gp_GDS2Selector.Visible = false;
                this.gp_GDS2Error.Visible = true;
                return;
            }

            // For example, a root of C:\Data gives C:\Data\AppData\Configuration\JRTK.properties
            // after the next line.
            this.sConfigPath = Path.Combine(sInstallDir, this.ConfigPath);
            this.sGDS2Config = Path.Combine(this.sConfigPath, this.GDS2Config);
            // If the file is missing, ReadCurrentConfig returns false without switching panels, so
            // the selector stays visible with an empty label and an empty list.
            if (this.ReadCurrentConfig())
            {
                // The list is filled only after a vendor line was read; otherwise the combo box
                // stays empty.
                this.cmB_VIM.Items.AddRange(this.GetSupportedDrivers());
            }
        }


        #endregion
        #region Supported Drivers

        /// <summary>
        /// Detects the supported drivers among the installed J2534 drivers.
        /// </summary>
        /// <returns>Returns the <see cref="CustomVendorProduct"/> array of supported drivers, always ending with the ETAS VCI.</returns>
        public CustomVendorProduct[] GetSupportedDrivers()
        {
            // Collects matches in table order, not in the order the driver list reports them.
            List<CustomVendorProduct> Product = new List<CustomVendorProduct>();

            // The cost is the number of table entries times the number of installed drivers. Two
            // table entries whose headers both occur in one subkey are both added.
            for (int i = 0; i < VendorProductTable.Length; i++)
            {
                // A driver matches when its registry subkey contains the table entry's header
                // text (registry key names compare without case). Each table entry is added at
                // most once, in table order, however many drivers match it.
                foreach (LanteNoDriver Driver in J2534DLL.Instance.DriverList)
                    if (Driver.SubKey.IndexOf(VendorProductTable[i].RegistryHeader, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        Product .Add(VendorProductTable[i]);
                        break;
                    }

            }
            
            // Added whether or not any J2534 driver is installed, so the list is never empty.
            Product.Add(new CustomVendorProduct("ETAS", "ETAS - ETAS VCI"));
            // A new array is built on every call, so each caller gets its own copy.
            return Product.ToArray();

        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Read Current Config
        /// </summary>
        /// <returns><see cref="bool" /></returns>
        private bool ReadCurrentConfig()
        {
            // Returns false here without touching the panels, unlike the no-vendor-line case
            // further down.
            if (!File.Exists(this.sGDS2Config))
                return false;

            using (StreamReader SR = new StreamReader(this.sGDS2Config))
            {
                // Peek returns -1 at end of stream, so the loop runs until the whole file has been
                // read.
                while (SR.Peek() > 0)
                {
                    string sLine = SR.ReadLine();
                    if (string.IsNullOrEmpty(sLine))
                        continue;
                    // Only comment lines may be indented. The vendor check below tests the raw
                    // line, so a vendor line with leading spaces is not recognized.
                    if (sLine.TrimStart().StartsWith("#", StringComparison.Ordinal))
                        continue;
                    if (sLine.StartsWith("sJ2534Vendor=", StringComparison.InvariantCulture))
                    {
                        // Everything after the first '=' is kept as it is, with no trimming. For
                        // "sJ2534Vendor=A=B", the value is "A=B".
                        string sVendor = sLine.Substring(sLine.IndexOf('=') + 1);
                        // The file stores the MDI as "ETAS - ETAS VCI"; it is shown as "GM - MDI".
                        // btn_Save_Click maps it back, so the two strings must stay paired.
                        this.lbl_CurrentVIM.Text = sVendor == "ETAS - ETAS VCI" ? "GM - MDI" : sVendor;
                        return true;
                    }
                }

                // The file exists but has no vendor line, so the selector is hidden and the error
                // panel is shown instead, just as when the application is not installed.
                this.gp_GDS2Selector.Visible = false;
                this.gp_GDS2Error.Visible = true;
            }
            return false;
        }

        /// <summary>
        /// Read GDS2 Path
        /// </summary>
        /// <returns><see cref="String" /></returns>
        private string ReadGDS2Path()
        {
            // Any exception, including a missing key that leaves Reg null, lands in the catch
            // below. In that case sLauncherPath keeps its previous value.
            try
            {
                // If the key or the install-data value is missing, an empty string is returned,
                // which the constructor treats as not installed.
                RegistryKey Reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(this.RegPath);
                // The launcher path is the install directory and the launcher file name joined as
                // they are, with no separator added, so the stored directory value must supply its
                // own trailing separator.
                this.sLauncherPath = (string)Reg.GetValue(this.InstallDir) + (string)Reg.GetValue(this.LauncherFilename);
                // INSTALL_DATA, not INSTALL_DIRECTORY, is the root used for the configuration
                // path.
                return (string)Reg.GetValue(this.InstallData) ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }

        }
        #endregion

        #region Button Events
        /// <summary>
        /// Assumes the properties file still exists. The selector panel, and with it this button,
        /// is hidden in every case where the constructor found no install location.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Nothing is written unless an item is selected from the list.
            if (this.cmB_VIM.Text == string.Empty || this.cmB_VIM.SelectedIndex == -1)

                return;


            // The original is read while a sibling ".tmp" file is written. Any existing ".tmp"
            // file is overwritten by the StreamWriter.
            using (StreamReader SR = new StreamReader(this.sGDS2Config))
            {
                using (StreamWriter SW = new StreamWriter(this.sGDS2Config + ".tmp"))
                {
                    bool done = false;
                    while (SR.Peek() > 0)
                    {
                        string sLine = SR.ReadLine();
                        if (string.IsNullOrEmpty(sLine))
                        {
                            // Blank lines are kept, so the rewritten file has the same line count.
                            // WriteLine uses the platform line ending, whatever the original used.
                            SW.WriteLine(string.Empty);
                            continue;
                        }
                        // Comment lines are copied unchanged, so a commented-out vendor line is
                        // never replaced.
                        if (sLine.TrimStart().StartsWith("#", StringComparison.Ordinal))
                        {
                            SW.WriteLine(sLine);
                            continue;
                        }
                        // Only the first uncommented sJ2534Vendor line is replaced; any later ones
                        // are copied unchanged because done is set. If the file has no such line,
                        // nothing is added.
                        if (sLine.StartsWith("sJ2534Vendor=", StringComparison.InvariantCulture) && !done)
                        {
                            // Reverse of the mapping in ReadCurrentConfig: the label "GM - MDI" is
                            // written back to the file as "ETAS - ETAS VCI".
                            if (this.cmB_VIM.Text == "GM - MDI")
                            {
                                SW.WriteLine("sJ2534Vendor=ETAS - ETAS VCI");
                            }
                            else
                                SW.WriteLine("sJ2534Vendor=" + this.cmB_VIM.Text);
                            // Setting done after the first replacement makes the rewrite
                            // idempotent: saving the same choice twice gives the same file.
                            done = true;
                            continue;
                        }

                        // Every line that is not blank, a comment or the replaced vendor line is
                        // copied unchanged, so other settings keep their order.
                        SW.WriteLine(sLine);
                    }
                    // The explicit Close calls release both file handles before the swap. The
                    // enclosing using blocks then dispose already-closed streams, which is
                    // harmless.
                    SW.Close();
                    SR.Close();
                    // The new content goes to a ".tmp" file, which then replaces the original. The
                    // delete and move must run after both streams are closed so the files are not
                    // locked.
                    System.IO.File.Delete(this.sGDS2Config);
                    // Between the delete and the move, only the ".tmp" file holds the
                    // configuration.
                    System.IO.File.Move(this.sGDS2Config + ".tmp", this.sGDS2Config);
                }
                // Reloads the file so the Current VIM label shows what was just saved.
                this.ReadCurrentConfig();
            }
        }
        private void btn_DoAction_Click(object sender, EventArgs e)
        {



            // Starts the launcher path that ReadGDS2Path built from the two registry values. It
            // runs no check of its own.
            var p = Process.Start(this.sLauncherPath);
        } 
        #endregion
        #region Private Control Methods

        /// <summary>
        /// Holds designer-created components so that Dispose can release them.
        /// </summary>
        private IContainer components = null;
        private ComboBoxEx cmB_VIM;
        private LabelX labelX1;
        private GroupPanel gp_GDS2Selector;
        private LabelX labelX2;
        private ButtonX btn_DoAction;
        private ButtonX btn_Save;
        private LabelX lbl_CurrentVIM;
        private GroupPanel gp_GDS2Error;
        private LabelX lbl_Status;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmB_VIM = new ComboBoxEx();
            this.labelX1 = new LabelX();
            this.gp_GDS2Selector = new GroupPanel();
            this.lbl_CurrentVIM = new LabelX();
            this.btn_Save = new ButtonX();
            this.btn_DoAction = new ButtonX();
            this.labelX2 = new LabelX();
            this.gp_GDS2Error = new GroupPanel();
            this.lbl_Status = new LabelX();
            this.gp_GDS2Selector.SuspendLayout();
            this.gp_GDS2Error.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmB_VIM
            // 
            this.cmB_VIM.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmB_VIM.DisplayMember = "Text";
            this.cmB_VIM.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmB_VIM.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmB_VIM.FormattingEnabled = true;
            this.cmB_VIM.ItemHeight = 14;
            this.cmB_VIM.Location = new Point(88, 40);
            this.cmB_VIM.Name = "cmB_VIM";
            this.cmB_VIM.Size = new Size(375, 20);
            this.cmB_VIM.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cmB_VIM.TabIndex = 0;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Location = new Point(11, 40);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(71, 20);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "New VIM:";
            this.labelX1.TextAlignment = StringAlignment.Far;
            // 
            // gp_GDS2Selector
            // 
            this.gp_GDS2Selector.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gp_GDS2Selector.CanvasColor = SystemColors.Control;
            this.gp_GDS2Selector.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.gp_GDS2Selector.Controls.Add(this.lbl_CurrentVIM);
            this.gp_GDS2Selector.Controls.Add(this.btn_Save);
            this.gp_GDS2Selector.Controls.Add(this.btn_DoAction);
            this.gp_GDS2Selector.Controls.Add(this.labelX2);
            this.gp_GDS2Selector.Controls.Add(this.cmB_VIM);
            this.gp_GDS2Selector.Controls.Add(this.labelX1);
            this.gp_GDS2Selector.DrawTitleBox = false;
            this.gp_GDS2Selector.Location = new Point(46, 49);
            this.gp_GDS2Selector.Name = "gp_GDS2Selector";
            this.gp_GDS2Selector.Size = new Size(478, 117);
            // 
            // 
            // 
            this.gp_GDS2Selector.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.gp_GDS2Selector.Style.BackColorGradientAngle = 90;
            this.gp_GDS2Selector.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.gp_GDS2Selector.Style.BorderBottom = eStyleBorderType.Solid;
            this.gp_GDS2Selector.Style.BorderBottomWidth = 1;
            this.gp_GDS2Selector.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.gp_GDS2Selector.Style.BorderLeft = eStyleBorderType.Solid;
            this.gp_GDS2Selector.Style.BorderLeftWidth = 1;
            this.gp_GDS2Selector.Style.BorderRight = eStyleBorderType.Solid;
            this.gp_GDS2Selector.Style.BorderRightWidth = 1;
            this.gp_GDS2Selector.Style.BorderTop = eStyleBorderType.Solid;
            this.gp_GDS2Selector.Style.BorderTopWidth = 1;
            this.gp_GDS2Selector.Style.Class = "";
            this.gp_GDS2Selector.Style.CornerDiameter = 10;
            this.gp_GDS2Selector.Style.CornerType = eCornerType.Rounded;
            this.gp_GDS2Selector.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.gp_GDS2Selector.Style.TextLineAlignment = eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gp_GDS2Selector.StyleMouseDown.Class = "";
            this.gp_GDS2Selector.StyleMouseDown.CornerType = eCornerType.Square;
            // 
            // 
            // 
            this.gp_GDS2Selector.StyleMouseOver.Class = "";
            this.gp_GDS2Selector.StyleMouseOver.CornerType = eCornerType.Square;
            this.gp_GDS2Selector.TabIndex = 8;
            this.gp_GDS2Selector.Text = "GDS2 VIM Selector";
            // 
            // lbl_CurrentVIM
            // 
            this.lbl_CurrentVIM.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_CurrentVIM.BackColor = Color.Transparent;
            // 
            // 
            // 
            this.lbl_CurrentVIM.BackgroundStyle.Class = "";
            this.lbl_CurrentVIM.BackgroundStyle.CornerType = eCornerType.Square;
            this.lbl_CurrentVIM.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CurrentVIM.Location = new Point(88, 14);
            this.lbl_CurrentVIM.Name = "lbl_CurrentVIM";
            this.lbl_CurrentVIM.Size = new Size(375, 23);
            this.lbl_CurrentVIM.TabIndex = 11;
            // 
            // btn_Save
            // 
            this.btn_Save.AccessibleRole = AccessibleRole.PushButton;
            this.btn_Save.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_Save.BackColor = Color.Transparent;
            this.btn_Save.ColorTable = eButtonColor.OrangeWithBackground;
            this.btn_Save.CustomColorName = "DT";
            this.btn_Save.FocusCuesEnabled = false;
            this.btn_Save.Location = new Point(193, 66);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Shape = new RoundRectangleShapeDescriptor(10);
            this.btn_Save.Size = new Size(132, 23);
            this.btn_Save.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btn_Save.TabIndex = 10;
            this.btn_Save.Text = "Save";
            this.btn_Save.Click += new EventHandler(this.btn_Save_Click);
            // 
            // btn_DoAction
            // 
            this.btn_DoAction.AccessibleRole = AccessibleRole.PushButton;
            this.btn_DoAction.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_DoAction.BackColor = Color.Transparent;
            this.btn_DoAction.ColorTable = eButtonColor.OrangeWithBackground;
            this.btn_DoAction.CustomColorName = "DT";
            this.btn_DoAction.FocusCuesEnabled = false;
            this.btn_DoAction.Location = new Point(331, 66);
            this.btn_DoAction.Name = "btn_DoAction";
            this.btn_DoAction.Shape = new RoundRectangleShapeDescriptor(10);
            this.btn_DoAction.Size = new Size(132, 23);
            this.btn_DoAction.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btn_DoAction.TabIndex = 9;
            this.btn_DoAction.Text = "Launch GDS2";
            this.btn_DoAction.Click += new EventHandler(this.btn_DoAction_Click);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.Location = new Point(11, 14);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(71, 23);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "Current VIM:";
            this.labelX2.TextAlignment = StringAlignment.Far;
            // 
            // gp_GDS2Error
            // 
            this.gp_GDS2Error.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gp_GDS2Error.CanvasColor = SystemColors.Control;
            this.gp_GDS2Error.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.gp_GDS2Error.Controls.Add(this.lbl_Status);
            this.gp_GDS2Error.DrawTitleBox = false;
            this.gp_GDS2Error.Location = new Point(46, 158);
            this.gp_GDS2Error.Name = "gp_GDS2Error";
            this.gp_GDS2Error.Size = new Size(478, 117);
            // 
            // 
            // 
            this.gp_GDS2Error.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.gp_GDS2Error.Style.BackColorGradientAngle = 90;
            this.gp_GDS2Error.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.gp_GDS2Error.Style.BorderBottom = eStyleBorderType.Solid;
            this.gp_GDS2Error.Style.BorderBottomWidth = 1;
            this.gp_GDS2Error.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.gp_GDS2Error.Style.BorderLeft = eStyleBorderType.Solid;
            this.gp_GDS2Error.Style.BorderLeftWidth = 1;
            this.gp_GDS2Error.Style.BorderRight = eStyleBorderType.Solid;
            this.gp_GDS2Error.Style.BorderRightWidth = 1;
            this.gp_GDS2Error.Style.BorderTop = eStyleBorderType.Solid;
            this.gp_GDS2Error.Style.BorderTopWidth = 1;
            this.gp_GDS2Error.Style.Class = "";
            this.gp_GDS2Error.Style.CornerDiameter = 10;
            this.gp_GDS2Error.Style.CornerType = eCornerType.Rounded;
            this.gp_GDS2Error.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.gp_GDS2Error.Style.TextLineAlignment = eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gp_GDS2Error.StyleMouseDown.Class = "";
            this.gp_GDS2Error.StyleMouseDown.CornerType = eCornerType.Square;
            // 
            // 
            // 
            this.gp_GDS2Error.StyleMouseOver.Class = "";
            this.gp_GDS2Error.StyleMouseOver.CornerType = eCornerType.Square;
            this.gp_GDS2Error.TabIndex = 9;
            this.gp_GDS2Error.Text = "GDS2 VIM Selector";
            this.gp_GDS2Error.Visible = false;
            // 
            // lbl_Status
            // 
            this.lbl_Status.BackColor = Color.Transparent;
            // 
            // 
            // 
            this.lbl_Status.BackgroundStyle.Class = "";
            this.lbl_Status.BackgroundStyle.CornerType = eCornerType.Square;
            this.lbl_Status.Dock = DockStyle.Fill;
            this.lbl_Status.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Status.Image = Messaging.ImageResources.Error50;
            this.lbl_Status.Location = new Point(0, 0);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new Size(466, 90);
            this.lbl_Status.TabIndex = 3;
            this.lbl_Status.Text = "GDS2 has not been detected. <br/>Please install GDS2 before using this tool.";
            this.lbl_Status.WordWrap = true;
            // 
            // GDS2VimSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(244, 242, 232);
            this.Controls.Add(this.gp_GDS2Error);
            this.Controls.Add(this.gp_GDS2Selector);
            this.Name = "GDS2VimSelector";
            this.Size = new Size(570, 433);
            this.gp_GDS2Selector.ResumeLayout(false);
            this.gp_GDS2Error.ResumeLayout(false);
            this.ResumeLayout(false);
        } 
        #endregion

    }
    /// <summary>
    /// An immutable pair: a vendor name and the text that is both matched against driver subkeys
    /// and written to the config file.
    /// </summary>
    public class CustomVendorProduct
    {
        private string _Vendor = string.Empty;
        private string _RegistryHeader = string.Empty;

        /// <summary>
        /// The values are stored as given. Null is accepted and would make matching in
        /// GetSupportedDrivers throw.
        /// </summary>
        public CustomVendorProduct(string Vendor, string RegistryHeader)
        {
            this._Vendor = Vendor;
            this._RegistryHeader = RegistryHeader;
        }

        public string Vendor
        {
            get { return this._Vendor; }
        }

        public string RegistryHeader
        {
            get { return this._RegistryHeader; }
        }


        /// <summary>
        /// The combo box shows this text, and Save writes it to the config file.
        /// </summary>
        public override string ToString()
        {
            // The header text doubles as display text, so changing its format also changes what
            // Save writes and what the subkey match looks for.
            return this._RegistryHeader;
        }
    }
}
