using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Typed wrapper for the embedded report ReportT2.rpt. ReportPreviewForm sets its text objects and
    /// sections by name.
    /// </summary>
    public class ReportT2 : ReportClass
    {
    	public ReportT2()
    	{
    	}
    	
    	public override string ResourceName
    	{
    		get {return "ReportT2.rpt";}
    		set {}
    	}
    }
}
