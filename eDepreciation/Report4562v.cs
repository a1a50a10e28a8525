using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Typed wrapper for the embedded report Report4562v.rpt. ReportPreviewForm sets its text objects and
    /// sections by name.
    /// </summary>
    public class Report4562v : ReportClass
    {
    	public Report4562v()
    	{
    	}
    	
    	public override string ResourceName
    	{
    		get {return "Report4562v.rpt";}
    		set {}
    	}
    }
}
