using Microsoft.Reporting.WinForms;

namespace ElroLio.Toolbox.Components.Diagnostics.ReportsObjects
{
    /// <summary>
    /// One data set handed to BasicReportViewer: the report's data source, and for the vehicle information report
    /// the shop details (first container) or the sub-node lists and their count (third container; -1 = none).
    /// </summary>
    public class ExternalReportDataContainer
    {
        public ReportDataSource DataSource { get; set; }
        public string ReportName { get; set; }
        public int ListCount { get; set; }
        public object InformationProducerData { get; set; }
    }

    /// <summary>
    /// The shop shown in a report's heading.
    /// </summary>
    public class ExternalReportPersonalInformation
    {
        public string ReportAddress { get; set; }
        public string CompanyLogoLocalPath { get; set; }
        public string ShopName { get; set; }
    }
}
