using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Typed wrapper for the embedded report Report4562i.rpt. ReportPreviewForm sets its text objects and
    /// sections by name.
    /// </summary>
    public class Report4562i : ReportClass
    {
    	public Report4562i()
    	{
    	}
    	
    	public override string ResourceName
    	{
    		get {return "Report4562i.rpt";}
    		set {}
    	}
    }
}
