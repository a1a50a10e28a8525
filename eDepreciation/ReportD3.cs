using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Typed wrapper for the embedded report ReportD3.rpt. ReportPreviewForm sets its text objects and
    /// sections by name.
    /// </summary>
    public class ReportD3 : ReportClass
    {
    	public ReportD3()
    	{
    	}
    	
    	public override string ResourceName
    	{
    		get {return "ReportD3.rpt";}
    		set {}
    	}
    }
}
