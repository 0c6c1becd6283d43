using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using ElroLio.Driver.J2534.Defines;
using ElroLio.Toolbox.Debug.Objects;
using ElroLio.Toolbox.Debug.PassThru;
using System;
using System.Windows.Forms;
using System.Drawing;
using ElroLio.Toolbox.Debug;
using System.Linq;

namespace ElroLio.Toolbox.Debug
{
    /// <summary>
    /// Class that creates or displays messages that are defined as "MPTM"
    /// </summary>
    public partial class CreateMessage : System.Windows.Forms.Form
    {
        #region Constants
        /// <summary>
        /// 4128 bytes is the full payload buffer. It equals MaxRows times DataTableColumns (516 ×
        /// 8), so every byte of Message.Data has exactly one grid cell.
        /// </summary>
        private const int J2534DataSize = 4128;
        private const int DataTableColumns = 8;
        /// <summary>
        /// This must stay equal to J2534DataSize / DataTableColumns. The copy loops index Data[(i *
        /// 8) + j] up to row MaxRows - 1.
        /// </summary>
        private const int MaxRows = 516;
        /// <summary>
        /// MsgValidate refuses to save while the name still equals this text, so it doubles as the
        /// "not named yet" sentinel.
        /// </summary>
        private const string DefaultMessageName = "< Name this PassThru Message >";
        #endregion
        #region Class Elements

        #region Element Declarations
        // Inputs
        ComboBoxEx mCmbI;
        TextBoxX mTbRxStatus;
        TextBoxX mTbTxStatus;
        TextBoxX mTbTimeStampStatus;
        TextBoxX mTbName;
        IntegerInput mIIDataSize;
        IntegerInput mIIXDataSize;

        // Object
        MPTM m_MPTM;

