using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Typed wrapper for the embedded report ReportCipBundget.rpt. ReportPreviewForm sets its text objects and
    /// sections by name.
    /// </summary>
    public class ReportCipBundget : ReportClass
    {
    	public ReportCipBundget()
    	{
    	}
    	
    	public override string ResourceName
    	{
    		get {return "ReportCipBundget.rpt";}
    		set {}
    	}
    }
}
