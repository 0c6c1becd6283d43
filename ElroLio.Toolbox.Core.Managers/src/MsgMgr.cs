/*
 * Routes the program's messages, from any thread, to the main window or to TaskDialogs. Status
 * lines appear in the main window's warning box through its UI thread, and they wait in a shared
 * queue while no live box exists; queued error dialogs join the same queue. ExpungeMessageQ drains
 * that queue in order: it shows error boxes as blocking dialogs and puts status lines that still
 * have nowhere to go back in the queue. Blocking dialogs use Invoke on the owner form and return
 * the button pressed, while WriteMsgBox posts with BeginInvoke and returns at once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ElroLio.Toolbox.Core.Managers.Objects;

namespace ElroLio.Toolbox.Core.Managers
{
    /// <summary>
    /// The program's message sink. Status lines go to the main window's warning box, dialogs are
    /// TaskDialogs shown on the UI thread. Status lines written before the warning box exists and
    /// the queued (Q) error boxes wait in a queue until ExpungeMessageQ.
    /// </summary>
    public class MsgMgr
    {
        public enum WarningIcon
        {
            Error,
            Warning,
            Critical,
            UserError,
            UserWarning,
            RedAlert,
            Exclamation
        }

        public static string WarningTitle = "Warning";

        /// <summary>
        /// Created on first use of Instance; every static helper goes through it.
        /// </summary>
        private static MsgMgr m_Instance;
        // Holds MessageParams (status lines) and AdvMessageParams (error boxes) in order written.
        private readonly Queue<object> m_MessageQ = new Queue<object>();
        /// <summary>
        /// The last box whose Click handlers were attached, so that each box instance is hooked
        /// only once.
        /// </summary>
        private WarningBox m_HookedBox;
        /// <summary>
        /// Callback of the status line shown last; a line shown without one sets this to null, so a
        /// click then does nothing.
        /// </summary>
        private GenericEvnt m_BoxClick;

        public static MsgMgr Instance
        {
            get
            {
                if (m_Instance == null) { m_Instance = new MsgMgr(); }
                return m_Instance;
            }
        }

        #region Status line

        public void WriteSystemMsg(string Text, WarningIcon Icon)
        {
            WriteSystemMsgObject(new MessageParams { LabelText = Text, ButtonText = string.Empty });
        }

        public void WriteSystemMsgObject(MessageParams mp)
        {
            lock (m_MessageQ)
            {
                // With no live warning box the line waits for ExpungeMessageQ; otherwise it is
                // shown after the lock is released, so the UI call never runs under the lock.
                if (StatusBox() == null)
                {
                    m_MessageQ.Enqueue(mp);
                    return;
                }
            }
            ShowStatus(mp, null);
        }

        /// <summary>
        /// Tells of a new screenshot; clicking the status line hands the file and window to Callback
        /// as a FormImageObject.
        /// </summary>
        public void WriteNewImageCreated(string Path2File, GenericCallbackFunction Callback, Form Owner)
        {
            MessageParams mp = new MessageParams { LabelText = "Screenshot saved: " + Path2File, ButtonText = "Edit" };
            // The click argument pairs the owner form with the file path for the callback.
            GenericEvnt Click = new GenericEvnt { Event = Callback, Argument = new FormImageObject { FrmRef = Owner, FileNameRef = Path2File } };
            lock (m_MessageQ)
            {
                if (StatusBox() == null)
                {
                    m_MessageQ.Enqueue(mp);
                    return;
                }
            }
            ShowStatus(mp, Click);
        }

        public static void DisplayIssue(TCM Module, string Text, WarningIcon Icon)
        {
            Instance.WriteSystemMsg(Text, Icon);
        }

        /// <summary>Debug log line.</summary>
        public void Message(string Text)
        {
            Trace.WriteLine(Text, "MsgMgr");
        }

        private WarningBox StatusBox()
        {
            Ij2534ToolBoxFrm Main = SystemInformationMgr.Instance.MainWindow;
            WarningBox Box = Main == null ? null : Main.UIWarningBox;
            // A disposed box counts as absent, so messages are queued instead of touching a closed
            // window.
            return (Box == null || Box.IsDisposed) ? null : Box;
        }

        private void ShowStatus(MessageParams mp, GenericEvnt Click)
        {
            WarningBox Box = StatusBox();
            if (Box == null)
                return;
            // Called off the UI thread, the method reposts itself to the box's thread with
            // BeginInvoke and returns without waiting; the repost runs every check again on that
            // thread.
            if (Box.InvokeRequired)
            {
                Box.BeginInvoke(new Action<MessageParams, GenericEvnt>(ShowStatus), mp, Click);
                return;
            }
            if (m_HookedBox != Box)
            {
                // The text may sit on a label inside the box; a click on either counts.
                Box.Click += StatusBox_Click;
                foreach (Control Part in Box.Controls)
                {
                    if (Part is Label)
                        Part.Click += StatusBox_Click;
                }
                m_HookedBox = Box;
            }
            m_BoxClick = Click;
            // A line with button text shows that text in brackets, as in "Screenshot saved: a.png
            // [Edit]".
            Box.Text = string.IsNullOrEmpty(mp.ButtonText) ? mp.LabelText : mp.LabelText + "  [" + mp.ButtonText + "]";
            Box.Visible = true;
            Box.BringToFront();
        }

        private void StatusBox_Click(object sender, EventArgs e)
        {
            GenericEvnt Click = m_BoxClick;
            if (Click != null && Click.Event != null)
                Click.Event(Click.Argument);
        }

        #endregion

        #region Dialogs

        public eTaskDialogResult WriteBlockingMsgBox(string Title, string Header, string Text, eTaskDialogIcon Icon, eTaskDialogButton Buttons)
        {
            return WriteBlockingMsgBox(Title, Header, Text, Icon, Buttons, eTaskDialogBackgroundColor.Default);
        }

        public eTaskDialogResult WriteBlockingMsgBox(string Title, string Header, string Text, eTaskDialogIcon Icon, eTaskDialogButton Buttons, eTaskDialogBackgroundColor Color)
        {
            return ShowOn(DialogOwner(), Title, Header, Text, Icon, Buttons, Color);
        }

        /// <summary>
        /// Shows the dialog without waiting for it: it is posted to the UI thread when there is one.
        /// </summary>
        public void WriteMsgBox(string Title, string Header, string Text, eTaskDialogIcon Icon, eTaskDialogButton Buttons)
        {
            Form Owner = DialogOwner();
            // Without an owner that has a live handle, the dialog is shown on the calling thread,
            // which then waits until it closes.
            if (Owner != null && Owner.IsHandleCreated && !Owner.IsDisposed)
                Owner.BeginInvoke(new InvokedMsgBox(ShowTaskDialog), Owner, Title, Header, Text, Icon, Buttons, eTaskDialogBackgroundColor.Default);
            else
                ShowTaskDialog(Owner, Title, Header, Text, Icon, Buttons, eTaskDialogBackgroundColor.Default);
        }

        public void WriteErrorMessageBox(string Title, string Text)
        {
            // The title doubles as the header, and the dialog blocks until closed, with a red
            // background and a stop icon.
            WriteBlockingMsgBox(Title, Title, Text, eTaskDialogIcon.Stop, eTaskDialogButton.Ok, eTaskDialogBackgroundColor.Red);
        }

        public void QWriteErrorMessageBox(string Title, string Text)
        {
            QWriteErrorMessageBox(Title, Title, Text);
        }

        /// <summary>Queues an error box; it is shown at the next ExpungeMessageQ.</summary>
        public void QWriteErrorMessageBox(string Title, string Text, string Details)
        {
            lock (m_MessageQ)
            {
                // The second argument becomes the dialog header and Details its body; the
                // two-argument overload passes the title as the header too.
                m_MessageQ.Enqueue(new AdvMessageParams
                {
                    Title = Title, Header = Text, Text = Details, Icon = eTaskDialogIcon.Stop,
                    Buttons = eTaskDialogButton.Ok, Color = eTaskDialogBackgroundColor.Red
                });
            }
        }

        public static void Show(Form Owner, string Text, WarningIcon Icon)
        {
            Instance.ShowOn(Owner, WarningTitle, WarningTitle, Text, TaskIcon(Icon), eTaskDialogButton.Ok, eTaskDialogBackgroundColor.Default);
        }

        public static void ShowMessage(string Title, string Text, WarningIcon Icon)
        {
            Instance.WriteBlockingMsgBox(Title, Title, Text, TaskIcon(Icon), eTaskDialogButton.Ok);
        }

        private static eTaskDialogIcon TaskIcon(WarningIcon Icon)
        {
            // Warning, UserWarning and Exclamation get the warning icon; Error, Critical,
            // UserError and RedAlert all get the stop icon.
            return (Icon == WarningIcon.Warning || Icon == WarningIcon.UserWarning || Icon == WarningIcon.Exclamation)
                ? eTaskDialogIcon.Warning : eTaskDialogIcon.Stop;
        }

        private static Form DialogOwner()
        {
            Ij2534ToolBoxFrm Main = SystemInformationMgr.Instance.MainWindow;
            // Prefers the main window's FrmRefPtr form, else the application's active form, which
            // can be null; ShowTaskDialog then shows the dialog with no owner.
            return (Main != null && Main.FrmRefPtr != null) ? Main.FrmRefPtr : Form.ActiveForm;
        }

        /// <summary>
        /// Shows the dialog on the owner's UI thread and waits for the answer.
        /// </summary>
        internal eTaskDialogResult ShowOn(Form Owner, string Title, string Header, string Text, eTaskDialogIcon Icon, eTaskDialogButton Buttons, eTaskDialogBackgroundColor Color)
        {
            // Invoke blocks the caller until the UI thread closes the dialog and passes back its
            // result; on the UI thread itself, or without a usable owner, the dialog is shown
            // directly.
            if (Owner != null && !Owner.IsDisposed && Owner.IsHandleCreated && Owner.InvokeRequired)
                return (eTaskDialogResult)Owner.Invoke(new InvokedMsgBox(ShowTaskDialog), Owner, Title, Header, Text, Icon, Buttons, Color);
            return ShowTaskDialog(Owner, Title, Header, Text, Icon, Buttons, Color);
        }

        private eTaskDialogResult ShowTaskDialog(IWin32Window Owner, string Title, string Header, string Text, eTaskDialogIcon Icon, eTaskDialogButton Buttons, eTaskDialogBackgroundColor DC)
        {
            TaskDialogInfo Info = new TaskDialogInfo();
            Info.Title = Title;
            Info.Header = Header;
            Info.Text = Text;
            Info.TaskDialogIcon = Icon;
            Info.DialogButtons = Buttons;
            Info.DialogColor = DC;
            return Owner == null ? TaskDialog.Show(Info) : TaskDialog.Show(Owner, Info);
        }

        #endregion

        /// <summary>
        /// Shows everything queued, in order: status lines in the warning box, error boxes as dialogs.
        /// Status lines stay queued while there is no warning box.
        /// </summary>
        public void ExpungeMessageQ()
        {
            List<object> Items;
            lock (m_MessageQ)
            {
                // The queue is copied and cleared under the lock, and the items are shown after it
                // is released, so blocking dialogs never hold the lock and other threads can keep
                // queueing.
                Items = new List<object>(m_MessageQ);
                m_MessageQ.Clear();
            }
            foreach (object Item in Items)
            {
                MessageParams mp = Item as MessageParams;
                if (mp == null)
                {
                    AdvMessageParams amp = (AdvMessageParams)Item;
                    // Each error box blocks until it is dismissed, and only then is the next item
                    // shown.
                    ShowOn(DialogOwner(), amp.Title, amp.Header, amp.Text, amp.Icon, amp.Buttons, amp.Color);
                }
                else if (StatusBox() != null)
                    ShowStatus(mp, null);
                else
                    lock (m_MessageQ) { m_MessageQ.Enqueue(mp); }
            }
        }
    }
}
