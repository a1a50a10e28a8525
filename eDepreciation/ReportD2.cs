using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Typed wrapper for the embedded report ReportD2.rpt. ReportPreviewForm sets its text objects and
    /// sections by name.
    /// </summary>
    public class ReportD2 : ReportClass
    {
    	public ReportD2()
    	{
    	}
    	
    	public override string ResourceName
    	{
    		get {return "ReportD2.rpt";}
    		set {}
    	}
    }
}
