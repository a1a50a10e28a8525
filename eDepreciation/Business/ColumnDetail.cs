using System;
using System.Data;
using MiraLix.MM.Main.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Saved column layouts (DetailType "Columns") and sorts ("Sort") of the asset or cip table
	/// (STableType): the ticked columns Col1..Col60, the field list (HeaderFields), the select
	/// list (HeaderResult) and, for sorts, direction, summary/detail and group level.
	/// </summary>
	public class ColumnDetail : ABusinessObject
	{
		private ColumnDetailEntity _entity;
		private string _tableType = "asset";

		public ColumnDetail()
		{
			TableName = "ColumnDetail";
			PrimaryKey = "ColumnDetailNum";
			RetrieveAutoIncrementPK = true;
		}

		public ColumnDetailEntity Entity
		{
			get {return GetEntity(ref _entity);}
		}

		/// <summary>
		/// Table the layouts are for: "asset" or "cip".
		/// </summary>
		public string STableType
		{
			get {return _tableType;}
			set {_tableType = value;}
		}

		/// <summary>
		/// The client's layouts of STableType for the combos: "ColHeader" holds the column
		/// layouts, "SortHeader" the sorts. The layout being edited stays the current row.
		/// </summary>
		public override mmDataSet GetAllRecs()
		{
			DataRow current = DataRow;
			LoadHeaders("ColHeader", "Columns");
			LoadHeaders("SortHeader", "Sort");
			DataRow = current;
			return (mmDataSet)DataSet;
		}

		private void LoadHeaders(string table, string detailType)
		{
			FillDataSet(GetCurrentDataSet(), "SELECT ColumnDetailNum, ColumnsDescription FROM ColumnDetail"
				+ OfType("DetailType = @Detail") + " ORDER BY ColumnsDescription", table,
				ClientParameter(), TypeParameter(), CreateParameter("@Detail", detailType));
		}

		/// <summary>
		/// Makes layout number p1 the current row.
		/// </summary>
		public DataSet GetColumnDetail(int p1)
		{
			FillDataSet(GetCurrentDataSet(), "SELECT * FROM ColumnDetail WHERE ColumnDetailNum = @Header", TableName,
				CreateParameter("@Header", p1));
			return DataSet;
		}

		/// <summary>
		/// Makes the layout named p1 the current row.
		/// </summary>
		public DataSet GetColumnDetail(string p1)
		{
			return GetColumnDetail(GetHeaderNumber(p1));
		}

		/// <summary>
		/// Number of the client's layout of STableType named p1; 0 when there is none.
		/// </summary>
		public int GetHeaderNumber(string p1)
		{
			object number = ExecScalar("SELECT MIN(ColumnDetailNum) FROM ColumnDetail" + OfType("LTRIM(RTRIM(ColumnsDescription)) = @Name"),
				ClientParameter(), TypeParameter(), CreateParameter("@Name", (p1 ?? "").Trim()));
			return number == null || number == DBNull.Value ? 0 : Convert.ToInt32(number);
		}

		public string GetHeaderFields(int liHeaderNum)
		{
			return Value("HeaderFields", liHeaderNum).ToString();
		}

		public string GetHeaderResult(int liHeaderNum)
		{
			return Value("HeaderResult", liHeaderNum).ToString();
		}

		public int GetAscDesc(int iHeader)
		{
			return Number("AscendingDescending", iHeader);
		}

		public int GetGroupLevel(int iHeader)
		{
			return Number("GroupLevel", iHeader);
		}

		public int GetSummaryDetail(int iHeader)
		{
			return Number("SummaryDetail", iHeader);
		}

		private int Number(string column, int header)
		{
			object value = Value(column, header);
			return value == DBNull.Value ? 0 : Convert.ToInt32(value);
		}

		/// <summary>
		/// The column of layout header; DBNull when the layout or the value is missing.
		/// </summary>
		private object Value(string column, int header)
		{
			object value = ExecScalar("SELECT " + column + " FROM ColumnDetail WHERE ColumnDetailNum = @Header", CreateParameter("@Header", header));
			return value ?? DBNull.Value;
		}

		/// <summary>
		/// Adds and saves an empty layout (no column ticked, ascending, detail, no grouping) and
		/// returns its number.
		/// </summary>
		public int NewColumns(string p1, string p2, string p3)
		{
			DataRow row = NewRow();
			row["ColumnsDescription"] = p1;
			row["DetailType"] = p2;
			row["TableType"] = p3;
			row["HeaderFields"] = "";
			row["HeaderResult"] = "";
			row["AscendingDescending"] = 0;
			row["SummaryDetail"] = 1;
			row["GroupLevel"] = 0;
			row["PlusDefault"] = 0;
			for (int i = 1; i <= 60; i++)
			{
				row["Col" + i.ToString()] = 0;
			}
			row["Client_Id"] = appSettings.ClientId;
			SaveRow();
			return Convert.ToInt32(row["ColumnDetailNum"]);
		}

		private string OfType(string condition)
		{
			return ClientWhere("UPPER(TableType) = UPPER(@Type) AND " + condition);
		}

		private IDbDataParameter TypeParameter()
		{
			return CreateParameter("@Type", STableType);
		}
	}

	/// <summary>
	/// One column layout or sort: the current row of ColumnDetail.
	/// </summary>
	[Serializable]
	public class ColumnDetailEntity : ABusinessEntity
	{
		public int? AscendingDescending
		{
			get {return GetValue<int>("AscendingDescending");}
			set {SetValue("AscendingDescending", value);}
		}

		public int? SummaryDetail
		{
			get {return GetValue<int>("SummaryDetail");}
			set {SetValue("SummaryDetail", value);}
		}

		public int? GroupLevel
		{
			get {return GetValue<int>("GroupLevel");}
			set {SetValue("GroupLevel", value);}
		}

		public string ColumnsDescription
		{
			get {return GetString("ColumnsDescription");}
			set {SetValue("ColumnsDescription", value);}
		}

		public string HeaderFields
		{
			get {return GetString("HeaderFields");}
			set {SetValue("HeaderFields", value);}
		}

		public string HeaderResult
		{
			get {return GetString("HeaderResult");}
			set {SetValue("HeaderResult", value);}
		}
	}
}
