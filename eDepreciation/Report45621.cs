/*
 * Typed Crystal Reports document for one report layout, naming its report resource and exposing
 * the layout's five sections by position. Each section property reads ReportDefinition.Sections at
 * a fixed index, so it relies on the section order saved in the report file.
 */
using System.ComponentModel;
using System.Drawing.Design;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Summary description for Report45621.
    /// </summary>
    public class Report45621 : ReportClass
    {
    	public Report45621()
    	{
    	}
    	
    	/// <summary>
    	/// The setter discards any value, so ResourceName always returns "Report45621.rpt".
    	/// </summary>
    	public override string ResourceName
    	{
    		get {return "Report45621.rpt";}
    		set {}
    	}
    	
    	/// <summary>
    	/// Each section property is hidden from the property grid and from designer code; indexes
    	/// follow report header, page header, details, report footer, then page footer.
    	/// </summary>
    	[Browsable(false)]
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    	public Section sReportHeader
    	{
    		get {return ReportDefinition.Sections[0];}
    	}
    	
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    	[Browsable(false)]
    	public Section sPageHeader
    	{
    		get {return ReportDefinition.Sections[1];}
    	}
    	
    	[Browsable(false)]
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    	public Section sDetails
    	{
    		get {return ReportDefinition.Sections[2];}
    	}
    	
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    	[Browsable(false)]
    	public Section sReportFooter
    	{
    		get {return ReportDefinition.Sections[3];}
    	}
    	
    	[Browsable(false)]
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    	public Section sPageFooter
    	{
    		get {return ReportDefinition.Sections[4];}
    	}
    }
}
