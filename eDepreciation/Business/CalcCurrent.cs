using System;
using System.Text;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Builds the SQL sums of the book's period columns for the current period dates. The period
	/// columns per1.. hold the fiscal years BaseYear - 2 to BaseYear + 2, twelve periods to a year
	/// (thirteen with a 13-period schedule); earlier years are summed in prebase.
	/// </summary>
	public class CalcCurrent
	{
		/// <summary>Depreciation before DeprDates.StartDate: prebase and the period columns before it.</summary>
		public string PriorCalc { get; private set; }

		/// <summary>Depreciation of the periods from DeprDates.StartDate to DeprDates.EndDate.</summary>
		public string CurrentCalc { get; private set; }

		/// <summary>
		/// Builds PriorCalc and CurrentCalc from the DeprDates period dates, e.g. with base year 2010,
		/// a December year end and the period Mar to Jun 2010: "prebase + per1 + ... + per26" and
		/// "per27 + per28 + per29 + per30". They are copied to DeprDates, with PeriodDetail, the
		/// columns of the tax year ending DeprDates.YearEnd named by month ("per25 AS JAN, ...") or,
		/// with a 4-4-5 schedule, by period ("per25 AS P1, ...").
		/// </summary>
		public void GetFields()
		{
			int nBeg = Period(DeprDates.StartDate);
			int nEnd = Period(DeprDates.EndDate);
			PriorCalc = Columns("prebase", 1, nBeg - 1);
			CurrentCalc = Columns("", nBeg, nEnd);
			DeprDates.PriorCalc = PriorCalc;
			DeprDates.CurrentCalc = CurrentCalc;

			int nPeriods = DeprDates.SelSchedule445 && DeprDates.SelSchedule13 ? 13 : 12;
			UtilDates oYear = new UtilDates();
			oYear.DateSet(DeprDates.YearEnd);
			int nFirst = Index(oYear.YearNumber, 1, nPeriods);
			StringBuilder sb = new StringBuilder();
			for (int k = 0; k < nPeriods; k++)
			{
				string sName = DeprDates.SelSchedule445 ? "P" + (k + 1) : UtilDates.aMonths[(DeprDates.YearEnd.Month + k) % 12];
				sb.Append(k == 0 ? "" : ", ").Append("per").Append(nFirst + k).Append(" AS ").Append(sName);
			}
			DeprDates.PeriodDetail = sb.ToString();
		}

		/// <summary>
		/// The number of the period column holding a calendar month. With a June year end and base
		/// year 2010, July 2009 is the first month of tax year 2010 and gives 25.
		/// </summary>
		public string GetCurrentPeriod(int month, int year)
		{
			int nYearEnd = DeprDates.YearEnd.Month;
			if (month > nYearEnd)
			{
				year++;
			}
			return Index(year, (month + 11 - nYearEnd) % 12 + 1, 12).ToString();
		}

		private int Period(DateTime d)
		{
			if (!DeprDates.SelSchedule445)
			{
				return int.Parse(GetCurrentPeriod(d.Month, d.Year));
			}
			UtilDates oDate = new UtilDates();
			oDate.DateSet(d);
			return Index(oDate.YearNumber, oDate.MonthNumber, DeprDates.SelSchedule13 ? 13 : 12);
		}

		private static int Index(int year, int period, int periods)
		{
			return (year - Convert.ToInt32(DeprDates.BaseYear) + 2) * periods + period;
		}

		/// <summary>
		/// "first + perFrom + ... + perTo", kept within per1..per65; "0" when nothing is left.
		/// </summary>
		private static string Columns(string first, int from, int to)
		{
			StringBuilder sb = new StringBuilder(first);
			for (int i = Math.Max(1, from); i <= Math.Min(65, to); i++)
			{
				sb.Append(sb.Length > 0 ? " + per" : "per").Append(i);
			}
			return sb.Length > 0 ? sb.ToString() : "0";
		}
	}
}
