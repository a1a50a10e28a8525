using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Typed wrapper for the embedded report ReportD10b.rpt. ReportPreviewForm sets its text objects and
    /// sections by name.
    /// </summary>
    public class ReportD10b : ReportClass
    {
    	public ReportD10b()
    	{
    	}
    	
    	public override string ResourceName
    	{
    		get {return "ReportD10b.rpt";}
    		set {}
    	}
    }
}
