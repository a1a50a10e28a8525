/*
 * Shows a depreciation report in a Crystal Reports viewer that fills the form. The caller passes a
 * DataSet to the constructor, and the form keeps it until its Load event. The Load handler then
 * creates a ReportD1 report and binds it to that DataSet. It writes period and tax-year strings
 * from DeprDates into named text objects and clears the sort and filter texts. Only then does it
 * hand the report to the viewer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>Form that previews the depreciation report.</summary>
	public class PreviewDepreciation : mmBusinessForm
	{
		//--- Private members
		private CrystalDecisions.Windows.Forms.CrystalReportViewer DepreciationReportViewer;
		/// <summary>
		/// Report data given by the caller; it is read only once, in the Load handler.
		/// </summary>
		private System.Data.DataSet DsDetail;
		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.Container components = null;
		//--- Constructor/Destructor
		public PreviewDepreciation(System.Data.DataSet dsDetail)
		{
			InitializeComponent();
			DsDetail = dsDetail;
		}
		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only when disposing is true.
			if(disposing)
			{
				if( components != null ) components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
		private void InitializeComponent()
		{
            this.DepreciationReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // DepreciationReportViewer
            // 
            this.DepreciationReportViewer.ActiveViewIndex = -1;
            this.DepreciationReportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DepreciationReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DepreciationReportViewer.Cursor = System.Windows.Forms.Cursors.Default;
            this.DepreciationReportViewer.Location = new System.Drawing.Point(8, 0);
            this.DepreciationReportViewer.Name = "DepreciationReportViewer";
            this.DepreciationReportViewer.ReportSource = null;
            this.DepreciationReportViewer.Size = new System.Drawing.Size(640, 496);
            this.DepreciationReportViewer.TabIndex = 0;
            // 
            // PreviewDepreciation
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(664, 510);
            this.Controls.Add(this.DepreciationReportViewer);
            this.Name = "PreviewDepreciation";
            this.Text = "Depreciation Report";
            this.Load += new System.EventHandler(this.PreviewDepreciation_Load);
            this.ResumeLayout(false);

		}
		#endregion

		private void PreviewDepreciation_Load(object sender, System.EventArgs e)
		{
			ReportD1 report = new ReportD1();
			report.SetDataSource(DsDetail);

			CrystalDecisions.CrystalReports.Engine.TextObject textObject;

			//--- Set the report titles
			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtAsOfDate2"];
			// PeriodEnd also fills txtColumn6c, txtColumn8b and txtColumn9a below, and
			// PriorTaxYear fills both txtColumn3c and txtColumn7a; each cast throws if the named
			// object is not a TextObject.
			textObject.Text = ALVERO.Briravel.Business.DeprDates.PeriodEnd;

			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtYearEnd2"];
			textObject.Text = ALVERO.Briravel.Business.DeprDates.TaxYear;

			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtColumn3c"];
			textObject.Text = ALVERO.Briravel.Business.DeprDates.PriorTaxYear;

			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtColumn6c"];
			textObject.Text = ALVERO.Briravel.Business.DeprDates.PeriodEnd;

			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtColumn7a"];
			textObject.Text = ALVERO.Briravel.Business.DeprDates.PriorTaxYear;

			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtColumn8a"];
			textObject.Text = ALVERO.Briravel.Business.DeprDates.PeriodBeg;

			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtColumn8b"];
			textObject.Text = ALVERO.Briravel.Business.DeprDates.PeriodEnd;

			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtColumn9a"];
			textObject.Text = ALVERO.Briravel.Business.DeprDates.PeriodEnd;

			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtSort2"];
			// The sort and filter captions are blanked, so no sort or filter text appears on this
			// preview.
			textObject.Text = "";

			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)report.ReportDefinition.ReportObjects["txtFilter2"];
			textObject.Text = "";

			// Assigned last, after the data source and every text are set, so the viewer receives
			// the finished report.
			DepreciationReportViewer.ReportSource = report;
		}
	}
}
