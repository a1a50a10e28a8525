using System;
using System.Collections.Generic;
using System.Data;
using MiraLix.MM.Main.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// The 4-4-5 fiscal calendars of a client: one row per tax year with the begin and end date of
	/// each of its 12 (or 13) periods. periodDate hands them to the depreciation of a book.
	/// </summary>
	public class period445 : ABusinessObject
	{
		private period445Entity _entity;
		private DataTable _periods;
		private bool _thirteenPeriod;
		private DateTime _assetStart;
		private DateTime[,] _periodDate;

		/// <summary>
		/// The calendar has a 13th period.
		/// </summary>
		public bool bThirteenPeriod;

		public period445()
		{
			TableName = "period445";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
		}

		public period445Entity Entity
		{
			get {return GetEntity(ref _entity);}
		}

		/// <summary>
		/// The calendar of the book last given to SetBookDates: one row per fiscal year from the
		/// one the book starts in, [y,0] the first period's begin, [y,k] period k's end; [y,13] is
		/// MinValue for a 12-period calendar.
		/// </summary>
		public DateTime[,] periodDate
		{
			get {return _periodDate;}
		}

		/// <summary>
		/// Takes the client's calendars (from GetAllRecs) for the books that follow them.
		/// </summary>
		public void SetData(mmDataSet dsPeriods, bool thirteenPeriod1)
		{
			_periods = dsPeriods.Tables[0];
			_thirteenPeriod = thirteenPeriod1;
		}

		/// <summary>
		/// Notes when the asset was placed in service (the earlier of its service and acquisition
		/// dates), the earliest date a book of it can start.
		/// </summary>
		public void SetAssetDates(DataRow rAsset)
		{
			_assetStart = DateTime.MinValue;
			foreach (string column in new string[] {"servdate", "acqdate"})
			{
				if (rAsset[column] != DBNull.Value && (_assetStart == DateTime.MinValue || Convert.ToDateTime(rAsset[column]) < _assetStart))
				{
					_assetStart = Convert.ToDateTime(rAsset[column]);
				}
			}
		}

		/// <summary>
		/// Builds periodDate for the book: the years that end on or after the book's depreciation
		/// date (or the asset's start), with the 13th period when the book's schedule has one.
		/// </summary>
		public void SetBookDates(DataRow dataRow)
		{
			DateTime start = _assetStart;
			bool thirteen = _thirteenPeriod;
			if (dataRow != null)
			{
				if (dataRow["depredate"] != DBNull.Value && (start == DateTime.MinValue || Convert.ToDateTime(dataRow["depredate"]) < start))
				{
					start = Convert.ToDateTime(dataRow["depredate"]);
				}
				switch (Convert.ToInt32(dataRow["booknumber"]))
				{
					case 1: thirteen = appSettings.ThirteenPeriod1; break;
					case 2: thirteen = appSettings.ThirteenPeriod2; break;
					case 3: thirteen = appSettings.ThirteenPeriod3; break;
					case 4: thirteen = appSettings.ThirteenPeriod4; break;
				}
			}
			List<DataRow> years = new List<DataRow>();
			foreach (DataRow year in _periods == null ? new DataRow[0] : _periods.Select("", "tax_year"))
			{
				if (year["end_range"] == DBNull.Value || Convert.ToDateTime(year["end_range"]) >= start)
				{
					years.Add(year);
				}
			}
			_periodDate = new DateTime[years.Count, 14];
			for (int y = 0; y < years.Count; y++)
			{
				for (int k = 0; k <= 13; k++)
				{
					object date = years[y][k == 0 ? "p1_beg" : "p" + k + "_end"];
					_periodDate[y, k] = (k == 13 && !thirteen) || date == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(date);
				}
			}
		}

		/// <summary>
		/// The tax years of the client, read into the periodYears table of the current data set (the
		/// list the year combo shows) and returned on their own; the current row stays on the year
		/// being edited.
		/// </summary>
		public DataSet GetYears()
		{
			DataRow current = DataRow;
			FillDataSet(GetCurrentDataSet(), "SELECT tax_year FROM period445" + ClientWhere(null) + " ORDER BY tax_year", "periodYears",
				ClientParameter());
			DataRow = current;
			DataSet years = new DataSet();
			years.Tables.Add(DataSet.Tables["periodYears"].Copy());
			return years;
		}

		/// <summary>
		/// Loads the calendar of one tax year as the current row; none when the year does not exist.
		/// </summary>
		public DataSet GetPeriodDetail(string taxYear)
		{
			DataSet ds = GetCurrentDataSet();
			FillDataSet(ds, "SELECT * FROM period445" + ClientWhere("tax_year = @Year"), TableName,
				ClientParameter(), CreateParameter("@Year", taxYear.Trim()));
			return ds;
		}

		/// <summary>
		/// Adds the calendar of a new tax year, starting the day after the last year's end (or after
		/// the fiscal year end a year earlier): 4-4-5 weeks per quarter, or 13 periods of 4 weeks.
		/// </summary>
		public void NewYear(string tax_year)
		{
			object lastEnd = ExecScalar("SELECT MAX(end_range) FROM period445" + ClientWhere(null), ClientParameter());
			DateTime start = lastEnd == null || lastEnd == DBNull.Value
				? new DateTime(int.Parse(tax_year), appSettings.FiscalYear.Month, 1).AddMonths(1).AddYears(-1)
				: Convert.ToDateTime(lastEnd).AddDays(1);
			int periods = bThirteenPeriod ? 13 : 12;
			NewRow();
			DataRow["tax_year"] = tax_year;
			DataRow["Client_Id"] = appSettings.ClientId;
			DataRow["start_range"] = start;
			for (int k = 1; k <= periods; k++)
			{
				int weeks = !bThirteenPeriod && k % 3 == 0 ? 5 : 4;
				DataRow["p" + k + "_beg"] = start;
				start = start.AddDays(weeks * 7);
				DataRow["p" + k + "_end"] = start.AddDays(-1);
			}
			DataRow["end_range"] = start.AddDays(-1);
			DataRow["num_days"] = (start - (DateTime)DataRow["start_range"]).Days;
		}
	}

	[Serializable]
	public class period445Entity : ABusinessEntity
	{
		public DateTime p1_beg
		{
			get {return GetValue<DateTime>("p1_beg") ?? DateTime.MinValue;}
			set {SetValue("p1_beg", value);}
		}

		public DateTime p1_end
		{
			get {return GetValue<DateTime>("p1_end") ?? DateTime.MinValue;}
			set {SetValue("p1_end", value);}
		}

		public DateTime p2_beg
		{
			get {return GetValue<DateTime>("p2_beg") ?? DateTime.MinValue;}
			set {SetValue("p2_beg", value);}
		}

		public DateTime p2_end
		{
			get {return GetValue<DateTime>("p2_end") ?? DateTime.MinValue;}
			set {SetValue("p2_end", value);}
		}

		public DateTime p3_beg
		{
			get {return GetValue<DateTime>("p3_beg") ?? DateTime.MinValue;}
			set {SetValue("p3_beg", value);}
		}

		public DateTime p3_end
		{
			get {return GetValue<DateTime>("p3_end") ?? DateTime.MinValue;}
			set {SetValue("p3_end", value);}
		}

		public DateTime p4_beg
		{
			get {return GetValue<DateTime>("p4_beg") ?? DateTime.MinValue;}
			set {SetValue("p4_beg", value);}
		}

		public DateTime p4_end
		{
			get {return GetValue<DateTime>("p4_end") ?? DateTime.MinValue;}
			set {SetValue("p4_end", value);}
		}

		public DateTime p5_beg
		{
			get {return GetValue<DateTime>("p5_beg") ?? DateTime.MinValue;}
			set {SetValue("p5_beg", value);}
		}

		public DateTime p5_end
		{
			get {return GetValue<DateTime>("p5_end") ?? DateTime.MinValue;}
			set {SetValue("p5_end", value);}
		}

		public DateTime p6_beg
		{
			get {return GetValue<DateTime>("p6_beg") ?? DateTime.MinValue;}
			set {SetValue("p6_beg", value);}
		}

		public DateTime p6_end
		{
			get {return GetValue<DateTime>("p6_end") ?? DateTime.MinValue;}
			set {SetValue("p6_end", value);}
		}

		public DateTime p7_beg
		{
			get {return GetValue<DateTime>("p7_beg") ?? DateTime.MinValue;}
			set {SetValue("p7_beg", value);}
		}

		public DateTime p7_end
		{
			get {return GetValue<DateTime>("p7_end") ?? DateTime.MinValue;}
			set {SetValue("p7_end", value);}
		}

		public DateTime p8_beg
		{
			get {return GetValue<DateTime>("p8_beg") ?? DateTime.MinValue;}
			set {SetValue("p8_beg", value);}
		}

		public DateTime p8_end
		{
			get {return GetValue<DateTime>("p8_end") ?? DateTime.MinValue;}
			set {SetValue("p8_end", value);}
		}

		public DateTime p9_beg
		{
			get {return GetValue<DateTime>("p9_beg") ?? DateTime.MinValue;}
			set {SetValue("p9_beg", value);}
		}

		public DateTime p9_end
		{
			get {return GetValue<DateTime>("p9_end") ?? DateTime.MinValue;}
			set {SetValue("p9_end", value);}
		}

		public DateTime p10_beg
		{
			get {return GetValue<DateTime>("p10_beg") ?? DateTime.MinValue;}
			set {SetValue("p10_beg", value);}
		}

		public DateTime p10_end
		{
			get {return GetValue<DateTime>("p10_end") ?? DateTime.MinValue;}
			set {SetValue("p10_end", value);}
		}

		public DateTime p11_beg
		{
			get {return GetValue<DateTime>("p11_beg") ?? DateTime.MinValue;}
			set {SetValue("p11_beg", value);}
		}

		public DateTime p11_end
		{
			get {return GetValue<DateTime>("p11_end") ?? DateTime.MinValue;}
			set {SetValue("p11_end", value);}
		}

		public DateTime p12_beg
		{
			get {return GetValue<DateTime>("p12_beg") ?? DateTime.MinValue;}
			set {SetValue("p12_beg", value);}
		}

		public DateTime p12_end
		{
			get {return GetValue<DateTime>("p12_end") ?? DateTime.MinValue;}
			set {SetValue("p12_end", value);}
		}

		public DateTime p13_beg
		{
			get {return GetValue<DateTime>("p13_beg") ?? DateTime.MinValue;}
			set {SetValue("p13_beg", value);}
		}

		public DateTime p13_end
		{
			get {return GetValue<DateTime>("p13_end") ?? DateTime.MinValue;}
			set {SetValue("p13_end", value);}
		}

		public DateTime start_range
		{
			get {return GetValue<DateTime>("start_range") ?? DateTime.MinValue;}
			set {SetValue("start_range", value);}
		}

		public DateTime end_range
		{
			get {return GetValue<DateTime>("end_range") ?? DateTime.MinValue;}
			set {SetValue("end_range", value);}
		}

		public int num_days
		{
			get {return GetValue<int>("num_days") ?? 0;}
			set {SetValue("num_days", value);}
		}
	}
}
