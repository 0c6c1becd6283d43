/*
 * A docking main-menu plugin panel named DeviceCheck that runs Init when it is constructed and
 * again whenever the main window's device list changes. Its designer layout is a rounded, bordered
 * panel with an "Unsupported Device Selected" label. When a control is held in ctrl, the busy
 * check goes through that control: if it reports IsOpen, the user sees a Yes/No warning before the
 * pane is left.
 */
using System.Drawing;
using System.Windows.Forms;
using static ElroLio.Shared.DTSpec;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Base;
using ElroLio.Toolbox.Components.DeviceCheck.Base;
using ElroLio.Toolbox.Components.Interfaces;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Events;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ElroLio.Shared;

namespace ElroLio.Toolbox.Components.DeviceCheck
{
    //Buffered plugin.
    public partial class DeviceCheck : PluginBase
    {
        readonly ProductType _pt;
        /// <summary>
        /// When non-null, this is cast to IDeviceCheckPlugin in TryOverrideIsBusyWindow, so any
        /// control stored here must implement that interface or the cast throws.
        /// </summary>
        Control ctrl;

        public DeviceCheck()
        {
            InitializeComponent();

            Init();
        }

        public override DockStyle PreferredDockStyle
        {
            get { return DockStyle.Fill; }
        }

        public override IntConstants.PlugInType GetPlugInType
        {
            get { return IntConstants.PlugInType.MainMenu; }
        }

        public override string ControlName
        {
            get { return "DeviceCheck"; }
        }

        /// <summary>
        /// Calls the same Init as the constructor so the pane is rebuilt for the new device list.
        /// </summary>
        protected override void MainWindow_DeviceListChanged(object Sender, DeviceChangedEventArgs DCEvent)
        {
            Init();
        }

        /// <summary>
        ///     Override the PluginBase busy extender at this level so we can check if the current pane is busy or not...
        /// </summary>
        /// <returns></returns>
        public override bool TryOverrideIsBusyWindow()
        {
            // With no control, or a control that is not open, the method returns true without
            // showing a dialog.
            if (ctrl != null && ((IDeviceCheckPlugin) ctrl).IsOpen)
            {
                // The dialog's owner falls back to the active form when the main window or its
                // FrmRefPtr is null.
                var p = SystemInformationMgr.Instance.MainWindow?.FrmRefPtr ?? Form.ActiveForm;

                var tdlger = new TaskDialogInfo
                {
                    Title = "Device Locked",
                    Text = ((IDeviceCheckPlugin) ctrl).LockedWarning,
                    Header = "Device Locked",
                    TaskDialogIcon = eTaskDialogIcon.Warning,
                    DialogButtons = eTaskDialogButton.Yes | eTaskDialogButton.No
                };

                // Yes unlocks the control and returns true; any other result, including closing
                // the dialog, returns false.
                if (TaskDialog.Show(p, tdlger) == eTaskDialogResult.Yes)
                {
                    ((IDeviceCheckPlugin) ctrl).Unlock();
                    return true;
                }

                return false;
            }

            return true;
        }

        #region Base Form Event Overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is null when the designer created no container, hence the check.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private PanelEx PnlHomeHelp;
        private LabelX lblErr;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (DeviceCheck));
            this.PnlHomeHelp = new DevComponents.DotNetBar.PanelEx();
            this.lblErr = new DevComponents.DotNetBar.LabelX();
            this.PnlHomeHelp.SuspendLayout();
            this.SuspendLayout();
            //
            // PnlHomeHelp
            //
            this.PnlHomeHelp.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.None)));
            this.PnlHomeHelp.CanvasColor = System.Drawing.SystemColors.Control;
            this.PnlHomeHelp.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.PnlHomeHelp.Controls.Add(this.lblErr);
            this.PnlHomeHelp.Location = new System.Drawing.Point(69, 159);
            this.PnlHomeHelp.Name = "PnlHomeHelp";
            this.PnlHomeHelp.Size = new System.Drawing.Size(492, 123);
            this.PnlHomeHelp.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.PnlHomeHelp.Style.BackColor1.Color = System.Drawing.Color.White;
            this.PnlHomeHelp.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int) (((byte) (244)))), ((int) (((byte) (239)))),
                                                                                    ((int) (((byte) (234)))));
            this.PnlHomeHelp.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.PnlHomeHelp.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int) (((byte) (177)))), ((int) (((byte) (148)))),
                                                                                     ((int) (((byte) (86)))));
            this.PnlHomeHelp.Style.BorderWidth = 2;
            this.PnlHomeHelp.Style.CornerDiameter = 30;
            this.PnlHomeHelp.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.PnlHomeHelp.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.PnlHomeHelp.Style.GradientAngle = 90;
            this.PnlHomeHelp.TabIndex = 2;
            //
            // lblErr
            //
            this.lblErr.BackgroundStyle.Class = "";
            this.lblErr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblErr.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                                                       ((byte) (0)));
            this.lblErr.Image = ((System.Drawing.Image) (resources.GetObject("lblErr.Image")));
            this.lblErr.Location = new System.Drawing.Point(46, 2);
            this.lblErr.Name = "lblErr";
            this.lblErr.Size = new System.Drawing.Size(401, 121);
            this.lblErr.TabIndex = 0;
            this.lblErr.Text = " Unsupported Device Selected";
            this.lblErr.WordWrap = true;
            //
            // DeviceCheck
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (244)))), ((int) (((byte) (242)))), ((int) (((byte) (232)))));
            this.Controls.Add(this.PnlHomeHelp);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(630, 465);
            this.Name = "DeviceCheck";
            this.Size = new System.Drawing.Size(630, 465);
            this.PnlHomeHelp.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
