using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Typed wrapper for the embedded report ReportT1.rpt. ReportPreviewForm sets its text objects and
    /// sections by name.
    /// </summary>
    public class ReportT1 : ReportClass
    {
    	public ReportT1()
    	{
    	}
    	
    	public override string ResourceName
    	{
    		get {return "ReportT1.rpt";}
    		set {}
    	}
    }
}
