using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Typed wrapper for the embedded report ReportAdjBasis.rpt. ReportPreviewForm sets its text objects and
    /// sections by name.
    /// </summary>
    public class ReportAdjBasis : ReportClass
    {
    	public ReportAdjBasis()
    	{
    	}
    	
    	public override string ResourceName
    	{
    		get {return "ReportAdjBasis.rpt";}
    		set {}
    	}
    }
}
