using System;
using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// One date of a period picker: a month and year (or, with a 4-4-5 schedule, a period number
	/// and tax year) and the date they stand for. A begin date (MonthEnd false) is the first day of
	/// its month or period, an end date the last; a year-end date (YearEnd true) is the last day of
	/// its tax year.
	/// </summary>
	public class UtilDates
	{
		internal static readonly string[] aMonths = {"JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC"};
		private DateTime dActual;
		private bool bMonthEnd = true;
		private bool bYearEnd = false;
		private DataTable tPeriods;

		public DateTime ActualDate
		{
			get {return dActual;}
		}

		/// <summary>ActualDate as the short date the pickers' labels show.</summary>
		public string FullDate
		{
			get {return dActual.ToShortDateString();}
		}

		/// <summary>"JAN" to "DEC", or the period number as text with a 4-4-5 schedule.</summary>
		public string ShortMonth { get; set; }

		public int MonthNumber { get; private set; }

		public int YearNumber { get; set; }

		public bool MonthEnd
		{
			set {bMonthEnd = value;}
		}

		public bool YearEnd
		{
			set {bYearEnd = value;}
		}

		/// <summary>
		/// Takes a date as it is; with a 4-4-5 schedule the month becomes the number of the period
		/// holding it and the year its tax year.
		/// </summary>
		public void DateSet(DateTime startDate)
		{
			dActual = startDate;
			MonthNumber = startDate.Month;
			YearNumber = startDate.Year;
			ShortMonth = aMonths[startDate.Month - 1];
			if (DeprDates.SelSchedule445)
			{
				foreach (DataRow r in Periods().Rows)
				{
					int n = PeriodCount(r);
					for (int k = 1; k <= n; k++)
					{
						if (Date(r, "p" + k + "_beg") <= startDate && startDate <= Date(r, "p" + k + "_end"))
						{
							MonthNumber = k;
							YearNumber = TaxYear(Date(r, "p" + n + "_end"));
							ShortMonth = k.ToString();
						}
					}
				}
			}
		}

		public void SetDate(int month, int year)
		{
			MonthNumber = month;
			YearNumber = year;
			ShortMonth = month >= 1 && month <= 12 ? aMonths[month - 1] : month.ToString();
			FormatDate();
		}

		/// <summary>
		/// Sets ActualDate from MonthNumber and YearNumber.
		/// </summary>
		public void FormatDate()
		{
			bool bEnd = bMonthEnd || bYearEnd;
			if (DeprDates.SelSchedule445)
			{
				foreach (DataRow r in Periods().Rows)
				{
					int n = PeriodCount(r);
					if (TaxYear(Date(r, "p" + n + "_end")) == YearNumber)
					{
						// A year end is the end of the last period; period 13 falls back to 12 in a
						// twelve-period year.
						if (bYearEnd || MonthNumber > n) MonthNumber = n;
						dActual = Date(r, "p" + MonthNumber + (bEnd ? "_end" : "_beg"));
						return;
					}
				}
			}
			int nMonth = Math.Min(12, Math.Max(1, MonthNumber));
			dActual = new DateTime(YearNumber, nMonth, bEnd ? DateTime.DaysInMonth(YearNumber, nMonth) : 1);
		}

		/// <summary>
		/// Puts the month into the tax year ending on yearEndDate: a month after the year-end month
		/// belongs to the calendar year before. A June year end of 2010 gives Jul to Dec 2009 and Jan
		/// to Jun 2010.
		/// </summary>
		public void CheckYearEnd(UtilDates yearEndDate)
		{
			YearNumber = yearEndDate.YearNumber;
			if (!DeprDates.SelSchedule445 && MonthNumber > yearEndDate.MonthNumber)
			{
				YearNumber--;
			}
			FormatDate();
		}

		/// <summary>
		/// Reads ShortMonth ("JAN" to "DEC", or a period number) into MonthNumber; anything else, such
		/// as the blank entry of the lists, leaves it as it was.
		/// </summary>
		public void ShortMonthToNumber()
		{
			string sMonth = (ShortMonth ?? "").Trim().ToUpper();
			int n = Array.IndexOf(aMonths, sMonth) + 1;
			if (n == 0)
			{
				int.TryParse(sMonth, out n);
			}
			if (n > 0)
			{
				MonthNumber = n;
			}
		}

		/// <summary>
		/// The tax year a 4-4-5 year belongs to: the calendar year of its last week, so a year ending
		/// on 2 January 2011 is tax year 2010.
		/// </summary>
		internal static int TaxYear(DateTime dLastEnd)
		{
			return dLastEnd.AddDays(-7).Year;
		}

		private DataTable Periods()
		{
			if (tPeriods == null)
			{
				tPeriods = new period445().GetAllRecs(appSettings.ClientId).Tables[0];
			}
			return tPeriods;
		}

		private static int PeriodCount(DataRow r)
		{
			return DeprDates.SelSchedule13 && r["p13_end"] != DBNull.Value ? 13 : 12;
		}

		private static DateTime Date(DataRow r, string sColumn)
		{
			return r[sColumn] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r[sColumn]);
		}
	}
}
