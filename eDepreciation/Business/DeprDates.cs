using System;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// The current depreciation period and the pieces the asset queries are built from: the join
	/// of the selected schedule, filter, columns and sort, and the same for the report selection.
	/// PeriodBeg and PeriodEnd are the period dates as text, pasted quoted into the SQL.
	/// </summary>
	public static class DeprDates
	{
		// current period
		public static DateTime StartDate;
		public static DateTime EndDate;
		public static DateTime YearEnd;
		public static DateTime PriorYearEnd;
		public static string PeriodBeg = "";
		public static string PeriodEnd = "";
		public static string TaxYear = "";
		public static string PriorTaxYear = "";
		public static int BaseYear = 0;
		public static string IntlDateFormat = "";
		public static int CurrentBeg = 0;
		public static int CurrentBegYear = 0;
		public static int CurrentEnd = 0;
		public static int CurrentEndYear = 0;

		// selected schedule
		public static string SelSchedule = "BookTypeB";
		public static string SelBook = "BOOK";
		public static int SelBookNumber = 2;
		public static bool SelSchedule445 = false;
		public static bool SelSchedule13 = false;

		// asset selection: join, filter, columns and sort
		public static string SelJoin = "";
		public static string SelFilter = "";
		public static string SelFilterName = null;
		public static string SelDisplay = "";
		public static string SelFields = "";
		public static string SelColumns = "";
		public static string SelSort = "";
		public static string ColumnChoice = "";
		public static string SortChoice = "";
		public static string AllAssets = "";
		public static string CipFilterName = "";
		public static string CipFilter = "";
		public static string CipDisplay = "";

		/// <summary>
		/// SQL of prior, current and per period depreciation of the selected schedule; written by
		/// CalcCurrent.GetFields.
		/// </summary>
		public static string PriorCalc = "0";
		public static string CurrentCalc = "0";
		public static string PeriodDetail = "";

		// report selection
		public static string ReportSchedule = "BOOK";
		public static int ReportScheduleNumber = 2;
		public static bool ReportSchedule445 = false;
		public static bool ReportSchedule13 = false;
		public static string ReportTaxYear = "";
		public static string ReportPeriodBeg = "";
		public static string ReportPeriodEnd = "";
		public static DateTime ReportYearEnd;
		public static DateTime ReportPriorYearEnd;
		public static string ReportPrior = "";
		public static string ReportCurrent = "";
		public static string ReportFilter = "";
		public static string ReportFilterDisplay = "";
		public static string ReportSortFields = "";
		public static string ReportSortDisplay = "";
		public static string HeadingPeriodBeg = "";
		public static string HeadingPeriodEnd = "";
		public static string HeadingTaxYear = "";
		public static string HeadingPriorTaxYear = "";
		public static int FirstPeriod = 0;
		public static bool AnalyzeDetail = false;

		// Conditions of the activity views, each starting with " AND " so that it follows the
		// WHERE of SelJoin. They follow the rules of the asset grid and the report selection.

		/// <summary>Assets still held in the period: not disposed before it (a "U" disposal only
		/// suspends) and not transferred out by its end.</summary>
		public static string WhereAsset
		{
			get
			{
				return " AND (disposdate IS NULL OR disposdate >= '" + PeriodBeg + "' OR disposmthd = 'U')"
					+ " AND (t_date_out IS NULL OR t_date_out > '" + PeriodEnd + "')";
			}
		}

		public static string WhereAcquisitions
		{
			get {return " AND acqdate >= '" + PeriodBeg + "' AND acqdate <= '" + PeriodEnd + "'";}
		}

		public static string WhereDisposals
		{
			get
			{
				return " AND disposdate >= '" + PeriodBeg + "' AND disposdate <= '" + PeriodEnd + "'"
					+ " AND disposmthd != 'U'";
			}
		}

		/// <summary>Disposals of the period that brought in proceeds.</summary>
		public static string WhereSales
		{
			get {return WhereDisposals + " AND disposamt > 0";}
		}

		public static string WhereTransfers
		{
			get {return " AND t_date_out >= '" + PeriodBeg + "' AND t_date_out <= '" + PeriodEnd + "'";}
		}

		/// <summary>Held assets that depreciate in the period, and land.</summary>
		public static string ActiveDetail
		{
			get {return WhereAsset + " AND ((" + CurrentCalc + ") <> 0 OR depremetho = 'LAND')";}
		}

		/// <summary>Assets whose depreciation ended before the period and that are still held.</summary>
		public static string FullyDepreciated
		{
			get
			{
				return " AND calcenddate IS NOT NULL AND '" + PeriodBeg + "' > calcenddate AND depremetho != 'NONE'"
					+ " AND (disposdate IS NULL OR disposdate > '" + PeriodEnd + "')";
			}
		}
	}
}
