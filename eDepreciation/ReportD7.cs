using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Typed wrapper for the embedded report ReportD7.rpt. ReportPreviewForm sets its text objects and
    /// sections by name.
    /// </summary>
    public class ReportD7 : ReportClass
    {
    	public ReportD7()
    	{
    	}
    	
    	public override string ResourceName
    	{
    		get {return "ReportD7.rpt";}
    		set {}
    	}
    }
}