        #endregion
        #region Setups
        /// <summary>
        /// Creates a new message object
        /// </summary>
        public CreateMessage()
        {
            InitializeComponent();
            ExtraSetup();
            SetupHandlers();
            // Handlers are attached before the grid is built, so the SetupMsgData call below can
            // redraw the markers for the default data size of 7.
            SetupMsgData(InputMsg1);
        }
        /// <summary>
        /// Creates an Element based on a MPTM passed to it.
        /// </summary>
        /// <param name="Msg">An MPTM class that contains the basis of the Data, Flags etc, to create the GUI element.</param>
        public CreateMessage(ref MPTM Msg)
        {
            InitializeComponent();
            ExtraSetup();
            SetupMsgData(InputMsg1);
            // Combo position is used directly as the protocol ID. Item 0 is "Auto", the enum names
            // follow in enum order, and "Auto Detect" is last. SetupMPTM writes SelectedIndex back
            // the same way, so the round trip depends on that item order.
            mCmbI.SelectedIndex = (int)Msg.Message.ProtocolID;
            // The text is formatted in the current editor mode; in hex with the "0x" prefix that
            // ValidateDataSize(string) reads as hex.
            mTbRxStatus.Text = swBtn_EditorMode.Value ? Msg.Message.RxStatus.ToString() : "0x" + Msg.Message.RxStatus.ToString("X");
            mTbTxStatus.Text = swBtn_EditorMode.Value ? Msg.Message.TxFlags.ToString() : "0x" + Msg.Message.TxFlags.ToString("X");
            mTbTimeStampStatus.Text = swBtn_EditorMode.Value ? Msg.Message.Timestamp.ToString() : "0x" + Msg.Message.Timestamp.ToString("X");
            mTbName.Text = Msg.MsgName;
            // Byte (i * 8) + j goes to row i, column j. For example, row 3, column 2 holds
            // Data[26].
            for (int i = 0; i < MaxRows; i++)
            {
                for (int j = 0; j < DataTableColumns; j++)
                {
                    InputMsg1.Rows[i].Cells[j].Value = ((byte)Msg.Message.Data[(i * DataTableColumns) + j]);
                }
            }
            // Handlers are attached only after the grid is filled and before the sizes are set.
            // The two assignments below then raise ValueChanged and redraw the size and extra-data
            // markers for the loaded message.
            SetupHandlers();
            mIIDataSize.Value = (int)Msg.Message.DataSize;
            mIIXDataSize.Value = (int)Msg.Message.ExtraDataIndex;
            TimeSpan NE = new TimeSpan();
            NE = NE.Add(TimeSpan.FromTicks(Msg.Message.Timestamp * 10L));
            m_TimeStampTrans.Text = string.Format("{0:D2}:{1:D2}:{2:D2}:{3:D2}.{4:D4}", NE.Days, NE.Hours, NE.Minutes, NE.Seconds, NE.Milliseconds);
        }
        /// <summary>
        /// The message that was built by the editor.
        /// </summary>
        public MPTM Message
        {
            // This stays null until OK builds a message through SetupMPTM. Cancel sets it back to
            // null.
            get { return m_MPTM; }
        }
        /// <summary>
        /// True when the editor is in decimal mode, false when it is in hexadecimal mode.
        /// </summary>
        public bool IsEditorInDecMode
        {
            get { return swBtn_EditorMode.Value; }
        }
        /// <summary>
        /// Extra setup of objects that cannot be performed in the designer.
        /// </summary>
        private void ExtraSetup()
        {
            // The tree rows are a fixed field layout, so sorting is switched off to keep them in
            // order.
            advTree1.Columns[0].SortingEnabled = false;
            mCmbI = new ComboBoxEx();
            mTbRxStatus = new TextBoxX();
            mTbTxStatus = new TextBoxX();
            mTbTimeStampStatus = new TextBoxX();
            mTbName = new TextBoxX();
            mIIDataSize = new IntegerInput();
            // The chained assignments give both inputs the range 0..J2534DataSize. The extra-data
            // index starts at 7, and the next line gives the data size the same default.
            mIIXDataSize = new IntegerInput() { MaxValue = mIIDataSize.MaxValue = J2534DataSize, MinValue = mIIDataSize.MinValue = 0, Value = 7};
            mIIDataSize.Value = 7;
            // Each status box keeps its last parsed value in Tag. SetupMPTM reads the Tag, not the
            // Text, so Tag and Text start out matching at 0.
            mTbRxStatus.Tag = 0;
            mTbRxStatus.Text = "0";
            mTbTxStatus.Tag = 0;
            mTbTxStatus.Text = "0";
            mTbTimeStampStatus.Tag = 0;
            mTbTimeStampStatus.Text = "0";

            mCmbI.DropDownStyle = ComboBoxStyle.DropDownList;
            mCmbI.Style = eDotNetBarStyle.StyleManagerControlled;
            mCmbI.DrawMode = DrawMode.OwnerDrawFixed;
            mCmbI.FormattingEnabled = true;

            genericTBSetup(mTbRxStatus);
            genericTBSetup(mTbTxStatus);
            genericTBSetup(mTbTimeStampStatus);

            genericTBSetup(mTbName);

            genericIISetup(mIIDataSize);
            genericIISetup(mIIXDataSize);

            mIIDataSize.BackgroundStyle.TextAlignment = eStyleTextAlignment.Near;
            mIIXDataSize.BackgroundStyle.TextAlignment = eStyleTextAlignment.Near;

            // Adding items in this order fixes the index-to-protocol-ID mapping used in the
            // constructor and in SetupMPTM.
            mCmbI.Items.Add("Auto");
            foreach (J2534API.J2534_1.ProtocolID i in Enum.GetValues(typeof(J2534API.J2534_1.ProtocolID)))
            {
               int index = mCmbI.Items.Add(i.ToString());
            }
            mCmbI.Items.Add("Auto Detect");
            // By default the last item, "Auto Detect", is selected.
            mCmbI.SelectedIndex = mCmbI.Items.Count - 1; // Automatically set the protocol.

            m_CellProtocolVal.HostedControl = mCmbI;
            m_CellRxStatusVal.HostedControl = mTbRxStatus;
            m_CellTxStatusVal.HostedControl = mTbTxStatus;
            m_CellTimeStampVal.HostedControl = mTbTimeStampStatus;
            m_CellDataSizeVal.HostedControl = mIIDataSize;
            m_CellXtraDataIDXVal.HostedControl = mIIXDataSize;
            m_MessageName.HostedControl = mTbName;
            mTbName.Text = DefaultMessageName;
            // The grid must keep exactly MaxRows rows, because every loop indexes rows 0..MaxRows
            // - 1.
            InputMsg1.AllowUserToAddRows = false;   // Disable adding rows.

            // A null value means no message has been built yet.
            m_MPTM = null;
        }
        /// <summary>
        /// Setups Handlers that the designer could not support.
        /// </summary>
        private void SetupHandlers()
        {
            mIIDataSize.TextChanged += mIIDataSize_TextChanged;
            mIIXDataSize.TextChanged += mIIXDataSize_TextChanged;
            mIIDataSize.ValueChanged += mIIDataSize_ValueChanged;
            mIIXDataSize.ValueChanged += mIIXDataSize_ValueChanged;
            mCmbI.SelectedValueChanged += mCmbI_SelectedValueChanged;
            mTbRxStatus.TextChanged += mTbRxStatus_TextChanged;
            mTbTxStatus.TextChanged += mTbTxStatus_TextChanged;
            mTbTimeStampStatus.TextChanged += mTbTimeStampStatus_TextChanged;
        }
        /// <summary>
        /// Generic handler to handle the time stamp status text being changed.
        /// </summary>
        private void mTbTimeStampStatus_TextChanged(object sender, EventArgs e)
        {
            ValidateDataSize((TextBoxX)sender, m_NodeTimeStampVal);
        }
        /// <summary>
        /// Generic handler to handle the Tx Status being changed.
        /// </summary>
        private void mTbTxStatus_TextChanged(object sender, EventArgs e)
        {
            ValidateDataSize((TextBoxX)sender, m_NodeTxStatusVal);
        }
        /// <summary>
        /// Generic handler to handle the Rx Status being changed
        /// </summary>
        private void mTbRxStatus_TextChanged(object sender, EventArgs e)
        {
            ValidateDataSize((TextBoxX)sender, m_NodeRxStatusVal);
        }
        /// <summary>
        /// Generic handler to handle the xtra data index being changed
        /// </summary>
        private void mIIXDataSize_TextChanged(object sender, EventArgs e)
        {
            ValidateDataSize((IntegerInput)sender, m_NodeXtraDataIDXVal);
        }
        /// <summary>
        /// Generic handler to handle the Data size number input text being changed
        /// </summary>
        private void mIIDataSize_TextChanged(object sender, EventArgs e)
        {
            ValidateDataSize((IntegerInput)sender, m_NodeDataSizeVal);
        }
        /// <summary>
        /// Generic handler for the combo box for protocol selection being changed
        /// </summary>
        private void mCmbI_SelectedValueChanged(object sender, EventArgs e)
        {
            ValidateDataSize((ComboBoxEx)sender);
        }
        /// <summary>
        /// Generic handler for xtra data index being changed
        /// </summary>
        private void mIIXDataSize_ValueChanged(object sender, EventArgs e)
        {
            // Internal Validation
            try
            {
                // If the text does not parse, the grid highlight is left as it was. The node icon
                // already shows the error.
                ValidateDataSize((IntegerInput)sender, m_NodeXtraDataIDXVal);
            }
            catch (Exception)
            {
                return;
            }
            // Graphical changes
            ExtraDataMarker(InputMsg1, mIIXDataSize.Value);
        }
        /// <summary>
        /// Generic handler for the data size being changed.
        /// </summary>
        private void mIIDataSize_ValueChanged(object sender, EventArgs e)
        {
            // Graphical Changes
            SetDataMarkers();
        }
        /// <summary>
        /// Changes the style of the Data Markers to reflect proper sizes. Then considers following the same protocol for extra data markers.
        /// </summary>
        private void SetDataMarkers()
        {
            // The steps run in order, and the first failure returns. A bad data size therefore
            // leaves the extra-data highlight untouched, and only the failing node gets the red
            // cross.
            try
            {
                ValidateDataSize(mIIXDataSize,m_NodeXtraDataIDXVal) ;
                // If this try block fails, the data size marker changes
                try
                {
                    // This sets which cells are editable. It has to run before ExtraDataMarker,
                    // because that method only recolours cells that are not read-only.
                    DisableUselessDataBoxes(InputMsg1, (int)mIIDataSize.ValueObject);
                }
                catch (Exception)
                {
                   m_NodeDataSizeVal.Image = Properties.Resources.CrossIconRed;
                    return;
                }
                // if this try block fails, the extra data index marker changes
                try
                {
                    ExtraDataMarker(InputMsg1, mIIXDataSize.Value);
                }
                catch (Exception)
                {
                    m_NodeXtraDataIDXVal.Image = Properties.Resources.CrossIconRed;
                    return;
                }
                // Other wise, both data fields are fine.
                mIIXDataSize.BackgroundStyle.Class = "DateTimeInputBackground";
                m_NodeXtraDataIDXVal.Image = null;
                m_NodeDataSizeVal.Image = null;
            }
            // Catches the entire function if ExtraDataMarker Fails.
            catch (Exception)
            {
                m_NodeXtraDataIDXVal.Image = Properties.Resources.CrossIconRed;
            }
        }
        /// <summary>
        /// Performs internal protocol Validation
        /// </summary>
        /// <param name="CmBXt">Protocol combo box</param>
        private void ValidateDataSize(ComboBoxEx CmBXt)
        {
            // An index of -1 means nothing is selected. That is the only state this check flags.
            if (CmBXt.SelectedIndex < 0)
            {
                m_NodeProtocolVal.Image = Properties.Resources.CrossIconRed;
                return;
            }
            m_NodeProtocolVal.Image = null;
        }
        /// <summary>
        /// Validates the text of a text box and stores the parsed value in its tag.
        /// </summary>
        /// <param name="Tbxpt">Text box to validate</param>
        /// <param name="nde">Root Node associated with the text box</param>
        private void ValidateDataSize(TextBoxX Tbxpt, Node nde)
        {
            try
            {
                // Tag is updated only on a successful parse. After a failure it keeps the last
                // good value, and SetupMPTM would use that value.
                Tbxpt.Tag = ValidateDataSize(Tbxpt.Text);
                nde.Image = null;
            }
            catch (Exception)
            {
                nde.Image = Properties.Resources.CrossIconRed;
                return;
            }
        }
        /// <summary>
        /// Validates the value of a number input box.
        /// </summary>
        /// <param name="IIpt">IntegerInput box</param>
        /// <param name="nde">Root Node associated with the InputBox</param>
        private void ValidateDataSize(IntegerInput IIpt, Node nde)
        {
            // Validate internal data. 
            try
            {
                // The parsed value is written back to Value. Text above int.MaxValue makes
                // Convert.ToInt32 throw, so that text only shows the red cross.
                IIpt.Tag = ValidateDataSize(IIpt.Text);
                IIpt.Value = Convert.ToInt32((uint)IIpt.Tag);
                IIpt.BackgroundStyle.Class = "DateTimeInputBackground";
                nde.Image = null;
            }
            catch (Exception e)
            {
                nde.Image = Properties.Resources.CrossIconRed;
                return;
            }
        }
        /// <summary>
        /// Simplified validation method.
        /// </summary>
        /// <param name="Text">Incoming text from a Text Box</param>
        /// <returns>Converted value of Text</returns>
        private uint ValidateDataSize(string Text)
        {
            string p;
            // The "0x" prefix is case-sensitive and selects hex. Anything else must be a plain
            // unsigned decimal. Empty or negative text throws.
            if (Text.StartsWith("0x"))
            {
                p = Text.Substring(2);
                try
                {
                    return Convert.ToUInt32(p, 16);
                }
                catch (Exception e)
                {
                    // The message is rewrapped so callers only need to catch Exception.
                    throw new Exception(e.Message);
                }
            }
            else
            {
                uint i = 0;
                if (uint.TryParse(Text, out i))
                {
                    return i;
                }
                else
                {
                    throw new Exception("Parsing the Value failed.");
                }
            }
        }
        #endregion
        #region Form Manipulation
        /// <summary>
        /// Changes the style of the text boxes based on the value passed to it. 
        /// </summary>
        /// <param name="DgV">Datagridview to make changes to</param>
        /// <param name="DataSz">The current amount of data that the protocol would like to send.</param> 
        private void DisableUselessDataBoxes(DataGridViewX DgV, int DataSz)
        {
            // A data size of 0 or less makes every cell read-only, which is handled in the else
            // branch.
            if (mIIDataSize.Value > 0)
            {
                // Worked example: DataSz 7 gives 4128 - 7 = 4121, and 4121 % 8 = 1. So Columns = 7
                // and RowNo = 0: cells 0..6 of row 0 stay editable, and everything from row 0,
                // column 7 onward is disabled. Because 4128 is a multiple of 8, Columns always
                // comes out as 8 minus (size % 8), or 8 when the size divides evenly.
                int XtraDataIdx = (int)J2534DataSize - (int)mIIDataSize.ValueObject;
                int RowNo = DataSz / DataTableColumns;
                int Columns = DataTableColumns - ((XtraDataIdx % DataTableColumns)); // Gives us the amount of columns.
                // Rows up to and including RowNo are re-enabled first, which undoes an earlier,
                // smaller data size.
                for (int k = 0; k < RowNo + 1 && k < MaxRows; k++)
                {
                    for (int j = 0; j < DataTableColumns; j++)
                    {
                        if (DgV.Rows[k].Cells[j].ReadOnly)
                        {
                            enableCell(DgV.Rows[k].Cells[j], true);
                        }
                    }
                }
                // When the size fills whole rows, Columns is 8. For example, with size 16, RowNo
                // drops from 2 to 1, row 1 disables no cells, and rows 2 and later are fully
                // disabled.
                if ((Columns % DataTableColumns) == 0)
                {
                    RowNo--;
                }
                for (int k = RowNo; k < MaxRows; k++)
                {
                    for (int j = Columns; j < DataTableColumns; j++)
                    {
                        enableCell(DgV.Rows[k].Cells[j], false);
                    }
                    // Only the first affected row is partial. Every later row is disabled from
                    // column 0.
                    Columns = 0;
                }
            }
            else
            {
                for (int k = 0; k < MaxRows; k++)
                {
                    for (int j = 0; j < DataTableColumns; j++)
                    {
                        // This guards the first call, which may run before any rows exist.
                        if (DgV.Rows.Count == 0)
                            return;
                        enableCell(DgV.Rows[k].Cells[j], false);
                    }
                }
            }
        }
        /// <summary>
        /// Marks data with a color change based on the amount of BYTES the Rx event specified.
        /// </summary>
        /// <param name="DgV">DataGridView that needs to be modified</param>
        /// <param name="DataSz">The amount of bytes to Mark</param>
        private void ExtraDataMarker(DataGridViewX DgV, int DataSz)
        {
            // With no data there are no editable cells to mark.
            if (mIIDataSize.Value == 0) return;
            if (mIIDataSize.Value > 0)
            {
                // Worked example: DataSz 10 gives RowNo 1, remainder 2 and Columns 6. Rows 0..1
                // are reset to the default colours, then colouring starts at row 1, column 2,
                // which is byte index 10. With DataSz 16, colouring starts at row 2, column 0.
                int RowNo = DataSz / DataTableColumns;
                int RemainderData = DataSz % DataTableColumns;
                int Columns = (DataTableColumns - (RemainderData));
                // Anything above RowNo is normally classified as default and enabled
                for (int k = 0; k < RowNo + 1 && k < MaxRows; k++)
                {
                    for (int j = 0; j < DataTableColumns; j++)
                    {
                        // Read-only cells keep the grey set by enableCell. Only the editable bytes
                        // inside the data size get the extra-data colour.
                        if (!DgV.Rows[k].Cells[j].ReadOnly)
                        {
                            DgV.Rows[k].Cells[j].Style.BackColor = DgV.Rows[k].Cells[j].OwningColumn.DefaultCellStyle.BackColor;
                            DgV.Rows[k].Cells[j].Style.ForeColor = DgV.Rows[k].Cells[j].OwningColumn.DefaultCellStyle.ForeColor;
                        }
                    }
                }
                if (Columns == 0)
                    return;
                for (int k = RowNo; k < MaxRows; k++)
                {
                    for (int j = DataTableColumns - Columns; j < DataTableColumns; j++)
                    {
                        if (!DgV.Rows[k].Cells[j].ReadOnly)
                        {
                            DgV.Rows[k].Cells[j].Style.BackColor = Color.Lavender;
                            DgV.Rows[k].Cells[j].Style.ForeColor = Color.Black;
                        }
                    }
                    // Every row after the first is coloured from column 0, because DataTableColumns -
                    // Columns = 0.
                    Columns = DataTableColumns;   // Reset the data point to 0
                }
            }
        }
        /// <summary>
        /// Generic cell enabler routine
        /// </summary>
        /// <param name="dc">DataCell of the DataView</param>
        /// <param name="enabled">If the cell should be editable.</param>
        private void enableCell(DataGridViewCell dc, bool enabled)
        {
            // ReadOnly is what the marker methods test, so the colours and the editability have to
            // change together.
            dc.ReadOnly = !enabled;
            if (enabled)
            {
                dc.Style.BackColor = dc.OwningColumn.DefaultCellStyle.BackColor;
                dc.Style.ForeColor = dc.OwningColumn.DefaultCellStyle.ForeColor;
            }
            else
            {
                dc.Style.BackColor = Color.LightGray;
                dc.Style.ForeColor = Color.DarkGray;
            }
        }
        /// <summary>
        /// Generic textbox setup
        /// </summary>
        private void genericTBSetup(TextBoxX tbX)
        {
            tbX.Border.Class = "TextBoxBorder";
            tbX.Border.CornerType = eCornerType.Square;
            tbX.Text = "0";
        }
        /// <summary>
        /// Generic Integer Input box setup
        /// </summary>
        private void genericIISetup(IntegerInput IIx)
        {
            IIx.BackgroundStyle.Class = "DateTimeInputBackground";
            IIx.BackgroundStyle.CornerType = eCornerType.Square;
            IIx.ButtonFreeText.Shortcut = eShortcut.F2;
            IIx.ShowUpDown = true;

        }
        #endregion

