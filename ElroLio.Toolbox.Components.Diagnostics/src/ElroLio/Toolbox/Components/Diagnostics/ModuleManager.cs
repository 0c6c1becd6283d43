/*
 * Holds plain data classes for report rows: one flat record of monitor fields with an optional
 * image, and a two-level name/value tree in which each top node owns a list of child name/value
 * pairs. The classes carry no logic. Every property reads and writes its backing field directly,
 * with no checks or conversion, so all values stay exactly as callers set them.
 */
using System.Collections.Generic;
using ElroLio.Toolbox.Components.Diagnostics.Services;
using System.Windows.Forms;
using System.Xml.Serialization;
using MessageBox = System.Windows.Forms.MessageBox;
using ElroLio.Driver.OBD2;

namespace ElroLio.Toolbox.Components.Diagnostics
{
    namespace Reports
    {
        /// <summary>
        /// Flat record for one monitor row; every member starts as null until a caller sets it, and
        /// none is validated or converted.
        /// </summary>
        public class Mode1MonitorsReportable
        {
            private string mstrMonitorID;
            private string mstrMonitorName;
            private string mstrMonitorStatus;
            private string mstrMonitorTestName;
            private string mstrMonitorResult;
            /// <summary>
            /// Raw image bytes; the array reference is stored and returned as given, so changes
            /// made through any holder of that array show up in the record.
            /// </summary>
            private byte[] mbytMonitorResultImg;
            private string mstrNotes;

            /// <summary>
            /// Explicit public parameterless constructor, so the type can be created without
            /// arguments and then filled through its setters.
            /// </summary>
            public Mode1MonitorsReportable()
            {
            }

            public string MonitorID
            {
                get { return this.mstrMonitorID; }
                set { this.mstrMonitorID = value; }
            }

            public string MonitorName
            {
                get { return this.mstrMonitorName; }
                set { this.mstrMonitorName = value; }
            }

            public string MonitorStatus
            {
                get { return this.mstrMonitorStatus; }
                set { this.mstrMonitorStatus = value; }
            }

            public string MonitorTestName
            {
                get { return this.mstrMonitorTestName; }
                set { this.mstrMonitorTestName = value; }
            }

            public string MonitorResult
            {
                get { return this.mstrMonitorResult; }
                set { this.mstrMonitorResult = value; }
            }

            public byte[] MonitorResultImg
            {
                get { return this.mbytMonitorResultImg; }
                set { this.mbytMonitorResultImg = value; }
            }

            public string Notes
            {
                get { return this.mstrNotes; }
                set { this.mstrNotes = value; }
            }
        }

        /// <summary>
        /// Top-level node of a name/value tree; unlike the name and value, which start null, the
        /// child list starts as an empty list.
        /// </summary>
        public class Mode9Reportable
        {
            private string mstrNodeName;
            private string mstrNodeValue;
            private List<Mode9SubNodes> mlstSubNodes = new List<Mode9SubNodes>();

            public string NodeName
            {
                get
                {
                    return this.mstrNodeName;
                }
                set
                {
                    this.mstrNodeName = value;
                }
            }

            public string NodeValue
            {
                get
                {
                    return this.mstrNodeValue;
                }
                set
                {
                    this.mstrNodeValue = value;
                }
            }

            /// <summary>
            /// The setter replaces the whole list and accepts null, after which appending through
            /// SubNodes would fail until a list is assigned again.
            /// </summary>
            public List<Mode9SubNodes> SubNodes
            {
                get
                {
                    return this.mlstSubNodes;
                }
                set
                {
                    this.mlstSubNodes = value;
                }
            }
        }

        /// <summary>
        /// Leaf node with only a name and value and no child list, which keeps the tree at most two
        /// levels deep.
        /// </summary>
        public class Mode9SubNodes
        {
            private string mstrNodeName;
            private string mstrNodeValue;

            public string NodeName
            {
                get
                {
                    return this.mstrNodeName;
                }
                set
                {
                    this.mstrNodeName = value;
                }
            }

            public string NodeValue
            {
                get
                {
                    return this.mstrNodeValue;
                }
                set
                {
                    this.mstrNodeValue = value;
                }
            }
        }
    }
}
