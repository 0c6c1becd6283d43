using System;
using System.Linq;

namespace ElroLio.Toolbox.Core.ExternalData.ExternalMode
{
    public static class Service1MonitorsNode
    {
        /// <summary>
        /// Returns a Main Monitor Pids
        /// </summary>
        /// <param name="PIDInfo">The PID number.</param>
        /// <returns>Service1MonitorsMode.</returns>
        public static Service1MonitorsMode GenerateNodesService1(int PIDInfo)
        {
            // Passing 1 keeps the additional feature checks enabled; the two-argument overload
            // does not read this value.
            return GenerateNodesService1(PIDInfo, 1);
        }

        /// <summary>
        /// Generates the nodes service1.
        /// </summary>
        /// <param name="PIDInfo">The PID number.</param>
        /// <param name="AdditionalFeatures"><c>0</c> will cancel any check for Additional Features; otherwise, we will return a PID.</param>
        /// <returns>Service1MonitorsMode.</returns>
        public static Service1MonitorsMode GenerateNodesService1(int PIDInfo, int AdditionalFeatures)
        {
    
            // FirstOrDefault returns null when no row matches, and that case is handled below by
            // showing an error and returning null.
            OBD2Service1Ex t = J2534.ExtLib.SQLManage.RefBaseContext.OBD2Service1Ex.Where(c => c.PidID == PIDInfo).FirstOrDefault();

            if (t == null)
            {
                // Error...
                AppWndHelpers.ShowError(JPM.CurrentParentWindowHandle, "Error", "Database returned no value.", "No context was returned from the database. Please check your installation of the Toolbox. If this continues, please call support.");

                return null;
            }


            // Parse enum will return
            PID_Type t1;
            try
            {
                // Enum.Parse is case-sensitive here, and it throws on an unknown name, which the
                // catch turns into an error message and a null result.
                t1 = (PID_Type)Enum.Parse(typeof(PID_Type), t.Type);
            }
            catch (Exception)
            {
                AppWndHelpers.ShowError(JPM.CurrentParentWindowHandle, "Error", "Type can not be parsed", "Type can not be parsed: " + t.Type);

                return null;
            }

            Service1MonitorsMode tn = new Service1MonitorsMode(t, t1);

            return tn;

        }

        public class Service1MonitorsMode
        {
            #region Private Class Variables

            private PID_Type m_Type;

            private int m_DataSize;

            private int m_ParentID;

            private QueryPID.ScalingClass Scaler;

            private string m_OutputVal;

            private DevComponents.AdvTree.Cell m_Cell;

            // Used if we want to alter values through threads
            private InvokedCellWrite m_DEL_InvokedCellWrie;

            private System.Collections.ArrayList SubEncodedItems;

            private string m_Name = "Unspecified";

            private string m_Description = "Unspecified";

            #endregion

            #region Constructors

            /// <summary>
            /// Sets up the scaling and size information of a Service 1 PID.
            /// </summary>
            /// <param name="x">The database row of the PID.</param>
            /// <param name="Type">The type of the PID.</param>
            public Service1MonitorsMode(OBD2Service1Ex x, PID_Type Type)
            {
                m_DEL_InvokedCellWrie = new InvokedCellWrite(WriteCellValue);

                m_Type = Type;

                m_ParentID = x.PidID;

                m_Name = x.Name;

                m_Description = x.Description;

                this.Scaler = new QueryPID.ScalingClass(x.Min, x.Max, x.Offset, x.Multiplier ?? 1d, x.Units ?? string.Empty);

                // A null or zero Scaling keeps the values from the database row; any other value
                // is passed to QueryPID.SetScaler as well.
                if (x.Scaling.HasValue && x.Scaling.Value != 0)
                {
                    QueryPID.SetScaler(Scaler, x.Scaling.Value);
                }

                SetupSize(Type);

                // Only Encoded PIDs load sub items. For every other type SubEncodedItems stays
                // null, which ReturnSubNodes never touches because it checks the type first.
                if (Type == PID_Type.Encoded)
                {
                    SubEncodedItems = new System.Collections.ArrayList();
                    SetupExtraSettings();
                }
            }

            #endregion

            #region Public Properties

            public string Units
            {
                get
                {
                    return Scaler.Units;
                }
            }

            public string Name
            {
                get
                {
                    return m_Name;
                }
            }

            public string Description
            {
                get
                {
                    return m_Description;
                }
            }

            public double Min
            {
                get
                {
                    return Scaler.Min;
                }
            }

            public double Max
            {
                get
                {
                    return Scaler.Max;
                }
            }

            public double Offset
            {
                get
                {
                    return Scaler.Offset;
                }
            }

            public double Multiplier
            {
                get
                {
                    return Scaler.Multiplier;
                }
            }

            public int NumBytes
            {
                get
                {
                    return m_DataSize;
                }
            }

            public int ParentID
            {
                get
                {
                    return m_ParentID;
                }
            }

