using ALVERO.Briravel.Business;

namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>
	/// Link to one report on the report selection form. The report definition (class, fields,
	/// types, formulas) is held by the ReportComponent in ReportComp; the link only adds the name.
	/// </summary>
	public class ReportLink : MiraLix.MM.Main.Windows.Forms.mmLinkLabel
	{
		private string _reportName = "";
		private ReportComponent _reportComp;

		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("Name of the report displayed in the heading")]
		public string ReportName
		{
			get { return _reportName; }
			set { _reportName = value; }
		}

		/// <summary>
		/// The component is shared, not copied: changes made through the link change the
		/// component's own arrays.
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Description("Component with the report definition")]
		public ReportComponent ReportComp
		{
			get { return _reportComp; }
			set { _reportComp = value; }
		}
	}
}
