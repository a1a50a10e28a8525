using System;
using System.Data;
using MiraLix.MM.Main.Business;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Construction-in-progress invoices. dsCip holds every table this object loads: the invoice
	/// rows ("cip") and the dashboard totals ("all", "consol", "uncon" and "Per" + month).
	/// </summary>
	public class cip : ABusinessObject
	{
		private cipEntity _entity;
		private int _cipNumber;

		public cip()
		{
			TableName = "cip";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
		}

		public cipEntity Entity
		{
			get {return GetEntity(ref _entity);}
		}

		public DataSet dsCip
		{
			get {return GetCurrentDataSet();}
		}

		/// <summary>
		/// Number of the invoice CipNew created.
		/// </summary>
		public int CipNumber
		{
			get {return _cipNumber;}
		}

		#region Dashboard totals

		public void GetAll()
		{
			Load("all", "COUNT(*) AS allcount, COALESCE(SUM(invoiceamt), 0) AS allsum", "");
		}

		/// <summary>
		/// Invoices consolidated within fiscal year tnYear, which starts the month after the year
		/// end month (in the year before tnYear unless the client uses calendar years).
		/// </summary>
		public void GetConsolidated(int tnYear)
		{
			DateTime from = new DateTime(appSettings.CalendarYear ? tnYear : tnYear - 1, DeprDates.YearEnd.Month % 12 + 1, 1);
			Load("consol", "COUNT(*) AS consolcount, COALESCE(SUM(invoiceamt), 0) AS consolsum",
				"consolidate >= @From AND consolidate < @To", Range(from, from.AddYears(1)));
		}

		public void GetUnconsolidated()
		{
			Load("uncon", "COUNT(*) AS unconcount, COALESCE(SUM(invoiceamt), 0) AS unconsum", "consolidate IS NULL");
		}

		/// <summary>
		/// Loads one row of Amount and Count for the month into table tcName; tcDateField
		/// "Consolidate" counts by consolidation date, anything else by invoice date.
		/// </summary>
		public void GetPer(string tcMonth, string tcYear, string tcName, string tcDateField)
		{
			DateTime from = MonthStart(tcMonth, tcYear);
			Load(tcName, "COALESCE(SUM(invoiceamt), 0) AS Amount, COUNT(*) AS Count",
				InRange(tcDateField), Range(from, from.AddMonths(1)));
		}

		#endregion

		#region Invoice rows

		/// <summary>
		/// Every invoice of the client, whatever filter is active.
		/// </summary>
		public DataSet GetAllRows()
		{
			FillDataSet(dsCip, "SELECT * FROM cip" + ClientWhere("") + " ORDER BY iid", TableName, ClientParameter());
			return dsCip;
		}

		/// <summary>
		/// The invoices of the active CIP filter.
		/// </summary>
		public void GetDetail()
		{
			Load(TableName, "*", "");
		}

		/// <summary>
		/// The detail behind the dashboard's "all" totals, which are the active filter's invoices.
		/// </summary>
		public void GetAllDetail()
		{
			GetDetail();
		}

		public void GetPeriodDetail(string tcMonth, string tcYear, string tcDateField)
		{
			DateTime from = MonthStart(tcMonth, tcYear);
			Load(TableName, "*", InRange(tcDateField), Range(from, from.AddMonths(1)));
		}

		public void GetQuarterlyDetail(string tcFromMonth, string tcFromYear, string tcToMonth, string tcToYear, string tcDateField)
		{
			Load(TableName, "*", InRange(tcDateField),
				Range(MonthStart(tcFromMonth, tcFromYear), MonthStart(tcToMonth, tcToYear).AddMonths(1)));
		}

		public void GetConsolidated_Detail()
		{
			Load(TableName, "*", "consolidate IS NOT NULL");
		}

		public void GetUnConsolidated_Detail()
		{
			Load(TableName, "*", "consolidate IS NULL");
		}

		/// <summary>
		/// Adds and saves a new invoice of the client; CipNumber then holds its number.
		/// </summary>
		public void CipNew()
		{
			_cipNumber = NewNumberedRow(this, "invoiceamt");
		}

		/// <summary>
		/// Adds and saves a row of the current client with a zero amount and returns the number
		/// the database gave it.
		/// </summary>
		internal static int NewNumberedRow(ABusinessObject bizObj, string amountColumn)
		{
			DataRow row = bizObj.NewRow();
			row["Client_Id"] = appSettings.ClientId;
			row[amountColumn] = 0;
			bizObj.SaveRow();
			return Convert.ToInt32(row[bizObj.PrimaryKey]);
		}

		/// <summary>
		/// Records in the database that invoice iid was capitalized today into asset dAssetId.
		/// </summary>
		public void Set_Consolidate(double iid, double dAssetId)
		{
			ExecNonQuery("UPDATE cip SET assetid = @Asset, consolidate = @Date WHERE iid = @Iid",
				CreateParameter("@Asset", dAssetId), CreateParameter("@Date", DateTime.Today), CreateParameter("@Iid", iid));
		}

		/// <summary>
		/// Releases the client's invoices consolidated into system asset sAsset.
		/// </summary>
		public void Set_Unconsolidate(string sAsset)
		{
			ExecNonQuery("UPDATE cip SET assetid = NULL, consolidate = NULL" + ClientWhere("assetid = @Asset"),
				ClientParameter(), CreateParameter("@Asset", double.Parse(sAsset)));
		}

		#endregion

		#region Budget report

		/// <summary>
		/// The client's invoices by project, with the column names the budget report reads.
		/// </summary>
		public DataSet GetBudget_Detail()
		{
			return GetDataSet("SELECT iid AS recordno, projectno, invoiceno, invoicedate, invoiceamt, description AS cdescription,"
				+ " ponumber, vendor FROM cip" + ClientWhere("") + " ORDER BY projectno, invoicedate, iid", "Detail", ClientParameter());
		}

		/// <summary>
		/// Budget of the project (trimmed, upper case) from the client's budget rows.
		/// </summary>
		public double GetBudget_Detail(string sProject)
		{
			object total = ExecScalar("SELECT SUM(ndollars) FROM cbudget" + ClientWhere("UPPER(LTRIM(RTRIM(projectno))) = @Project"),
				ClientParameter(), CreateParameter("@Project", sProject));
			return total == null || total == DBNull.Value ? 0 : Convert.ToDouble(total);
		}

		/// <summary>
		/// Per project (trimmed, upper case): the number and total of its invoices and its budget.
		/// </summary>
		public DataSet GetBudget_Summary()
		{
			return GetDataSet("SELECT UPPER(LTRIM(RTRIM(projectno))) AS projectno, COUNT(*) AS invoices, SUM(invoiceamt) AS invoiced,"
				+ " (SELECT SUM(ndollars) FROM cbudget b WHERE b.Client_Id = @ClientId"
				+ " AND UPPER(LTRIM(RTRIM(b.projectno))) = UPPER(LTRIM(RTRIM(cip.projectno)))) AS budget"
				+ " FROM cip" + ClientWhere("") + " GROUP BY UPPER(LTRIM(RTRIM(projectno))) ORDER BY 1", "Summary", ClientParameter());
		}

		#endregion

		/// <summary>
		/// Fills the table of dsCip with the selected columns of the client's invoices that meet the
		/// condition and the active CIP filter (DeprDates.CipFilter).
		/// </summary>
		private void Load(string table, string columns, string condition, params IDbDataParameter[] parameters)
		{
			string filter = DeprDates.CipFilter == null ? "" : DeprDates.CipFilter.Trim();
			if (filter.Length > 0)
			{
				condition = condition.Length > 0 ? condition + " AND " + filter : filter;
			}
			IDbDataParameter[] all = new IDbDataParameter[parameters.Length + 1];
			all[0] = ClientParameter();
			parameters.CopyTo(all, 1);
			FillDataSet(dsCip, "SELECT " + columns + " FROM cip" + ClientWhere(condition)
				+ (table == TableName ? " ORDER BY iid" : ""), table, all);
		}

		private static string InRange(string tcDateField)
		{
			string column = String.Compare(tcDateField, "Consolidate", true) == 0 ? "consolidate" : "invoicedate";
			return column + " >= @From AND " + column + " < @To";
		}

		private IDbDataParameter[] Range(DateTime from, DateTime to)
		{
			return new IDbDataParameter[] {CreateParameter("@From", from), CreateParameter("@To", to)};
		}

		private static DateTime MonthStart(string tcMonth, string tcYear)
		{
			return new DateTime(int.Parse(tcYear), int.Parse(tcMonth), 1);
		}
	}

	/// <summary>
	/// Columns shared by an invoice and a project budget: the project and the ten CIP user fields.
	/// </summary>
	[Serializable]
	public class cipFieldsEntity : ABusinessEntity
	{
		public string projectno
		{
			get {return GetString("projectno");}
			set {SetValue("projectno", value);}
		}

		public string cip01
		{
			get {return GetString("cip01");}
			set {SetValue("cip01", value);}
		}

		public string cip02
		{
			get {return GetString("cip02");}
			set {SetValue("cip02", value);}
		}

		public string cip03
		{
			get {return GetString("cip03");}
			set {SetValue("cip03", value);}
		}

		public string cip04
		{
			get {return GetString("cip04");}
			set {SetValue("cip04", value);}
		}

		public string cip05
		{
			get {return GetString("cip05");}
			set {SetValue("cip05", value);}
		}

		public string cip06
		{
			get {return GetString("cip06");}
			set {SetValue("cip06", value);}
		}

		public string cip07
		{
			get {return GetString("cip07");}
			set {SetValue("cip07", value);}
		}

		public string cip08
		{
			get {return GetString("cip08");}
			set {SetValue("cip08", value);}
		}

		public string cip09
		{
			get {return GetString("cip09");}
			set {SetValue("cip09", value);}
		}

		public string cip10
		{
			get {return GetString("cip10");}
			set {SetValue("cip10", value);}
		}
	}

	/// <summary>
	/// One invoice: the current row of cip.
	/// </summary>
	[Serializable]
	public class cipEntity : cipFieldsEntity
	{
		public string description
		{
			get {return GetString("description");}
			set {SetValue("description", value);}
		}

		public string ponumber
		{
			get {return GetString("ponumber");}
			set {SetValue("ponumber", value);}
		}

		public string vendor
		{
			get {return GetString("vendor");}
			set {SetValue("vendor", value);}
		}

		public string invoiceno
		{
			get {return GetString("invoiceno");}
			set {SetValue("invoiceno", value);}
		}

		public DateTime? invoicedate
		{
			get {return GetValue<DateTime>("invoicedate");}
			set {SetValue("invoicedate", value);}
		}

		public decimal? invoiceamt
		{
			get {return GetValue<decimal>("invoiceamt");}
			set {SetValue("invoiceamt", value);}
		}

		public string invimage
		{
			get {return GetString("invimage");}
			set {SetValue("invimage", value);}
		}
	}
}
