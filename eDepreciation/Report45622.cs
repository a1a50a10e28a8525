using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Typed wrapper for the embedded report Report45622.rpt. ReportPreviewForm sets its text objects and
    /// sections by name.
    /// </summary>
    public class Report45622 : ReportClass
    {
    	public Report45622()
    	{
    	}
    	
    	public override string ResourceName
    	{
    		get {return "Report45622.rpt";}
    		set {}
    	}
    }
}
