/*
 * Reads identification data from a Ford vehicle through a loaded PassThru device and shows it in
 * read-only text boxes. The button handler clears the fields, disables itself, shows the busy
 * image and starts a BackgroundWorker whose DoWork calls DoAction. DoAction prompts for ignition
 * on, detects the protocol, then reads part number, ECM type, strategy and VIN, and hands six
 * strings to invokedPopulate. The completion handler hides the busy image, prompts for ignition
 * off and re-enables the button. Methods that touch controls re-run themselves on the UI thread
 * when called from the worker.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ElroLio.Driver.J2534;
using ElroLio.Driver.OBD2.Managers;
using ElroLio.Driver.OBD2.Manufacturers.Ford;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Base;
using ElroLio.Shared.Forms;
using ElroLio.Toolbox.Components.Interfaces;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Driver.OBD2.VehUtils;
using BelteNia.ExtLib.Utilities;

namespace ElroLio.Toolbox.Components.BuiltIn.Ford {
	public partial class FordReadPartNumber : PluginBase {
		/// <summary>
		/// One helper instance, created in the constructor, performs every Ford read and the ECM
		/// type decoding for all clicks.
		/// </summary>
		Ford_Utils ReadPartNumber;
		/// <summary>
		/// Delegates built once in the constructor so the invoked methods can re-post themselves,
		/// with their argument, through Control.Invoke.
		/// </summary>
		InvokedPopulateValues invokedPopulateValues;
		InvokedBusySymbol invokedBusySymbol;

		#region Constructor
		public FordReadPartNumber() {
			InitializeComponent();
			ReadPartNumber = new Ford_Utils();

			invokedPopulateValues = new InvokedPopulateValues(invokedPopulate);
			invokedBusySymbol = new InvokedBusySymbol(invokedPB_Busy);
		}
		#endregion

		#region Properties

		public override System.Windows.Forms.DockStyle PreferredDockStyle {
			get { return System.Windows.Forms.DockStyle.Fill; }
		}

		public override System.Windows.Forms.AnchorStyles PreferredAnchorStyle {
			get { return (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); }
		}

		public override IntConstants.PlugInType GetPlugInType {
			get { return IntConstants.PlugInType.Diagnostic; }
		}

		public override string ControlName {
			get { return "FordReadPartNumber"; }
		}

		#endregion

		#region Form Methods

		/// <summary>
		/// clears output textboxes (backgroundworker thread safe)
		/// </summary>
		private void CleanTextBoxes() {
			// When called from the worker, re-runs itself synchronously on the UI thread and
			// returns, so the text boxes are only changed on their owning thread.
			if (InvokeRequired) { Invoke(new MethodInvoker(CleanTextBoxes)); return; }
			tb_ECM.Text = string.Empty;
			tb_PartNumber.Text = string.Empty;
			tb_Strategy.Text = string.Empty;
			tb_VehicleIdentification.Text = string.Empty;
			tb_Protocol.Text = string.Empty;
			tb_EcmCode.Text = string.Empty;
		}
		#endregion

		#region ButtonX [DoAction] Click Event
		private void btn_DoAction_Click(object Sender, EventArgs Events) {
			CleanTextBoxes();
			// Stays disabled until the worker completes, so a second read cannot start while one
			// is running.
			btn_DoAction.Enabled = false;
			invokedPB_Busy(true);
			System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker() {
				WorkerReportsProgress = false,
				WorkerSupportsCancellation = true
			};
			backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_DoWork);
			backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
			backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// BackgroundWorker raises this on the thread that called RunWorkerAsync, here the UI
		/// thread, once DoAction has returned by any path, including its early returns.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
			invokedPB_Busy(false);
			FormComplete();
			invokedEnable_DoAction();
		}

		private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
			IsBusy = true;
			DoAction();
			IsBusy = false;
		}

		private const string E_01_LoadADriver = "PassThru Device not loaded. Please select one from the top right pull-down.";
		private const string E_02_ProtocolError = "Vehicle Protocol Read Error: {0}";
		private const string E_05_Error = "PassThru Device returned Error 99: No compatible, responding, Ford ECU found.";

		/// <summary>
		/// reads the part number, strategy and VIN information from the vehicle (backgroundWorker thread safe)
		/// </summary>
		private void DoAction() {
			int ret;
			byte[] PartNumber = new byte[16];
			byte[] Strategy = new byte[32];
			byte[] Vin = new byte[32];
			uint ProtocolType = 0;
			uint ProtocolID = 0;
			byte EcmType = 0;


			CleanTextBoxes();
			// Without a loaded J2534 driver nothing can be sent, so the read stops with a message
			// before the ignition prompt.
			if (!J2534DLL.Instance.IsLoaded) {
				MsgMgr.Instance.WriteSystemMsg(E_01_LoadADriver, MsgMgr.WarningIcon.Error);
				return;
			} else FordKeyOnOff();
			try {
				// A return of 0 means ProtocolID and ProtocolType are filled in for the reads
				// below; any other value is reported with E_02_ProtocolError.
				ret = (int)OBD2_C.Instance.OBD2AutoDetectProtocol(ref ProtocolID, ref ProtocolType);
			} catch (InvalidOperationException e) {
				MsgMgr.Instance.WriteSystemMsg(e.Message + "\r\n" + "If this occurs again, please clear PassThru Device Name box in the Settings Window (Tools --> Settings) and try again.", MsgMgr.WarningIcon.Warning);
				return;
			}
			if (ret == 0) {
				// Fills EcmType, which the strategy and VIN reads take as input, so this read must
				// come first. 99 means no responding Ford ECU; any other non-zero code is reported
				// as a protocol error.
				ret = (int)ReadPartNumber.FORD_read_PartNumber(ProtocolID, ProtocolType, ref EcmType, ref PartNumber);
				if (ret == 99) { MsgMgr.Instance.WriteSystemMsg(E_05_Error, MsgMgr.WarningIcon.Warning); return; }
				string[] values = new string[6];
				if (ret == 0) { values[0] = Utility.AsciiByteToString(PartNumber);} else { MsgMgr.Instance.WriteSystemMsg(string.Format(E_02_ProtocolError, ret), MsgMgr.WarningIcon.Warning); return; }
				uint StrategyCorrect = ReadPartNumber.FORD_read_Strategy(ProtocolID, ProtocolType, EcmType, ref Strategy);
				ReadPartNumber.FORD_read_VIN(ProtocolID, ProtocolType, EcmType, Vin);
				// Writes a zero byte at index 17, leaving only the 17 bytes of a standard VIN
				// ahead of it in the 32-byte buffer.
				Vin[17] = 0;
				OBD2_C.Instance.OBD2Disconnect();
				values[1] = ReadPartNumber.FORD_decode_EcmType(EcmType);
				values[2] = Utility.AsciiByteToString(Strategy);
				values[3] = Utility.AsciiByteToString(Vin);
				values[4] = VehicleUtils.GetProtocolString((int)ProtocolType);
				// Hex without padding: EcmType 10 becomes "A", and 0x1A becomes "1A".
				values[5] = string.Format("{0:X}", EcmType);
				invokedPopulate(values);
			} else {
				uint disconnect = OBD2_C.Instance.OBD2Disconnect();
				invokedPB_Busy(false);
				MsgMgr.Instance.WriteSystemMsg(string.Format(E_02_ProtocolError, ret), MsgMgr.WarningIcon.Warning);
			}
		}

		/// <summary>
		/// Prompts the user to turn the key to the ON position.
		/// </summary>
		private void FordKeyOnOff() {
			if (this.InvokeRequired) { this.Invoke(new MethodInvoker(FordKeyOnOff)); return; }
			MessageWindow mW = new MessageWindow();
			mW.Increment = 0.10F;
			mW.Speed = 2;
			mW.SetMessage = "Please turn the Ignition Key to the ON position.";
			// Modal dialog owned by this control; the calling thread waits here until the user
			// closes it, which also holds the worker that invoked it.
			mW.ShowDialog(this);
			mW.Dispose();
		}

		/// <summary>
		/// Prompts the user to turn the key off.
		/// </summary>
		private void FormComplete() {
			if (this.InvokeRequired) { this.Invoke(new MethodInvoker(FordKeyOnOff)); return; }
			MessageWindow mW = new MessageWindow();
			mW.Increment = 0.10F;
			mW.Speed = 2;
			mW.SetMessage = "You may turn the ignition key to the off position now.";
			DialogResult result = mW.ShowDialog(this);
			mW.Dispose();
		}

		/// <summary>
		/// Toggles the busy symbol (backgroundWorker thread safe)
		/// </summary>
		/// <param name="Enable">bool symbol state</param>
		private void invokedPB_Busy(bool Enable) {
			// Passes the bool through the pre-built delegate so this same method runs again on the
			// UI thread.
			if (this.InvokeRequired) { this.Invoke(invokedBusySymbol, new object[] { Enable }); return; }
			pb_busy.Visible = Enable;
		}

		/// <summary>
		/// Enable the ButtonX [DoAction] (backgroundWorker thread safe)
		/// </summary>
		private void invokedEnable_DoAction() {
			if (this.InvokeRequired) { this.Invoke(new MethodInvoker(invokedEnable_DoAction)); return; }
			btn_DoAction.Enabled = true;
		}

		/// <summary>
		/// populates gui with the return values (backgroundWorker thread safe)
		/// </summary>
		/// <param name="a">array of values</param>
		private void invokedPopulate(string[] a) {
			// Index order must match DoAction: 0 part number, 1 decoded ECM type, 2 strategy, 3
			// VIN, 4 protocol name, 5 ECM type in hex.
			if (this.InvokeRequired) { this.Invoke(invokedPopulateValues, new object[] { a }); return; }
			tb_PartNumber.Text = a[0];
			tb_ECM.Text = a[1];
			tb_Strategy.Text = a[2];
			tb_VehicleIdentification.Text = a[3];
			tb_Protocol.Text = a[4];
			tb_EcmCode.Text = a[5];
		}
		#endregion
	}
}
