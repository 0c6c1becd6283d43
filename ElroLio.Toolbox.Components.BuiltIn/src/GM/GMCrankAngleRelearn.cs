/*
 * Runs a GM crank angle relearn as a plugin control over a J2534 pass-through. The button click
 * resets the display and starts a BackgroundWorker. Its DoWork detects the protocol, walks the
 * user through message boxes, and calls the GM_Utils setup, warm-up wait and relearn steps in that
 * order, passing each the protocol and baud rate stored by detection. Worker-side updates go
 * through small setters that re-invoke themselves on the UI thread, and GM_Utils.UI_Link value
 * events drive the RPM and coolant knobs. RunWorkerCompleted clears the busy state and re-enables
 * the button however DoWork ends.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Instrumentation;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Base;
using ElroLio.Driver.OBD2.Managers;
using ElroLio.Driver.J2534;
using ElroLio.Toolbox.Core.Managers;
using ElroLio.Driver.OBD2.Manufacturers.GM;
using Messaging;

namespace ElroLio.Toolbox.Components.BuiltIn.GM
{
    public partial class GMCrankAngleRelearn : PluginBase
    {
        /// <summary>
        /// Created once in the constructor so each cross-thread Invoke reuses the same delegate
        /// instead of allocating one per update.
        /// </summary>
        ResultHandler dele_QuicklyUpdateStatus;
        MessageHandler dele_UpdateLabel;
        KnobValueHandler dele_UpdateKnobValue;
        KnobValueHandler dele_UpdateScrollValue;
        KnobPairHandler dele_UpdateKnobValues;

        /// <summary>
        /// Filled by OBD2AutoDetectProtocol through ref, then passed unchanged to every GM_Utils
        /// call in the same run.
        /// </summary>
        uint vehicle_protocol;
        uint baudrate;
        /// <summary>
        /// Compared against the coolant knob value in OnKnob_PostPainCoolant: a value strictly
        /// above it is drawn as "OK!".
        /// </summary>
        const int Min_Operational_Coolant_Temp = 158;
        const string autoweatherSetup = "Set the parking break and block the drive wheels.\r\nMake sure the hood is closed and turn the engine to ON.\r\nWhen the engine is running, the test can begin.";
        const string autoMinCoolantTemp = "The vehicle must attain a minimal coolant temperature of 158C \\ 260F." + "\r\nAre you ready to continue?";
        const string crankRelearn2 = "Crank Angle Relearn";
        const string cancelled = "Operation Canceled by User.";
        /// <summary>
        /// The {0} placeholder takes the nonzero service result returned by GM_setup_CrankRelearn.
        /// </summary>
        const string Error02 = "Error {0}: Crank angle relearn setup failed.";
        const string Error99 =
            "Error 99: Communication failed. An unsupported protocol responded. Crank Angle Relearn is supported over J1850VPW or ISO15765 only.";
        /// <summary>
        /// The {0} placeholder takes the nonzero result of GM_waitfor_OperatingTemp.
        /// </summary>
        const string Error03 =
            "Error: {0}. Vehicle Failed to attain minimal operational temperature 158C \\ 260F!";
        const string Crank_Relearn_Successful =
            "Crank Angle Relearn Successful.\r\n\r\nRelease accelerator peddle\r\nTurn ignition OFF for at least 15 seconds.\r\n";
        const string Crank_Relearn_Failed =
            "Crank Angle Relearn Failed!\r\n\r\nRelease accelerator peddle\r\nTurn ignition OFF for at least 15 seconds.\r\n\r\nSee if DTC P1336 is stored in PCM.\r\n";
        const string Crank_Relearn_Failed2 = "Crank Angle Relearn Failed!";
        const string OperTemp = "The vehicle must attain a minimal coolant temperature of 158C \\ 260F. While in idle, rev the engine slightly in 2-3 second bursts. The indicator below will tell you when the engine changes coolant temperatures. ";
        const string OperTemp2 = "Turn the engine off for at least 10 seconds.\r\n\r\nSet the parking brake.\r\n\r\nFor automatics place transmission in Park.\nFor manuals place shifter in Neutral.\n";
        const string BreakCaution1 = "Please apply the brakes, and hold down firmly. \r\nThis must be done while the engine is OFF.";
        const string BreakCaution2 = "Start the Engine.\r\nThis must be done while applying the brakes by holding the petal down firmly.\r\n\r\nHigh RPM is required for the Learning procedure.\r\n\r\n Engine Type    Passenger Cars    Light Duty Trucks\r\n -----------         -------------------    -------------------\r\n     L4                    3970 RPM              3970 RPM    \r\n     V6                    5150 RPM              4000 RPM    \r\n     V8                    4000 RPM              4000 RPM    \r\n\r\nEngine should not accelerate beyond the calibrated RPM value.\r\nPress the throttle until the engine reaches the specified RPM.\r\nRelease the throttle immediately when engine cut-off occurs.\r\n";
        const string RPMs = " Engine Type    Passenger Cars    Light Duty Trucks\r\n -----------         -------------------    -------------------\r\n     L4                    3970 RPM              3970 RPM    \r\n     V6                    5150 RPM              4000 RPM    \r\n     V8                    4000 RPM              4000 RPM    \r\n";
        const string Accelerate = " Engine Type    Passenger Cars    Light Duty Trucks\r\n -----------         -------------------    -------------------\r\n     L4                    3970 RPM              3970 RPM    \r\n     V6                    5150 RPM              4000 RPM    \r\n     V8                    4000 RPM              4000 RPM    \r\nAccelerate Now!";
        const string Note77 = "Warning\r\n\r\nIf there are any power train trouble codes other than P1336 (Crankshaft Position Variation not learned) the PCM will disable the relearn function, until the problem that caused the code has been eliminated.\r\n\r\nAlso check that the engine coolant and oil levels are at an acceptable level, otherwise the test will be halted.\r\n\r\nThis test requires the use of both of your feet at the same time. When asked, hold the brake with one foot and accelerate with the other.";

        /// <summary>
        /// InitializeComponent must run first so the controls exist before any handler can touch
        /// them.
        /// </summary>
        public GMCrankAngleRelearn()
        {
            InitializeComponent();

            this.dele_UpdateLabel = new MessageHandler(UpdateResultLabel);
            this.dele_QuicklyUpdateStatus = new ResultHandler(this.QuicklyUpdateStatus);
            this.dele_UpdateKnobValue = new KnobValueHandler(UpdateKnobValueBasedOnCrossthread);
            this.dele_UpdateScrollValue = new KnobValueHandler(UpdateScrollValueBasedOnCrossthread);
            this.dele_UpdateKnobValues = new KnobPairHandler(UpdateKnobValue2);
        }

        /// <summary>
        /// Called from both threads; on the worker it re-enters itself through Invoke, which blocks
        /// until the UI thread has set the icon and text and shown the Results group.
        /// </summary>
        private void QuicklyUpdateStatus(bool Success, string theMessage)
        {
            if (gp_Results.InvokeRequired)
            {
                gp_Results.Invoke(dele_QuicklyUpdateStatus, Success, theMessage);
                return;
            }
            // True selects the OK icon; false restores the Error50 icon that the designer sets by
            // default.
            if (Success == true)
            {
                lbl_Status.Image = ImageResources.OkImage;
                lbl_Status.Text = theMessage;
            }
            else
            {
                lbl_Status.Image = ImageResources.Error50;
                lbl_Status.Text = theMessage;
            }
            gp_Results.Visible = true;
        }

        /// <summary>
        /// The InvokeRequired check uses knb_Coolant, which sits inside pnl_Coolant and so shares
        /// its UI thread.
        /// </summary>
        private void HideOrShow_Panels()
        {
            if (knb_Coolant.InvokeRequired)
            {
                knb_Coolant.Invoke(new MethodInvoker(HideOrShow_Panels));
                return;
            }
            pnl_Coolant.Visible = true;
        }
        private void HideOrShow_Panels_invokeover()
        {
            if (knb_Coolant.InvokeRequired)
            {
                knb_Coolant.Invoke(new MethodInvoker(HideOrShow_Panels_invokeover));
                return;
            }
            pnl_Coolant.Visible = false;
        }
        /// <summary>
        /// Shows the RPM panel; like its coolant counterpart it is safe to call from the worker.
        /// </summary>
        private void HideOrShow_ScrollPanels()
        {
            if (knb_RPM.InvokeRequired)
            {
                knb_RPM.Invoke(new MethodInvoker(HideOrShow_ScrollPanels));
                return;
            }
            pnl_RPM.Visible = true;
        }
        private void HideOrShow_ScrollPanels_invokeover()
        {
            if (knb_RPM.InvokeRequired)
            {
                knb_RPM.Invoke(new MethodInvoker(HideOrShow_ScrollPanels_invokeover));
                return;
            }

            pnl_RPM.Visible = false;
        }


        /// <summary>
        /// Both label visibility setters marshal through lbl_main before changing it.
        /// </summary>
        private void UpdateLabel()
        {
            if (lbl_main.InvokeRequired)
            {
                lbl_main.Invoke(new MethodInvoker(UpdateLabel));
                return;
            }
            lbl_main.Visible = true;
        }
        private void UpdateLabel_invokeover()
        {
            if (lbl_main.InvokeRequired)
            {
                lbl_main.Invoke(new MethodInvoker(UpdateLabel_invokeover));
                return;
            }
            lbl_main.Visible = false;
        }

        /// <summary>
        /// Disabling greys out the coolant panel once the warm-up step has passed;
        /// DisableBlackIndicatorKnobs re-enables it at the start of the next run.
        /// </summary>
        private void Disable_Panels()
        {
            if (knb_Coolant.InvokeRequired)
            {
                knb_Coolant.Invoke(new MethodInvoker(Disable_Panels));
                return;
            }
            pnl_Coolant.Enabled = false;
        }
        private void Enable_Panels()
        {
            if (knb_Coolant.InvokeRequired)
            {
                knb_Coolant.Invoke(new MethodInvoker(Enable_Panels));
                return;
            }
            pnl_Coolant.Enabled = true;
        }
        /// <summary>
        /// Sets only the coolant knob, with no clamping to MinValue.
        /// </summary>
        void UpdateKnobValueBasedOnCrossthread(int theValue)
        {
            if (knb_Coolant.InvokeRequired)
            {
                knb_Coolant.Invoke(dele_UpdateKnobValue, theValue);
                return;
            }
            knb_Coolant.Value = theValue;
        }
        /// <summary>
        /// Sets only the RPM knob, marshalled through knb_RPM.
        /// </summary>
        void UpdateScrollValueBasedOnCrossthread(int theValue)
        {
            if (knb_RPM.InvokeRequired)
            {
                knb_RPM.Invoke(dele_UpdateScrollValue, theValue);
                return;
            }
            knb_RPM.Value = theValue;
        }
        /// <summary>
        /// Like the other setters this one re-invokes itself on the UI thread through
        /// dele_UpdateKnobValues when GM_Utils.UI_Link.OnValueChanged is raised on another thread.
        /// </summary>
        void UpdateKnobValue2(int theValue, int theValue2)
        {
            if (knb_Coolant.InvokeRequired)
            {
                knb_Coolant.Invoke(dele_UpdateKnobValues, theValue, theValue2);
                return;
            }
            // A reading below the knob minimum is lifted to one above it: coolant MinValue is 50,
            // so a reading of 40 shows 51, and any value of 50 or more passes through as is.
            knb_Coolant.Value = theValue2 < knb_Coolant.MinValue ? knb_Coolant.MinValue + 1 : theValue2;


            // RPM MinValue is 0, so a negative reading such as -5 shows as 1.
            knb_RPM.Value = theValue < knb_RPM.MinValue ? knb_RPM.MinValue + 1 : theValue;

        }
        /// <summary>
        /// Touches the controls directly without marshalling, so it must run on the UI thread; the
        /// click handler calls it there before the worker starts. It hides both panels and the
        /// results, resets both knobs to their minimum and shows the Note77 warning.
        /// </summary>
        void DisableBlackIndicatorKnobs()
        {
            gp_Results.Visible = false;
            pnl_RPM.Visible = false;
            pnl_Coolant.Visible = false;
            knb_Coolant.Value = knb_Coolant.MinValue;
            knb_RPM.Value = knb_RPM.MinValue;
            Enable_Panels();
            UpdateResultLabel(Note77);
            return;
        }
        void UpdateResultLabel(string theLbel)
        {
            if (lbl_main.InvokeRequired)
            {
                lbl_main.Invoke(dele_UpdateLabel, theLbel);
                return;

            }
            lbl_main.Text = theLbel;
        }
        /// <summary>
        /// The button stays disabled and IsBusy stays true until RunWorkerCompleted, so a second
        /// run cannot start while one is active.
        /// </summary>
        private void OnBtn_DoAction_Click(object sender, EventArgs e)
        {
            DisableBlackIndicatorKnobs();

            IsBusy = true;
            btn_DoAction.Enabled = false;
            BackgroundWorker work = new BackgroundWorker();
            work.WorkerReportsProgress = false;
            work.WorkerSupportsCancellation = true;
            work.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
            work.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
            work.RunWorkerAsync();

        }
        /// <summary>
        /// Raised after DoWork ends, whether it returned early or ran to the end, and restores the
        /// idle state.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ShutOffIgnitionWindow();
            BusySymbol(false, pb_busy);
            IsBusy = false;
            btn_DoAction.Enabled = true;
        }
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Starts at 99 so a code is already set before any service call replaces it.
            uint serviceresult = 99;
            GM_Utils gmclass = new GM_Utils();
            // Subscribes to the static UI_Link event so the values GM_Utils reports reach the
            // knobs while this run's calls are in progress.
            GM_Utils.UI_Link.OnValueChanged += new OnGMControlValuesChanged(UI_Link_OnValueChanged);
            // Both panels are hidden first, so the knobs only show once setup has succeeded.
            HideOrShow_Panels_invokeover();
            HideOrShow_ScrollPanels_invokeover();
            // Without a loaded J2534 driver the worker returns before any connection is made;
            // RunWorkerCompleted still re-enables the button.
            if (J2534DLL.Instance.IsLoaded == false)
            {
                MsgMgr.Instance.WriteSystemMsg(E_01_LoadADriver, MsgMgr.WarningIcon.UserWarning);
                return;
            }


            try
            {
                // On success this fills vehicle_protocol and baudrate; any nonzero code stops the
                // run with both a status message and a system message.
                serviceresult = OBD2_C.Instance.OBD2AutoDetectProtocol(ref vehicle_protocol, ref baudrate);
                if (serviceresult != 0)
                {
                    QuicklyUpdateStatus(false, String.Format(E_02_ProtocolError, serviceresult));
                    MsgMgr.Instance.WriteSystemMsg(String.Format(E_02_ProtocolError, serviceresult), MsgMgr.WarningIcon.UserError);
                    return;
                }
            }
            catch (InvalidOperationException ex)
            {
                MsgMgr.Instance.WriteSystemMsg(ex.Message + "\r\nIf this occurs again, please clear PassThru Device Name box in the Settings Window (Tools --> Settings) and try again.", MsgMgr.WarningIcon.UserError);
                return;
            }


            UpdateResultLabel(autoweatherSetup);
            // MessageBox.Show blocks the worker until the user dismisses it, so each prompt pauses
            // the procedure at that step.
            System.Windows.Forms.MessageBox.Show(autoweatherSetup, crankRelearn2, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            // Cancel at the coolant prompt disconnects and returns without any status text.
            if (System.Windows.Forms.MessageBox.Show(autoMinCoolantTemp, crankRelearn2, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information) == DialogResult.Cancel)
            {
                OBD2_C.Instance.OBD2Disconnect();
                return;
            }

            // On failure the vehicle is returned to normal mode before disconnecting. The status
            // panel shows Error99 for code 99 and Error02 for every other code, while the system
            // message always uses Error02.
            serviceresult = gmclass.GM_setup_CrankRelearn(vehicle_protocol, baudrate);
            if (serviceresult != 0)
            {
                gmclass.GM_ReturnToNormalMode(vehicle_protocol, baudrate);
                OBD2_C.Instance.OBD2Disconnect();
                if (serviceresult == 99)
                {
                    QuicklyUpdateStatus(false, Error99);

                }
                else
                {
                    QuicklyUpdateStatus(false, String.Format(Error02, serviceresult));
                }
                MsgMgr.Instance.WriteSystemMsg(String.Format(Error02, serviceresult), MsgMgr.WarningIcon.UserError);
                return;
            }



            // The panels are shown before the blocking wait, so knob updates that arrive through
            // UI_Link during it are visible.
            HideOrShow_Panels();
            HideOrShow_ScrollPanels();
            UpdateResultLabel(OperTemp);

            serviceresult = gmclass.GM_waitfor_OperatingTemp(vehicle_protocol, baudrate);

            if (serviceresult != 0)
            {
                gmclass.GM_ReturnToNormalMode(vehicle_protocol, baudrate);
                OBD2_C.Instance.OBD2Disconnect();
                QuicklyUpdateStatus(false, String.Format(Error03, serviceresult));
                MsgMgr.Instance.WriteSystemMsg(String.Format(Error03, serviceresult), MsgMgr.WarningIcon.UserError);
                return;
            }
            // The coolant panel is greyed out once operating temperature has been reached, before
            // the engine-off and brake prompts.
            Disable_Panels();
            System.Windows.Forms.MessageBox.Show(OperTemp2, "Crank Relearn", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            DialogResult breakcaution = System.Windows.Forms.MessageBox.Show(BreakCaution1, "Crank Relearn", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            DialogResult opencaution = System.Windows.Forms.MessageBox.Show(BreakCaution2, "Crank Relearn", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            UpdateResultLabel(Accelerate);
            // Called only after the three prompts above have been dismissed; a zero result is the
            // only one reported as success.
            serviceresult = gmclass.GM_perform_CrankRelearn(vehicle_protocol, baudrate);
            if (serviceresult == 0)
            {
                QuicklyUpdateStatus(true, Crank_Relearn_Successful);
            }
            else
            {
                MsgMgr.Instance.WriteSystemMsg(Crank_Relearn_Failed2, MsgMgr.WarningIcon.UserError);
                QuicklyUpdateStatus(false, Crank_Relearn_Failed2);
                UpdateResultLabel(Crank_Relearn_Failed);
            }

            // Both the success and failure branches reach this disconnect.
            OBD2_C.Instance.OBD2Disconnect();
        }

        /// <summary>
        /// Passes RPM first and coolant second, matching the parameter order of UpdateKnobValue2.
        /// </summary>
        void UI_Link_OnValueChanged(object sender, GMCARBEventArgs e)
        {
            UpdateKnobValue2(e.RPM, e.Coolant);
        }

        /// <summary>
        /// Draws over the knob after it has rendered its indicator: at 158 the knob shows "158", at
        /// 159 it shows "OK!".
        /// </summary>
        private void OnKnob_PostPainCoolant(object sender, PostRenderEventArgs e)
        {
            KnobControl knob = sender as KnobControl;

            if (knob != null)
            {
                using (Font myFont = new Font("Tahoma", 16, FontStyle.Regular))
                using (StringFormat sf = new StringFormat(StringFormatFlags.NoClip))
                {
                    sf.Alignment = StringAlignment.Center;
                    // CenterMe gives a strip one font height tall, placed over the knob face.
                    RectangleF rectangle = CenterMe(e.Bounds, myFont);
                    if (knob.Value > Min_Operational_Coolant_Temp)
                    {
                        e.Graphics.DrawString("OK!", myFont, Brushes.Black, rectangle, sf);
                    }
                    else
                    {
                        e.Graphics.DrawString(knob.Value.ToString(), myFont, Brushes.Black, rectangle, sf);
                    }
                }
            }
        }




        /// <summary>
        /// Always draws the numeric RPM value, with no threshold text.
        /// </summary>
        private void OnKnob_PostPainRPM(object sender, PostRenderEventArgs e)
        {
            KnobControl knob = sender as KnobControl;

            if (knob != null)
            {

                using (Font myFont = new Font("Tahoma", 16, FontStyle.Regular))
                using (StringFormat sf = new StringFormat(StringFormatFlags.NoClip))
                {
                    sf.Alignment = StringAlignment.Center;
                    RectangleF rectangle = CenterMe(e.Bounds, myFont);
                    e.Graphics.DrawString(knob.Value.ToString(), myFont, Brushes.Black, rectangle, sf);
                }
            }
        }
        /// <summary>
        /// The strip spans the full bounds width. Y is offset by half of (bounds width minus font
        /// height); the int minus float step is done in float. For example, with bounds X 0, Y 0,
        /// width 217 and a font height of 26, Y becomes (217 - 26) / 2 = 95.5.
        /// </summary>
        private RectangleF CenterMe(Rectangle bounds, Font theFont)
        {
            int FormWidth = bounds.Width;
            float TextWidth = theFont.Height;
            return new RectangleF(bounds.X, bounds.Y + (FormWidth - TextWidth) / 2, bounds.Width, TextWidth);
        }
    }
}
