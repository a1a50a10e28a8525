using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Typed wrapper for the embedded report ReportD5.rpt. ReportPreviewForm sets its text objects and
    /// sections by name.
    /// </summary>
    public class ReportD5 : ReportClass
    {
    	public ReportD5()
    	{
    	}
    	
    	public override string ResourceName
    	{
    		get {return "ReportD5.rpt";}
    		set {}
    	}
    }
}
