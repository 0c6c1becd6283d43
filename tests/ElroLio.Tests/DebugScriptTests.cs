/*
 * Drives the J2534 scripting window in-process against the simulated PassThru device by calling
 * its private event handlers and reading its private fields through reflection, not by clicking. A
 * test builds a script with Row, which appends a palette command and then passes the parameter
 * text through the window's own cell-edit-ending handler, so the window's validation runs as if
 * the text had been typed. Press calls a toolbar handler and then pumps messages until the run
 * pauses or ends. Modal dialogs are answered by WhenShown, a polling timer that has to be armed
 * before the call that opens the dialog, because that call blocks. xUnit builds a new instance for
 * every test, so the constructor and Dispose load and unload the driver, show and dispose the
 * window, and swap the synchronisation context for each test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.Editors;
using ElroLio.Driver.J2534;
using ElroLio.Toolbox.Debug;
using ElroLio.Toolbox.Debug.Managers;
using ElroLio.Toolbox.Debug.Objects;
using Xunit;

namespace ElroLio.Tests
{
    // Folder 013: the J2534 scripting engine window driven in-process (Xvfb) against the simulated
    // PassThru device; its tools (message editor, checksum, byte/ASCII converters).
    [Collection("PassThruSim")]
    public class DebugScriptTests : IDisposable
    {
        /// <summary>
        /// Captured when the instance is built, before the constructor body replaces the context,
        /// so that Dispose can put the original back.
        /// </summary>
        private readonly SynchronizationContext oldContext = SynchronizationContext.Current;
        /// <summary>
        /// The window that every helper reflects into; the constructor shows it and Dispose
        /// disposes it.
        /// </summary>
        private readonly ScriptingEngine se;

        public DebugScriptTests()
        {
            // A BackgroundWorker posts its progress and completion events through the current
            // SynchronizationContext. With this context in place, those events queue on this
            // thread and run inside Press's DoEvents loop. Without it they would be raised on pool
            // threads.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // The simulated driver is loaded before the window is fetched and shown, so that
            // script commands reach the simulator.
            J2534DLL.Instance.LoadDriver(J2534Tests.Sim());
            se = ScriptingSubSys.Instance.ScriptingFrm;
            se.Show();
        }

        public void Dispose()
        {
            // Teardown order is: close the device, unload the driver, dispose the window, and
            // restore the saved context last.
            ScriptingSubSys.Instance.DeviceClose();
            J2534DLL.Instance.UnLoadDriver();
            se.Dispose();
            SynchronizationContext.SetSynchronizationContext(oldContext);
        }

        /// <summary>
        /// GetMethod throws if the name is overloaded and returns null if it is absent, which then
        /// fails as a NullReferenceException. An exception raised inside the handler reaches the
        /// test wrapped in TargetInvocationException.
        /// </summary>
        private static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// With these flags GetField sees only the fields declared along the runtime type's own
        /// chain and skips private fields of base classes. So the name must be a field declared on
        /// o's own class.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Only the top-level script rows are listed here; each row's result rows hang beneath it
        /// in its own Nodes.
        /// </summary>
        private NodeCollection Rows { get { return Field<AdvTree>(se, "advScript").Nodes; } }

        /// <summary>A palette command added to the script, its parameters typed into cell 3.</summary>
        private Node Row(string command, string parameters) { return Row(se, command, parameters); }

        /// <summary>
        /// Mirrors a user's edit: a double-click appends the command, then the parameters go
        /// through the same edit-ending handler that the tree raises for typed text.
        /// </summary>
        internal static Node Row(ScriptingEngine se, string command, string parameters)
        {
            // The double-click handler appends the new row at the end, which is why the next lines
            // take the last row as the one just added.
            Call(se, "CMD_NodeDoubleClick", new Node(command), EventArgs.Empty);
            NodeCollection rows = Field<AdvTree>(se, "advScript").Nodes;
            Node row = rows[rows.Count - 1];
            // The parameters are cell 3's new text. After the handler returns, the cell is set
            // from e.NewText rather than from parameters, so the row keeps whatever the handler
            // left in the event args.
            CellEditEventArgs e = new CellEditEventArgs(row.Cells[3], eTreeAction.Keyboard, parameters);
            Call(se, "advScript_CellEditEnding", Field<AdvTree>(se, "advScript"), e);
            row.Cells[3].Text = e.NewText;
            return row;
        }

        /// <summary>Presses a toolbar button and pumps messages until the run is over.</summary>
        private void Press(string handler)
        {
            // The do-while runs DoEvents at least once. It keeps pumping while Continue is
            // disabled or the worker is busy; a null worker counts as idle. After 30 seconds it
            // returns without failing, and the test's own assertions then decide the outcome.
            Call(se, handler, null, EventArgs.Empty);
            DateTime end = DateTime.Now.AddSeconds(30);
            do Application.DoEvents();
            while ((!Field<ButtonX>(se, "btn_Continue").Enabled || (Field<BackgroundWorker>(se, "BgW")?.IsBusy ?? false)) && DateTime.Now < end);
        }

        /// <summary>
        /// Returns the Tag of the item hosted in cell 4, or null when that cell hosts no BaseItem.
        /// The tests read null for a row that has not run yet and "0" for a row that ran and
        /// succeeded.
        /// </summary>
        internal static string Result(Node row) { return (string)(row.Cells[4].HostedItem as BaseItem)?.Tag; }

        /// <summary>
        /// Yields every cell's text for each node, then recurses into its children, depth first.
        /// Tests use it to search result rows and the exception tree for a substring.
        /// </summary>
        private static IEnumerable<string> Texts(NodeCollection nodes)
        {
            return nodes.Cast<Node>().SelectMany(n => n.Cells.Cast<Cell>().Select(c => c.Text).Concat(Texts(n.Nodes)));
        }

        /// <summary>Acts on the first open form act accepts while a modal dialog runs.</summary>
        private static void WhenShown(Func<Form, bool> act)
        {
            // A Forms timer still ticks while a modal dialog runs its own message loop, so the
            // callback can reach the dialog. If act never accepts a form, the timer keeps ticking
            // for the rest of the test process.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // The forms are copied to an array first because act may close one, which would
                // change Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Visible && act(f)) { t.Stop(); t.Dispose(); return; }
            };
            t.Start();
        }

        /// <summary>Types the path into the open/save file dialog and accepts it.</summary>
        private static void FileDialog(string path)
        {
            WhenShown(f =>
            {
                // The exact-type check skips classes derived from ComboBox, and DropDown style
                // selects the editable name box. Until the dialog has built both that box and its
                // accept button, the callback returns false and the timer tries again on the next
                // tick.
                ComboBox name = Descendants(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                if (name == null || f.AcceptButton == null) return false;
                name.Text = path;
                ((Button)f.AcceptButton).PerformClick();
                return true;
            });
        }

        /// <summary>
        /// Returns each child control before that child's own descendants, to any depth.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
        }

        private void ObdScript()
        {
            // Builds four rows: open, connect on ISO15765 at 500000, a flow-control filter pairing
            // the 7E8 and 7E0 IDs, and a write to ID 7DF. The first test expects an answer
            // starting "07 E8 41 00" after this.
            Row("PTOPEN", "<>");
            Row("PTCONNECT", ", ISO15765, 0, 500000.");
            Row("PTSTARTMSGFILTER", "FF FF FF FF, 00 00 07 E8, 00 00 07 E0, FLOW");
            Row("PTWRITEMSGS", "00 00 07 DF, 01, 00, 40");
        }

        private void SetBreakpoint(Node row)
        {
            // Cell 1 is made the selected cell before the click handler runs. The tests later find
            // the breakpoint marks in that cell's text.
            row.SelectedCell = row.Cells[1];
            Call(se, "nde_NodeClick", row, EventArgs.Empty);
        }

        [Fact]
        public void ScriptRunsToTheEndAndShowsTheVehicleAnswer()
        {
            ObdScript();
            Node read = Row("PTREADMSGS", "4, 100.");
            Row("PTDISCONNECT", "<>");
            Row("PTCLOSE", "<>");
            SetBreakpoint(read);   // result rows are shown for rows with a breakpoint

            // The first Press pauses on the breakpoint before PTREADMSGS runs, so its result is
            // still null. The second Press runs the remaining rows.
            Press("btn_Continue_Click");
            Assert.Null(Result(read));
            Press("btn_Continue_Click");

            Assert.All(Rows.Cast<Node>().Where(r => r != read), r => Assert.Equal("0", Result(r)));
            Assert.NotNull(Result(read));
            Assert.Contains(Texts(read.Nodes), t => t != null && t.Contains("07 E8 41 00"));
            // Once PTCLOSE has run, DeviceID is expected to read uint.MaxValue. The stop test
            // checks the same value.
            Assert.Equal(uint.MaxValue, ScriptingSubSys.Instance.DeviceID);
        }

        [Fact]
        public void BreakpointStopsTheRunAndSteppingGoesOn()
        {
            Node open = Row("PTOPEN", "<>");
            Row("PTCONNECT", ", ISO15765");
            Node disconnect = Row("PTDISCONNECT", "<>");
            Node close = Row("PTCLOSE", "<>");
            SetBreakpoint(open);
            SetBreakpoint(disconnect);

            Press("btn_Continue_Click");
            Assert.Null(Result(open));   // a breakpoint on the first row holds too
            Press("btn_Continue_Click");
            Assert.Equal("0", Result(Rows[1]));
            Assert.Null(Result(disconnect));
            Assert.Contains("breakpointhit", disconnect.Cells[1].Text);

            // Stop and Restart: the run pauses at the same breakpoints again.
            Call(se, "tb_btn_stop_Click", null, EventArgs.Empty);
            // After Stop, Restart begins at the first row again, and the breakpoint on PTOPEN is
            // marked as hit once more.
            Press("btn_Restart_Click");
            Assert.Contains("breakpointhit", open.Cells[1].Text);
            Press("btn_Continue_Click");
            Assert.Null(Result(disconnect));
            Assert.Contains("breakpointhit", disconnect.Cells[1].Text);

            // The test calls the Step handler directly, without pumping, and reads the result at
            // once. It therefore relies on a step finishing its row before the handler returns.
            Call(se, "btn_Step_Click", null, EventArgs.Empty);
            Assert.Equal("0", Result(disconnect));
            Assert.Null(Result(close));
            Call(se, "btn_Step_Click", null, EventArgs.Empty);
            Assert.Equal("0", Result(close));
        }

        [Fact]
        public void DeletingAndJumpingWhilePausedKeepTheRightRowNext()
        {
            ObdScript();
            Node read = Row("PTREADMSGS", "4, 100.");
            Node disconnect = Row("PTDISCONNECT", "<>");
            Node close = Row("PTCLOSE", "<>");
            SetBreakpoint(read);   // result rows are shown for rows with a breakpoint
            Press("btn_Continue_Click");
            Call(se, "btn_Step_Click", null, EventArgs.Empty);
            AdvTree tree = Field<AdvTree>(se, "advScript");

            // A result sub-row is deleted like a row.
            Node data = read.Nodes[0].Nodes.Cast<Node>().First(n => n.Text.StartsWith("Data[0]"));
            // The selected node is a Data[0] entry under the read row's first result node, not a
            // top-level row.
            tree.SelectedNode = data;
            Call(se, "tb_Btn_DelSelected_Click", null, EventArgs.Empty);
            Assert.Null(data.Parent);

            // A result row is no place to jump to; jump below the result rows, then delete a row
            // before the execution point.
            tree.SelectedNode = read.Nodes[0];
            Call(se, "btn_ctm_Jump2Here_Click", null, EventArgs.Empty);
            Assert.Contains("arrowcurve", disconnect.Cells[1].Text);
            tree.SelectedNode = close;
            Call(se, "btn_ctm_Jump2Here_Click", null, EventArgs.Empty);
            Assert.DoesNotContain("arrowcurve", disconnect.Cells[1].Text);
            tree.SelectedNode = disconnect;
            Call(se, "tb_Btn_DelSelected_Click", null, EventArgs.Empty);
            Call(se, "btn_Step_Click", null, EventArgs.Empty);
            // Four rows from ObdScript, plus PTREADMSGS, plus PTCLOSE: 4 + 1 + 1 = 6 once
            // PTDISCONNECT is deleted. The step then runs PTCLOSE, which now follows the read row.
            Assert.Equal(6, Rows.Count);
            Assert.NotNull(Result(close));

            // Deleting the last row at the execution point ends the run; the next step starts over.
            tree.SelectedNode = close;
            Call(se, "btn_ctm_Jump2Here_Click", null, EventArgs.Empty);
            Call(se, "tb_Btn_DelSelected_Click", null, EventArgs.Empty);
            Call(se, "btn_Step_Click", null, EventArgs.Empty);
            // With no row left after the execution point, the next step returns the arrow to row
            // 0.
            Assert.Contains("arrowcurve", Rows[0].Cells[1].Text);
        }

        [Fact]
        public void SavedScriptOpensToTheSameRows()
        {
            // A GUID in the name keeps runs apart, and the finally block deletes the file even
            // when an assertion fails.
            string path = Path.Combine(Path.GetTempPath(), "debug-" + Guid.NewGuid().ToString("N") + ".J2534");
            try
            {
                ObdScript();
                Row("PTREADMSGS", "4, 100.");
                Row("PTCLOSE", "");
                // The saved snapshot is taken after the edit handler has processed each row,
                // including PTCLOSE's empty parameters. The reopened rows must match it exactly.
                string[] saved = Rows.Cast<Node>().Select(r => r.Cells[2].Text + "|" + r.Cells[3].Text).ToArray();
                // Armed before the save handler is called, because that handler blocks inside the
                // modal save dialog until the timer accepts it.
                FileDialog(path);
                Call(se, "btn_Toolbar_Save_Click", null, EventArgs.Empty);
                Call(se, "tb_Btn_Clear_Click", null, EventArgs.Empty);
                Assert.Empty(Rows);

                FileDialog(path);
                Call(se, "btn_Toolbar_Open_Click", null, EventArgs.Empty);
                Assert.Equal(saved, Rows.Cast<Node>().Select(r => r.Cells[2].Text + "|" + r.Cells[3].Text).ToArray());
                Assert.Equal("PTSTARTMSGFILTER", Rows[2].Cells[2].Text);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void OpenedScriptLeavesOutAMisspeltCommandWithItsParameters()
        {
            string path = Path.Combine(Path.GetTempPath(), "debug-" + Guid.NewGuid().ToString("N") + ".J2534");
            try
            {
                // One "COMMAND | parameters" line per row. The two unknown commands must be left
                // out, along with their parameters, and reported once each in the exception tree.
                File.WriteAllLines(path, new[] { "PTFOO | < 12 >", "PTOPEN | < dev >", "PTBAR | < 34 >", "PTCLOSE | <>" });
                FileDialog(path);
                Call(se, "btn_Toolbar_Open_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "PTOPEN|< dev >", "PTCLOSE|<>" }, Rows.Cast<Node>().Select(r => r.Cells[2].Text + "|" + r.Cells[3].Text).ToArray());
                Assert.Equal(2, Texts(Field<AdvTree>(se, "advT_Exceptions").Nodes).Count(t => t.Contains("PTFOO") || t.Contains("PTBAR")));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ParameterWithSyntaxErrorIsMarkedAndNotRun()
        {
            Row("PTOPEN", "<>");
            Row("PTCONNECT", ", ISO15765");
            Node filter = Row("PTSTARTMSGFILTER", "FF FF FF FF, 00 00 07 E8, 00 00 07 E0, FLOWW");
            // A value that is no number stops SETCONFIG when it runs, before anything is sent.
            Node config = Row("SETCONFIG", "LOOPBACK, ON");
            Row("PTCLOSE", "<>");
            // The syntax-error mark appears in cell 1 as soon as the edit ends, before anything
            // runs.
            Assert.Contains("redinfo", filter.Cells[1].Text);

            Press("btn_Continue_Click");
            Assert.Equal("0", Result(Rows[1]));
            Assert.Null(Result(filter));
            Assert.Contains(Texts(Field<AdvTree>(se, "advT_Exceptions").Nodes), t => t.Contains("not run"));
            // SETCONFIG fails at run time with a non-zero result, yet PTCLOSE (Rows[4]) still
            // returns "0". The run carries on past both the unrun filter row and the failed row.
            Assert.NotEqual("0", Result(config));
            Assert.Contains(Texts(Field<AdvTree>(se, "advT_Exceptions").Nodes), t => t.Contains("Invalid Parameter Value Entered.ON"));
            Assert.Equal("0", Result(Rows[4]));
        }

        [Fact]
        public void BreakpointStaysAfterASyntaxErrorIsFixed()
        {
            Row("PTOPEN", "<>");
            Row("PTCONNECT", ", ISO15765");
            Node filter = Row("PTSTARTMSGFILTER", "FF FF FF FF, 00 00 07 E8, 00 00 07 E0, FLOW");
            Row("PTCLOSE", "<>");
            SetBreakpoint(filter);
            // First applies the misspelt flow type and then the corrected one, to check that the
            // breakpoint survives both edits.
            foreach (string parameters in new[] { "FF FF FF FF, 00 00 07 E8, 00 00 07 E0, FLOWW", "FF FF FF FF, 00 00 07 E8, 00 00 07 E0, FLOW" })
            {
                CellEditEventArgs e = new CellEditEventArgs(filter.Cells[3], eTreeAction.Keyboard, parameters);
                Call(se, "advScript_CellEditEnding", Field<AdvTree>(se, "advScript"), e);
                filter.Cells[3].Text = e.NewText;
            }

            Press("btn_Continue_Click");
            Assert.Equal("0", Result(Rows[1]));
            Assert.Null(Result(filter));
            Assert.Contains("breakpointhit", filter.Cells[1].Text);
        }

        [Fact]
        public void StopEndsTheKeepAliveAndClosesTheDevice()
        {
            Row("PTOPEN", "<>");
            Row("PTCONNECT", ", ISO15765");
            Row("SEND_KEEPALIVE", "START, 1000");
            Press("btn_Continue_Click");
            // The keep-alive's timer is a private static field, so the test reads it with no
            // instance. It is non-null while the keep-alive runs, and Stop must leave it null.
            FieldInfo timer = typeof(ScriptingEngine).Assembly.GetType("ElroLio.Toolbox.Debug.ScriptingFunctions.fn_SEND_KEEPALIVE")
                .GetField("SysTimer", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.NotNull(timer.GetValue(null));

            Call(se, "tb_btn_stop_Click", null, EventArgs.Empty);
            Assert.Null(timer.GetValue(null));
            Assert.Equal(uint.MaxValue, ScriptingSubSys.Instance.DeviceID);
        }

        [Fact]
        public void CreateMessageAddsItToTheLibrary()
        {
            // Armed before the menu handler, which opens CreateMessage modally. The callback names
            // the message and presses OK.
            WhenShown(f =>
            {
                if (!(f is CreateMessage)) return false;
                Field<TextBox>(f, "mTbName").Text = "ReqPid00";
                Field<ButtonX>(f, "btn_OK").PerformClick();
                return true;
            });
            Call(se, "ctmbtn_NPTM_Click", null, EventArgs.Empty);

            Assert.True(ScriptingSubSys.Instance.DoesMessageExist("ReqPid00"));
            Assert.Contains("ReqPid00", Field<Node>(se, "m_PassThruMsgsNode").Nodes.Cast<Node>().Select(n => n.Text));
        }

        [Fact]
        public void CreateMessageTakesTheHighestExtraDataIndex()
        {
            using (CreateMessage m = new CreateMessage())
            {
                // The value is set through Text so that the input has to parse the typed string;
                // the next line checks what Value became.
                Field<IntegerInput>(m, "mIIXDataSize").Text = "4128";   // the input's maximum
                Assert.Equal(4128, Field<IntegerInput>(m, "mIIXDataSize").Value);
                Assert.Null(Field<Node>(m, "m_NodeXtraDataIDXVal").Image);
            }
        }

        [Fact]
        public void ArrowButtonColoursAreOpaque()
        {
            using (new MultiCommand())
            {
                // Last picks the most recently added colour table named ArrowUD. Each state's
                // gradient start and end colours and its text colour must have alpha 255.
                Office2007ButtonItemColorTable t = GlobalManager.Renderer.ColorTable.ButtonItemColors.Last(c => c.Name == "ArrowUD");
                foreach (Office2007ButtonItemStateColorTable st in new[] { t.Default, t.MouseOver, t.Pressed, t.Disabled, t.Checked })
                    Assert.All(new[] { st.OuterBorder, st.TopBackground, st.BottomBackground, st.BottomBackgroundHighlight }
                        .SelectMany(g => new[] { g.Start, g.End }).Concat(new[] { st.Text }), c => Assert.Equal(255, c.A));
            }
        }

        [Fact]
        public void ChecksumOfAnIso9141Request()
        {
            using (ISO9141_CHKSM_GEN gen = new ISO9141_CHKSM_GEN())
            {
                Field<TextBox>(gen, "tb_Source").Text = "68 6A F1 01 00";   // mode 01 PID 00 request, checksum C4
                // Closes the message box that the convert handler shows. Without this, the call
                // below would block on the modal box.
                WhenShown(f => { if (f.GetType().Name != "MessageBoxForm") return false; f.Close(); return true; });
                Call(gen, "btn_Convert_Click", null, EventArgs.Empty);
                Assert.Equal(0xC4, gen.Result);
            }
        }

        [Fact]
        public void ByteToAsciiAndAsciiToByte()
        {
            // Both "0x21" and the bare hex pairs are read as bytes. The trace is 48 H, 65 e, 6C l,
            // 6C l, 6F o, 21 !, and 0D, which is not printable, becomes ".".
            using (BytToAsciiToolFrm b = new BytToAsciiToolFrm("48 65 6C 6C 6F 0x21 0D"))
                Assert.Equal("Hello!.", b.Controls.Find("tb_Ascii", true)[0].Text);
            using (AsciiToByte a = new AsciiToByte())
            {
                // Each character becomes one two-digit hex byte, space included: O 4F, K 4B, space
                // 20, 1 31.
                a.Controls.Find("tb_Ascii", true)[0].Text = "OK 1";
                Assert.Equal("4F 4B 20 31", a.Controls.Find("tb_Bytes", true)[0].Text);
            }
        }
    }
}
