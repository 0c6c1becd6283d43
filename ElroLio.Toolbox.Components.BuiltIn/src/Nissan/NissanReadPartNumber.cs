/*
 * Gives a WinForms plug-in panel that, on a button click, reads a vehicle's VIN and a module part
 * number through a J2534 pass-thru interface and shows them in three read-only text boxes. The
 * click handler starts a BackgroundWorker whose DoWork runs ReadControlModule. That method checks
 * that the driver is loaded, asks for ignition on, auto-detects the protocol, reads the VIN, then
 * fetches the part number and fills the form. Control updates from the worker go through helpers
 * that re-invoke themselves on the UI thread, and the completion handler ends with an ignition-off
 * prompt. The static helpers build raw PASSTHRU_MSG frames and install message filters, and the
 * two readers stop their filter in a finally block. Protocol, channel and device IDs sit in static
 * fields shared by all instances and reset at the start of each run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

using DevComponents.DotNetBar;

// -- //
using ElroLio.Driver.OBD2;
using ElroLio.Driver.OBD2.Managers;
using ElroLio.Shared.Forms;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Base;
using ElroLio.Toolbox.Components.Interfaces;
using BelteNia.ExtLib.Utilities;
using ElroLio.Driver.J2534;
using ElroLio.Driver.J2534.Objects;
using BelteNia.ExtLib.Marshalling;


namespace ElroLio.Toolbox.Components.BuiltIn.Nissan
{
    public partial class NissanReadPartNumber : PluginBase, IPlugin
    {

        #region Delegate Declarations

        /// <summary>
        /// Bound to ShowBusySymbol in the constructor so that a worker-thread call can pass the
        /// bool through Control.Invoke.
        /// </summary>
        private InvokedBusySymbol invBusy;
        /// <summary>
        /// Bound to FormConstants so that the worker can hand its three arguments to the UI thread
        /// in a single Invoke call.
        /// </summary>
        InvokedFormConstants invFormConstants;


        #endregion

        #region Control Declarations

        private bool _PlugInIsBusy;
        private string _ControlName;

        /// <summary>
        /// Static, so all instances share it; ReadControlModule replaces it with a new connection
        /// on every run.
        /// </summary>
        private static ElroLio.Driver.OBD2.Obd2Connect obd2Connect;

        /// <summary>
        /// The delegates must be created after InitializeComponent and before any worker starts,
        /// since the Invoke paths use them. ControlName takes the full type name,
        /// "ElroLio.Toolbox.Components.BuiltIn.Nissan.NissanReadPartNumber".
        /// </summary>
        public NissanReadPartNumber()
        {
            InitializeComponent();
            this.invBusy = new InvokedBusySymbol(ShowBusySymbol);
            this.invFormConstants = new InvokedFormConstants(FormConstants);
            // --- //
            this.ControlName = this.GetType().ToString();
        }

        #endregion

        #region Class Variables

        // --- protocol detected on the vehicle bus
        static uint mProtocolID = 0;

        // --- channel opened by the protocol detection
        static uint mChannelID = 0;

        // --- device opened by the protocol detection
        static uint mDeviceID = 0;

        // --- Device ID read from module
        static string deviceID = "";

        #endregion

        #region IPlugInDescriptive Implementation

        public DockStyle PreferredDockStyle
        {
            get
            {
                return DockStyle.Fill;
            }
        }
        public AnchorStyles PreferredAnchorStyle
        {
            get
            {
                return AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            }
        }
        public IntConstants.PlugInType GetPlugInType
        {
            get
            {
                return IntConstants.PlugInType.Communication;
            }
        }
        /// <summary>
        /// Does nothing; the work starts only from the button click.
        /// </summary>
        public void Execute(object arg)
        {
        }
        // --------------------//

        #endregion

        #region Busy Monitoring - Threading

        public bool IsBusy
        {
            // Written from the worker thread in bw_DoWork and from the UI thread in
            // bw_RunWorkerCompleted, with no lock around it.
            get { return _PlugInIsBusy; }
            set { _PlugInIsBusy = value; }
        }

        public string ControlName
        {
            get { return _ControlName; }
            set { _ControlName = value; }
        }


        #endregion

        #region Clear Text Fields

        /// <summary>
        /// Runs on the UI thread at the start of each click, so a failed run never shows values
        /// left over from the previous one.
        /// </summary>
        void ClearFields()
        {
            tb_Protocol.Text = String.Empty;
            tb_VehicleIdentification.Text = String.Empty;
            tb_PartNumber.Text = String.Empty;
           
        }

        #endregion

        #region Get Part Number OBD2 Events

        /// <summary>
        /// The button stays disabled until WrapUpTask re-enables it, so a second click cannot start
        /// a second worker on the same static channel IDs.
        /// </summary>
        void btn_DoAction_Click(object sender, EventArgs e)
        {
            ClearFields();
            btn_DoAction.Enabled = false;
            // --- spin off a thread for reading the module   
            BackgroundWorker bw = new BackgroundWorker();

            // specify the methods that do the work and report and report the 
            // progress and complete
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            // The worker is created on the UI thread, so RunWorkerCompleted is raised back on that
            // thread and may touch controls directly.
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            bw.WorkerReportsProgress = false;
            bw.WorkerSupportsCancellation = true;
            // kick off the asynchronous process
            bw.RunWorkerAsync(); 
        }

        /// <summary>
        /// Runs after every run, including the early returns inside ReadControlModule, so the
        /// ignition-off prompt always follows, even after an error. Only an exception escaping
        /// DoWork reaches e.Error, for example one from protocol auto-detection that is not an
        /// InvalidOperationException.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                IsBusy = false;
                MsgMgr.Instance.WriteSystemMsg("An unexpected problem was encountered:  " + e.Error.Message, MsgMgr.WarningIcon.Critical);
                ShowBusySymbol(false);
                WrapUpTask();
            }
            PromptTurnOffIgnition();
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // If ReadControlModule throws, the reset below is skipped and the completion handler
            // clears IsBusy instead.
            IsBusy = true;
            ReadControlModule();
            IsBusy = false;
        }

        /// <summary>
        /// Returns the 64-byte buffer whether or not the read worked: the status from OBD2GetVIN is
        /// kept but never checked, and any exception is reported and swallowed. The finally block
        /// always closes the OBD2 channel, so callers need to reopen it before more traffic.
        /// </summary>
        byte[] GetVIN()
        {
            byte[] VINData = new byte[64];

            uint retVal = 0;
            try
            {
                OBD2_C f = OBD2_C.Instance;
                retVal = Obd2_Pids.Instance.OBD2GetVIN(ref VINData, 64);

            }
            catch (System.Exception ex)
            {
                MsgMgr.Instance.WriteSystemMsg("An unexpected problem was encountered:  " + ex.Message, MsgMgr.WarningIcon.Critical);
            }
            finally
            {
                OBD2_C.Instance.CONNECT.CloseChannel();
            }

            return VINData;
        }

        /// <summary>
        /// Sends start-session ($10 C0), then up to three read requests (0x21), and returns the
        /// first reply whose bytes 4 and 5 are 0x61 0x83, where 0x61 is 0x21 plus the 0x40
        /// positive-response offset. It returns "N/A" when a write fails or no attempt matches.
        /// Each frame starts with the four ID bytes 00 00 07 ControlModule, so module 0xE0 gives ID
        /// 0x7E0.
        /// </summary>
        static string GetPartNumber(uint protocolID, uint channelID, byte ControlModule, bool isCANBus)
        {
            uint retVal = 1;
            uint outval = 0;

            string PartNumber = "N/A";
            byte[] bPartNumber = new byte[6];

            PASSTHRU_MSG TxMsg = new PASSTHRU_MSG(4128);
            // Only RxMsg[0] is ever read, because each read call asks for a single message.
            PASSTHRU_MSG[] RxMsg = new PASSTHRU_MSG[3];
            RxMsg[0] = new PASSTHRU_MSG(4128);
            RxMsg[1] = new PASSTHRU_MSG(4128);
            RxMsg[2] = new PASSTHRU_MSG(4128);

            // --- Set a flow control message filter for the module --- //
            outval = SetMessageFilter_Value(protocolID, channelID, ControlModule);

            //-----------------------------//
            //   SEND AND RECEIVE COMMANDS //
            //-----------------------------//
            try
            {
                #region Send, Receive - Attempt #1

                // --- Start diagnostic session ( $10 C0 ) --- //
                TxMsg = new PASSTHRU_MSG(4128);
                TxMsg.Data[0] = 0;
                TxMsg.Data[1] = 0;
                TxMsg.Data[2] = 7;
                TxMsg.Data[3] = ControlModule;
                TxMsg.Data[4] = 0x10;
                TxMsg.Data[5] = 0xC0;
                TxMsg.TxFlags = 0x00000040;
                TxMsg.ProtocolID = protocolID;
                TxMsg.DataSize = 6;
                TxMsg.ExtraDataIndex = 6;

                // PTWRITEMSGS and PTREADMSGS take the message count by reference and overwrite it
                // with the number actually handled, so it is set back to 1 before every call.
                retVal = 1;  // set numMsgs = 1
                if (J2534DLL.Instance.PTWRITEMSGS(channelID, new PASSTHRU_MSG[1] { TxMsg }, ref retVal, 1000) != 0)
                {
                    return PartNumber;
                }

                // --- check the return buffer --- //
                retVal = 1;
                // These two reads only drain the queue; the reply to start-session is never
                // checked, and a missing one does not stop the request that follows.
                J2534DLL.Instance.PTREADMSGS(channelID, RxMsg, ref retVal, 500);
                retVal = 1;
                J2534DLL.Instance.PTREADMSGS(channelID, RxMsg, ref retVal, 500);

                // --- Send Read PN --- //
                TxMsg = new PASSTHRU_MSG(4128);
                TxMsg.Data[0] = 0;
                TxMsg.Data[1] = 0;
                TxMsg.Data[2] = 7;
                TxMsg.Data[3] = ControlModule;
                TxMsg.Data[4] = 0x21;
                // Only this first attempt follows isCANBus; attempts 2 and 3 always ask for 0x83.
                TxMsg.Data[5] = (byte)(isCANBus ? 0xFE : 0x83);
                TxMsg.TxFlags = 0x00000040;
                TxMsg.ProtocolID = protocolID;
                TxMsg.DataSize = 6;
                TxMsg.ExtraDataIndex = 6;

                retVal = 1;    // numMsgs = 1
                if (J2534DLL.Instance.PTWRITEMSGS(channelID, new PASSTHRU_MSG[1] { TxMsg }, ref retVal, 1000) != 0)
                {
                    return PartNumber;
                }

                // --- check the return buffer --- //
                retVal = 1;
                J2534DLL.Instance.PTREADMSGS(channelID, RxMsg, ref retVal, 500);
                retVal = 1;
                J2534DLL.Instance.PTREADMSGS(channelID, RxMsg, ref retVal, 500);

                retVal = 1;
                // The first two reads are thrown away; only this third read, which can wait up to
                // 500 ms, decides whether the attempt succeeded.
                if (J2534DLL.Instance.PTREADMSGS(channelID, RxMsg, ref retVal, 500) == 0
                    && RxMsg[0].DataSize > 5 && RxMsg[0].Data[4] == 0x61 && RxMsg[0].Data[5] == 0x83)
                {
                    // The buffer is sized DataSize - 6, but at most five bytes are copied; a shorter
                    // reply is copied whole. TrimEnd strips trailing zeros along with any spaces.
                    bPartNumber = new byte[(int)RxMsg[0].DataSize - 6];
                    Buffer.BlockCopy(RxMsg[0].Data, 6, bPartNumber, 0, Math.Min(5, bPartNumber.Length));
                    PartNumber = ASCIIEncoding.ASCII.GetString(bPartNumber).TrimEnd("\0 ".ToCharArray());
                    return PartNumber;
                }

                #endregion

                #region Send, Receive - Attempt #2
                // --- Did not receive a response, retry it
                // --- Send Read PN --- //
                TxMsg = new PASSTHRU_MSG(4128);
                // Second attempt: repeats the read request and skips the session start.
                TxMsg.Data[0] = 0;
                TxMsg.Data[1] = 0;
                TxMsg.Data[2] = 7;
                TxMsg.Data[3] = ControlModule;
                TxMsg.Data[4] = 0x21;
                TxMsg.Data[5] = 0x83;
                TxMsg.TxFlags = 0x00000040;
                TxMsg.ProtocolID = protocolID;
                TxMsg.DataSize = 6;
                TxMsg.ExtraDataIndex = 6;

                retVal = 1;      // numMsgs = 1
                if (J2534DLL.Instance.PTWRITEMSGS(channelID, new PASSTHRU_MSG[1] { TxMsg }, ref retVal, 1000) != 0)
                {
                    return PartNumber;
                }

                // --- check the return buffer --- //
                retVal = 1;
                J2534DLL.Instance.PTREADMSGS(channelID, RxMsg, ref retVal, 500);
                retVal = 1;
                J2534DLL.Instance.PTREADMSGS(channelID, RxMsg, ref retVal, 500);

                retVal = 1;
                if (J2534DLL.Instance.PTREADMSGS(channelID, RxMsg, ref retVal, 500) == 0
                    && RxMsg[0].DataSize > 5 && RxMsg[0].Data[4] == 0x61 && RxMsg[0].Data[5] == 0x83)
                {
                    // For DataSize 11 the buffer holds 5 bytes and Data[6..10] are copied. For
                    // DataSize 9 only 3 bytes are copied, and for DataSize 6 the result is an
                    // empty string, not "N/A".
                    bPartNumber = new byte[(int)RxMsg[0].DataSize - 6];
                    Buffer.BlockCopy(RxMsg[0].Data, 6, bPartNumber, 0, Math.Min(5, bPartNumber.Length));
                    PartNumber = ASCIIEncoding.ASCII.GetString(bPartNumber).TrimEnd("\0 ".ToCharArray());
                    return PartNumber;
                }

                #endregion

                #region Send, Receive - Attempt #3

                // --- Did not receive a response, retry it a third time
                // --- Send Read PN --- //
                TxMsg = new PASSTHRU_MSG(4128);
                // Third and last attempt, the same as the second; if it fails too, the loop falls
                // through to the "N/A" return after the filter is stopped.
                TxMsg.Data[0] = 0;
                TxMsg.Data[1] = 0;
                TxMsg.Data[2] = 7;
                TxMsg.Data[3] = ControlModule;
                TxMsg.Data[4] = 0x21;
                TxMsg.Data[5] = 0x83;
                TxMsg.TxFlags = 0x00000040;
                TxMsg.ProtocolID = protocolID;
                TxMsg.DataSize = 6;
                TxMsg.ExtraDataIndex = 6;

                retVal = 1;     // Set numMsgs = 1
                if (J2534DLL.Instance.PTWRITEMSGS(channelID, new PASSTHRU_MSG[1] { TxMsg }, ref retVal, 1000) != 0)
                {
                    return PartNumber;
                }

                // --- check the return buffer --- //
                retVal = 1;
                J2534DLL.Instance.PTREADMSGS(channelID, RxMsg, ref retVal, 500);
                retVal = 1;
                J2534DLL.Instance.PTREADMSGS(channelID, RxMsg, ref retVal, 500);

                retVal = 1;
                if (J2534DLL.Instance.PTREADMSGS(channelID, RxMsg, ref retVal, 500) == 0
                    && RxMsg[0].DataSize > 5 && RxMsg[0].Data[4] == 0x61 && RxMsg[0].Data[5] == 0x83)
                {
                    bPartNumber = new byte[(int)RxMsg[0].DataSize - 6];
                    Buffer.BlockCopy(RxMsg[0].Data, 6, bPartNumber, 0, Math.Min(5, bPartNumber.Length));
                    PartNumber = ASCIIEncoding.ASCII.GetString(bPartNumber).TrimEnd("\0 ".ToCharArray());
                    return PartNumber;
                }

                #endregion
            }
            finally
            {
                // --- pass thru Stop Msg Filter output is always null, so no need to store the value in a local variable...  --- //
                J2534DLL.Instance.PTSTOPMSGFILTER(channelID, outval);
            }

            // Reached only when all three attempts got no matching reply.
            return PartNumber;

        }
        /// <summary>
        /// Installs a flow-control filter with a full 4-byte mask. Replies must match ID 00 00 07
        /// (ControlModule + 8), and flow control goes out on 00 00 07 ControlModule, so module 0xE0
        /// pairs 0x7E0 with 0x7E8. The byte addition wraps, so 0xF8 gives a pattern of 0x00. The
        /// filter ID returned is what GetPartNumber later passes to PTSTOPMSGFILTER; the status of
        /// the start call is not returned.
        /// </summary>
        static uint SetMessageFilter_Value(uint protocol, uint channelID, byte ControlModule)
        {
            uint retVal = 0;
            // --- Flow Control Filter ID
            PASSTHRU_MSG FLOWMASKMsg = new PASSTHRU_MSG(4128);
            // --- Flow Control Send Filter ID
            PASSTHRU_MSG FLOWPATTERNMsg = new PASSTHRU_MSG(4128);
            // --- Flow Control Receive Filter ID
            PASSTHRU_MSG FLOWCONMsg = new PASSTHRU_MSG(4128);

            FLOWMASKMsg.Data[0] = 0xFF;
            FLOWMASKMsg.Data[1] = 0xFF;
            FLOWMASKMsg.Data[2] = 0xFF;
            FLOWMASKMsg.Data[3] = 0xFF;
            FLOWMASKMsg.DataSize = 4;
            FLOWMASKMsg.ExtraDataIndex = 4;
            FLOWMASKMsg.ProtocolID = protocol;
            FLOWMASKMsg.TxFlags = 0x00000040;

            FLOWPATTERNMsg.Data[0] = 0x00;
            FLOWPATTERNMsg.Data[1] = 0x00;
            FLOWPATTERNMsg.Data[2] = 0x07;
            FLOWPATTERNMsg.Data[3] = (byte)(ControlModule + 0x08);
            FLOWPATTERNMsg.DataSize = 4;
            FLOWPATTERNMsg.ExtraDataIndex = 4;
            FLOWPATTERNMsg.ProtocolID = protocol;
            FLOWPATTERNMsg.TxFlags = 0x00000040;

            FLOWCONMsg.Data[0] = 0x00;
            FLOWCONMsg.Data[1] = 0x00;
            FLOWCONMsg.Data[2] = 0x07;
            FLOWCONMsg.Data[3] = ControlModule;
            FLOWCONMsg.DataSize = 4;
            FLOWCONMsg.ExtraDataIndex = 4;
            FLOWCONMsg.ProtocolID = protocol;
            FLOWCONMsg.TxFlags = 0x00000040;

            // --- Start PASSTHRU flow control Message Filter (type 3)
            J2534DLL.Instance.PTSTARTMSGFILTER(channelID, 3, ref FLOWMASKMsg, ref FLOWPATTERNMsg, ref FLOWCONMsg, ref retVal);
            return retVal;
        }
        /// <summary>
        /// With a mask of 0 and a pattern of 0, (message AND 0) always equals (0 AND 0), so this
        /// pass filter lets every received message through. The caller must stop it with the
        /// returned ID.
        /// </summary>
        static uint SetPassFilter(uint protocol, uint channelID)
        {
            uint filterID = 0;
            PASSTHRU_MSG MaskMsg = new PASSTHRU_MSG(4128);
            PASSTHRU_MSG PatternMsg = new PASSTHRU_MSG(4128);

            MaskMsg.Data[0] = 0;
            MaskMsg.DataSize = 1;
            MaskMsg.ExtraDataIndex = 1;
            MaskMsg.ProtocolID = protocol;
            MaskMsg.TxFlags = 0x00000200;

            PatternMsg.Data[0] = 0;
            PatternMsg.DataSize = 1;
            PatternMsg.ExtraDataIndex = 1;
            PatternMsg.ProtocolID = protocol;
            PatternMsg.TxFlags = 0x00000200;

            // --- Start PASSTHRU pass Message Filter (type 1), no flow control message
            J2534DLL.Instance.PTSTARTMSGFILTERNULL(channelID, 1, ref MaskMsg, ref PatternMsg, IntPtr.Zero, ref filterID);
            Thread.Sleep(10);
            return filterID;
        }
        /// <summary>
        /// Opens a pass-all filter, applies the timing configuration and a fast init, then asks
        /// with request byte 0x1A for each of the 16 identifiers 0x80 to 0x8F. Each usable answer
        /// adds one line such as "ABCDE (0x8A)". It returns an empty string if the fast init fails
        /// or nothing answers, and the finally block stops the filter on every path.
        /// </summary>
        static string ReadEcuIdentification(uint protocol, uint channelID)
        {
            uint filterID = 0;
            StringBuilder identification = new StringBuilder();
            try
            {
                filterID = SetPassFilter(protocol, channelID);
                SetJ2534Config(channelID);
                if (SetPassThruIoctl(channelID, protocol) != 0)
                {
                    return string.Empty;
                }

                PASSTHRU_MSG TxMsg = new PASSTHRU_MSG(4128);
                // The byte loop ends when identifier goes from 0x8F to 0x90, so it cannot wrap
                // past 0xFF.
                for (byte identifier = 0x80; identifier <= 0x8F; identifier++)
                {
                    uint numMsgs;
                    TxMsg = new PASSTHRU_MSG(4128);
                    TxMsg.Data[0] = 2;
                    TxMsg.Data[1] = 0x1A;
                    TxMsg.Data[2] = identifier;
                    TxMsg.TxFlags = 0x00000200;
                    TxMsg.ProtocolID = protocol;
                    TxMsg.DataSize = 3;
                    TxMsg.ExtraDataIndex = 3;

                    numMsgs = 1;
                    // A failed write only skips this identifier, and the loop goes on with the
                    // next one.
                    if (J2534DLL.Instance.PTWRITEMSGS(channelID, new PASSTHRU_MSG[1] { TxMsg }, ref numMsgs, 300) != 0)
                    {
                        continue;
                    }

                    PASSTHRU_MSG[] RxMsg = new PASSTHRU_MSG[1];
                    RxMsg[0] = new PASSTHRU_MSG(4128);
                    // Polls in 200 ms reads for up to 2 seconds, roughly ten reads, and ignores
                    // replies of 8 bytes or fewer.
                    DateTime deadline = DateTime.Now.AddMilliseconds(2000);
                    while (deadline > DateTime.Now)
                    {
                        numMsgs = 1;
                        J2534DLL.Instance.PTREADMSGS(channelID, RxMsg, ref numMsgs, 200);
                        if (RxMsg[0].DataSize > 8)
                        {
                            // A zero in Data[2] counts as no answer for this identifier and ends
                            // the wait at once.
                            if (RxMsg[0].Data[2] == 0)
                            {
                                break;
                            }
                            deadline = DateTime.MinValue;
                            byte[] bIdentification = new byte[4128];
                            // Copies the 5 bytes from Data[3]; the rest of the 4128-byte buffer
                            // stays zero, and TrimEnd strips those zeros from the decoded string.
                            Buffer.BlockCopy(RxMsg[0].Data, 3, bIdentification, 0, 5);
                            string value = ASCIIEncoding.ASCII.GetString(bIdentification).TrimEnd("\0 ".ToCharArray());
                            // A value that is shorter than 5 characters after trimming is dropped,
                            // so padded or partly empty answers add no line.
                            if (value.Length < 5)
                            {
                                break;
                            }
                            identification.AppendFormat("{0} (0x{1:X})", value, identifier).AppendLine();
                            break;
                        }
                    }
                }
            }
            finally
            {
                J2534DLL.Instance.PTSTOPMSGFILTER(channelID, filterID);
            }

            return identification.ToString();
        }
        /// <summary>
        /// Sends FAST_INIT with the four bytes 81 10 FC 81 through unmanaged copies of the two
        /// messages, then reads both back. A non-zero driver status is returned unchanged. A zero
        /// status counts as success only when response byte 3 is 0xC1, which is 0x81 plus 0x40; any
        /// other byte turns the result into ERR_FAILED (7).
        /// </summary>
        static uint SetPassThruIoctl(uint channelID, uint protocolID)
        {
            const uint FAST_INIT = 0x05;
            const uint ERR_FAILED = 0x07;

            uint retVal = 0;
            PASSTHRU_MSG FilterMsgIn = new PASSTHRU_MSG(4128);
            PASSTHRU_MSG FilterMsgOut = new PASSTHRU_MSG(4128);
            FilterMsgIn.ProtocolID = protocolID;
            FilterMsgIn.TxFlags = 0;
            FilterMsgIn.DataSize = 4;
            FilterMsgIn.Data[0] = 0x81;
            FilterMsgIn.Data[1] = 0x10;
            FilterMsgIn.Data[2] = 0xFC;
            FilterMsgIn.Data[3] = 0x81;

            ObjectMarshalling marshally = new ObjectMarshalling();
            try
            {
                IntPtr FILTER_PTR = marshally.ManagedStructMarshall(FilterMsgIn);
                IntPtr RETURN_MSG_PTR = marshally.ManagedStructMarshall(FilterMsgOut);

                retVal = (uint)J2534DLL.Instance.PTIOCTL(channelID, FAST_INIT, FILTER_PTR, RETURN_MSG_PTR);
                FilterMsgOut = (PASSTHRU_MSG)marshally.GetDataFromMemory(RETURN_MSG_PTR, FilterMsgOut);
                FilterMsgIn = (PASSTHRU_MSG)marshally.GetDataFromMemory(FILTER_PTR, FilterMsgIn);
            }
            finally
            {

                ((IDisposable)marshally).Dispose();
            }

            if (retVal == 0 && FilterMsgOut.Data[3] != 0xC1)
            {
                retVal = ERR_FAILED;
            }

            return retVal;
        }
        /// <summary>
        /// Sends six timing parameters in one SET_CONFIG call. The native array and the list struct
        /// are freed right after the call, so the driver may not keep either pointer. The status of
        /// PTIOCTL is ignored, so a rejected setting does not stop ReadEcuIdentification.
        /// </summary>
        static void SetJ2534Config(uint channelID)
        {
            const uint SET_CONFIG = 0x02;

            SCONFIG[] m_IoctlConfig = new SCONFIG[6];
            m_IoctlConfig[0].Parameter = 0x07; // P1_MAX
            m_IoctlConfig[0].Value = 40;
            m_IoctlConfig[1].Parameter = 0x0A; // P3_MIN
            m_IoctlConfig[1].Value = 110;
            m_IoctlConfig[2].Parameter = 0x0C; // P4_MIN
            m_IoctlConfig[2].Value = 10;
            m_IoctlConfig[3].Parameter = 0x13; // TIDLE
            m_IoctlConfig[3].Value = 300;
            m_IoctlConfig[4].Parameter = 0x14; // TINIL
            m_IoctlConfig[4].Value = 25;
            m_IoctlConfig[5].Parameter = 0x15; // TWUP
            m_IoctlConfig[5].Value = 50;

            SCONFIG_LIST m_configlist;
            m_configlist.NumOfParams = 6;
            m_configlist.ConfigPtr = ObjectMarshalling.MarshalArray(m_IoctlConfig);
            IntPtr pConfigList = Marshal.AllocHGlobal(Marshal.SizeOf(m_configlist));
            Marshal.StructureToPtr(m_configlist, pConfigList, true);
            J2534DLL.Instance.PTIOCTL(channelID, SET_CONFIG, pConfigList, System.IntPtr.Zero);
            Marshal.FreeHGlobal(m_configlist.ConfigPtr);
            Marshal.FreeHGlobal(pConfigList);
        }
        /// <summary>
        /// Runs on the worker thread. It resets the shared IDs, then returns early, with the busy
        /// symbol hidden and the button re-enabled, if the driver is missing or detection throws
        /// InvalidOperationException. The form is filled only on the branch where mProtocolID is
        /// still 0 after detection and after ReadModulePartNumber. Every other value is reported
        /// through E_02_ProtocolError.
        /// </summary>
        void ReadControlModule()
        {
            mProtocolID = 0;
            mChannelID = 0;
            mDeviceID = 0;

            byte[] VIN = new byte[16];

            if (J2534DLL.Instance.IsLoaded == false)
            {
                MsgMgr.Instance.WriteSystemMsg(E_01_LoadADriver, MsgMgr.WarningIcon.Warning);

                ShowBusySymbol(false);
                WrapUpTask();

                return;
            }

            // The prompt is a modal dialog shown through Invoke, so the worker waits here until
            // the user closes it.
            PromptTurnOnIgnition();
            ShowBusySymbol(true);

            obd2Connect = new ElroLio.Driver.OBD2.Obd2Connect(new ElroLio.Driver.OBD2.Obd2_Pids());
            try
            {
                // Fills mChannelID and mDeviceID by reference; GetVIN then closes the channel in
                // its finally block.
                mProtocolID = OBD2_C.Instance.OBD2AutoDetectProtocol(ref mChannelID, ref mDeviceID, true);
                VIN = GetVIN();


            }
            catch (InvalidOperationException ex)
            {
                MsgMgr.Instance.WriteSystemMsg(ex.Message +
                    "\r\nIf this occurs again, please clear PassThru Device Name box in the Settings Window (Tools --> Settings) and try again.",
                    MsgMgr.WarningIcon.Critical);

                ShowBusySymbol(false);
                WrapUpTask();
                return;
            }

            if (mProtocolID == 0)
            {
                OBD2_C.Instance.CONNECT.CloseChannel();
                string PN = ReadModulePartNumber();
                // mProtocolID is checked again because it is static and ReadModulePartNumber may
                // have changed it since the first check.
                if (mProtocolID == 0)
                {
                    FormConstants(VIN, PN, deviceID);                    
                }
                else
                {
                    MsgMgr.Instance.WriteSystemMsg(string.Format(E_02_ProtocolError, mProtocolID), MsgMgr.WarningIcon.Critical);

                    ShowBusySymbol(false);
                    WrapUpTask();
                    return;
                }
            }
            else
            {
                MsgMgr.Instance.WriteSystemMsg(string.Format(E_02_ProtocolError, mProtocolID), MsgMgr.WarningIcon.Critical);

                ShowBusySymbol(false);
                WrapUpTask();
                return;
            }

            ShowBusySymbol(false);
            WrapUpTask();
        }
        /// <summary>
        /// Re-invokes itself on the UI thread; because Invoke is synchronous, a worker-thread
        /// caller blocks until the dialog closes.
        /// </summary>
        void PromptTurnOnIgnition()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(PromptTurnOnIgnition));
                return;
            }


            MessageWindow form = new MessageWindow();
            // --- Method calls
            form.Increment = (.1F);
            form.Speed = 2;
            form.SetMessage = "Please turn the Ignition Key to the ON position.";
            DialogResult dr = form.ShowDialog(this);
            form.Dispose();
        }
        void PromptTurnOffIgnition()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(PromptTurnOffIgnition));
                return;
            }


            MessageWindow form = new MessageWindow();
            // --- Method calls
            form.Increment = (.1F);
            form.Speed = 2;
            form.SetMessage = "You may turn the ignition key to the off position now.";
            DialogResult dr = form.ShowDialog(this);
            form.Dispose();
        }

        /// <summary>
        /// Uses the stored invBusy delegate rather than a MethodInvoker, because it has to carry
        /// the bool argument.
        /// </summary>
        void ShowBusySymbol(bool isVisible)
        {
            // --- SET BUSY SYMBOL --- // 
            if (this.InvokeRequired)
            {
                this.Invoke(invBusy, isVisible);
                return;
            }
            this.pb_busy.Visible = isVisible;
        }
        /// <summary>
        /// The only place the button is turned back on, so every exit path of a run has to reach
        /// it.
        /// </summary>
        void WrapUpTask()
        {
            // --- Turn Button Back On -- //
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(WrapUpTask));
                return;
            }

            this.btn_DoAction.Enabled = true;
        }
        /// <summary>
        /// Sets a zero at index 17, so VIN must hold at least 18 bytes or the write throws; the
        /// buffer from GetVIN starts with 64. The Protocol box shows the DeviceID argument, not the
        /// protocol number.
        /// </summary>
        void FormConstants(byte[] VIN, string PartNumber, string DeviceID)
        {
            // --- SET VIN NUMBER -- // 
            if (this.InvokeRequired)
            {
                this.Invoke(this.invFormConstants, VIN, PartNumber, DeviceID);
                return;
            }

            VIN[17] = (byte)0;

            this.tb_PartNumber.Text = PartNumber;
            this.tb_VehicleIdentification.Text = Utility.AsciiByteToString(VIN);
            this.tb_Protocol.Text = DeviceID;
        }


        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components stays null unless the designer adds container-owned parts, so normally only
        /// the base Dispose runs.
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
        /// Designer layout: the click handler is wired to the button here, and pb_busy starts
        /// hidden until ShowBusySymbol(true) is called.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_DoAction = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tb_Protocol = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.tb_PartNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.tb_VehicleIdentification = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.pb_busy = new System.Windows.Forms.PictureBox();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_busy)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_DoAction
            // 
            this.btn_DoAction.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_DoAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_DoAction.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_DoAction.CustomColorName = "DT";
            this.btn_DoAction.FocusCuesEnabled = false;
            this.btn_DoAction.Location = new System.Drawing.Point(106, 165);
            this.btn_DoAction.Name = "btn_DoAction";
            this.btn_DoAction.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(10);
            this.btn_DoAction.Size = new System.Drawing.Size(362, 23);
            this.btn_DoAction.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_DoAction.TabIndex = 3;
            this.btn_DoAction.Text = "Get Part Number";
            this.btn_DoAction.Click += new System.EventHandler(this.btn_DoAction_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.tb_Protocol);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.tb_PartNumber);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.tb_VehicleIdentification);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(48, 33);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(478, 127);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 10;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 2;
            this.groupPanel1.Text = "Nissan";
            // 
            // tb_Protocol
            // 
            this.tb_Protocol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tb_Protocol.Border.Class = "TextBoxBorder";
            this.tb_Protocol.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_Protocol.Location = new System.Drawing.Point(356, 1);
            this.tb_Protocol.Name = "tb_Protocol";
            this.tb_Protocol.ReadOnly = true;
            this.tb_Protocol.Size = new System.Drawing.Size(93, 20);
            this.tb_Protocol.TabIndex = 15;
            // 
            // labelX5
            // 
            this.labelX5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(268, 0);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(82, 23);
            this.labelX5.TabIndex = 14;
            this.labelX5.Text = "Protocol:";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(18, 28);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(68, 20);
            this.labelX4.TabIndex = 7;
            this.labelX4.Text = "Part Number:";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tb_PartNumber
            // 
            this.tb_PartNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tb_PartNumber.Border.Class = "TextBoxBorder";
            this.tb_PartNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_PartNumber.Location = new System.Drawing.Point(90, 28);
            this.tb_PartNumber.Multiline = true;
            this.tb_PartNumber.Name = "tb_PartNumber";
            this.tb_PartNumber.ReadOnly = true;
            this.tb_PartNumber.Size = new System.Drawing.Size(359, 72);
            this.tb_PartNumber.TabIndex = 6;
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(18, 0);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(30, 23);
            this.labelX3.TabIndex = 5;
            this.labelX3.Text = "VIN:";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tb_VehicleIdentification
            // 
            this.tb_VehicleIdentification.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.tb_VehicleIdentification.Border.Class = "TextBoxBorder";
            this.tb_VehicleIdentification.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_VehicleIdentification.Location = new System.Drawing.Point(52, 1);
            this.tb_VehicleIdentification.Name = "tb_VehicleIdentification";
            this.tb_VehicleIdentification.ReadOnly = true;
            this.tb_VehicleIdentification.Size = new System.Drawing.Size(212, 20);
            this.tb_VehicleIdentification.TabIndex = 4;
            // 
            // pb_busy
            // 
            this.pb_busy.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pb_busy.Image = global::Messaging.ImageResources.BusyImage;
            this.pb_busy.Location = new System.Drawing.Point(259, 209);
            this.pb_busy.Name = "pb_busy";
            this.pb_busy.Size = new System.Drawing.Size(57, 60);
            this.pb_busy.TabIndex = 4;
            this.pb_busy.TabStop = false;
            this.pb_busy.Visible = false;
            // 
            // NissanReadPartNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pb_busy);
            this.Controls.Add(this.btn_DoAction);
            this.Controls.Add(this.groupPanel1);
            this.Name = "NissanReadPartNumber";
            this.Size = new System.Drawing.Size(574, 438);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_busy)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer-created controls; the worker must reach them only through the Invoke-based
        /// helpers above.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btn_DoAction;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_Protocol;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_PartNumber;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_VehicleIdentification;
        private PictureBox pb_busy;


    }
}
