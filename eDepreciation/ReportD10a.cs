using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Typed wrapper for the embedded report ReportD10a.rpt. ReportPreviewForm sets its text objects and
    /// sections by name.
    /// </summary>
    public class ReportD10a : ReportClass
    {
    	public ReportD10a()
    	{
    	}
    	
    	public override string ResourceName
    	{
    		get {return "ReportD10a.rpt";}
    		set {}
    	}
    }
}
