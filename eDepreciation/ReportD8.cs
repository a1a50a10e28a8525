using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Typed wrapper for the embedded report ReportD8.rpt. ReportPreviewForm sets its text objects and
    /// sections by name.
    /// </summary>
    public class ReportD8 : ReportClass
    {
    	public ReportD8()
    	{
    	}
    	
    	public override string ResourceName
    	{
    		get {return "ReportD8.rpt";}
    		set {}
    	}
    }
}
