using System;
using System.ComponentModel;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Definition of one report for ReportDetail.GetReportDataSet: the report class and, per
	/// report field, its name, the SQL field it is read from, its type and its formula.
	/// </summary>
	public class ReportComponent : Component
	{
		private string _reportClass = "";
		private string[] _reportFields;
		private string[] _reportFieldNames;
		private string[] _reportFieldTypes;
		private string[] _reportFieldFormulas;

		public ReportComponent(IContainer container)
		{
			container.Add(this);
		}

		[Description("Name of the report class with the report definition")]
		[DefaultValue("")]
		public string ReportClass
		{
			get {return _reportClass;}
			set {_reportClass = value;}
		}

		[Description("Array of the SQL fields the report fields are read from")]
		public string[] ReportFields
		{
			get {return _reportFields;}
			set {_reportFields = value;}
		}

		[Description("Array of report field names")]
		public string[] ReportFieldNames
		{
			get {return _reportFieldNames;}
			set {_reportFieldNames = value;}
		}

		[Description("Array of report field types")]
		public string[] ReportFieldTypes
		{
			get {return _reportFieldTypes;}
			set {_reportFieldTypes = value;}
		}

		[Description("Array of report field formulas")]
		public string[] ReportFieldFormulas
		{
			get {return _reportFieldFormulas;}
			set {_reportFieldFormulas = value;}
		}
	}
}