            public string LastOutputValue
            {
                get
                {
                    return m_OutputVal;
                }
            }

            public DevComponents.AdvTree.AdvTree AdvTreeObj
            {
                get;
                set;
            }

            public DevComponents.AdvTree.Node AdvTreeNode
            {
                get;
                set;
            }

            public DevComponents.AdvTree.Cell AdvTreeValueCell
            {
                get
                {
                    return m_Cell;
                }
            }

            public DevComponents.DotNetBar.SuperTooltip ToolTip
            {
                get;
                set;
            }

            #endregion

            #region Private Methods

            private void WriteCellValue(DevComponents.AdvTree.Cell Cel, string Value)
            {
                if (Cel == null || Cel.TreeControl == null)
                {
                    return;
                }

                // Cell text must be set on the tree's UI thread, so calls from another thread are
                // marshalled through the delegate, which calls back into this method.
                if (Cel.TreeControl.InvokeRequired)
                {
                    Cel.TreeControl.Invoke(this.m_DEL_InvokedCellWrie, new object[] { Cel, Value });
                    return;
                }

                if (Cel != null)
                {
                    Cel.Text = Value;
                }
            }

            /// <summary>
            /// Loads all the sub encoded items of this PID, ordered by their index.
            /// </summary>
            private void SetupExtraSettings()
            {
                // Items are ordered by IDX because ReturnSubNodes resolves each dependency by
                // searching only the items before and including the current one.
                IOrderedQueryable<OBD2Service1Encoded> Items = J2534.ExtLib.SQLManage.RefBaseContext.OBD2Service1Encoded.Where(c => c.PidID == this.ParentID).OrderBy(c => c.IDX);

                if (Items == null)
                {
                    return;
                }

                if (SubEncodedItems == null)
                {
                    SubEncodedItems = new System.Collections.ArrayList();
                }

                foreach (OBD2Service1Encoded x in Items)
                {
                    SubEncodedItems.Add(new SubEncodedItem(x));
                }
            }

            private void SetupSize(PID_Type Type)
            {
                switch (Type)
                {
                    case PID_Type.Byte:
                        m_DataSize = 1;
                        return;
                    case PID_Type.Integer:
                        m_DataSize = 2;
                        return;
                    case PID_Type.PID:
                        m_DataSize = 1;
                        return;
                    case PID_Type.Encoded:
                        m_DataSize = -1;
                        return;
                    default:
                        throw new ApplicationException("Unsupported type found in database. Please reinstall the application.");
                }
            }

            private string GetValue(byte[] BytArray, int Sz)
            {
                // Encoded PIDs skip the size check because their size is -1 and each sub item
                // picks its own byte.
                if (Sz != m_DataSize && m_Type != PID_Type.Encoded)
                {
                    return m_OutputVal = "Incorrect Data Size.";
                }

                switch (m_Type)
                {
                    case PID_Type.PID:
                        // For a PID-type entry the response byte is itself a PID number, and the
                        // name of that PID is looked up and shown.
                        int PValue = BytArray[0];

                        OBD2Service1Ex t = J2534.ExtLib.SQLManage.RefBaseContext.OBD2Service1Ex.Where(c => c.PidID == PValue).FirstOrDefault();

                        if (t == null)
                        {
                            m_OutputVal = "Unsuported PID";
                            WriteCellValue(this.AdvTreeValueCell, m_OutputVal);
                            return m_OutputVal;
                        }

                        m_OutputVal = t.Name;
                        WriteCellValue(this.AdvTreeValueCell, m_OutputVal);
                        return m_OutputVal;

                    case PID_Type.Byte:
                        int ByteValue = BytArray[0];
                        // The raw byte is scaled linearly. Example: byte 100 with multiplier 0.5
                        // and offset -40 gives "10" followed by the units.
                        double ScaledByte = ByteValue * this.Multiplier + this.Offset;

                        m_OutputVal = string.Format("{0} {1}", ScaledByte.ToString(), this.Units);
                        WriteCellValue(this.AdvTreeValueCell, m_OutputVal);
                        return m_OutputVal;

                    case PID_Type.Integer:
                        // ToUInt16 reads the two bytes from offset 0 that the size check above
                        // lets through.
                        int IntValue = BitConverter.ToUInt16(BytArray, 0);
                        double ScaledInt = IntValue * this.Multiplier + this.Offset;

                        m_OutputVal = string.Format("{0} {1}", ScaledInt.ToString(), this.Units);
                        WriteCellValue(this.AdvTreeValueCell, m_OutputVal);
                        return m_OutputVal;

                    case PID_Type.Encoded:
                        m_OutputVal = "See below for the extended results.";
                        // The nodes built here are discarded; this call is only made to decode
                        // every sub item and update their state and cells.
                        ReturnSubNodes(this.ToolTip, BytArray);
                        WriteCellValue(this.AdvTreeValueCell, m_OutputVal);
                        return m_OutputVal;

                    default:
                        return m_OutputVal = "Unsuported PID Type";
                }
            }

