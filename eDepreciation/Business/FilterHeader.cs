using System;
using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Saved filters of the asset or cip table (STableType): name, the SQL condition
	/// (HeaderResult) and its readable form (HeaderDisplay). Conditions and joined filters are in
	/// FilterDetail and FilterLink under the same FilterHeaderNum.
	/// </summary>
	public class FilterHeader : ABusinessObject
	{
		private string _tableType = "asset";

		public FilterHeader()
		{
			TableName = "FilterHeader";
			PrimaryKey = "FilterHeaderNum";
			RetrieveAutoIncrementPK = true;
		}

		/// <summary>
		/// Table the filters are for: "asset" or "cip".
		/// </summary>
		public string STableType
		{
			get {return _tableType;}
			set {_tableType = value;}
		}

		public DataSet dsFilterHeader
		{
			get {return GetCurrentDataSet();}
		}

		/// <summary>
		/// Loads the client's filters of STableType, in the order they were made, into list table
		/// sHead; "Head0" is the filter's own list, the FilterHeader table the combos show.
		/// </summary>
		public void GetAllRecs(string sHead)
		{
			LoadList(sHead == "Head0" ? TableName : sHead);
		}

		/// <summary>
		/// The filter list for the filter form: the FilterHeader table first, then "Head1" to
		/// "Head10" for the combos of the joined filters.
		/// </summary>
		public DataSet FilterValues()
		{
			LoadList(TableName);
			for (int i = 1; i <= 10; i++)
			{
				LoadList("Head" + i.ToString());
			}
			return dsFilterHeader;
		}

		private void LoadList(string table)
		{
			FillDataSet(GetCurrentDataSet(), "SELECT * FROM FilterHeader" + ClientWhere("TableType = @Type") + " ORDER BY FilterHeaderNum",
				table, ClientParameter(), CreateParameter("@Type", STableType));
		}

		/// <summary>
		/// Adds and saves a filter of STableType named sName and returns its number; the row is
		/// added last to the loaded list.
		/// </summary>
		public int NewFilter(string sName)
		{
			DataRow row = NewRow();
			row["HeaderName"] = sName;
			row["HeaderResult"] = " ";
			row["HeaderDisplay"] = " ";
			row["TableType"] = STableType;
			row["Client_Id"] = appSettings.ClientId;
			SaveRow();
			return Convert.ToInt32(row["FilterHeaderNum"]);
		}

		public int GetHeaderNumber(string lcFilter)
		{
			object number = ByName("FilterHeaderNum", lcFilter);
			return number == null || number == DBNull.Value ? 0 : Convert.ToInt32(number);
		}

		/// <summary>
		/// SQL condition of the client's filter named securityFilterName; "" when none.
		/// </summary>
		public string GetResult(string securityFilterName)
		{
			return Text(ByName("HeaderResult", securityFilterName));
		}

		public string GetDisplay(string lcFilterName)
		{
			return Text(ByName("HeaderDisplay", lcFilterName));
		}

		public string GetHeaderName(int iPrimary)
		{
			return Text(ByNumber("HeaderName", iPrimary));
		}

		public string GetHeaderResult(int lnHeader)
		{
			return Text(ByNumber("HeaderResult", lnHeader));
		}

		public string GetHeaderDisplay(int lnHeader)
		{
			return Text(ByNumber("HeaderDisplay", lnHeader));
		}

		private object ByName(string column, string name)
		{
			return ExecScalar("SELECT " + column + " FROM FilterHeader" + ClientWhere("LTRIM(RTRIM(HeaderName)) = @Name")
				+ " ORDER BY FilterHeaderNum", ClientParameter(), CreateParameter("@Name", (name ?? "").Trim()));
		}

		private object ByNumber(string column, int number)
		{
			return ExecScalar("SELECT " + column + " FROM FilterHeader WHERE FilterHeaderNum = @Number", CreateParameter("@Number", number));
		}

		/// <summary>
		/// The trimmed text of a value; "" for none.
		/// </summary>
		private static string Text(object value)
		{
			return value == null || value == DBNull.Value ? "" : value.ToString().Trim();
		}
	}
}
