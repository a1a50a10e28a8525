using System;
using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// The assets of a client: one row per asset, keyed by iid, numbered by AssetNo. It also gives
	/// the home page its totals and counts of the current selection (DeprDates.SelJoin).
	/// </summary>
	public class asset : ABusinessObject
	{
		private int _assetCount;
		private decimal _sumAcq, _sumPrior, _sumCurrent, _sumTotal, _sumNet, _sumYtd;

		public asset()
		{
			TableName = "asset";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
		}

		public int AssetCount
		{
			get {return _assetCount;}
		}

		public decimal SumAcq
		{
			get {return _sumAcq;}
		}

		public decimal SumPrior
		{
			get {return _sumPrior;}
		}

		public decimal SumCurrent
		{
			get {return _sumCurrent;}
		}

		public decimal SumTotal
		{
			get {return _sumTotal;}
		}

		public decimal SumNet
		{
			get {return _sumNet;}
		}

		public decimal SumYtd
		{
			get {return _sumYtd;}
		}

		/// <summary>
		/// The client's highest asset number, deleted assets included; 0 when it has none.
		/// </summary>
		public long LastAssetNumber()
		{
			object last = ExecScalar("SELECT MAX(AssetNo) FROM asset WHERE Client_Id = @ClientId OR Client_Id = -@ClientId", ClientParameter());
			return last == null || last == DBNull.Value ? 0 : Convert.ToInt64(last);
		}

		/// <summary>
		/// Number of the client's assets in the selected schedule that meet the filter, which may
		/// test asset and book columns alike.
		/// </summary>
		public override int GetCount(string sqlWhere)
		{
			string stmt = "SELECT COUNT(*) FROM bbook, asset WHERE bbook.assetid = asset.AssetNo AND bbook.ClientId = asset.Client_Id"
				+ " AND booknumber = @Book AND Client_Id = @ClientId";
			if (sqlWhere != null && sqlWhere.Trim().Length > 0)
			{
				stmt += " AND (" + sqlWhere + ")";
			}
			return Convert.ToInt32(ExecScalar(stmt, CreateParameter("@Book", DeprDates.SelBookNumber), ClientParameter()));
		}

		/// <summary>
		/// The system number of the asset whose company number (the user field the client searches
		/// by, user1 when none is set) is sAssetNumber; "0" when there is none.
		/// </summary>
		public string GetAssetNo(string sAssetNumber)
		{
			object field = ExecScalar("SELECT SearchField FROM cMaster WHERE ClientId = @ClientId", ClientParameter());
			int fieldNum = field == null || field == DBNull.Value ? 0 : Convert.ToInt32(field);
			if (fieldNum < 1)
			{
				fieldNum = 1;
			}
			object number = ExecScalar("SELECT AssetNo FROM asset" + ClientWhere("user" + fieldNum + " = @Number"),
				ClientParameter(), CreateParameter("@Number", sAssetNumber.Trim()));
			return number == null || number == DBNull.Value ? "0" : Convert.ToInt64(number).ToString();
		}

		/// <summary>
		/// Loads the asset with that system number as the current row.
		/// </summary>
		public DataSet GetAssetById(double dAssetId)
		{
			return GetDataSet("SELECT * FROM asset" + ClientWhere("AssetNo = @Asset"),
				ClientParameter(), CreateParameter("@Asset", dAssetId));
		}

		/// <summary>
		/// The key (first column) of the asset with that system number.
		/// </summary>
		public DataSet GetIdByAssetNo(long lRecNum)
		{
			return GetDataSet("SELECT iid FROM asset" + ClientWhere("AssetNo = @Asset"),
				ClientParameter(), CreateParameter("@Asset", lRecNum));
		}

		public void ClearAllNotes()
		{
			ExecNonQuery("UPDATE asset SET notes = NULL");
		}

		public void ClearClientNotes()
		{
			ExecNonQuery("UPDATE asset SET notes = NULL" + ClientWhere(null), ClientParameter());
		}

		/// <summary>
		/// Totals of the current selection: number of assets, cost, prior, current, total and year
		/// to date depreciation, and net book value. False when the selection's SQL fails, as a bad
		/// filter does.
		/// </summary>
		public bool GetAssetInfo()
		{
			try
			{
				string prior = Live(DeprDates.PriorCalc, "<");
				string current = Live(DeprDates.CurrentCalc, "<");
				string ytd = Live(YtdCalc(), "<");
				string net = Live("acqvalue - (" + DeprDates.PriorCalc + " + " + DeprDates.CurrentCalc + ") + adjusttoba - amount179", "<=");
				DataRow row = Info("SUM", "COUNT(*) AS assetCount, SUM(acqvalue) AS acqSum, SUM(" + prior + ") AS priorSum, SUM(" + current + ") AS currentSum, SUM(" + net + ") AS netSum, SUM(" + ytd + ") AS ytdSum", null,
					CreateParameter("@Beg", DeprDates.StartDate), CreateParameter("@End", DeprDates.EndDate));
				_assetCount = Convert.ToInt32(row[0]);
				_sumAcq = Amount(row[1]);
				_sumPrior = Amount(row[2]);
				_sumCurrent = Amount(row[3]);
				_sumTotal = _sumPrior + _sumCurrent;
				_sumNet = Amount(row[4]);
				_sumYtd = Amount(row[5]);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		public void GetDisposalInfo()
		{
			Info("DIS", "COUNT(*) AS disposalCount, SUM(acqvalue) AS disposalSum", DeprDates.WhereDisposals);
		}

		public void GetSaleInfo()
		{
			Info("SAL", "COUNT(*) AS saleCount, SUM(acqvalue) AS saleSum, SUM(disposamt) AS saleAmount", DeprDates.WhereSales);
		}

		public void GetAcquisitionInfo()
		{
			Info("ACQ", "COUNT(*) AS acqCount, SUM(acqvalue) AS acqSum", DeprDates.WhereAcquisitions);
		}

		public void GetTransferInfo()
		{
			Info("TRN", "COUNT(*) AS tranCount, SUM(transamt) AS tranSum", DeprDates.WhereTransfers);
		}

		public void GetActiveInfo()
		{
			Info("ACT", "COUNT(*) AS actCount, SUM(acqvalue) AS acqSum", DeprDates.ActiveDetail);
		}

		public void GetFullyDepreciatedInfo()
		{
			Info("FUL", "COUNT(*) AS fullCount, SUM(acqvalue) AS fullSum", DeprDates.FullyDepreciated);
		}

		/// <summary>
		/// Reads the aggregates of the selection (narrowed by the " AND ..." condition) into the named table of
		/// the current data set, where the home page's fields are bound, and returns its row.
		/// </summary>
		private DataRow Info(string tableName, string aggregates, string condition, params IDbDataParameter[] parameters)
		{
			FillDataSet(GetCurrentDataSet(), "SELECT " + aggregates + " " + DeprDates.SelJoin + condition + DeprDates.SelFilter,
				tableName, parameters);
			return DataSet.Tables[tableName].Rows[0];
		}

		/// <summary>
		/// The expression, or 0 for an asset disposed of before the period (other than by
		/// suspension, method U) or transferred out by its end; the test on the disposal date uses
		/// the given operator against the period start (prior and current) or end (net).
		/// </summary>
		private static string Live(string expression, string disposedBefore)
		{
			string periodDate = disposedBefore == "<" ? "@Beg" : "@End";
			return "CASE WHEN (disposdate " + disposedBefore + " " + periodDate + " AND disposmthd != 'U') OR t_date_out <= @End"
				+ " THEN 0 ELSE (" + expression + ") END";
		}

		/// <summary>
		/// Depreciation from the start of the fiscal year to the period end: the sum of the period
		/// columns from the year's first period to the end's.
		/// </summary>
		private static string YtdCalc()
		{
			CalcCurrent calc = new CalcCurrent();
			DateTime yearStart = DeprDates.YearEnd.AddYears(-1).AddMonths(1);
			int first = int.Parse(calc.GetCurrentPeriod(yearStart.Month, yearStart.Year));
			int last = int.Parse(calc.GetCurrentPeriod(DeprDates.EndDate.Month, DeprDates.EndDate.Year));
			string sum = "0";
			for (int period = Math.Max(first, 1); period <= Math.Min(last, 65); period++)
			{
				sum += " + per" + period;
			}
			return sum;
		}

		private static decimal Amount(object value)
		{
			return value == DBNull.Value ? 0 : Convert.ToDecimal(value);
		}
	}
}
