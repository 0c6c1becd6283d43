// Stand-in for the outside Microsoft ReportViewer control (Microsoft.Reporting.WinForms, local report mode).
// It renders no .rdlc layout: RefreshReport lists the report name, its parameters and each data source's
// rows as text in a read-only box.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        internal readonly string Name;
        internal readonly string Value;

        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }

    public class ReportDataSource
    {
        internal readonly string Name;
        internal readonly object Value;

        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }
    }

    public class SubreportProcessingEventArgs : EventArgs
    {
        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class LocalReport
    {
        internal readonly List<ReportParameter> Parameters = new List<ReportParameter>();

        public bool EnableExternalImages { get; set; }

        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        public string ReportEmbeddedResource { get; set; }

        /// <summary>Raised by a layout's subreports; this stand-in renders no layout, so it is never raised.</summary>
        public event SubreportProcessingEventHandler SubreportProcessing;

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                Parameters.RemoveAll(q => q.Name == p.Name);
                Parameters.Add(p);
            }
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox view = new TextBox
        {
            Dock = DockStyle.Fill,
            Multiline = true,
            ReadOnly = true,
            WordWrap = false,
            ScrollBars = ScrollBars.Both,
            Font = new Font(FontFamily.GenericMonospace, 9f)
        };

        public ReportViewer()
        {
            Controls.Add(view);
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        public void RefreshReport()
        {
            var sb = new StringBuilder();
            sb.AppendLine("Report: " + LocalReport.ReportEmbeddedResource);
            foreach (ReportParameter p in LocalReport.Parameters)
                sb.AppendLine(p.Name + ": " + p.Value);
            foreach (ReportDataSource ds in LocalReport.DataSources)
            {
                sb.AppendLine();
                sb.AppendLine("[" + ds.Name + "]");
                foreach (object row in Rows(ds.Value))
                    sb.AppendLine(RowText(row));
            }
            view.Text = sb.ToString();
        }

        private static IEnumerable Rows(object value)
        {
            if (value is DataTable table)
                return table.Rows;
            if (value is IEnumerable list && !(value is string))
                return list;
            return value == null ? new object[0] : new[] { value };
        }

        private static string RowText(object row)
        {
            if (row is DataRow dr)
            {
                var cells = new List<string>();
                foreach (DataColumn c in dr.Table.Columns)
                    cells.Add(c.ColumnName + "=" + dr[c]);
                return string.Join("; ", cells);
            }
            if (row == null || row is string || row.GetType().IsPrimitive)
                return Convert.ToString(row);
            var fields = new List<string>();
            foreach (PropertyInfo p in row.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.GetIndexParameters().Length == 0)
                    fields.Add(p.Name + "=" + p.GetValue(row, null));
            return string.Join("; ", fields);
        }
    }
}
