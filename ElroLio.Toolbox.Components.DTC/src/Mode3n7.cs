/*
 * Reads and clears OBD-II diagnostic trouble codes through the loaded J2534 driver and writes the
 * results into the log text box. The constructor and the device-list handler enable or disable the
 * two action buttons depending on whether a driver is selected. Each action shows a modal ignition
 * prompt, auto-detects the protocol, sends its request and then disconnects. The read path fills a
 * static array with confirmed codes first and pending codes after them. Resize keeps the
 * "Communicating" panel near the lower right of the log, and the copy and clear buttons act only
 * on the log text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ElroLio.Toolbox.Core.Managers;
using ElroLio.Toolbox.Core.Managers.Events;
using System.IO.Ports;

using ElroLio.Driver.OBD2;
using ElroLio.Driver.OBD2.Managers;
using ElroLio.Driver.OBD2.Types;
using static ElroLio.Driver.OBD2.Defines.User;
using ElroLio.Driver.OBD2.Defines;
using ElroLio.Driver.J2534;
using ElroLio.Driver.OBD2.Utilities;
using ElroLio.Shared;
using ElroLio.Shared.Forms;
using ElroLio.Toolbox.Components.BuiltIn.Controls.Base;

namespace ElroLio.Toolbox.Components.DTC
{
    public partial class Mode3n7 : PluginBase
    {
        /// <summary>
        /// Subscribes to device-list changes only if the main window already exists. Both buttons
        /// start enabled when a driver is already loaded, else disabled as set in the designer.
        /// </summary>
        public Mode3n7()
        {
            InitializeComponent();

            // If there is no main window yet, no subscription is made, so this instance will not
            // follow later driver changes.
            if (SystemInformationMgr.Instance.MainWindow != null)
            {
                SystemInformationMgr.Instance.MainWindow.DeviceListChanged +=
                new DeviceChanged(MainWindow_DeviceListChanged);
            }

            // A pane opened after a driver was chosen starts usable: the host creates it on click.
            if (J2534DLL.Instance.IsLoaded)
            {
                // The label takes the main window's driver string when that window exists, and
                // otherwise the loaded driver's own ToString.
                lbl_SelectedDevice.Text = SystemInformationMgr.Instance.MainWindow != null ? SystemInformationMgr.Instance.MainWindow.SelectedDriverString : J2534DLL.Instance.CurrentlyLoadedDriver.ToString();
                bn_ReadMsgs.Enabled = true;
                btn_ClearMsgs.Enabled = true;
            }

        }

        /// <summary>
        /// A non-empty message is shown as the selected driver and enables both actions. An empty
        /// message restores the designer text and disables them. A null message compares unequal to
        /// String.Empty, so it takes the enabling branch.
        /// </summary>
        private void MainWindow_DeviceListChanged(object Sender, DeviceChangedEventArgs DCEvent)
        {
            if (DCEvent.Message != String.Empty)
            {
                lbl_SelectedDevice.Text = DCEvent.Message;
                bn_ReadMsgs.Enabled = true;
                btn_ClearMsgs.Enabled = true;
            }

            else
            {
                lbl_SelectedDevice.Text = "Select a Driver";
                bn_ReadMsgs.Enabled = false;
                btn_ClearMsgs.Enabled = false;
            }
        }

        private const int MAX_NUM_DTCS = 50;
        /// <summary>
        /// Static, so every instance of this pane shares the array. Each read replaces it with a
        /// new array of 50 default entries.
        /// </summary>
        private static OBD2_DTC[] DTCs = new OBD2_DTC[MAX_NUM_DTCS];

        private void bn_ReadMsgs_Click(object sender, EventArgs e)
        {
            uint ret;
            int iLoopCnt, numDTCs;
            short status = 0;
            DTCs = new OBD2_DTC[MAX_NUM_DTCS];
            string DTCCodeDefs;

            tb_DTCLog.Clear();

            // The designer sets AutoCheckOnClick on both buttons, so the click leaves them
            // checked. The early return must uncheck them as well as disable them.
            if (J2534DLL.Instance.IsLoaded == false)
            {
                tb_DTCLog.Text = "Device Driver is not Loaded; Please choose a device from the upper right window.";
                bn_ReadMsgs.Enabled = false;
                btn_ClearMsgs.Enabled = false;
                bn_ReadMsgs.Checked = false;
                btn_ClearMsgs.Checked = false;
                return;
            }


            pnl_MsgProcessing.Visible = true;
            // Refresh paints the panel now, because the modal prompt and the driver calls below
            // run on this UI thread.
            this.Refresh();

            tb_DTCLog.Text = "Reporting DTCs";

            MessageWindow MsgWin = new MessageWindow();
            {
                MsgWin.Increment = 0.1f;
                MsgWin.Speed = 2;
                MsgWin.SetMessage = "Please turn the Ignition Key to the ON position.";

                // Protocol detection starts only after the user closes this dialog.
                MsgWin.ShowDialog(this);
                MsgWin.Dispose();
                MsgWin = null;
            }


            // The flags are reset before each detection. Detection writes the flags and protocol
            // id into shared Globals fields, and a return of 0 means success.
            Globals.ulConnFlags = 0;
            ret = OBD2_C.Instance.OBD2AutoDetectProtocol(ref Globals.ulConnFlags, ref Globals.ulProtoID);
            if (ret == 0)
            {
                OBD2_DTC_STATS dtcStatus;
                // numDTCs is seeded from Globals.MAX_NUM_DTCS, not from the local constant. The
                // "TOTAL" line prints whatever value the report call leaves in it.
                numDTCs = (short)Globals.MAX_NUM_DTCS;
                ret = OBD2_C.Instance.OBD2ReportDTCs(ref DTCs, ref numDTCs, ref status, out dtcStatus);

                if (ret == 0)
                {
                    // Any nonzero status is reported as the MIL being on.
                    if (status != 0)
                        tb_DTCLog.Text += String.Format("\r\nCheck Engine Light (MIL Status) is {0}", "ON");
                    else
                        tb_DTCLog.Text += String.Format("\r\nCheck Engine Light (MIL Status) is {0}", "OFF");

                    tb_DTCLog.Text += String.Format("\r\nFOUND [{0}] TOTAL DTCs reported.", numDTCs.ToString());
                    tb_DTCLog.Text += String.Format("\r\nFOUND [{0}] Active DTCs Reported. (Each entry causes the MIL status to be ON) ", dtcStatus.NumDTCFromSvc03.ToString());

                    // Confirmed codes occupy the first NumDTCFromSvc03 slots. Pending codes
                    // follow, so with 2 confirmed and 3 pending, the pending loop reads indexes 2,
                    // 3 and 4.
                    for (iLoopCnt = 0; iLoopCnt < dtcStatus.NumDTCFromSvc03; iLoopCnt++)
                    {
                        string strDTCDefinition = String.Empty;
                        // Only the low 16 bits of each code go to the lookup. The ref string is
                        // printed first as the code, and the returned text follows it.
                        DTCCodeDefs = ODBC_Results.Instance.OBD2LookupDTC(DTCs[iLoopCnt].DTC & 0xFFFF, ref strDTCDefinition);
                        tb_DTCLog.Text += String.Format("\r\nDTC Code = {0}, {1}", strDTCDefinition, DTCCodeDefs);
                    }
                    tb_DTCLog.Text += String.Format("\r\n");

                    tb_DTCLog.Text += String.Format("\r\nFOUND [{0}] Pending DTCs Reported. (These entries do not effect the MIL status) ", dtcStatus.NumDTCFromSvc07.ToString());
                    for (iLoopCnt = 0; iLoopCnt < dtcStatus.NumDTCFromSvc07; iLoopCnt++)
                    {
                        string strDTCDefinition = String.Empty;
                        DTCCodeDefs = ODBC_Results.Instance.OBD2LookupDTC(DTCs[iLoopCnt + dtcStatus.NumDTCFromSvc03].DTC & 0xFFFF, ref strDTCDefinition);
                        tb_DTCLog.Text += String.Format("\r\nDTC Code = {0}, {1}", strDTCDefinition, DTCCodeDefs);
                    }
                    tb_DTCLog.Text += String.Format("\r\n");
                }
                else
                    tb_DTCLog.Text += "\r\nOBD2 Report DTCs Error";
                // Disconnect runs whether or not the report succeeded. The connect-error branch
                // makes no disconnect call.
                OBD2_C.Instance.OBD2Disconnect();
                pnl_MsgProcessing.Visible = false;
            }
            else
            {
                // The numeric return code goes both to the system message log and to this pane's
                // log.
                String strLogmsg = String.Format("OBD2 Connect Error: {0}", ret);
                MsgMgr.Instance.WriteSystemMsg(strLogmsg, MsgMgr.WarningIcon.Error);
                tb_DTCLog.Text += "\r\n" + strLogmsg;
                pnl_MsgProcessing.Visible = false;
            }
            bn_ReadMsgs.Checked = false;
            btn_ClearMsgs.Checked = false;
        }

        /// <summary>
        /// Unlike a read, this appends to the existing log. A missing driver, however, replaces the
        /// whole log text and hides the panel again before returning.
        /// </summary>
        private void btn_ClearMsgs_Click(object sender, EventArgs e)
        {
            pnl_MsgProcessing.Visible = true;
            tb_DTCLog.Text += "\r\n";
            tb_DTCLog.Text += "\r\nClearing DTCs";

            if (J2534DLL.Instance.IsLoaded == false)
            {
                tb_DTCLog.Text = "Device Driver is not Loaded; Please choose a device from the upper right window.";
                bn_ReadMsgs.Enabled = false;
                btn_ClearMsgs.Enabled = false;
                bn_ReadMsgs.Checked = false;
                btn_ClearMsgs.Checked = false;
                pnl_MsgProcessing.Visible = false;
                return;
            }

            uint ret;

            MessageWindow MsgWin = new MessageWindow();
            {
                MsgWin.Increment = 0.1f;
                MsgWin.Speed = 2;
                MsgWin.SetMessage = "Please turn the Ignition Key to the ON position.";

                MsgWin.ShowDialog(this);
                MsgWin.Dispose();
                MsgWin = null;
            }

            Globals.ulConnFlags = 0;
            ret = OBD2_C.Instance.OBD2AutoDetectProtocol(ref Globals.ulConnFlags, ref Globals.ulProtoID);
            if (ret == 0)
            {
                // Clearing is attempted only after protocol detection succeeds, and disconnect
                // follows either result.
                ret = OBD2_C.Instance.OBD2ClearDTCs();
                if (ret == 0)
                    tb_DTCLog.Text += "\r\nOBD2 DTCs Cleared";
                else
                    tb_DTCLog.Text += "\r\nOBD2 Error clearing DTCs";
                OBD2_C.Instance.OBD2Disconnect();

            }
            else
            {
                String strLogmsg = String.Format("OBD2 Connect Error: {0}", ret);
                MsgMgr.Instance.WriteSystemMsg(strLogmsg, MsgMgr.WarningIcon.Error);
                tb_DTCLog.Text += "\r\n" + strLogmsg;
                pnl_MsgProcessing.Visible = false;
            }
            bn_ReadMsgs.Checked = false;
            btn_ClearMsgs.Checked = false;
            // This hide covers the success path; the error branch has already hidden the panel.
            pnl_MsgProcessing.Visible = false;


        }

        private void Mode3n7_Resize(object sender, EventArgs e)
        {
            Point pnlLocation;

            Size pnlSize = tb_DTCLog.Size;


            // The panel sits 293 px left of the log's right edge and MAX_NUM_DTCS (50) px above
            // its bottom. For a 750x370 log this gives (457, 320).
            pnlLocation = new Point(pnlSize.Width - 293, tb_DTCLog.Size.Height - MAX_NUM_DTCS);

            // If either coordinate is too small, both are reset. For example, a 400 px wide log
            // gives X = 107, so the panel moves to (150, 20).
            if ((pnlLocation.X < 150) || (pnlLocation.Y < 20))
            {
                pnlLocation.Y = 20;
                pnlLocation.X = 150;
            }

            pnl_MsgProcessing.Location = pnlLocation;

        }

        private void btn_CopyToClip_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText rejects null or empty text, so an empty log is skipped.
            if (!String.IsNullOrEmpty(tb_DTCLog.Text))
                Clipboard.SetText(tb_DTCLog.Text);
        }

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            // Only the displayed text is cleared; the static DTC array keeps its last contents.
            tb_DTCLog.Text = String.Empty;
        }
    }
}
