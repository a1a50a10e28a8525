namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Choices of the report selection that the report preview reads: which report, its grouping
	/// and what is suppressed.
	/// </summary>
	public static class ReportSettings
	{
		public static string ReportName = "";
		public static bool PrintSystemAssetNo = false;
		public static bool SuppressDetail = false;
		public static bool SuppressGroup1 = true;
		public static bool SuppressGroup2 = true;
		public static bool SuppressGroup3 = true;
		public static string GroupField1 = "active_status";
		public static string GroupField2 = "active_status";
		public static string GroupField3 = "active_status";
		public static bool SortDescending = false;
		public static string ReportingCurrency = "";
		public static string ReportingRateType = "";
	}
}
