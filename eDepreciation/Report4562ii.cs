using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace ALVERO.Briravel
{
	/// <summary>
	/// Inherits from <see cref="ReportClass"/> and represents the strongly typed report class. Use this class to reference the RPT file.
	/// </summary>
	public class Report4562ii : ReportClass
	{
		//--- Constructor/Destructor
		public Report4562ii()
		{
		}

		public override string ResourceName
		{
			get
			{
				// Must match the embedded report file name the base class loads; any name assigned
				// is ignored.
				return "Report4562ii.rpt";
			}
			set
			{
				// do nothing... report name cannot be changed
			}
		}

		/// <summary>
		/// Gets the definition of the section <c>ReportHeader</c> in the report.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section sReportHeader
		{
			get
			{
				// Sections are fetched by position, so indexes 0 to 4 follow the section order in
				// the report file; adding or reordering sections there shifts every getter.
				return this.ReportDefinition.Sections[0];
			}
		}

		/// <summary>
		/// Gets the definition of the section <c>PageHeader</c> in the report.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section sPageHeader
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}

		/// <summary>
		/// Gets the definition of the section <c>Details</c> in the report.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section sDetails
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}

		/// <summary>
		/// Gets the definition of the section <c>ReportFooter</c> in the report.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section sReportFooter
		{
			get
			{
				// Index 3 is ReportFooter and 4 is PageFooter, matching the file's section order
				// rather than the page layout.
				return this.ReportDefinition.Sections[3];
			}
		}

		/// <summary>
		/// Gets the definition of the section <c>PageFooter</c> in the report.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section sPageFooter
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
	}
}
