using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ElroLio.Shared;
using ElroLio.Shared.Forms;
using ElroLio.Toolbox.Components.Interfaces;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Events;


namespace ElroLio.Toolbox.Components.BuiltIn.Controls.Base
{
    /// <summary>
    /// The signature must match BusySymbol, because m_DEL_BusySymbol is built from it.
    /// </summary>
    public delegate void InvokedBusySymbol(Boolean Enable, PictureBox pb);

    /// <summary>
    /// Base for plug-in panels. It reports the preferred docking, anchoring and plug-in type to the
    /// host, and it shows dialogs and busy images on the UI thread.
    /// </summary>
    public class PluginBase : UserControl, IPlugin
    {

        #region Constants

        /// <summary>
        /// Error 01 string. Displays tell the driver doesn't exist.
        /// </summary>
        protected const string E_01_LoadADriver = "PassThru Device not loaded. Please select one from the top right pull-down.";
        /// <summary>
        /// Error 02 string. Displays when there is a protocol error.
        /// </summary>
        protected const string E_02_ProtocolError = "Vehicle Protocol Read Error: {0}";

        #endregion

        #region Private Fields

        /// <summary>
        /// The dock style for this plugin instance.
        /// </summary>
        private DockStyle m_DockStyle;

        /// <summary>
        /// The anchor styles for this plugin.
        /// </summary>
        private AnchorStyles m_PreferredAnchorStyle;

        /// <summary>
        /// The type of plugin is passed around.
        /// </summary>
        private IntConstants.PlugInType m_GetPlugInType;

        /// <summary>
        /// Allow the BusySymbol to run on another thread by using a delegate.
        /// </summary>
        protected InvokedBusySymbol m_DEL_BusySymbol;

        /// <summary>
        /// Status flag.
        /// </summary>
        protected Boolean PASSED = true;

        /// <summary>
        /// Status flag.
        /// </summary>
        protected Boolean FAILED = false;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Constructor for the PlugIn base class.
        /// </summary>
        public PluginBase()
        {
            InitializeComponent();

            // These are the defaults. Derived constructors run after this one and can change them
            // through the protected setters.
            m_DockStyle = DockStyle.Fill;
            m_PreferredAnchorStyle = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_GetPlugInType = IntConstants.PlugInType.Object;
            // The delegate is created once and bound to the virtual BusySymbol, so a derived
            // override is the one marshalled onto the UI thread.
            m_DEL_BusySymbol = new InvokedBusySymbol(BusySymbol);

            if (SystemInformationMgr.Instance.MainWindow != null)
                SystemInformationMgr.Instance.MainWindow.DeviceListChanged += new DeviceChanged(MainWindow_DeviceListChanged);
        }

        /// <summary>
        /// Tell it to dump its pseudo container.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from the finalizer, so managed components are
            // not touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                if (SystemInformationMgr.Instance.MainWindow != null)
                    SystemInformationMgr.Instance.MainWindow.DeviceListChanged -= new DeviceChanged(MainWindow_DeviceListChanged);
                ManualCleanup();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Get a pseudo container.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        #region Protected Methods

        protected void SetDockStyle(DockStyle DS)
        {
            m_DockStyle = DS;
        }

        protected void SetAnchorStyle(AnchorStyles AnchStyle)
        {
            m_PreferredAnchorStyle = AnchStyle;
        }

        protected void SetPluginType(IntConstants.PlugInType PT)
        {
            m_GetPlugInType = PT;
        }

        /// <summary>
        /// The windows of the child controls, hidden ones too, are created with this one, on the UI thread. A control
        /// without a window answers InvokeRequired with false on any thread (Mono), and a worker that shows it would
        /// create its window on the worker's thread, where no message loop runs.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            foreach (Control c in Controls)
                CreateWindows(c);
        }

