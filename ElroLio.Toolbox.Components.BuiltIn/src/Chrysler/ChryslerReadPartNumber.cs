/*
 * Reads the part number, VIN and module type from a Chrysler/Jeep/Dodge control module and shows
 * them in read-only text boxes. A button click clears the fields, disables the button and starts a
 * BackgroundWorker; the worker prompts for ignition ON, auto-detects the DCX protocol, reads
 * through the protocol-specific DCX_Utils calls, then disconnects. Every UI update from the worker
 * is marshalled to the UI thread through Invoke, using the delegates cached in the constructor.
 * The completion handler reports any uncaught exception and then shows the ignition-off prompt.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElroLio.Driver.J2534;
using ElroLio.Driver.OBD2.Defines;
using ElroLio.Driver.OBD2.Managers;
using ElroLio.Driver.OBD2.Manufacturers.DCX;
using ElroLio.Driver.OBD2.VehUtils;
using ElroLio.Shared.Forms;
using ElroLio.Toolbox.Components.Interfaces;
using ElroLio.Toolbox.Core.Managers;
using BelteNia.ExtLib.Utilities;

namespace ElroLio.Toolbox.Components.BuiltIn.Chrysler
{
    public partial class ChryslerReadPartNumber : Controls.Base.PluginBase, IPlugin
    {
        /// <summary>
        /// Cached delegates let Invoke marshal calls that take arguments from the worker thread
        /// back to the UI thread.
        /// </summary>
        private InvokedBusySymbol invokedBusySymbol;
        private InvokedFormConstants invokedFormConstants;
        public ChryslerReadPartNumber()
        {
            InitializeComponent();
            invokedBusySymbol = SetBusySymbol;
            invokedFormConstants = SetFormConstants;
            ControlName = this.GetType().ToString();
        }

        #region IPARightDockPluginPanel

        public DockStyle PreferredDockStyle
        {
            get { return DockStyle.Fill; }
        }

        public AnchorStyles PreferredAnchorStyle
        {
            get { return AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top; }
        }

        public IntConstants.PlugInType GetPlugInType
        {
            get { return IntConstants.PlugInType.OBD2Toolkit_Panel; }
        }

        public void Execute(object arg)
        {

        }


        #endregion

        #region IBusy

        private bool m_isBusy;

        public bool IsBusy
        {
            get { return m_isBusy; }
            set { m_isBusy = value; }
        }

        #endregion

        #region IPluggableControl

        private string _mControlName;

        public string ControlName
        {
            get { return _mControlName; }
            set { _mControlName = value; }
        }

        #endregion

        #region ClassMethods

        private void ClearFormConstants()
        {
            tb_EcmCode.Text = string.Empty;
            tb_Protocol.Text = string.Empty;
            tb_ECM.Text = string.Empty;
            tb_VehicleIdentification.Text = string.Empty;
            tb_PartNumber.Text = string.Empty;
        }

        /// <summary>
        /// Runs on the UI thread. Disabling the button prevents overlapping reads; every exit path
        /// of the worker re-enables it through SetFormConstants().
        /// </summary>
        private void OnDoAction(object sender, EventArgs e)
        {
            ClearFormConstants();
            btn_DoAction.Enabled = false;
            // A new worker is created per click, so no worker state carries over between reads.
            BackgroundWorker m_onDoActionWorker = new BackgroundWorker { WorkerReportsProgress = false, WorkerSupportsCancellation = true };
            m_onDoActionWorker.DoWork += onDoActionWorker_DoWork;
            m_onDoActionWorker.RunWorkerCompleted += onDoActionWorker_RunWorkerCompleted;
            m_onDoActionWorker.RunWorkerAsync();
        }

        private void onDoActionWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs on the UI thread after the worker ends, on both success and failure paths.
            // An exception that ended the worker is reported here, and the busy state is cleared.
            if (e.Error != null)
            {
                IsBusy = false;
                MsgMgr.Instance.WriteSystemMsg("An unexpected problem was encountered:  " + e.Error.Message, MsgMgr.WarningIcon.Critical);
                SetBusySymbol(false);
                SetFormConstants();
            }
            CompleteTransfer();
        }

        private void onDoActionWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            IsBusy = true;
            // If DoOnActionWork throws, the next line is skipped and the completion handler clears
            // IsBusy instead.
            DoOnActionWork();
            IsBusy = false;
        }

        /// <summary>
        /// Runs on the worker thread. Any failure reports a message, hides the busy symbol and
        /// re-enables the button before returning.
        /// </summary>
        private void DoOnActionWork()
        {
            DCX_defs.DCX_OBD_PROTOCOL readProtocol = 0;
            uint result = 0;
            uint connectStatus = 0;
            uint numModules = 0;
            byte[] vin = new byte[32];
            byte[] partNo = new byte[16];
            byte cm = 0;
            var dcxUtils = new DCX_Utils();

            string partType = string.Empty;

            //Make sure the  driver is loaded
            if(!J2534DLL.Instance.IsLoaded)
            {
                MsgMgr.Instance.WriteSystemMsg(E_01_LoadADriver, MsgMgr.WarningIcon.Warning);
                SetBusySymbol(false);
                SetFormConstants();
                return;
            }
            // Invoke is synchronous, so the worker waits here until the ignition prompt is closed
            // and detection only starts afterwards.
            UserTransfer();
            SetBusySymbol(true);


            try
            {
                // Fills connectStatus, numModules, cm and readProtocol by reference; a return of 0
                // means detection succeeded. Only InvalidOperationException is caught here; other
                // exceptions reach the completion handler.
                result = OBD2_C.Instance.DCXAutoDetectProtocol(ref connectStatus, ref numModules, ref cm, ref readProtocol);
            }
            catch (InvalidOperationException ex)
            {
                MsgMgr.Instance.WriteSystemMsg(ex.Message + "\r\nIf this occurs again, please clear PassThru Device Name box in the Settings Window (Tools --> Settings) and try again.", MsgMgr.WarningIcon.Error);
                SetBusySymbol(false);
                SetFormConstants();
                return;
            }
            if (result == 0)
            {
                switch (readProtocol)
                {
                        case DCX_defs.DCX_OBD_PROTOCOL.PROTO_NGC:
                        // Bit 0x0100 of the connect flags is tested and passed as the last
                        // argument to every KW2000 read in this branch.
                        bool m_kwp2kPpEnabled = ((OBD2_C.Instance.GetConnectFlags() & 0x0100) != 0);
                        var tmpRes = dcxUtils.read_PartType_KW2000(connectStatus, numModules, ref cm, m_kwp2kPpEnabled);
                        // In each branch, result is set from the part-number read and decides
                        // whether the values are shown.
                        result = dcxUtils.read_PartNumber_KW2000(connectStatus, numModules, partNo, m_kwp2kPpEnabled);
                        partType = dcxUtils.decode_NGCX_PartType(cm, partNo);
                        dcxUtils.read_VIN_KW2000(connectStatus, numModules, vin, m_kwp2kPpEnabled);
                        break;
                    case DCX_defs.DCX_OBD_PROTOCOL.PROTO_NGC5:

                        result = dcxUtils.read_PartNumber_2190(connectStatus, numModules, partNo);
                        partType = dcxUtils.decode_NGCX_PartType(cm, partNo);
                        dcxUtils.read_VIN_2190(connectStatus, numModules, vin);
                        break;
                    case DCX_defs.DCX_OBD_PROTOCOL.PROTO_SBEC_JTEC:
                        result = dcxUtils.read_PartNumber_2610(connectStatus, numModules, partNo);
                        partType = dcxUtils.decode_SBEC_JTEC_PartType(cm);
                        dcxUtils.read_VIN_2610(connectStatus, numModules, vin);
                        break;
                    default:
                        // Setting a nonzero result sends an unsupported protocol down the same
                        // error path as a failed read.
                        result = 1; // not a supported protocl so return an error
                        break;
                }

                // Disconnect is called after the reads whether or not they succeeded.
                var discconectStatus = OBD2_C.Instance.OBD2Disconnect();
                
                if (result == 0)
                {
                    
                    //Set the form infos
                    SetFormConstants(vin, partNo, partType, cm, (int)OBD2_C.Instance.CONNECT.ProtocolID);
                }
                else
                {
                    // The message is formatted with the failing result code.
                    MsgMgr.Instance.WriteSystemMsg(string.Format(E_02_ProtocolError, result), MsgMgr.WarningIcon.Error);
                    SetBusySymbol(false);
                    SetFormConstants();
                    return;
                }
            }
            else
            {                
                MsgMgr.Instance.WriteSystemMsg(string.Format(E_02_ProtocolError, result), MsgMgr.WarningIcon.Error);
                SetBusySymbol(false);
                SetFormConstants();
                return;
            }
            // Reached only on success. The overload with arguments does not re-enable the button,
            // so this call is still needed.
            SetBusySymbol(false);
            SetFormConstants();
        }

        private void UserTransfer()
        {
            // Marshals itself to the UI thread so the modal dialog is owned by this control.
            if (this.InvokeRequired) {  this.Invoke(new MethodInvoker(UserTransfer)); return; }
            MessageWindow frmTransfer = new MessageWindow();
            
            frmTransfer.Increment = 0.1F;
            frmTransfer.Speed = 2;
            frmTransfer.SetMessage = "Please turn the Ignition Key to the ON position.";
            
            DialogResult dr = frmTransfer.ShowDialog(this);
            frmTransfer.Dispose();
        }

        private void CompleteTransfer()
        {
            if (this.InvokeRequired) { this.Invoke(new MethodInvoker(UserTransfer)); return; }
            MessageWindow frmTransfer = new MessageWindow();

            frmTransfer.Increment = 0.1F;
            frmTransfer.Speed = 2;
            frmTransfer.SetMessage = "You may turn the ignition key to the off position now.";
            
            frmTransfer.ShowDialog(this);
            frmTransfer.Dispose();
        }

        /// <summary>
        /// Shows or hides the busy image; it can be called from either thread.
        /// </summary>
        private void SetBusySymbol(bool aArg)
        {
            if(this.InvokeRequired) { this.Invoke(invokedBusySymbol, aArg); return; }
            pb_busy.Visible = aArg;
        }

        /// <summary>
        /// Re-enables the action button; the worker calls this on every exit path.
        /// </summary>
        private void SetFormConstants()
        {
            if (this.InvokeRequired) { this.Invoke(new MethodInvoker(SetFormConstants)); return; }
            btn_DoAction.Enabled = true;
        }

        /// <summary>
        /// Fills the result text boxes on the UI thread from the raw buffers read by the worker.
        /// </summary>
        private void SetFormConstants(byte[] aVin, byte[] aPartNumber, string aPartType, int aEcmVal, int aReadProtocol)
        {
            if (this.InvokeRequired) { this.Invoke(invokedFormConstants, aVin, aPartNumber, aPartType, aEcmVal, aReadProtocol);  return; }
            // Writes a zero at index 17, just past the 17 characters of a VIN; the 32-byte buffer
            // makes this index valid.
            aVin[17] = 0;
            tb_PartNumber.Text = Utility.AsciiByteToString(aPartNumber);
            tb_VehicleIdentification.Text = Utility.AsciiByteToString(aVin);
            tb_ECM.Text = aPartType;
            // cm is a byte, so the value is 0–255 and always gives two hex digits, e.g. 5 becomes
            // "0x05" and 26 becomes "0x1A".
            tb_EcmCode.Text = "0x" + aEcmVal.ToString("X2");
            // The value given here is the J2534 protocol of the channel that detection connected.
            tb_Protocol.Text = VehicleUtils.GetProtocolString((int)aReadProtocol);
        }
        #endregion
    }
}