            #endregion

            #region Public Methods

            /// <summary>
            /// Clears the node's Tag first so the node no longer refers back to this object before
            /// it is disposed.
            /// </summary>
            public void Destroy()
            {
                if (this.AdvTreeNode != null)
                {
                    this.AdvTreeNode.Tag = null;
                    this.AdvTreeNode.Dispose();
                    this.AdvTreeNode = null;
                }

                if (m_Cell != null)
                {
                    m_Cell.Dispose();
                    m_Cell = null;
                }

                Scaler = null;
            }

            /// <summary>
            /// Queries our value from the returned data.
            /// </summary>
            /// <param name="BytArray">The returned data.</param>
            /// <returns>Returns a query result.</returns>
            public string GetValue(byte[] BytArray)
            {
                return GetValue(BytArray, BytArray.Length);
            }

            /// <summary>
            /// Queries all the sub encoded items and returns the nodes of those that are visible.
            /// </summary>
            /// <param name="sToolTip">The SToolTip.</param>
            /// <param name="Value">The returned data.</param>
            /// <returns>The visible sub nodes.</returns>
            public DevComponents.AdvTree.Node[] ReturnSubNodes(DevComponents.DotNetBar.SuperTooltip sToolTip, byte[] Value)
            {
                System.Collections.ArrayList Nodes = new System.Collections.ArrayList();

                if (m_Type == PID_Type.Encoded)
                {
                    SubEncodedItem Item;
                    SubEncodedItem Parent;

                    for (int i = 0; i < SubEncodedItems.Count; i++)
                    {
                        Item = (SubEncodedItem)SubEncodedItems[i];

                        // Values are decoded in list order before the dependency checks, so every
                        // parent found earlier in the list already holds this response's value.
                        try
                        {
                            Item.GetValue(Value, true);
                        }
                        catch (Exception)
                        {
                            // A decode failure in any one item abandons the whole PID and shows no
                            // sub nodes, not just the failing item.
                            return new DevComponents.AdvTree.Node[0];
                        }

                        // DependentID -1 always hides the item; 0 hides it only when it is a
                        // title; any positive value is treated as the IDX of another item.
                        if (Item.DependentID == -1)
                        {
                            Item.Visible = false;
                        }
                        else if (Item.DependentID == 0)
                        {
                            if (Item.IsTitle)
                            {
                                Item.Visible = false;
                            }
                        }
                        else if (Item.DependentID > 0)
                        {
                            // The search only runs from the first item up to and including the
                            // current one, so a dependency is resolved only when the parent's IDX
                            // appears at or before the dependent item in the IDX-ordered list.
                            for (int j = 0; j <= i; j++)
                            {
                                Parent = (SubEncodedItem)SubEncodedItems[j];

                                if (Parent.IDX != Item.DependentID)
                                {
                                    continue;
                                }

                                // An item that names its own IDX as its dependency gets its result
                                // overridden by comparing its own numeric value, as text, with its
                                // DependentValue. Example: ObjectVal 1 and DependentValue "1"
                                // marks it passed.
                                if (Parent.IDX == Item.IDX)
                                {
                                    Parent.IsResultOverridden = true;
                                    Parent.ResultOverridenValue = Parent.ObjectVal.ToString() == Item.DependentValue;
                                }
                                else
                                {
                                    // The parent is flagged as overridden even when the dependent
                                    // is a title or not boolean, in which case
                                    // ResultOverridenValue keeps whatever it held before.
                                    Parent.IsResultOverridden = true;

                                    // Only boolean, non-title dependents act on the parent: under
                                    // a title parent they are hidden when the parent's value does
                                    // not match; under a normal parent they hand over their pass
                                    // state, text and name, and are then hidden.
                                    if (!Item.IsTitle && Item.IsBool)
                                    {
                                        if (Parent.IsTitle)
                                        {
                                            if (Parent.ObjectVal.ToString() != Item.DependentValue)
                                            {
                                                Item.Visible = false;
                                            }
                                        }
                                        else
                                        {
                                            Parent.ResultOverridenValue = Item.IsBoolValue;
                                            Parent.Notes = Item.LastOutputValue;
                                            Parent.ResultOverrideTestName = Item.TestName;

                                            if (!Parent.IsTitle)
                                            {
                                                Item.Visible = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    int Count = 0;

                    // Visible items are numbered from 1 in list order, so the numbers shown follow
                    // their position in the list, not IDX.
                    foreach (SubEncodedItem Sub in SubEncodedItems)
                    {
                        if (Sub.Visible)
                        {
                            DevComponents.AdvTree.Node n = Sub.ReturnNode(sToolTip);
                            Count++;
                            n.Text = Count.ToString();
                            Nodes.Add(n);
                        }
                    }
                }

                return (DevComponents.AdvTree.Node[])Nodes.ToArray(typeof(DevComponents.AdvTree.Node));
            }

            /// <summary>
            /// Checks if the result of the first item matches the value the second item depends on.
            /// </summary>
            /// <param name="SubI1">The item whose result is checked.</param>
            /// <param name="SubI2">The item holding the dependent value.</param>
            /// <returns><c>true</c> if they match; otherwise, <c>false</c>.</returns>
            public bool IsEqual(SubEncodedItem SubI1, SubEncodedItem SubI2)
            {
                // For boolean items a DependentValue of "true" or "false" compares the pass state.
                // "1" or "0" compares the shown text with the true or false result text, and any
                // other text is treated as "0".
                if (SubI1.IsBool)
                {
                    bool Parsed;

                    if (bool.TryParse(SubI2.DependentValue, out Parsed))
                    {
                        if (SubI1.IsBoolValue == Parsed)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        bool Expected = false;

                        if (SubI2.DependentValue.Equals("1"))
                        {
                            Expected = true;
                        }
                        else if (SubI2.DependentValue.Equals("0"))
                        {
                            Expected = false;
                        }

                        if (SubI1.LastOutputValue == SubI1.getValueOfBool(Expected))
                        {
                            return true;
                        }
                    }
                }
                else if (SubI1.LastOutputValue == SubI2.DependentValue)
                {
                    return true;
                }

                return false;
            }

            #endregion

            #region Enumerations

            public enum MenuType
            {
                Main = 0,
                EntryUnderEncoded = 1,
                SubEncoded = 2,
                Custom = 3,

            }
            #endregion
        }

        public class SubEncodedItem
        {

            #region Class Fields

            const string UnsupportedString = "Not Supported.";

            #endregion

            #region Private Class Variables

            private int m_IDX;

            int m_PID_ID;

            int m_Start_Bit;

            int m_End_Bit;

            int m_NumByte;

            int m_Scaling;

            string m_Name = string.Empty;

            string m_Description = string.Empty;

            bool m_IsBool;

            string m_Result_True = string.Empty;

            string m_Result_False = string.Empty;

            bool m_IsBoolValue;

            bool m_ResultMarkedTrue;

            int m_DependentID;

            string m_DependentVal = string.Empty;

            byte[] m_ValueArray;

            System.Collections.BitArray m_ValueRaw;

            System.Collections.BitArray m_ValueClean;

            byte[] m_Value;

            long m_TVal;

            QueryPID.ScalingClass m_Scaler;

            /// <summary>
            /// Output for last Value Queried.
            /// </summary>
            string m_OutputVal = string.Empty;

            /// <summary>
            /// An ADVANCE TREE cell. Mostly used to focus on a specific cell so that we could edit a later value.
            /// </summary>
            DevComponents.AdvTree.Cell m_Cell;

            // Used if we want to alter values through threads
            InvokedCellWrite m_DEL_InvokedCellWrite;

            #endregion

            #region Constructors

            /// <summary>
            /// Performance all the relevant setup code to prepare ourselves to deal with data.
            /// </summary>
            /// <param name="x">The {table:OBD2Service1Encoded} { 'A Database Model Class' } object that is tied to us.</param>
            /// <remarks>The Class keeps track of all the relcant settings we need to query ourselves in our Values and setup our AdvInfo to query our values faster in time.</remarks>
            public SubEncodedItem(OBD2Service1Encoded x)
            {
                m_DEL_InvokedCellWrite = new InvokedCellWrite(WriteCellValue);

                // A null IDX becomes 0, and a null DependentID below also becomes 0, which means
                // the item depends on nothing.
                m_IDX = x.IDX ?? 0;

                m_PID_ID = x.PidID;

                m_Name = x.TestName;

                m_Description = x.Description;

                m_Start_Bit = x.StartBit;

                m_End_Bit = x.EndBit;

                m_NumByte = x.NumBytes;

                m_Scaling = x.Scaling;

                m_IsBool = x.IsBool;

                m_Result_True = x.ResultTrue;

                m_Result_False = x.ResultFalse;

                // An empty value means a true reading counts as a pass; only "0" or "false", in
                // any letter case, makes a false reading the pass.
                if (string.IsNullOrEmpty(x.ResultMarkedTrue))
                {
                    m_ResultMarkedTrue = true;
                }
                else
                {
                    if (x.ResultMarkedTrue.Equals("0", StringComparison.InvariantCultureIgnoreCase) == true
                        || x.ResultMarkedTrue.Equals("false", StringComparison.InvariantCultureIgnoreCase) == true)
                    {                   
                        m_ResultMarkedTrue = false;
                    }
                    else
                    {                    
                        m_ResultMarkedTrue = true;
                    }
                }

                m_DependentID = x.DependentID ?? 0;

                m_DependentVal = x.DependentValue ?? string.Empty;

                this.IsTitle = (x.StringType == "Title") ? true : false;

                this.IsResultOverridden = false;

                this.ResultOverridenValue = false;

                this.Notes = string.Empty;

                // Every item starts visible; only ReturnSubNodes hides any.
                this.Visible = true; // Will be set when we run our Visible Check

                this.ResultOverrideTestName = string.Empty;

                // The scaler is built with default settings and then tuned by SetupScaling; if
                // that leaves it uninitialized, the item is marked unsupported.
                m_Scaler = new QueryPID.ScalingClass();
                SetupScaling();
            }

        
            #endregion

            #region Public Properties

            /// <summary>
            /// The name of this test. Someone made a good point that this property isn't very unique... but my guess is they are talking to them selves...
            /// </summary>
            /// <value>The test name.</value>
            public string TestName
            {
                get
                {
                    return m_Name;
                }
            }

            /// <summary>
            /// Gets the (IDX) Index of this item. This is set up once, during Dynamic Tree Setup. This value should not be relied on for this items position.
            /// </summary>
            /// <value>The IDX.</value>
            public int IDX
            {
                get
                {
                    return m_IDX;
                }
            }

            /// <summary>
            /// Gets the potential raw returned values.
            /// </summary>
            /// <value>Null if we have not queried any values back yet, or the raw byte array.</value>
            public byte[] BytSrc
            {
                get
                {
                    return this.m_ValueArray;
                }
                set
                {
                    this.m_ValueArray = value;
                }
            }

            int ByteNum
            {
                get
                {
                    return m_NumByte;
                }
            }

            System.Collections.BitArray RawBitArray
            {
                get
                {
                    return m_ValueRaw;
                }
            }
            public System.Collections.BitArray ValueBitArray
            {
                get
                {
                    return m_ValueClean;
                }
            }
            /// <summary>
            /// Returns the raw returned value.
            /// </summary>
            /// <value>The value.</value>
            public byte[] Value
            {
                get
                {
                    return m_Value;
                }
            }
            ///// <summary>
            ///// Returns a Long from the Value byte array. This will allow future correction methods.
            ///// </summary>
            ///// <value>The double version of the value.</value>
            public long ObjectVal
            {
                get
                {
                    return m_TVal;
                }
            }

            /// <summary>
            /// Gets the start bit.
            /// </summary>
            /// <value>The start bit.</value>
            public int StartBit
            {
                get
                {
                    return m_Start_Bit;
                }
            }

            /// <summary>
            /// Gets the end bit.
            /// </summary>
            /// <value>The end bit.</value>
            public int EndBit
            {
                get
                {
                    return m_End_Bit;
                }
            }

            public bool IsBool
            {
                get
                {
                    return m_IsBool;
                }
            }

            private bool Unsupported
            {
                get;
                set;
            }

            /// <summary>
            /// Gets the last output value.
            /// </summary>
            /// <value>The last output value.</value>
            public string LastOutputValue
            {
                get
                {
                    return m_OutputVal;
                }
            }

            /// <summary>
            /// The Node that is tied directly to us. If NULL, we have not initialized our Node/Cells yet.
            /// </summary>
            /// <value>Returns the SubItems Node.</value>
            public DevComponents.AdvTree.Node AdvTreeNode
            {
                get;
                set;
            }

            /// <summary>
            /// A ADV Tree cell that we directly are tied to. This class has convience methods to set it's value.
            /// </summary>
            /// <value>The ADV tree value cell.</value>
            public DevComponents.AdvTree.Cell AdvTreeValueCell
            {
                get
                {
                    return m_Cell;
                }
            }

            /// <summary>
            /// Gets a value indicating if this items depends on another sub item.
            /// </summary>
            /// <value><c>true</c> if [depends on another sub item]; otherwise, <c>false</c>.</value>
            public int DependentID
            {
                get
                {
                    return m_DependentID;
                }
            }

            /// <summary>
            /// Returns the value this item depends on
            /// </summary>
            /// <value>The dependent value.</value>
            public string DependentValue
            {
                get
                {
                    return m_DependentVal;
                }
            }

            /// <summary>
            /// If this is a boolean value this will return the current value if the return in the test equals the result true, this will be set to True, otherwise, this value will be set to false.
            /// </summary>
            /// <value><c>true</c> if this instance is bool value; otherwise, <c>false</c>.</value>
            public bool IsBoolValue
            {
                get
                {
                    return m_IsBoolValue;
                }
            }

            /// <summary>
            /// Gets or sets a value indicating whether this <see cref="SubEncodedItem"/> is visible.
            /// </summary>
            /// <remarks>When we query our items we will check if any of our sub items need to be visible.</remarks>
            /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
            public bool Visible
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets the notes.
            /// </summary>
            /// <value>The notes.</value>
            /// <remarks>This property is set automatically by code in the Main Module.. though it should probaly be done more formally.</remarks>
            public string Notes
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether this item is a title.
            /// </summary>
            /// <value><c>true</c> if this instance is title; otherwise, <c>false</c>.</value>
            public bool IsTitle
            {
                get;
                set;
            }

            /// <summary>
            /// Gets true if our result was marked true, otherwise false. 
            /// </summary>
            /// <remarks>This refers to the establish databases 'yardstick' for determining if this test can return the correct result.</remarks>
            /// <value><c>true</c> if [result marked true]; otherwise, <c>false</c>.</value>
            public bool ResultMarkedTrue
            {
                get
                {
                    return m_ResultMarkedTrue;
                }
            }

            /// <summary>
            /// Gets or sets the name of the result override test.
            /// </summary>
            /// <value>The name of the result override test.</value>
            /// <remarks>The establish database retains less than clear information regarding our results overrides. This class property will normally only be set during this classes processing.</remarks>
            public string ResultOverrideTestName
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets a value indicating whether this result is overridden.
            /// </summary>
            /// <value><c>true</c> if this result is overridden; otherwise, <c>false</c>.</value>
            /// <remarks>The user can override a test result, so as to highlight a test as being visually passable when from our code or established databases it may have failed.
            /// <para>For example, you could use this to override NCM_Active_Exhaust_Status (False) to return to the user a True value (similar to what is expected).</para></remarks>
            public bool IsResultOverridden
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets the overriden value of this test.
            /// </summary>
            /// <value>The overriden value.</value>
            /// <remarks>This property is used in conjunction with <see cref="IsResultOverridden"/>. I <see cref="IsResultOverridden"/> is set to <c>true</c>, this property may be used to override our result.</remarks>
            public bool ResultOverridenValue
            {
                get;
                set;
            }

             #endregion

            #region Public Methods

            /// <summary>
            /// Converts our bool values (when querying) to the appropriate test string result.
            /// </summary>
            /// <param name="ValueToQuery">We read ({true|false}) to give us a result back.</param>
            /// <returns>Returns the appropriate test result for this item.</returns>
            public string getValueOfBool(bool ValueToQuery)
            {
                if (ValueToQuery == false)
                {
                    return m_Result_False;
                }
                else
                {
                    return m_Result_True;
                }
            }

            void SetupValye()
            {
                this.SetupValue(true);
            }

            private void SetupValue(bool OverrideInvert)
            {
                // Unsupported is reset on every decode, which also clears a flag SetupScaling set
                // in the constructor. After that only a range longer than 64 bits sets it again.
                this.Unsupported = false;

                if (m_ValueArray.Length == 0)
                {
                    return;
                }

                // Copy our bit section into a new section.. For Example.
                System.Collections.BitArray MyNewArray; // Will be a copy of m_ValueRaw without any setting changes.
                byte SomeNumber;

                if (this.ByteNum >= 0)
                {
                    // Only the single byte at index ByteNum is read; bits StartBit through EndBit
                    // of that byte are copied, so both must lie in 0..7 and EndBit must not be
                    // below StartBit. Example: StartBit 2, EndBit 4 gives a three-bit array
                    // holding bits 2, 3 and 4 of that byte.
                    MyNewArray = new System.Collections.BitArray(m_End_Bit - m_Start_Bit + 1);

                    SomeNumber = m_ValueArray[this.ByteNum];

                    m_ValueRaw = new System.Collections.BitArray(new byte[] { SomeNumber });

                    int ToValueCnt = 0;

                    for (int i = m_Start_Bit; i <= m_End_Bit; i++)
                    {
                        MyNewArray[ToValueCnt++] = m_ValueRaw[i];
                    }

                    m_ValueClean = MyNewArray;

                    // Only the first byte of the converted array is kept as the numeric value, so
                    // a bit range in this branch yields a value from 0 to 255 at most.
                    m_Value = MyNewArray.ToByteArray(OverrideInvert);
                    m_TVal = m_Value[0];

                }
                else
                {
                    // How Long is this BitString
                    int Num64Bits = m_End_Bit - m_Start_Bit + 1;

                    // A range longer than 64 bits cannot fit the long used below, so the item is
                    // flagged unsupported and its earlier value fields are left as they were.
                    if (Num64Bits > 64)
                    {
                        this.Unsupported = true;

                        return;
                    }

                    // Rtn is filled with zeros and never read afterwards.
                    byte[] Rtn = new byte[m_ValueArray.Length];

                    for (int i = 0; i < Rtn.Length; i++)
                    {
                        Rtn[i] = 0;
                    }

                    // ByteNum is negative in this branch, so the bits are those of the whole
                    // value, not of one byte.
                    m_ValueRaw = new System.Collections.BitArray(m_ValueArray); // Our data item we want to Query Sub Bits Of..

                    // A 64-bit all-false array is the target, so the copied bits land at the low
                    // end and the result converts back to a long with BitConverter.ToInt64.
                    System.Collections.BitArray b = new System.Collections.BitArray(System.BitConverter.GetBytes((long)0));

                    int inxx = 0;
                    for (int inx = m_Start_Bit; inx <= m_End_Bit; inx++)
                    {
                        b[inxx++] = m_ValueRaw[inx];
                    }

                    m_ValueClean = b;

                    m_Value = m_ValueClean.ToByteArray();

                    m_TVal = BitConverter.ToInt64(m_Value, 0);

                }
            }

            /// <summary>
            /// Fine tunes the Scaling values of this item, based on the Scaler byte.
            /// </summary>
            private void SetupScaling()
            {
                QueryPID.SetScaler(m_Scaler, m_Scaling);

                if (QueryPID.IsInitialized(m_Scaler) == false)
                {
                    // Show miss ONLY if we were debugging
                    if (J2534.ExtLib.App_LocalSettings.IsDeveloperMode == true)
                    {
                        AppWndHelpers.ShowWarning(JPM.CurrentParentWindowHandle, "Scaler was not Initialized", "Scaler Failed", "Scaler Initialization Faled");

                    }

                    this.Unsupported = true;
                }
            }

            /// <summary>
            /// Gets our value according to our parent.
            /// </summary>
            /// <param name="BytArray">The actual returned data, should only be 1 byte long.</param>
            /// <returns>Returns a query result.</returns>
            public string GetValue(byte[] BytArray)
            {
                return GetValue(BytArray, true);
            }

            /// <summary>
            /// Allows the user to query our item, and return a Scaled result based on the passed values.
            /// </summary>
            /// <param name="BytArray">The bit array of data that we must process.</param>
            /// <param name="OverrideInvert">if set to <c>false</c> [override invert].</param>
            /// <returns>If our value is boolean, it will process based on our internal values, otherwise it will return a double.ToString().</returns>
            public string GetValue(byte[] BytArray, bool OverrideInvert)
            {
                m_ValueArray = BytArray;

                this.SetupValue(OverrideInvert);

                // An empty response returns an empty string and leaves the earlier output and cell
                // text untouched.
                if (BytArray.Length == 0)
                {
                    return string.Empty;
                }

                // Perform a Known Query.. 
                if (this.Unsupported == true)
                {
                    return "Not Supported.";
                }


                // Bolean

                if (this.IsBool == true)
                {
                    bool? rtn = QueryPID.GetUnScaledValueBool(m_Scaler, Convert.ToInt64(this.ObjectVal), true);

                    if (rtn == null)
                    {
                        m_OutputVal = "Boolean Value Conversion Failed";
                        m_IsBoolValue = false;

                        WriteCellValue(this.AdvTreeValueCell, m_OutputVal);

                        return m_OutputVal;
                    }

                    // Was TEST Passed?
                    if (rtn == this.ResultMarkedTrue)
                    {
                        // Is True..
                        m_IsBoolValue = true;
                        // Return the Proper Result Text

                        if (rtn == true)
                        {
                            m_OutputVal = m_Result_True.Trim();
                        }
                        else
                        {
                            m_OutputVal = m_Result_False.Trim();
                        }
                    }
                    else
                    {
                        // Not True...
                        m_IsBoolValue = false;
                        // Return the Proper Result Text
                        if (rtn == true)
                        {
                            m_OutputVal = m_Result_True.Trim();
                        }
                        else
                        {
                            m_OutputVal = m_Result_False.Trim();
                        }
                    }

                    WriteCellValue(this.AdvTreeValueCell, m_OutputVal);

                    return m_OutputVal;

                    // Scaled Value

                }
                else
                {
                    // Yes, then return the ExtendedString if exists
                    m_OutputVal = QueryPID.GetScaledValue(m_Scaler, Convert.ToInt64(this.ObjectVal)).Trim();

                    WriteCellValue(this.AdvTreeValueCell, m_OutputVal);

                    return m_OutputVal;
                }
            }

            void WriteCellValue(DevComponents.AdvTree.Cell Cel, string Value)
            {
                if (Cel == null || Cel.TreeControl == null)
                {
                    return;
                }

                if (Cel.TreeControl.InvokeRequired)
                {
                    Cel.TreeControl.Invoke(this.m_DEL_InvokedCellWrite, new object[] { Cel, Value });
                }
                else
                {
                    if (Cel != null)
                    {
                        Cel.Text = Value;
                    }
                }
            }

            /// <summary>
            /// Returns a AdvTree Node all pre-initialized and all set to be placed into the Node collection.
            /// </summary>
            /// <param name="Value">Pass our query results.. </param>
            /// <param name="sToolTip">The S tool tip.</param>
            /// <returns>DevComponents.AdvTree.Node.</returns>
            /// <remarks>This simplifies placing our Nodes in the AdvTree.</remarks>
            public DevComponents.AdvTree.Node ReturnNode(byte[] Value, DevComponents.DotNetBar.SuperTooltip sToolTip)
            {
                GetValue(Value);

                return ReturnNode(sToolTip);
            }

            /// <summary>
            /// Returns a AdvTree Node all pre-initialized and all set to be placed into the Node collection.
            /// </summary>
            /// <param name="sToolTip">The SToolTip.</param>
            /// <returns>DevComponents.AdvTree.Node.</returns>
            /// <remarks>This simplifies placing our Nodes in the AdvTree.
            /// <para>You must call <see cref="GetValue(byte[])"/> or <see cref="GetValue(byte[], bool)">GetValue(byte[] BytArray, bool OverrideInvert); [OverrideInvert = FALSE]</see> before you call this.</para></remarks>
            public DevComponents.AdvTree.Node ReturnNode(DevComponents.DotNetBar.SuperTooltip sToolTip)
            {
                DevComponents.AdvTree.Node n;
                DevComponents.DotNetBar.ElementStyle es;
                DevComponents.AdvTree.Cell c1;
                DevComponents.AdvTree.Cell c2;
                DevComponents.AdvTree.Cell c3;
                DevComponents.AdvTree.Cell c4;
                DevComponents.AdvTree.Cell c5;


                n = new DevComponents.AdvTree.Node();

                es = new DevComponents.DotNetBar.ElementStyle();
                es.TextColor = System.Drawing.Color.Silver;

                n.Text = string.Empty;
                n.Tag = this;

                c1 = new DevComponents.AdvTree.Cell();
                c1.Text = m_Name;
                // sToolTip must not be null, since it is used here without a check.
                sToolTip.SetSuperTooltip(n, new DevComponents.DotNetBar.SuperTooltipInfo(m_Name, "J2534 Toolbox 3", m_Description, null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

                c2 = new DevComponents.AdvTree.Cell();
                c2.Text = this.LastOutputValue;

                c3 = new DevComponents.AdvTree.Cell();
                c3.Text = this.ResultOverrideTestName;

                // When none of the branches below apply, this icon cell stays empty.
                c4 = new DevComponents.AdvTree.Cell();
            
                // Slot our icons in as appropriate.
                if (this.Unsupported == false)
                {
                    // The comparison is with "Not Supported" without the trailing dot, while
                    // GetValue returns "Not Supported." and does not store it as the output value.
                    if (this.LastOutputValue == "Not Supported")
                    {
                        // It's not supported..
                        c4.Text =@"<div align=""center""><img src=""ElroLio.Toolbox.Core.ExternalData/global::ElroLio.Toolbox.Core.ExternalData.Properties.Resources.slvr_del_40""/></div>";
                        c4.Tag = "Not Supported";

                        // Gray all the default text..
                        n.Style = es;
                        n.StyleSelected = es;

                    }
                    else if (this.IsResultOverridden == true)
                    {
                        if (this.ResultOverridenValue == true)
                        {
                            c4.Text = "<div align=\"center\"><img src=\"ElroLio.Toolbox.Core.ExternalData/global::ElroLio.Toolbox.Core.ExternalData.Properties.Resources.accept\"/></div>";
                            c4.Tag = "Complete";
                        }
                        else
                        {
                            c4.Text = "<div align=\"center\"><img src=\"ElroLio.Toolbox.Core.ExternalData/global::ElroLio.Toolbox.Core.ExternalData.Properties.Resources.cross\"/></div>"; // Global Image mapped to cell type..
                            c4.Tag = "Not Complete";
                        }
                    }
                    else if (!string.IsNullOrEmpty(m_Result_True))
                    {
                        // A pass is shown when either the result text or the raw number matches
                        // ResultTrue, so ResultTrue may hold either form.
                        if (m_Result_True == this.LastOutputValue || m_Result_True == this.ObjectVal.ToString())
                        {
                            c4.Text = "<div align=\"center\"><img src=\"ElroLio.Toolbox.Core.ExternalData/global::ElroLio.Toolbox.Core.ExternalData.Properties.Resources.accept\"/></div>";
                            c4.Tag = "Complete";
                        }
                        else
                        {
                            c4.Text = "<div align=\"center\"><img src=\"ElroLio.Toolbox.Core.ExternalData/global::ElroLio.Toolbox.Core.ExternalData.Properties.Resources.cross\"/></div>";
                            c4.Tag = "Not Complete";
                        }
                    }
                }
                      

                c5 = new DevComponents.AdvTree.Cell();
                c5.Text = this.Notes;

                n.Cells.Add(c1);
                n.Cells.Add(c2);
                n.Cells.Add(c3);
                n.Cells.Add(c4);
                n.Cells.Add(c5);
            
                // The value cell is kept here, so later WriteCellValue calls update the value text.
                m_Cell = c2; // Store our Cell for future changing...

                this.AdvTreeNode = n;
            
                return n;



            }

            #endregion
        }

        public enum PID_Type
        {
            PID = 0,
            Byte = 1,
            Integer = 2,
            Encoded = 3,
        }
    }
}