        /// <summary>
        /// A control added once this window exists gets its windows the same way.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (IsHandleCreated)
                CreateWindows(e.Control);
        }

        private static void CreateWindows(Control c)
        {
            // Reading Handle creates the window.
            IntPtr h = c.Handle;
            foreach (Control x in c.Controls)
                CreateWindows(x);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Tells the instance owner if it should place this instance by filling its entire region.
        /// </summary>
        public virtual DockStyle PreferredDockStyle
        {
            get
            {
                return m_DockStyle;
            }
        }

        /// <summary>
        /// The anchor styles the instance owner should use when placing this instance.
        /// </summary>
        public virtual AnchorStyles PreferredAnchorStyle
        {
            get
            {
                return m_PreferredAnchorStyle;
            }
        }

        /// <summary>
        /// See the type of this PlugIn Window
        /// </summary>
        public virtual IntConstants.PlugInType GetPlugInType
        {
            get
            {
                return m_GetPlugInType;
            }
        }

        /// <summary>
        /// Flag indicating if the Control is currently busy running a function
        /// for any particular purpose.
        /// </summary>
        public virtual Boolean IsBusy { get; set; }

        /// <summary>
        /// Name of the control.
        /// </summary>
        public virtual String ControlName { get; protected set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// This is where an arg is passed around and set.
        /// </summary>
        /// <param name="arg"></param>
        public virtual void Execute(object arg)
        {
        }

        public virtual void SetControlName(string name)
        {
            ControlName = name;
        }

        /// <summary>
        /// Called by the host when this plugin is busy and the user picks another feature. The
        /// base tells the user to wait and keeps the plugin.
        /// </summary>
        public virtual bool TryOverrideIsBusyWindow()
        {
            MsgMgr.Instance.WriteSystemMsg("The current module is busy, please wait until it has finished.", MsgMgr.WarningIcon.UserWarning);
            return false;
        }

        protected virtual void MainWindow_DeviceListChanged(object Sender, DeviceChangedEventArgs DCEvent)
        {
        }

        /// <summary>
        /// Extra cleanup of a derived plugin, run when the plugin is disposed.
        /// </summary>
        protected virtual void ManualCleanup()
        {
        }

        /// <summary>
        /// Shows a "You may turn the ignition key to the off position now." message.
        /// </summary>
        protected virtual void ShutOffIgnitionWindow()
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new MethodInvoker(ShutOffIgnitionWindow));
                return;
            }

            MessageWindow m = new MessageWindow();

            m.Increment = 0.1F;
            m.Speed = 2;

            m.SetMessage = "You may turn the ignition key to the off position now.";
            m.ShowDialog(this);

            m.Dispose();
        }


        /// <summary>
        /// Shows a "Please turn the Ignition Key to the ON position." message.
        /// </summary>
        protected virtual void DisplayIgnitionWindow()
        {
            // If this is called outside the UI's thread.
            if (this.InvokeRequired == true)
            {
                // Invoke is synchronous and the dialog is modal, so a worker thread that calls
                // this waits here until the user closes the window.
                this.Invoke(new MethodInvoker(DisplayIgnitionWindow));
                return;
            }

            MessageWindow m = new MessageWindow();

            m.Increment = 0.1F;
            m.Speed = 2;

            m.SetMessage = "Please turn the Ignition Key to the ON position.";
            // ShowDialog does not dispose the form when it closes, so the Dispose call below is
            // needed to release it.
            m.ShowDialog(this);

            m.Dispose();
            m = null;
        }

        /// <summary>
        /// Shows or hides a picturebox busy image, marshalling the call onto the UI thread through a delegate when needed.
        /// Best put in plugin base since all plugins inherit this behavior.
        /// </summary>
        protected virtual void BusySymbol(Boolean Enable, PictureBox pb)
        {
            // If this is called outside the UI's thread.
            if (this.InvokeRequired == true)
            {
                // Invoke blocks the calling thread until the UI thread has run the delegate. The
                // array must follow the delegate's parameter order (Enable, pb).
                this.Invoke(m_DEL_BusySymbol, new object[] { Enable, pb });
                return;
            }

            // pb must not be null here, or this throws on the UI thread.
            pb.Visible = Enable;
        }

        #endregion
    }
}
