/*
 * Shows a window holding a ReportViewer that renders one of two embedded RDLC reports, picked by
 * the ReportType given to the constructor. Callers build the form, then call SetDataSource before
 * showing it, and the Load handler renders the report. The first data container supplies the shop
 * name, address and logo path parameters. For Mode9_Blue, each subreport request takes the next
 * list from the third container, cycling with a static counter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElroLio.Toolbox.Components.Diagnostics.Reports;
using ElroLio.Toolbox.Components.Diagnostics.ReportsObjects;
using Microsoft.Reporting.WinForms;

namespace ElroLio.Toolbox.Components.Diagnostics
{
	public class BasicReportViewer : Form
	{
		public BasicReportViewer(ReportType Rt)
		{
			this.InitializeComponent();
			// The counter is static, so every instance shares it; resetting it here makes each new
			// viewer start its subreports at the first list.
			BasicReportViewer.Mode9Index = 0;
			this.Type = Rt;
		}

		public void SetDataSource(object[] __DataSrc)
		{
			this.SuspendLayout();
			// The array must really be ExternalReportDataContainer[] with at least one element, or
			// the cast throws InvalidCastException or rpds[0] fails.
			this.ReportProducerData = (ExternalReportDataContainer[])__DataSrc;
			ExternalReportDataContainer[] rpds = (ExternalReportDataContainer[])__DataSrc;
			// Allows images from outside the assembly, such as the local logo path passed as
			// CompanyImage.
			this.reportViewer1.LocalReport.EnableExternalImages = true;
			ReportParameter ShopAddress = new ReportParameter("CompanyAddress", ((ExternalReportPersonalInformation)rpds[0].InformationProducerData).ReportAddress);
			ReportParameter ShopImage = new ReportParameter("CompanyImage", ((ExternalReportPersonalInformation)rpds[0].InformationProducerData).CompanyLogoLocalPath);
			ReportParameter ShopName = new ReportParameter("CompanyName", ((ExternalReportPersonalInformation)rpds[0].InformationProducerData).ShopName);
			switch (this.Type)
			{
			case ReportType.Mode9_Blue:
			{
				foreach (ExternalReportDataContainer ds in rpds)
				{
					this.reportViewer1.LocalReport.DataSources.Add(ds.DataSource);
				}
				this.reportViewer1.LocalReport.ReportEmbeddedResource = "ElroLio.Toolbox.Components.Diagnostics.ReportsPages.Mode9_ReportGenBlue.rdlc";
				// Only this mode wires subreport processing, so only its subreports receive data.
				this.reportViewer1.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(this.OnSubNodeProcessing);
				this.reportViewer1.LocalReport.SetParameters(new ReportParameter[]
				{
					ShopAddress, 
					ShopImage, 
					ShopName
				});
				break;
			}
			case ReportType.Mode1_Monitors_Blue:
			{
				foreach (ExternalReportDataContainer ds2 in rpds)
				{
					this.reportViewer1.LocalReport.DataSources.Add(ds2.DataSource);
				}
				this.reportViewer1.LocalReport.ReportEmbeddedResource = "ElroLio.Toolbox.Components.Diagnostics.ReportsPages.Mode1_Monitors_ReportGenBlue.rdlc";
				this.reportViewer1.LocalReport.SetParameters(new ReportParameter[]
				{
					ShopAddress, 
					ShopImage, 
					ShopName
				});
				break;
			}
			}
			this.ResumeLayout();
		}

		public System.ComponentModel.IContainer Components
		{
			get
			{
				return this.components;
			}
		}

		private void OnSubNodeProcessing(object e, SubreportProcessingEventArgs __Args)
		{
			ReportType type = this.Type;
			if (type != ReportType.Mode9_Blue)
			{
				return;
			}
			// A ListCount of -1 means there are no subreport lists, and the subreport gets no data
			// source.
			bool flag = this.ReportProducerData[2].ListCount == -1;
			if (!flag)
			{
				// With ListCount 3, successive subreports receive lists 0, 1, 2, 0, and so on.
				__Args.DataSources.Add(new ReportDataSource(this.ReportProducerData[2].ReportName, ((List<Mode9SubNodes>[])this.ReportProducerData[2].InformationProducerData)[BasicReportViewer.Mode9Index++ % this.ReportProducerData[2].ListCount]));
			}
		}

		private void BasicReportViewer_Load(object sender, EventArgs e)
		{
			// This renders with whatever data sources and parameters were set before the form
			// loaded.
			this.reportViewer1.RefreshReport();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.reportViewer1 = new ReportViewer();
			this.SuspendLayout();
			this.reportViewer1.Dock = DockStyle.Fill;
			this.reportViewer1.Location = new System.Drawing.Point(0, 0);
			this.reportViewer1.Name = "reportViewer1";
			this.reportViewer1.Size = new System.Drawing.Size(884, 660);
			this.reportViewer1.TabIndex = 0;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(884, 660);
			this.Controls.Add(this.reportViewer1);
			this.Name = "BasicReportViewer";
			this.Text = "Report Viewer";
			this.Load += new EventHandler(this.BasicReportViewer_Load);
			this.ResumeLayout(false);
		}

		private ExternalReportDataContainer[] ReportProducerData;

		private static int Mode9Index;

		private ReportType Type;

		private System.ComponentModel.IContainer components;

		private ReportViewer reportViewer1;
	}
}