        #region Table Graphics
        /// <summary>
        /// Creates a generic datatable with the 0,1,2,3 setup that's needed.
        /// </summary>
        /// <param name="DgvX">Datagridview to create a table for</param>
        private void SetupMsgData(DataGridViewX DgvX)
        {
            // This rebuilds the full MaxRows × 8 grid filled with zeros. The constructor that
            // loads a message relies on all the rows existing before it copies data in.
            DgvX.Rows.Clear();
            for (int i = 0; i < MaxRows; i++)
            {
                DgvX.Rows.Add();
                DgvX.Rows[i].HeaderCell.Value = i.ToString();
                for (int j = 0; j < DataTableColumns; j++)
                {
                    DgvX.Rows[i].Cells[j].Value = 0;
                }
            }
            // This is called directly to draw the initial markers. The null arguments are fine
            // because the handler ignores them.
            mIIDataSize_ValueChanged(null, null);
        }
        #endregion

        #endregion

        #region Events
        private void CreateMessage_Load(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Prevents the Nodes from being collapsed.
        /// </summary>
        private void advTree1_BeforeCollapse(object sender, AdvTreeNodeCancelEventArgs e)
        {
            // Every collapse is cancelled, so the field nodes that host the input controls always
            // stay visible.
            e.Cancel = true;
        }
        /// <summary>
        /// Generic event that validates and exports the data from the Message Manager.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // When validation is switched off in the Tools menu, MsgValidate is skipped and the
            // message is saved whatever the sizes, name or protocol are.
            if (btn_EnableValidation.Checked)
            {
                if (MsgValidate())
                {
                    // The message is built before the overwrite prompt. If the user answers No,
                    // m_MPTM still holds the built message, but the dialog stays open and nothing
                    // is committed.
                    SetupMPTM();
                    // Before we commit the message to the database, make sure that it doesn't exist. If it does, prompt then overwrite.
                    if (DataBase.CheckIfMessageExists(DataBase.GetStagedMessages(), mTbName.Text))
                    {
                        TaskDialogInfo tdi = new TaskDialogInfo();
                        tdi.DialogButtons = eTaskDialogButton.Yes | eTaskDialogButton.No;
                        tdi.Header = "Message Exists";
                        tdi.TaskDialogIcon = eTaskDialogIcon.ShieldWarning;
                        tdi.Text = "Would you like to overwrite the existing message. Select no and change the message name to store a new message.";
                        tdi.Title = "Conflict";
                        eTaskDialogResult res = TaskDialog.Show(tdi);
                        if (res == eTaskDialogResult.No)
                            return;
                    }
                    // The staged store is looked up again for the commit, and the entry is keyed
                    // by the name box text.
                    DataBase.CommitMessage(DataBase.GetStagedMessages(), mTbName.Text);
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                SetupMPTM();
                // Before we commit the message to the database, make sure that it doesn't exist. If it does, prompt then overwrite.
                if (DataBase.CheckIfMessageExists(DataBase.GetStagedMessages(), mTbName.Text))
                {
                    TaskDialogInfo tdi = new TaskDialogInfo();
                    tdi.DialogButtons = eTaskDialogButton.Yes | eTaskDialogButton.No;
                    tdi.Header = "Message Exists";
                    tdi.TaskDialogIcon = eTaskDialogIcon.ShieldWarning;
                    tdi.Text = "Would you like to overwrite the existing message. Select no and change the message name to store a new message.";
                    tdi.Title = "Conflict";
                    eTaskDialogResult res = TaskDialog.Show(tdi);
                    if (res == eTaskDialogResult.No)
                        return;
                }
                DataBase.CommitMessage(DataBase.GetStagedMessages(), mTbName.Text);
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        /// <summary>
        /// Sets up the package to be passed to another method and then handled. OKbutton Supplementary method.
        /// </summary>
        private void SetupMPTM()
        {
            m_MPTM = new MPTM();
            m_MPTM.SetMsgName(mTbName.Text);
            // Put the input data in first.
            for (int i = 0; i < MaxRows; i++)
            {
                for (int j = 0; j < DataTableColumns; j++)
                {
                    int k = 0;
                    // Each cell's text is reparsed according to the current editor mode. On
                    // failure k stays 0, so that byte is stored as 0.
                    bool error = GetValueOfCell(InputMsg1.Rows[i].Cells[j].Value.ToString(), out k);
                    m_MPTM.Message.Data[(i * DataTableColumns) + j] = (byte)k;
                }
            }
            // The sizes come from the controls' Value. The protocol ID is the combo position
            // described in the constructor.
            m_MPTM.Message.DataSize = (uint)mIIDataSize.Value;
            m_MPTM.Message.ExtraDataIndex = (uint)mIIXDataSize.Value;
            m_MPTM.Message.ProtocolID = (uint)mCmbI.SelectedIndex;
            // A null Tag is stored as 0.
            m_MPTM.Message.RxStatus = mTbRxStatus.Tag == null ? 0 : Convert.ToUInt32(mTbRxStatus.Tag);
            m_MPTM.Message.TxFlags = mTbTxStatus.Tag == null ? 0 : Convert.ToUInt32(mTbTxStatus.Tag);
            m_MPTM.Message.Timestamp = mTbTimeStampStatus.Tag == null ? 0 : Convert.ToUInt32(mTbTimeStampStatus.Tag);
        }
        /// <summary>
        /// Validates the message to ensure that proper fields are set.
        /// </summary>
        private bool MsgValidate()
        {
            try
            {
                // The checks run in a fixed order, and only the first failing one is reported:
                // sizes, then the default name, then forbidden characters, then the protocol.
                if (mIIXDataSize.Value > mIIDataSize.Value)
                {
                    #region Task Dialog: Error Sizes
                    TaskDialogInfo tdi = new TaskDialogInfo();
                    tdi.DialogButtons = eTaskDialogButton.Ok;
                    tdi.Header = "Data Markers Mismatch";
                    tdi.TaskDialogIcon = eTaskDialogIcon.ShieldWarning;
                    tdi.Text = "The extra data marker should not be greater than the actual set amount of data points.";
                    tdi.Title = "Data size mismatch";
                    TaskDialog.Show(tdi);
                    #endregion
                    return false;
                }
                else if (mTbName.Text == DefaultMessageName)
                {
                    #region Task Dialog: Default Name
                            TaskDialogInfo tdi = new TaskDialogInfo();
                            tdi.DialogButtons = eTaskDialogButton.Ok;
                            tdi.Header = "No name specified";
                            tdi.TaskDialogIcon = eTaskDialogIcon.ShieldWarning;
                            tdi.Text = "Please change the name of the message from the default to something of meaning. ";
                            tdi.Title = "Specify a name.";
                            eTaskDialogResult telr = TaskDialog.Show(tdi);
                    #endregion
                    return false;

                }
                else if (mTbName.Text.Contains('<') || mTbName.Text.Contains('>') || mTbName.Text.Contains('[') || mTbName.Text.Contains(',') || mTbName.Text.Contains(']') || mTbName.Text.Contains('(') || mTbName.Text.Contains(')'))
                {
                    
                    #region Task Dialog: Invalid Name Specified
                            TaskDialogInfo tdi = new TaskDialogInfo();
                            tdi.DialogButtons = eTaskDialogButton.Ok;
                            tdi.Header = "Invalid Name Specified.";
                            tdi.TaskDialogIcon = eTaskDialogIcon.ShieldWarning;
                            tdi.Text = "Please do not use any special characters in the name field. Remove them and try again.";
                            tdi.Title = "Error: Invalid Name.";
                            TaskDialog.Show(tdi);
                    #endregion
                    return false;
                }
                else if (mCmbI.SelectedIndex == -1)
                {
                    #region Task Dialog: No Protocol Specified
                    TaskDialogInfo tdi = new TaskDialogInfo();
                    tdi.DialogButtons = eTaskDialogButton.Ok;
                    tdi.Header = "No protocol specified";
                    tdi.TaskDialogIcon = eTaskDialogIcon.ShieldWarning;
                    tdi.Text = "Select a protocol from the protocol pulldown.";
                    tdi.Title = "Specify a protocol.";
                    eTaskDialogResult telr = TaskDialog.Show(tdi);
                    #endregion
                    return false;
                }
            }
            catch (Exception e)
            {
                #region Task Dialog: Generic Exception
                TaskDialogInfo t = new TaskDialogInfo();
                t.DialogButtons = eTaskDialogButton.Ok;
                t.Header = "Exception";
                t.TaskDialogIcon = eTaskDialogIcon.ShieldWarning;
                t.Text = "An Exceptionw was thrown when validating. Please check your values and retry.\r\nException: "+e.Message+"\r\n"; 
                t.Title = "Exception Thrown";
                TaskDialog.Show(t);
                #endregion
                return false;
            }

            return true;
        }
        /// <summary>
        /// Exits the form, with the default data.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // The caller sees no message after a cancel.
            m_MPTM = null;
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Enables validation based on the state of the checkbox control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_EnableValidation_Click(object sender, EventArgs e)
        {
            if (btn_EnableValidation.Checked)
                btn_EnableValidation.Image = Properties.Resources.accept;
            else
                btn_EnableValidation.Image = Properties.Resources.cancel;
        }
        /// <summary>
        /// Validates the cells entries when in hex mode, then converts data into decimal for proper storage method.
        /// </summary>
        private void InputMsg1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int data = 0;
            // After an edit, the cell value is replaced by a plain int. Text that does not parse
            // shows an error and resets the cell to 0.
            string val = InputMsg1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim();
            if (!GetValueOfCell(val, out data))
            {
                InputMsg1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                return;
            }
            InputMsg1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = data;
        }
        /// <summary>
        /// Validates the data that's input into the datagridview;
        /// </summary>
        /// <param name="source">Incoming text from the input message</param>
        /// <param name="value">Representing the decimal value of the string</param>
        /// <returns>True on valid data, false on error</returns>
        private bool GetValueOfCell(string Source, out int value)
        {
            string Cell = Source;
            #region Partial Input
            // Text containing both "." and "0x" is rejected before either mode's parser runs.
            if (Cell.Contains("."))
            {
                if (Cell.Contains("0x"))
                {
                    ShowError("Number format is incorrect; Detected both Hexadecimal and Decimal Specifiers. Please correct before continuing.", "Invalid Data");
                    value = 0;
                    return false;
                }
            }
            #endregion
            if (!swBtn_EditorMode.Value)
            {
                #region Hexadecimal
                int data = 0;
                if (Cell.StartsWith("0x"))
                {
                    Cell = Cell.Replace("0x", "");
                }
                // Just in case its a partial input (End detection)
                if (Cell.EndsWith("."))
                {
                    string temp = Cell.Substring(0, Cell.IndexOf("."));
                    if (!int.TryParse(temp, out data))
                    {
                        ShowError("Number format is incorrect. Please correct before continuing.", "Invalid Data");
                        value = 0;
                        return false;
                    }
                }
                else if (!int.TryParse(Cell, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out data))
                {
                    ShowError("Number format is incorrect. Please correct before continuing.", "Invalid Data");
                    value = 0;
                    return false;
                }
                // Both modes accept only 0..255, so that the cast to byte in SetupMPTM cannot
                // wrap.
                if (data > 0xFF || data < 0)
                {
                    ShowError("Number format is incorrect. Please ensure that the number selected is greater than 0, and less than 255. Please correct before continuing.", "Invalid Data");
                    value = 0;
                    return false;
                }
                value = data;
                return true;
                #endregion
            }
            else if (swBtn_EditorMode.Value == true)
            {
                #region Decimal
                int D = 0;
                if (Cell.Contains("."))
                {
                    Cell = Cell.Substring(0, Cell.IndexOf("."));        // Strip off the "." if the user is typing partial entries
                }
                // Decimal mode still accepts a "0x" prefix as hex. For example, "0x1F" gives 31.
                if (Cell.StartsWith("0x"))
                {
                    if (!int.TryParse(Cell.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out D))
                    {
                        ShowError("Number format is incorrect. Please correct before continuing.", "Invalid Data");
                        value = 0;
                        return false;
                    }
                }
                else if (!int.TryParse(Cell, out D))
                {
                    ShowError("Number format is incorrect. Please correct before continuing.", "Invalid Data");
                    value = 0;
                    return false;
                }
                if (D > 0xFF || D < 0)
                {
                    ShowError("Number format is incorrect. Please ensure that the number selected is greater than 0, and less than 255. Please correct before continuing.", "Invalid Data");
                    value = 0;
                    return false;
                }
                value = D;
                return true;
                #endregion
            }
            // This cannot be reached, because the two branches above cover both switch states.
            value = 0;
            return false;
        }
        /// <summary>
        /// Generic Maths error handler.
        /// </summary>
        /// <param name="Txt">Text of dialog</param>
        /// <param name="Tytle">Tytle of dialog</param>
        private void ShowError(string Txt, string Tytle)
        {
            TaskDialogInfo tdi = new TaskDialogInfo();
            tdi.TaskDialogIcon = eTaskDialogIcon.ShieldError;
            tdi.Header = "Error";
            tdi.Text = Txt;
            tdi.Title = Tytle;
            tdi.DialogButtons = eTaskDialogButton.Ok;
            eTaskDialogResult eT = TaskDialog.Show(tdi);
        }
        #endregion
    }
}
