/*
 * Typed Crystal Reports document for a layout with three nested groups, naming its report resource
 * and exposing all eleven sections by position. Every property indexes ReportDefinition.Sections,
 * so it depends on the section order saved in the report file.
 */
using System.ComponentModel;
using System.Drawing.Design;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
	/// <summary>
	/// Summary description for ReportD1.
	/// </summary>
	public class ReportD1 : ReportClass
	{
		public ReportD1()
		{
		}
		
		/// <summary>
		/// The setter ignores assignments, so ResourceName always returns "ReportD1.rpt".
		/// </summary>
		public override string ResourceName
		{
			get {return "ReportD1.rpt";}
			set {}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section sReportHeader
		{
			get {return ReportDefinition.Sections[0];}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section sPageHeader
		{
			get {return ReportDefinition.Sections[1];}
		}
		
		/// <summary>
		/// Group headers take indexes 2 to 4, from outermost group 1 to innermost group 3, and
		/// details sits at 5 between headers and footers.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section sGroupHeader1
		{
			get {return ReportDefinition.Sections[2];}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section sGroupHeader2
		{
			get {return ReportDefinition.Sections[3];}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section sGroupHeader3
		{
			get {return ReportDefinition.Sections[4];}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section sDetails
		{
			get {return ReportDefinition.Sections[5];}
		}
		
		/// <summary>
		/// Footers close groups innermost first, so group footer 3 is at index 6 and group footer 1
		/// at 8, mirroring the headers.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section sGroupFooter3
		{
			get {return ReportDefinition.Sections[6];}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section sGroupFooter2
		{
			get {return ReportDefinition.Sections[7];}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section sGroupFooter1
		{
			get {return ReportDefinition.Sections[8];}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section sReportFooter
		{
			get {return ReportDefinition.Sections[9];}
		}
		
		/// <summary>
		/// The page footer comes last at 10, after the report footer at 9; adding or removing a
		/// group in the layout shifts every later index.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section sPageFooter
		{
			get {return ReportDefinition.Sections[10];}
		}
	}
}
