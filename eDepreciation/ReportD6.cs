using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Typed wrapper for the embedded report ReportD6.rpt. ReportPreviewForm sets its text objects and
    /// sections by name.
    /// </summary>
    public class ReportD6 : ReportClass
    {
    	public ReportD6()
    	{
    	}
    	
    	public override string ResourceName
    	{
    		get {return "ReportD6.rpt";}
    		set {}
    	}
    }
}
