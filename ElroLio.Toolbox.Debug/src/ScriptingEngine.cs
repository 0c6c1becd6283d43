/*
 * Hosts a form for building a list of J2534 commands and running it row by row. Double-clicking a
 * palette entry appends a script row whose Tag holds a FunctionBase; its cells are the number, a
 * marker icon, the command, the parameters and the result. Step, Run and Restart all go through
 * StepComplete, which moves CurrentPosition along the top-level rows, writes results and moves the
 * step and breakpoint markers. Run does this on a BackgroundWorker, so every tree change goes
 * through the Invoke helpers. m_Count drives row numbering, and CurrentPosition at -1 means no run
 * is in progress. A side tree of messages is kept in step with ScriptingSubSys through
 * OnMessagesChanged.
 */
namespace ElroLio.Toolbox.Debug
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using System.Diagnostics;
    using System.Text.RegularExpressions;
    using System.Linq;
    using System.ComponentModel;
    using DevComponents.DotNetBar;
    using DevComponents.AdvTree;
    
    using ElroLio.Toolbox.Core.ExternalData.Forms;
    using ElroLio.Toolbox.Debug.Objects;
    using ElroLio.Toolbox.Debug.ScriptingFunctions;
    using ElroLio.Toolbox.Debug.ScriptingFunctions.Debug;
    using ElroLio.Toolbox.Debug.Managers;

    public partial class ScriptingEngine : Form
    {
        #region Privates
        /// <summary>
        /// Marker markup for cell 1. Rows are told apart by comparing cell 1 text exactly with
        /// these constants, so changing one string changes which state a row appears to be in.
        /// </summary>
        private const String __BREAKPOINT = "<div align=\"center\"><img src=\"ElroLio.Toolbox.Debug/" +
            "global::ElroLio.Toolbox.Debug.Properties.Resources.breakpoint\"/></div>";
        private const String __BREAKPOINT_HIT = "<div align=\"center\"><img src=\"ElroLio.Toolbox.Debug/" +
            "global::ElroLio.Toolbox.Debug.Properties.Resources.breakpointhit\"/></div>";
        private const String __STEP_HIT = "<div align=\"center\"><img src=\"ElroLio.Toolbox.Debug/" +
            "global::ElroLio.Toolbox.Debug.Properties.Resources.arrowcurve\"/></div>";
        private const String __SYNTAX_ERR = "<div align=\"center\"><img src=\"ElroLio.Toolbox.Debug/" +
            "global::ElroLio.Toolbox.Debug.Properties.Resources.redinfo\"/></div>";
        private const String __EXCEPTION_HIT_ = "<div align=\"center\"><img src=\"ElroLio.Toolbox.Debug/" +
            "global::ElroLio.Toolbox.Debug.Properties.Resources.delete\"/></div>";
        /// <summary>
        /// An empty marker cell. nde_NodeClick compares against the literal "", so this value must
        /// stay empty.
        /// </summary>
        private const String __CLEAR = "";

        /// <summary>
        /// Index of the Result cell. Rows are built as 0 number, 1 marker, 2 command, 3 parameters,
        /// 4 result, and UpdateCell hosts a button at this index instead of setting text.
        /// </summary>
        private const int __RESULTPOS = 4;
        
        /// <summary>
        /// Created anew by each Continue call. Its DoWork is ContinueRun.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BgW;
        /// <summary>
        /// The last row number handed out by CreateScriptNode or Reline. A value of 0 makes the
        /// next StepComplete renumber the rows first.
        /// </summary>
        private int m_Count;
        /// <summary>
        /// Index among the top-level rows of the row StepComplete runs next. -1 means not started;
        /// the next step then only marks row 0.
        /// </summary>
        private int CurrentPosition = -1;

        /// <summary>
        /// Kept as fields so each helper can marshal a call back to itself through Invoke when it
        /// is called off the UI thread.
        /// </summary>
        internal InvokedUpdateNodeStr m_DEL_InvokedUpdateNodeStr;
        internal InvokedUpdateNodeNde m_DEL_InvokedUpdateNodeNde;
        internal InvokedUpdateNodeColor m_DEL_InvokedUpdateColor;
        internal InvokedUpdateCell m_DEL_InvokedUpdateCell;
        internal InvokedUpdateNode m_DEL_InvokedAddNodes;
        internal InvokedSingleNodeAction m_DEL_DelAllSubNdes;
        #endregion

        #region Public Vars
        public String NewLine = "\r\n";
        #endregion

        #region Public Ctor

        public ScriptingEngine()
        {
            // Runs first so the controls exist before any handler or delegate refers to them.
            InitializeComponent();

            this.m_DEL_InvokedUpdateNodeStr = new InvokedUpdateNodeStr(this.UpdateNodeStr);
            this.m_DEL_InvokedUpdateNodeNde = new InvokedUpdateNodeNde(this.UpdateNodeNde);
            this.m_DEL_InvokedUpdateColor = new InvokedUpdateNodeColor(this.UpdateNodeColor);
            this.m_DEL_InvokedUpdateCell = new InvokedUpdateCell(this.UpdateCell);
            this.m_DEL_InvokedAddNodes = new InvokedUpdateNode(this.AddSubNodes);
            this.m_DEL_DelAllSubNdes = new InvokedSingleNodeAction(this.DeleteAllSubNodes);

            // The form listens to its own event, so message additions and removals made here also
            // update the message tree.
            this.OnMessagesChanged += new MessagesChanged(ScriptingEngine_OnMessagesChanged);
        }
        #endregion

        #region Public Variables/Delegates
        /// <summary>
        /// Reports m_Count, which is the last assigned number rather than a row count. StopAll and
        /// Clear set it to 0 even while rows remain.
        /// </summary>
        public int ScriptCount
        {
            get { return this.m_Count; }
        }

        /// <summary>
        /// Raised through ActionCompleted after each step and on stop. During Run, subscribers are
        /// called on the worker thread.
        /// </summary>
        public event ActionCompleted OnActionPerformed;
        internal event MessagesChanged OnMessagesChanged;

        public virtual void ActionCompleted()
        {
            if (this.OnActionPerformed != null)
                this.OnActionPerformed();
        }

        /// <summary>
        /// Raises OnMessagesChanged only when it has subscribers. Some callers raise the event
        /// directly instead.
        /// </summary>
        internal virtual void MessageChanged(MsgAction Action, String Name)
        {
            if (this.OnMessagesChanged != null)
                this.OnMessagesChanged(Action, Name);
        }
        #endregion

        #region Event Receivers

        /// <summary>
        /// Keeps the message tree in step with message names. Add ignores a name already present,
        /// Remove drops only the first match, and both re-sort the nodes by name.
        /// </summary>
        void ScriptingEngine_OnMessagesChanged(MsgAction Action, String Name)
        {
            switch (Action)
            {
                #region Added
                case MsgAction.Added:

                    // Prevents duplicate nodes by doing a linear search by text.
                    bool contains = false;
                    for (int i = 0; i < this.m_PassThruMsgsNode.Nodes.Count; i++)
                    {
                        if (this.m_PassThruMsgsNode.Nodes[i].Text == Name)
                        {
                            contains = true;
                            break;
                        }
                    }

                    if (!contains)
                    {
                        Node n = new Node();
                        n.Text = Name;
                        n.Image = global::ElroLio.Toolbox.Debug.Properties.Resources.msg;
                        n.ContextMenu = this.btn_PassThruMsgActions;
                        this.m_PassThruMsgsNode.Nodes.Add(n);

                        int c = ScriptingSubSys.Instance.Count;
                    }
                    // Sorts even when nothing was added, so the order holds after each change.
                    this.m_PassThruMsgsNode.Nodes.Sort(new NodeNameComparer());
                    break;
                #endregion
                #region Removed
                case MsgAction.Removed:

                    for (int i = 0; i < this.m_PassThruMsgsNode.Nodes.Count; i++)
                    {
                        if (this.m_PassThruMsgsNode.Nodes[i].Text == Name)
                        {
                            this.m_PassThruMsgsNode.Nodes.Remove(this.m_PassThruMsgsNode.Nodes[i]);
                            break;
                        }
                    }
                    this.m_PassThruMsgsNode.Nodes.Sort(new NodeNameComparer());
                    break;
                #endregion
            }
        }

        #region Command Mouse Overs
        /// <summary>
        /// Maps a palette node's text to a new function object, comparing after trimming and
        /// uppercasing. For example, "PTCLOSE " matches PTCLOSE. The file loader also calls this
        /// with a temporary node.
        /// </summary>
        private void CMD_NodeDoubleClick(object sender, EventArgs e)
        {
            Node cmd_n = (Node)sender;
            try
            {
                FunctionBase nde = null;

                // Node.Text is cell 0, so this reads the entry's name.
                switch (cmd_n.Cells[0].Text.Trim().ToUpper())
                {
                    case "PTOPEN": nde = new fn_PTOPEN(); break;
                    case "PTCLOSE": nde = new fn_PTCLOSE(); break;
                    case "FIVE_BAUD_INIT": nde = new fn_FIVE_BAUD_INIT(); break;
                    case "PROTOCOL_AUTO_DETECT": nde = new fn_PROTOCOL_AUTO_DETECT(); break;
                    case "SEND_KEEPALIVE": nde = new fn_SEND_KEEPALIVE(); break;
                    case "PTWRITEMSGS": nde = new fn_PTWRITEMSGS(); break;
                    case "PTREADMSGS": nde = new fn_PTREADMSGS(); break;
                    case "ISO9141_READ_ALL": nde = new fn_ISO9141_READ_ALL(); break;
                    case "ISO9141_WRITE_ALL": nde = new fn_ISO9141_WRITE_ALL(); break;
                    case "PTDISCONNECT": nde = new fn_PTDISCONNECT(); break;
                    case "PTCONNECT": nde = new fn_PTCONNECT(); break;
                    case "PTSTARTMSGFILTER": nde = new fn_PTSTARTMSGFILTER(); break;
                    case "SETCONFIG": nde = new fn_SETCONFIG(); break;
                    default: throw new NotSupportedException();
                }

                // The row takes its command text from the function object and its starting
                // parameters from the example.
                this.CreateScriptNode(nde.ToString().ToUpper(), nde.ExampleParameters(), nde);
            }
            catch (Exception ex)
            {
                // An unknown name throws NotSupportedException, and any other failure is also
                // caught here. Either one is shown in the Exceptions pane, and no row is added.
                Node ExceptionNode = new Node();
                ExceptionNode.Text = "<b>Exception Thrown From:</b> " + cmd_n.Text;
                ExceptionNode.Nodes.Add(new Node() { Text = "<b>Exception Message:</b> " + ex.Message });
                ExceptionNode.Nodes.Add(new Node() { Text = "<b>Inner Exception:</b> " + ex.InnerException });
                advT_Exceptions.Nodes.Add(ExceptionNode);
            }
        }

        /// <summary>
        /// Appends one row at the end of the script and numbers it from m_Count.
        /// </summary>
        private void CreateScriptNode(String Command, String Parameter, FunctionBase FB)
        {
            Node nd = new Node();
            Cell cel_c;
            // Pre-increments the counter, so the first row after a reset is numbered 1.
            nd.Text = (++this.m_Count).ToString();
            nd.Cells.Add(new Cell { Text = "", Editable = false });
            nd.Cells.Add(new Cell() { Text = Command });
            nd.Cells.Add(new Cell() { Text = Parameter });
            nd.Cells.Add(cel_c = new Cell() { Text = "", Editable = false });

            nd.NodeClick += new EventHandler(nde_NodeClick);
            nd.ContextMenu = ctm_AdvTree;
            // The row's function object. Later methods read it both as FunctionBase and as
            // INodeTag.
            nd.Tag = FB;
            this.superTooltip1.SetSuperTooltip(nd, new SuperTooltipInfo("Command Features", "",
                "You may set breakpoints by selecting the box to the right of the command number.", null, null,
                eTooltipColor.System));
            this.advScript.Nodes.Add(nd);
        }

        /// <summary>
        /// Toggles a breakpoint when the marker cell of a row is clicked. Clicks on other cells
        /// change nothing.
        /// </summary>
        private void nde_NodeClick(object sender, EventArgs e)
        {
            Node Selected = sender as Node;
            FunctionBase FBCurrentBase = (FunctionBase)Selected.Tag;

            // A row that fails validation cannot take or drop a breakpoint.
            if (!FBCurrentBase.ValidateCMD()) return;

            if (Selected.SelectedCell == Selected.Cells[1])
            {
                // Clearing keeps the step arrow if this row is the current one. A plain breakpoint
                // goes back to empty.
                if (FBCurrentBase.BrkPntSet)
                {
                    if (Selected.Cells[1].Text == __BREAKPOINT_HIT)
                    {
                        FBCurrentBase.BrkPntSet = false;
                        this.UpdateNodeNde(Selected, __STEP_HIT);
                    }
                    else if (Selected.Cells[1].Text == __BREAKPOINT)
                    {
                        FBCurrentBase.BrkPntSet = false;
                        this.UpdateNodeNde(Selected, __CLEAR);
                    }
                    else if (Selected.Cells[1].Text == __STEP_HIT)
                    {
                        FBCurrentBase.BrkPntSet = false;
                        this.UpdateNodeNde(Selected, __STEP_HIT);
                    }

                }
                else
                {
                    // Setting one on the current row shows the hit icon. On an empty cell it shows
                    // the plain breakpoint. Any other icon, such as the syntax or exception icon,
                    // is left alone.
                    if (Selected.Cells[1].Text == __STEP_HIT)
                    {
                        FBCurrentBase.BrkPntSet = true;
                        this.UpdateNodeNde(Selected, __BREAKPOINT_HIT);
                    }
                    else if (Selected.Cells[1].Text == "")
                    {
                        FBCurrentBase.BrkPntSet = true;
                        this.UpdateNodeNde(Selected, __BREAKPOINT);
                    }
                }
                // Deselects the marker cell after the toggle.
                Selected.SelectedCell = null;
            }
        }

        /// <summary>
        /// Renumbers rows depth-first from 1. Only function-tagged rows count, and the children of
        /// other rows are skipped. For example, three top rows with one function child under the
        /// first are numbered 1, 2 (the child), 3, 4.
        /// </summary>
        private void Reline()
        {
            this.m_Count = 0;
            foreach (Node nde in this.advScript.Nodes)
            {
                if (nde.Tag != null)
                {
                    if (((INodeTag)nde.Tag).Tag == NodeTag.Function)
                    {
                        this.UpdateCell(0, (++this.m_Count).ToString(), nde);
                        if (nde.Nodes.Count > 0)
                            this.RelineNode(nde);
                    }
                }
            }
        }

        /// <summary>
        /// The recursive part of Reline. It continues the same counter.
        /// </summary>
        private void RelineNode(Node nodes)
        {
            foreach (Node nde in nodes.Nodes)
            {
                if (nde.Tag != null)
                {
                    if (((INodeTag)nde.Tag).Tag == NodeTag.Function)
                    {
                        this.UpdateCell(0, (++this.m_Count).ToString(), nde);
                        if (nde.Nodes.Count > 0)
                            this.RelineNode(nde);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the run markers off the whole tree. The step arrow is cleared and a hit breakpoint
        /// goes back to a plain breakpoint, so breakpoints survive.
        /// </summary>
        private void SeekAndRemoveIcon()
        {
            foreach (Node nde in this.advScript.Nodes)
            {
                this.SeekAndRemoveIconSpecificNode(nde);
            }
        }

        private void SeekAndRemoveIconFromNode(Node nodes)
        {
            foreach (Node nde in nodes.Nodes)
            {
                this.SeekAndRemoveIconSpecificNode(nde);
            }
        }

        /// <summary>
        /// Ignores rows without a function tag, along with their children.
        /// </summary>
        private void SeekAndRemoveIconSpecificNode(Node nde)
        {
            if (nde.Tag == null) return;
            if (((INodeTag)nde.Tag).Tag != NodeTag.Function) return;
            if (nde.Cells[1].Text == __STEP_HIT)
                this.UpdateNodeNde(nde, __CLEAR);
            else if (nde.Cells[1].Text == __BREAKPOINT_HIT)
                this.UpdateNodeNde(nde, __BREAKPOINT);

            if (nde.Nodes.Count > 0)
                this.SeekAndRemoveIconFromNode(nde);
        }

        /// <summary>
        /// Resets the count and stops what each row's command left running (the keep-alive timer).
        /// It changes no row state beyond that.
        /// </summary>
        public void StopAll()
        {
            // Zeroing the count here makes the next StepComplete call Reline.
            this.m_Count = 0;
            foreach (Node nde in this.advScript.Nodes)
            {
                bool BreakPoint = ((FunctionBase)nde.Tag).BrkPntSet;
                ((FunctionBase)nde.Tag).Stop();
                if (nde.Nodes.Count > 0)
                    this.StopAll(nde);
            }
        }

        /// <summary>
        /// The recursive part of StopAll. Unlike the top-level loop, it checks each Tag before
        /// casting.
        /// </summary>
        private void StopAll(Node nodes)
        {
            foreach (Node nde in nodes.Nodes)
            {
                if (nde.Tag != null)
                {
                    if (((INodeTag)nde.Tag).Tag == NodeTag.Function)
                    {
                        bool BreakPoint = ((FunctionBase)nde.Tag).BrkPntSet;
                        ((FunctionBase)nde.Tag).Stop();
                        if (nde.Nodes.Count > 0)
                            this.StopAll(nde);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the marker from oldP to newP. It returns newP only when newP carries a plain
        /// breakpoint, which becomes the hit icon and stops the run. Otherwise newP gets the step
        /// arrow and the method returns null.
        /// </summary>
        private Node StepNext(Node oldP, Node newP)
        {

            if (oldP != null)
            {
                if (oldP.Tag != null)
                {
                    if (oldP.Cells[1].Text == __STEP_HIT)
                        this.UpdateNodeNde(oldP, __CLEAR);
                    else if (oldP.Cells[1].Text == __BREAKPOINT_HIT)
                        this.UpdateNodeNde(oldP, __BREAKPOINT);
                }
            }

            // Only the exact plain-breakpoint icon counts. Any other icon on newP is overwritten
            // with the step arrow.
            if (newP.Cells[1].Text == __BREAKPOINT)
            {
                this.UpdateNodeNde(newP, __BREAKPOINT_HIT);
                return newP;
            }
            else
                this.UpdateNodeNde(newP, __STEP_HIT);

            return null;
        }

        /// <summary>
        /// Same marking as the two-node overload, with no previous row to clear. StepComplete uses
        /// it for the first step.
        /// </summary>
        private Node StepNext(Node newP)
        {
            if (newP.Cells[1].Text == __BREAKPOINT)
            {
                this.UpdateNodeNde(newP, __BREAKPOINT_HIT);
                return newP;
            }
            else
                this.UpdateNodeNde(newP, __STEP_HIT);

            return null;
        }

        #region Cross Thread
        /// <summary>
        /// Sets the marker of the top-level row at Position. Off the UI thread it calls itself
        /// synchronously through Invoke.
        /// </summary>
        private void UpdateNodeStr(int Position, String Value)
        {
            if (this.advScript.InvokeRequired)
            {
                Object result = this.advScript.Invoke(m_DEL_InvokedUpdateNodeStr, Position, Value);
            }
            else
                this.advScript.Nodes[Position].Cells[1].Text = Value;
        }

        /// <summary>
        /// Sets a row's marker cell. It is the path used for every marker change in this class.
        /// </summary>
        private void UpdateNodeNde(Node nde, String Value)
        {
            if (this.advScript.InvokeRequired)
            {
                Object result = this.advScript.Invoke(m_DEL_InvokedUpdateNodeNde, nde, Value);
            }
            else
                nde.Cells[1].Text = Value;
        }

        /// <summary>
        /// Clears a row's child rows so old results are replaced rather than stacked.
        /// </summary>
        private void DeleteAllSubNodes(Node nde)
        {
            if (this.advScript.InvokeRequired)
            {
                Object result = this.advScript.Invoke(m_DEL_DelAllSubNdes, nde);
            }
            else
                nde.Nodes.Clear();
        }

        /// <summary>
        /// Writes a cell. For the Result index it hosts a small button that shows the value and
        /// keeps it in Tag. Clicking the button runs cmdBI_Executed.
        /// </summary>
        private void UpdateCell(int Position, String Value, Node nde)
        {
            if (this.advScript.InvokeRequired)
            {
                Object result = this.advScript.Invoke(m_DEL_InvokedUpdateCell, Position, Value, nde);
            }
            else if (Position == __RESULTPOS)
            {
                // Every call builds a new button and command, replacing the cell's previous hosted
                // item.
                Command cmd = new Command() { Enabled = true };
                cmd.Executed += new EventHandler(cmdBI_Executed);

                Cell cel = nde.Cells[Position];
                ButtonItem bi = new ButtonItem();

                bi.FixedSize = new Size(16, 16);
                bi.Stretch = true;
                bi.Text = "<span align=\"center\"> <font color=\"Blue\">" + Value.ToString() + "</font></span>";
                bi.Command = cmd;
                // cmdBI_Executed parses this string back to an int.
                bi.Tag = Value;
                bi.ColorTable = eButtonColor.Orange;
                cel.HostedItem = bi;

            }
            else
                nde.Cells[Position].Text = Value;
        }

        /// <summary>
        /// Appends result child rows under a script row, marshalling to the UI thread when needed.
        /// </summary>
        private void AddSubNodes(Node[] n2add, Node RcvNode)
        {
            if (this.advScript.InvokeRequired)
            {
                this.advScript.Invoke(m_DEL_InvokedAddNodes, n2add, RcvNode);
            }
            else
                RcvNode.Nodes.AddRange(n2add);
        }

        /// <summary>
        /// Opens an ErrorQuery for the numeric result shown on a Result button. A non-numeric value
        /// opens nothing, and any failure while opening is swallowed.
        /// </summary>
        private void cmdBI_Executed(object sender, EventArgs e)
        {
            int val = 0;
            try
            {
                if (int.TryParse((String)((BaseItem)sender).Tag, out val))
                {
                    ErrorQuery eq = new ErrorQuery();
                    eq.DisplayError(val);
                    eq.Show();
                }
            }
            catch (Exception) { }
        }
#endregion
#endregion

        /// <summary>
        /// Runs one row and advances. Returns true only when the next row has a breakpoint, which
        /// stops ContinueRun. The first call after a reset only marks row 0 and runs nothing; it
        /// returns true when row 0 has a breakpoint.
        /// </summary>
        private bool StepComplete()
        {
            // A count of 0 means numbers were reset by StopAll, Clear or a fresh form, so
            // numbering is rebuilt before stepping.
            if (this.m_Count == 0)
                this.Reline();

            // With no rows the position stays -1, so a ContinueRun loop ends at once.
            if (this.advScript.Nodes.Count == 0)
                return false;

            // For example, with rows 0, 1, 2 and a breakpoint on row 2: the first call marks row
            // 0, the second writes row 0's result and marks row 1, the third stops with row 2 hit,
            // and the fourth finishes row 2 and resets the position to -1.
            if (this.CurrentPosition == -1)
            {
                Node nFirst = this.StepNext(this.advScript.Nodes[0]);
                this.CurrentPosition = this.advScript.Nodes[0].Index;
                return nFirst != null;
            }

            // Moves forward past rows without a function tag to reach the row to run.
            Node cur = this.advScript.Nodes[this.CurrentPosition];
            while (cur != null)
            {
                if (cur.Tag != null)
                    if (((INodeTag)cur.Tag).Tag == NodeTag.Function)
                        break;
                this.CurrentPosition++;
                cur = this.advScript.Nodes[this.CurrentPosition];
            }

            // Finds the next function row. Any non-function row passed over becomes cur, which the
            // branch below only skips.
            Node nex = cur.NextNode;
            while (nex != null)
            {
                if (nex.Tag != null)
                    if (((INodeTag)nex.Tag).Tag == NodeTag.Function)
                        break;

                cur = this.advScript.Nodes[++this.CurrentPosition];
                nex = cur.NextNode;
            }

            // Resets the text to black, which also undoes the red left by an earlier exception on
            // this row.
            this.UpdateNodeColor(cur, Color.Black);

            // cur is the last row, so the run ends here. The position is reset before the result
            // is written, so a failure still ends the run.
            if (nex == null)
            {
                try
                {
                    this.CurrentPosition = -1;
                    FunctionBase fbCur = (FunctionBase)cur.Tag;
                    this.UpdateCell(__RESULTPOS, fbCur.Number.ToString(), cur);
                    // Result child rows are shown only for rows with a breakpoint. Old ones are
                    // removed first.
                    if (fbCur.BrkPntSet)
                    {
                        this.DeleteAllSubNodes(cur);
                        this.AddSubNodes(fbCur.Result, cur);
                    }
                    // Clears the last row's markers, since no row follows to take the arrow.
                    this.SeekAndRemoveIconSpecificNode(cur);
                }
                catch (Exception e)
                {
                    // Marks the failing row and returns false. Continue does not stop here.
                    this.ExceptionWork(cur, e);
                    this.ActionCompleted();
                    return false;
                }
            }
            else
            {
                try
                {
                    // A non-function row is stepped over without writing a result.
                    if (((INodeTag)cur.Tag).Tag != NodeTag.Function)
                    {
                        this.CurrentPosition = nex.Index;
                    }
                    else
                    {
                        FunctionBase fbCur = (FunctionBase)cur.Tag;
                        this.UpdateCell(__RESULTPOS, fbCur.Number.ToString(), cur);
                        if (fbCur.BrkPntSet)
                        {
                            this.DeleteAllSubNodes(cur);
                            this.AddSubNodes(fbCur.Result, cur);
                        }
                        this.CurrentPosition = nex.Index;
                    }
                }
                catch (Exception e)
                {
                    // The position still moves past the failed row. Because false does not stop
                    // ContinueRun, a run goes on with the next row, whose marker is not set.
                    this.CurrentPosition = nex.Index;
                    this.ExceptionWork(cur, e);
                    this.ActionCompleted();
                    return false;
                }

                // Moves the marker to the next row. A true return tells ContinueRun to stop at a
                // breakpoint.
                Node nRnr = this.StepNext(cur, nex);
                if (nRnr != null)
                {
                    this.ActionCompleted();
                    return true;
                }
            }
            this.ActionCompleted();
            return false;

        }

        /// <summary>
        /// A single step on the UI thread. Its result is ignored, since nothing loops here.
        /// </summary>
        private void btn_Step_Click(object sender, EventArgs e)
        {
            this.StepComplete();
        }


        /// <summary>
        /// Sets the text colour of every cell in a row for both normal and selected states. If
        /// either style is missing, both are replaced with new ones.
        /// </summary>
        private void UpdateNodeColor(Node nde, Color col)
        {
            if (this.advScript.InvokeRequired)
            {
                Object result = this.advScript.Invoke(m_DEL_InvokedUpdateColor, nde, col);
            }
            else
            {
                for (int i = 0; i < nde.Cells.Count; i++)
                {
                    if ((nde.Cells[i].StyleNormal == null) || (nde.Cells[i].StyleSelected == null))
                    {
                        nde.Cells[i].StyleNormal = new ElementStyle();
                        nde.Cells[i].StyleSelected = new ElementStyle();
                    }

                    nde.Cells[i].StyleSelected.TextColor = nde.Cells[i].StyleNormal.TextColor = col;
                }
            }
        }

        /// <summary>
        /// Marks a row as failed and logs the exception in the Exceptions pane. It re-enters on the
        /// UI thread through the pane's own Invoke.
        /// </summary>
        private void ExceptionWork(Node nde_cur, Exception Ex)
        {
            if (this.advT_Exceptions.InvokeRequired)
            {
                Object result = this.advT_Exceptions.Invoke(new Action<Node, Exception>(this.ExceptionWork), nde_cur, Ex);
                return;
            }

            if (nde_cur.Style == null) { nde_cur.Style = new ElementStyle(); }
            this.UpdateNodeColor(nde_cur, Color.Red);
            // The exception icon replaces any breakpoint, and the flag is then cleared. The marker
            // toggle in nde_NodeClick does not react to this icon.
            this.UpdateNodeNde(nde_cur, __EXCEPTION_HIT_);
            ((FunctionBase)(nde_cur.Tag)).BrkPntSet = false;

            Node nde0 = new Node();
            nde0.Text = "Exception Thrown From: " + ((FunctionBase)(nde_cur.Tag)).ToString();
            nde0.Nodes.Add(new Node() { Text = "Exception Message: " + Ex.Message });
            nde0.Nodes.Add(new Node() { Text = "Inner Exception: " + Ex.InnerException });
            this.advT_Exceptions.Nodes.Add(nde0);
        }

        /// <summary>
        /// Resets the counters, then clears the script.
        /// </summary>
        private void tb_Btn_Clear_Click(object sender, EventArgs e)
        {
            this.m_Count = 0;
            this.CurrentPosition = -1;
            // Runs before the rows are removed, because StopAll reaches each function object
            // through its row.
            this.StopAll();
            this.advScript.Nodes.Clear();
        }

        /// <summary>
        /// Normalises edited parameters to angle-bracket form, then validates them against the
        /// row's function. For example, "1, 2" becomes "&lt; 1, 2 &gt;" and an empty edit becomes
        /// "&lt;&gt;".
        /// </summary>
        private void advScript_CellEditEnding(object sender, CellEditEventArgs e)
        {
            String Value = e.NewText;
            // Replacing empty text first guarantees that the index reads below have at least one
            // character.
            if (Value == string.Empty)
                Value = "<>";

            if (Value[0] != '<')
                Value = "< " + Value;

            if (Value[Value.Length - 1] != '>')
                Value = Value + " >";

            e.NewText = Value;

            FunctionBase cur_fbstore;
            // Rows without a function tag get normalisation only.
            if (e.Cell.Parent.Tag != null)
            {
                if (((INodeTag)e.Cell.Parent.Tag).Tag == NodeTag.Function)
                {
                    cur_fbstore = (FunctionBase)e.Cell.Parent.Tag;

                    ScriptingException FBRv;
                    // Validation failure keeps the text but marks the row with the syntax icon and
                    // a tooltip of example parameters. A later valid edit replaces only that icon,
                    // with the breakpoint icon when the row keeps a breakpoint.
                    if (cur_fbstore.ValidateCMD(e.NewText, out FBRv))
                    {
                        this.superTooltip1.SetSuperTooltip(e.Cell.Parent.Cells[1], new SuperTooltipInfo(
                            "Set Breakpoint", "", "Sets a breakpoint such that execution can stop here.",
                            null, null, eTooltipColor.System));
                        if (e.Cell.Parent.Cells[1].Text == __SYNTAX_ERR)
                            e.Cell.Parent.Cells[1].Text = cur_fbstore.BrkPntSet ? __BREAKPOINT : "";
                        if (e.Cell.StyleNormal == null)
                        {
                            e.Cell.StyleNormal = new ElementStyle();
                            e.Cell.StyleNormal.TextColor = Color.Black;
                        }
                        else
                            e.Cell.StyleNormal.TextColor = Color.Black;
                    }
                    else
                    {
                        if (e.Cell.StyleNormal == null)
                            e.Cell.StyleNormal = new ElementStyle();
                        e.Cell.StyleNormal.TextColor = Color.Maroon;
                        e.Cell.Parent.Cells[1].Text = __SYNTAX_ERR;
                        if (Properties.Settings.Default.ShowPTExceptions)
                            this.superTooltip1.SetSuperTooltip(e.Cell.Parent, new SuperTooltipInfo(
                                "Syntax Error", ((FunctionBase)e.Cell.Parent.Tag).ToString(),
                                ((FunctionBase)e.Cell.Parent.Tag).ExampleParameters() +
                                "\r\nException: \r\n" + FBRv.Message, null, null, eTooltipColor.System));
                        else
                            this.superTooltip1.SetSuperTooltip(e.Cell.Parent, new SuperTooltipInfo(
                                "Syntax Error", ((FunctionBase)e.Cell.Parent.Tag).ToString(),
                                ((FunctionBase)e.Cell.Parent.Tag).ExampleParameters(), null, null,
                                eTooltipColor.System));
                    }
                }
            }

            // Runs after validation, so the validator sees "<>". The cell then shows the
            // function's example parameters instead.
            if (e.NewText == "<>")
            {
                e.NewText = ((FunctionBase)e.Cell.Parent.Tag).ExampleParameters();
            }
        }

        private void tb_Btn_DelSelected_Click(object sender, EventArgs e)
        {
            this.DeleteSelectedNode();
        }

        /// <summary>
        /// Re-enters on the UI thread. Rows are renumbered after removal so numbers stay
        /// contiguous. A result sub-row is removed from its parent row. Removing a top-level row
        /// before the saved position moves the position back with the rows; removing the last
        /// row at it ends the run.
        /// </summary>
        private void DeleteSelectedNode()
        {
            if (this.advScript.InvokeRequired)
            {
                Object result = this.advScript.Invoke(new MethodInvoker(this.DeleteSelectedNode));
                return;
            }

            if (this.advScript.SelectedNode == null)
                return;

            bool br = this.advScript.SelectedNode.Tag is FunctionBase && ((FunctionBase)this.advScript.SelectedNode.Tag).BrkPntSet;
            // For example, with the position at 3, deleting top-level row 1 sets it to 2, so it
            // still points at the same row.
            if (this.advScript.SelectedNode.Parent == null && this.advScript.SelectedNode.Index < this.CurrentPosition)
                this.CurrentPosition--;
            (this.advScript.SelectedNode.Parent == null ? this.advScript.Nodes : this.advScript.SelectedNode.Parent.Nodes).Remove(this.advScript.SelectedNode);
            if (this.CurrentPosition >= this.advScript.Nodes.Count)
                this.CurrentPosition = -1;
            this.Reline();
        }


        /// <summary>
        /// Disables the run and delete controls, then runs ContinueRun on a new worker.
        /// BgW_RunWorkerCompleted turns the controls back on.
        /// </summary>
        private void Continue()
        {
            this.DisableFunctionButtons();
            this.DisableDeleteButtons();
            BgW = new BackgroundWorker();
            BgW.WorkerSupportsCancellation = true;
            BgW.DoWork += new DoWorkEventHandler(this.ContinueRun);
            this.BgW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BgW_RunWorkerCompleted);
            BgW.RunWorkerAsync();
        }

        private void btn_Continue_Click(object sender, EventArgs e)
        {
            this.Continue();
        }

        /// <summary>
        /// Stop resets the position to -1 and clears the markers. After renumbering, the run starts
        /// over with the mark-only first step on row 0.
        /// </summary>
        private void btn_Restart_Click(object sender, EventArgs e)
        {
            // This also closes the device through the shared message store before the new run.
            this.tb_btn_stop_Click(null, EventArgs.Empty);
            this.Reline();
            this.Continue();
        }

        /// <summary>
        /// The worker was started from the UI thread, so this runs back on it. Hidden rows are
        /// filtered again because the run may have added result rows.
        /// </summary>
        void BgW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.HideEmptyMsgs(this.tb_HideEmptyMessages.Checked);
            this.EnableDeleteButtons();
            this.EnableFunctionButtons();
        }

        /// <summary>
        /// Both this and its three sibling helpers marshal to the UI thread when needed, since the
        /// worker can call them.
        /// </summary>
        private void EnableFunctionButtons()
        {
            if (this.btn_Continue.InvokeRequired)
            {
                this.btn_Continue.Invoke(new MethodInvoker(this.EnableFunctionButtons));
                return;
            }
            else
            {
                this.btn_Continue.Enabled = true;
                this.btn_Step.Enabled = true;
                this.btn_Restart.Enabled = true;
            }
        }

        private void EnableDeleteButtons()
        {
            if (this.tb_Btn_DelSelected.InvokeRequired)
            {
                Object result = this.tb_Btn_DelSelected.Invoke(new MethodInvoker(this.EnableDeleteButtons));
                return;
            }

            this.tb_Btn_DelSelected.Enabled = true;
            this.tb_Btn_Clear.Enabled = true;
            this.cm_AdvTCtxMenu.Enabled = true;
        }

        private void DisableDeleteButtons()
        {
            if (this.tb_Btn_DelSelected.InvokeRequired)
            {
                this.tb_Btn_DelSelected.Invoke(new MethodInvoker(this.DisableDeleteButtons));
                return;
            }

            this.tb_Btn_DelSelected.Enabled = false;
            this.tb_Btn_Clear.Enabled = false;
            this.cm_AdvTCtxMenu.Enabled = false;
        }

        private void DisableFunctionButtons()
        {
            if (this.btn_Continue.InvokeRequired)
            {
                this.btn_Continue.Invoke(new MethodInvoker(this.DisableFunctionButtons));
                return;
            }
            else
            {
                this.btn_Continue.Enabled = false;
                this.btn_Step.Enabled = false;
                this.btn_Restart.Enabled = false;
            }
        }

        /// <summary>
        /// Steps until a breakpoint is hit (true) or the last row resets the position to -1. Steps
        /// that throw return false, so the loop keeps going.
        /// </summary>
        private void ContinueRun(object sender, DoWorkEventArgs e)
        {
            do
            {
                if (this.StepComplete()) { return; }
                Application.DoEvents();
            } while (this.CurrentPosition != -1);
        }

        /// <summary>
        /// The same loop as ContinueRun.
        /// </summary>
        private void StartOver(object sender, DoWorkEventArgs e)
        {
            do
            {
                if (this.StepComplete()) { return; }
                Application.DoEvents();
            } while (this.CurrentPosition != -1);
        }

        /// <summary>
        /// Stopping resets the position, takes the step and breakpoint-hit markers off, and closes
        /// the pass-through device through the shared message store.
        /// </summary>
        private void tb_btn_stop_Click(object sender, EventArgs e)
        {
            this.CurrentPosition = -1;
            this.SeekAndRemoveIcon();
            this.StopAll();
            ScriptingSubSys.Instance.DeviceClose();
            // Subscribers are told after the device is closed.
            this.ActionCompleted();
        }

        /// <summary>
        /// Moves the execution point to the selected row without running anything in between. The
        /// position is stored as the row's index among the top-level rows; result sub-rows are no
        /// execution point.
        /// </summary>
        private void btn_ctm_Jump2Here_Click(object sender, EventArgs e)
        {

            if (this.advScript.SelectedNode == null)
                return;
            if (this.advScript.SelectedNode.Parent != null) return;

            Node OldPoint = this.CurrentPosition == -1 ? null : this.advScript.Nodes[this.CurrentPosition];
            Node NewPoint = this.advScript.SelectedNode;

            // Clears the old point's markers so a hit breakpoint there goes back to plain.
            if (OldPoint != null)
                this.SeekAndRemoveIconSpecificNode(OldPoint);

            // With a position set, the next StepComplete runs this row directly, skipping the
            // mark-only first step.
            this.CurrentPosition = NewPoint.Index;
            // The return value is ignored. A breakpoint on the chosen row still shows as hit.
            this.StepNext(OldPoint, NewPoint);

        }

        private void cm_AdvTCtxMenu_Click(object sender, EventArgs e)
        {
            this.DeleteSelectedNode();
        }

        private void ctmbtn_NPTM_Click(object sender, EventArgs e)
        {
            DialogResult dr = this.CreateNewPassThruMessage();
        }

        /// <summary>
        /// Opens the dialog modally. Only on OK is the message stored and the tree updated, and the
        /// dialog result is passed back.
        /// </summary>
        private DialogResult CreateNewPassThruMessage()
        {
            CreateMessage NMsg = new CreateMessage();
            DialogResult dr = NMsg.ShowDialog();

            if (dr == DialogResult.OK)
            {

                ScriptingSubSys.Instance.AddNewMessage(NMsg.Msg);
                // Raised directly. The form's own handler, subscribed in the constructor, adds the
                // sorted tree node.
                this.OnMessagesChanged(MsgAction.Added, NMsg.Msg.Name);

            }
            return dr;
        }

        private void ctmbtn_CNCM_Click(object sender, EventArgs e)
        {
            this.CreateNewConfigMessage();
        }

        /// <summary>
        /// Offers both kinds of message in a task dialog. Each command closes the dialog before
        /// opening its own creation flow.
        /// </summary>
        private void btn_NewPassThruMsg_Click(object sender, EventArgs e)
        {
            Command cmd1 = new Command();
            cmd1.Image = Properties.Resources.msg_new;
            cmd1.Text = "Create New PassThrough Message";
            cmd1.Executed += new System.EventHandler(this.Cmd1_Executed);
            Command cmd2 = new Command();
            cmd2.Image = Properties.Resources.conf_New;
            cmd2.Text = "Create New Config Message";
            cmd2.Executed += new System.EventHandler(this.Cmd2_Executed);
            TaskDialogInfo taskInfo = new TaskDialogInfo();
            taskInfo.DialogButtons = eTaskDialogButton.Cancel;
            taskInfo.Header = "Create . . .";
            taskInfo.TaskDialogIcon = eTaskDialogIcon.InformationSecurity;
            taskInfo.Text = "Please select an option below:";
            taskInfo.Title = "Message or Config Message";
            taskInfo.Buttons = new Command[] { cmd1, cmd2 };
            TaskDialog.Show(taskInfo);
        }

        /// <summary>
        /// Closes the task dialog before the next dialog opens.
        /// </summary>
        private void Cmd2_Executed(object sender, EventArgs e)
        {
            TaskDialog.Close(eTaskDialogResult.Ok);
            DialogResult dr = this.CreateNewConfigMessage();
        }

        private void Cmd1_Executed(object sender, EventArgs e)
        {
            TaskDialog.Close(eTaskDialogResult.Ok);
            this.CreateNewPassThruMessage();
        }

        /// <summary>
        /// Removes the message named by the selected node from the store and then from the tree.
        /// Both use the node's text, read before the node is gone.
        /// </summary>
        private void ctmbtn_PTM_Delete_Click(object sender, EventArgs e)
        {
            ScriptingSubSys.Instance.RemoveMessage(adv.SelectedNode.Text);
            this.OnMessagesChanged(MsgAction.Removed, adv.SelectedNode.Text);
        }

        private void ctmbtn_PTM_AddMsgs_Click(object sender, EventArgs e)
        {
            DialogResult dr = this.CreateNewPassThruMessage();
        }

        /// <summary>
        /// Mirrors the toggle into the shared store that other parts read.
        /// </summary>
        private void m_PerLineValidation_CheckedChanged(object sender, EventArgs e)
        {
            ScriptingSubSys.Instance.EnablePerLineValidation = this.m_PerLineValidation.Checked;
        }
        #endregion
        /// <summary>
        /// Forces validation on each time the form loads.
        /// </summary>
        private void ScriptingEngine_Load(object sender, EventArgs e)
        {
            this.m_PerLineValidation.Checked = true;
        }

        /// <summary>
        /// The icon follows the toggle: the hide image when unchecked, the show image when checked.
        /// The filter is then applied at once.
        /// </summary>
        private void tb_HideEmptyMessages_CheckedChanged(object sender, EventArgs e)
        {
            if (tb_HideEmptyMessages.Checked == false)
                tb_HideEmptyMessages.Image = Properties.Resources.hide;
            else if (tb_HideEmptyMessages.Checked == true)
                tb_HideEmptyMessages.Image = Properties.Resources.show;
            this.HideEmptyMsgs(this.tb_HideEmptyMessages.Checked);
        }

        /// <summary>
        /// With p true, hides message rows and data rows that are empty. With p false, shows them
        /// again. Non-empty data rows and all other rows are left as they are.
        /// </summary>
        void HideEmptyMsgs(bool p)
        {
            Node nd;
            int index = 0;
            // Batches the visibility changes into one redraw.
            advScript.BeginUpdate();
            // Walks every row in flat order until the tree returns null past the end, so child
            // rows are included.
            while ((nd = advScript.GetNodeByFlatIndex(index++)) != null)
            {
                if (nd.Tag != null)
                    if (((ElroLio.Toolbox.Debug.Objects.INodeTag)nd.Tag).Tag == NodeTag.MessageIdentifier ||
                        ((ElroLio.Toolbox.Debug.Objects.INodeTag)nd.Tag).Tag == NodeTag.DataIdentifier)
                    {
                        switch (((ElroLio.Toolbox.Debug.Objects.INodeTag)nd.Tag).Tag)
                        {
                            // Here `continue` goes straight to the next row in the while loop.
                            case NodeTag.DataIdentifier:
                                if (!((ElroLio.Toolbox.Debug.Objects.DataID)nd.Tag).IsEmpty)
                                    continue;
                                nd.Visible = !p;
                                continue;
                            // A non-empty message row keeps its current visibility.
                            case NodeTag.MessageIdentifier:
                                if (((ElroLio.Toolbox.Debug.Objects.MessageID)nd.Tag).IsEmpty)
                                    nd.Visible = !p;
                                break;
                        }
                    }

            }
            advScript.EndUpdate();
        }

        /// <summary>
        /// Before editing, strips the bold markup from a cell and unescapes the brackets, so the
        /// editor shows plain text. For example, "&amp;lt; &lt;b&gt;MASK&lt;/b&gt;,
        /// &lt;b&gt;PATTERN&lt;/b&gt; &amp;gt;" becomes "&lt; MASK, PATTERN &gt;".
        /// </summary>
        private void advScript_BeforeCellEdit(object sender, CellEditEventArgs e)
        {
        	if (e.Cell.Text.Contains("<b>"))
			{
            	// Tags are removed before the escapes are turned back into brackets. If the order
            	// were reversed, the real brackets would be stripped as tags.
            	string result = Regex.Replace(e.Cell.Text, "<(.|\\n)*?>", string.Empty);
            	result = result.Replace( "&gt;", ">" );
            	result = result.Replace( "&lt;", "<" );
            	e.Cell.Text = result;
			}
        }

        /// <summary>
        /// Opens the checksum window without blocking this form.
        /// </summary>
        private void btn_CheckSumCalc_Click(object sender, EventArgs e)
        {
            ISO9141_CHKSM_GEN ChSumCalc = new ISO9141_CHKSM_GEN();
            ChSumCalc.Show();
        }

        private void btn_ScriptMenu_MoveUp_Click(object sender, EventArgs e)
        {
            // Stops for an index below 1, which covers a row that is already at the top.
            if (this.advScript.SelectedIndex < 1) return;
            // Only top-level rows move, so result child rows stay under their row.
            if (this.advScript.SelectedNode.Parent != null) return;
            this.advScript.SelectedNode.MoveUp();
            // Renumbers so the numbers follow the new order.
            this.Reline();
        }

        /// <summary>
        /// Same as MoveUp: the null check comes first and the last index is excluded.
        /// </summary>
        private void btn_ScriptMenu_MoveDown_Click(object sender, EventArgs e)
        {
            if (this.advScript.SelectedNode == null) return;
            if (this.advScript.SelectedIndex == (this.advScript.Nodes.Count - 1)) return;
            if (this.advScript.SelectedNode.Parent != null) return;
            this.advScript.SelectedNode.MoveDown();
            this.Reline();
        }

        /// <summary>
        /// Writes one line per top-level row as "command | parameters" after comment lines starting
        /// with '#'. Results, breakpoints and child rows are not saved.
        /// </summary>
        private void btn_Toolbar_Save_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Script Files (*.J2534)|*.J2534|All Files (*.*)|*.*";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(sfd.FileName))
                {
                    sw.WriteLine("# J2534 Scripting File ");
                    sw.WriteLine("# " + System.DateTime.Now);
                    sw.WriteLine("");

                    foreach (Node nde in this.advScript.Nodes)
                    {
                        // For example, a row with command PTREADMSGS and parameters "< 1, 100 >"
                        // is written as "PTREADMSGS | < 1, 100 >".
                        sw.WriteLine(nde.Cells[2].Text + " | " + nde.Cells[3].Text);
                    }
                    sw.Flush();
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Reads lines in the Save format and adds a row for each recognised command.
        /// </summary>
        private void btn_Toolbar_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Script Files (*.J2534)|*.J2534|All Files (*.*)|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(ofd.FileName))
                {
                    // Reads until Peek reports no more characters.
                    while (sr.Peek() > 0)
                    {
                        string FileLine = sr.ReadLine();
                        // Skips blank lines and the '#' header lines written by Save.
                        if (FileLine == string.Empty) continue;
                        if (FileLine[0] == '#') continue;

                        // A line with no '|' is taken whole as the command, with empty parameters.
                        int breakIndex = FileLine.IndexOf('|');
                        if (breakIndex == -1)
                            breakIndex = FileLine.Length;

                        // The command keeps the space before '|'. For example, "PTREADMSGS " is
                        // matched because CMD_NodeDoubleClick trims it.
                        Node FNde = new Node();
                        FNde.Cells[0].Text = FileLine.Substring(0, breakIndex);
                        // Reuses the palette handler with a temporary node, so unknown commands
                        // are reported in Exceptions and add no row; their parameters are left
                        // out with them.
                        int Rows = this.advScript.Nodes.Count;
                        this.CMD_NodeDoubleClick(FNde, EventArgs.Empty);
                        if (this.advScript.Nodes.Count == Rows) continue;
                        // Writes into the row the handler above appended.
                        this.advScript.Nodes[this.advScript.Nodes.Count - 1].Cells[3].Text =
                            (FileLine.Length > breakIndex + 1) ? FileLine.Substring(breakIndex + 1).Trim() : string.Empty;
                        // Validates the loaded parameters as an interactive edit would, so the row
                        // gets the same syntax marking and tooltip. Empty parameters end up as the
                        // example parameters.
                        this.advScript_CellEditEnding(this.advScript.Nodes[this.advScript.Nodes.Count - 1], new CellEditEventArgs(
                            this.advScript.Nodes[this.advScript.Nodes.Count - 1].Cells[3], eTreeAction.Expand,
                            this.advScript.Nodes[this.advScript.Nodes.Count - 1].Cells[3].Text));
                    }
                    sr.Close();
                }
            }
        }

        /// <summary>
        /// The change kinds passed with OnMessagesChanged. ScriptingEngine_OnMessagesChanged acts
        /// on both.
        /// </summary>
        internal enum MsgAction
        {
            Added = 0,
            Removed = 1,
        }
    }
}
