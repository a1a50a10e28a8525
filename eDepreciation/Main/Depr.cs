using System;
using System.Collections.Generic;
using System.Data;

using ALVERO.Briravel.Business;

namespace ALVERO.Briravel.Main
{
	/// <summary>
	/// Works out the depreciation of one asset in one book. SetAsset takes the asset row,
	/// Set445 the book's period calendar when it has one, and Calculate the book row: every
	/// period of the book is worked out from the depreciation date on, the period columns of the
	/// row are filled in, and the totals for the current period dates are kept.
	/// </summary>
	public partial class Depr
	{
		private class Period
		{
			public DateTime Beg, End;
			public int Year;		// fiscal year, named by the calendar year it ends in
			public int Num;			// period number within the fiscal year, from 1
			public int YearIdx;		// fiscal years counted from the one the asset is placed in
			public double T, W;		// start and length on the service clock, in months
			public double Amount;
		}

		private const int KindNone = 0, KindSL = 1, KindDB = 2, KindSYD = 3;

		private DateTime? dStartDate, dEndDate, dYearEnd;
		private DataRow rAsset;
		private DateTime[,] aPeriod445;
		private List<Period> aPer = new List<Period>();
		private List<int> aYearFirst = new List<int>();
		private List<DateTime?[]> aSuspended = new List<DateTime?[]>();
		private DataTable tErrors;
		private DataTable tDetail;
		private string sAssetNo, sBook, sConv;
		private int nKind;
		private double dFactor, dLife;
		private double[] aTable;
		private bool bTax, bMacrs;

		public Depr()
		{
			tErrors = new DataTable("DeprErrors");
			tErrors.Columns.Add("ErrorAsset");
			tErrors.Columns.Add("ErrorBook");
			tErrors.Columns.Add("ErrorMessage");
			tDetail = NewDetail();
		}

		#region Properties
		public double DeprePrior { get; private set; }
		public double DepreCurrent { get; private set; }
		public double DepreTotal { get; private set; }
		public double DepreNet { get; private set; }
		public double DepreYtd { get; private set; }
		/// <summary>The book's adjustment to depreciation (adjusttode) of the last calculation.</summary>
		public double AdjustmentDepre { get; private set; }
		/// <summary>Depreciable basis and life in months; book 4 takes book 1's before it is calculated.</summary>
		public double AceValue { get; set; }
		public int AceLife { get; set; }
		public DataTable DeprErrors { get { return tErrors; } }
		/// <summary>The period dates default to the current ones in DeprDates.</summary>
		public DateTime StartDate { set { dStartDate = value; } }
		public DateTime EndDate { set { dEndDate = value; } }
		public DateTime YearEnd { set { dYearEnd = value; } }
		#endregion

		/// <summary>
		/// The asset row: its number, disposal (disposdate, disposmthd) and transfer out (t_date_out).
		/// </summary>
		public void SetAsset(DataRow rAssetRow)
		{
			rAsset = rAssetRow;
		}

		/// <summary>
		/// The book's 4-4-5 or 13-period calendar: one row per fiscal year, [y,0] the first period's
		/// begin date and [y,k] the end of period k; [y,13] is DateTime.MinValue in a 12-period year.
		/// Years it does not cover run by calendar month.
		/// </summary>
		public void Set445(DateTime[,] periodDate)
		{
			aPeriod445 = periodDate;
		}

		/// <summary>The periods of the last calculation with their depreciation, for the asset form's grid.</summary>
		public DataTable DisplayDetail()
		{
			return tDetail;
		}

		/// <summary>
		/// Calculates the book row and writes prebase, per1..per65, baseyear1..5, postbase1..3,
		/// calcenddate, acevalue and acelife into it. aRlife holds the book's remaining-life changes
		/// (rdate, rlifeyear, rlifemonth, rorigmetho), aBasis its adjustments to basis (basisdate,
		/// basisamt) and aSuspend the asset's suspensions (startdate, enddate);
		/// each may be null.
		/// </summary>
		public void Calculate(DataRow rBook, DataRow[] aRlife, DataRow[] aBasis, DataRow[] aSuspend)
		{
			tErrors.Clear();
			tDetail = NewDetail();
			aPer.Clear();
			aYearFirst.Clear();
			aSuspended.Clear();
			sAssetNo = rAsset == null ? "" : Convert.ToString(rAsset["AssetNo"]);
			sBook = Convert.ToString(rBook["booktype"]);

			double dCost = Num(rBook["acqvalue"]);
			double dAdjBasis = Num(rBook["adjusttoba"]);
			double d179 = Num(rBook["amount179"]);
			double dPct = Num(rBook["percentall"]);
			// A business-use percent that was never entered counts as full business use.
			if (dPct <= 0) dPct = 100;
			AdjustmentDepre = Num(rBook["adjusttode"]);
			dLife = Num(rBook["estlifeyea"]) * 12 + Num(rBook["estlifemon"]);
			sConv = Text(rBook["firstyearc"]);
			DateTime? dDepre = Date(rBook["depredate"]);
			DateTime? dAdjust = Date(rBook["adjustdate"]);
			string sMethod = Text(rBook["depremetho"]);

			if (aRlife != null)
			{
				aRlife = Array.FindAll(aRlife, r => Date(r["rdate"]) != null);
				Array.Sort(aRlife, (r1, r2) => Date(r1["rdate"]).Value.CompareTo(Date(r2["rdate"]).Value));
			}
			if (sMethod == "RLIFE")
			{
				if (aRlife == null || aRlife.Length == 0)
				{
					AddError("The remaining life method has no remaining life change.");
					aRlife = null;
					sMethod = "SL";
				}
				else
				{
					// Until the first change the book runs on the original method.
					sMethod = Text(aRlife[0]["rorigmetho"]);
					if (sMethod.Length == 0 || sMethod == "RLIFE") sMethod = "SL";
				}
			}
			else
			{
				aRlife = null;
			}
			SetMethod(sMethod);
			if (nKind != KindNone && dDepre == null)
			{
				AddError("The depreciation date is missing.");
				nKind = KindNone;
			}
			if (nKind != KindNone && dLife <= 0)
			{
				AddError("The estimated life is missing.");
				nKind = KindNone;
			}

			// Adjustments to basis dated after the depreciation date count from their own period.
			double dAdjStart = dAdjBasis;
			List<DataRow> aLater = new List<DataRow>();
			if (aBasis != null && aBasis.Length > 0)
			{
				dAdjStart = 0;
				foreach (DataRow r in aBasis)
				{
					DateTime? d = Date(r["basisdate"]);
					if (d == null || dDepre == null || d <= dDepre) dAdjStart += Num(r["basisamt"]);
					else aLater.Add(r);
				}
			}
			double dBasis0 = (dCost + dAdjStart) * dPct / 100 - d179;
			if (Num(rBook["booknumber"]) == 1)
			{
				AceValue = dBasis0;
				AceLife = (int) dLife;
			}

			if (aSuspend != null)
			{
				foreach (DataRow r in aSuspend) aSuspended.Add(new DateTime?[] {Date(r["startdate"]), Date(r["enddate"])});
			}
			DateTime? dOut = null;
			if (rAsset != null)
			{
				DateTime? dDispose = Date(rAsset["disposdate"]);
				// Disposal method U suspends the asset from its disposal date instead of disposing of it.
				if (Text(rAsset["disposmthd"]) == "U") aSuspended.Add(new DateTime?[] {dDispose, null});
				else dOut = dDispose;
				DateTime? dTransfer = Date(rAsset["t_date_out"]);
				if (dTransfer != null && (dOut == null || dTransfer < dOut)) dOut = dTransfer;
			}

			DateTime dFrom = dStartDate ?? DeprDates.StartDate;
			DateTime dTo = dEndDate ?? DeprDates.EndDate;
			int nBase = Convert.ToInt32(DeprDates.BaseYear);
			DateTime? dCalcEnd = null;
			if (nKind != KindNone)
			{
				dCalcEnd = Run(dDepre.Value, dOut, dAdjust, dBasis0, dPct, Num(rBook["salvageval"]), aRlife, aLater, dTo, nBase);
			}
			double dAcc = 0;
			int iYtd = -1;
			DeprePrior = DepreCurrent = DepreYtd = 0;
			foreach (Period p in aPer)
			{
				if (p.Beg <= dTo && dTo <= p.End) iYtd = p.YearIdx;
			}
			foreach (Period p in aPer)
			{
				dAcc += p.Amount;
				if (p.End < dFrom) DeprePrior += p.Amount;
				else if (p.End <= dTo) DepreCurrent += p.Amount;
				if (p.YearIdx == iYtd && p.End <= dTo) DepreYtd += p.Amount;
				if (p.Amount != 0 || (p.End <= dTo && p.End >= dDepre))
				{
					tDetail.Rows.Add(p.Year, p.Num, p.Beg, p.End, p.Amount, dAcc, dCost + dAdjBasis - d179 - dAcc);
				}
			}
			DepreTotal = DeprePrior + DepreCurrent;
			// Net matches the grid's Net column: purchase price less depreciation, plus basis adjustments, less Section 179.
			DepreNet = dCost + dAdjBasis - d179 - DepreTotal;
			WriteBook(rBook, nBase, dCalcEnd);
		}

		/// <summary>
		/// Percent of the year's MACRS basis placed in service in the last three months of the tax year
		/// ending on endDate. Real property (mid-month convention) and property disposed of in the same
		/// year are left out, as the 40% rule says.
		/// </summary>
		public double Macrs40(DataTable tBooks, DateTime startDate, DateTime endDate)
		{
			DateTime dLast = endDate.AddDays(1).AddMonths(-3);
			bool bDisposal = tBooks.Columns.Contains("disposdate");
			double dAll = 0, dLastQuarter = 0;
			foreach (DataRow r in tBooks.Rows)
			{
				DateTime? dDepre = Date(r["depredate"]);
				DateTime? dDispose = bDisposal ? Date(r["disposdate"]) : null;
				if (Text(r["depremetho"]) != "MACRS" || Text(r["firstyearc"]) == "MIDM" || dDepre == null
					|| dDepre < startDate || dDepre > endDate || (dDispose != null && dDispose <= endDate))
				{
					continue;
				}
				double dPct = Num(r["percentall"]);
				double dBasis = Num(r["acqvalue"]) * (dPct <= 0 ? 100 : dPct) / 100 - Num(r["amount179"]);
				dAll += dBasis;
				if (dDepre >= dLast) dLastQuarter += dBasis;
			}
			return dAll == 0 ? 0 : dLastQuarter / dAll * 100;
		}

		#region Calculation
		/// <summary>
		/// Method family, declining balance factor and whether salvage is ignored (tax methods).
		/// </summary>
		private void SetMethod(string sMethod)
		{
			nKind = KindSL;
			dFactor = 0;
			bTax = true;
			bMacrs = sMethod == "MACRS";
			aTable = null;
			switch (sMethod)
			{
				case "MACRS":
					// 3 to 10-year property 200% and 15 and 20-year 150% declining balance; longer lives straight line.
					if (dLife <= 240)
					{
						nKind = KindDB;
						dFactor = dLife <= 120 ? 2 : 1.5;
						aTable = LifeTable(aMacrsLives, aMacrsHalfYear, dLife);
					}
					break;
				case "ACRS":
					nKind = KindDB;
					dFactor = 1.75;
					aTable = LifeTable(aAcrsLives, aAcrs, dLife);
					break;
				case "AMACRS":
				case "AACRS":
					break;
				case "AMORT":
					sConv = "FULLMO";
					bTax = false;
					break;
				case "SL":
					bTax = false;
					break;
				case "SUMY":
					nKind = KindSYD;
					bTax = false;
					break;
				case "LAND":
				case "NONE":
					nKind = KindNone;
					break;
				default:
					// Declining balance switching to straight line, as D150SL: the percent is in the code.
					double dRate;
					if (sMethod.Length == 6 && sMethod[0] == 'D' && sMethod.EndsWith("SL")
						&& double.TryParse(sMethod.Substring(1, 3), out dRate))
					{
						nKind = KindDB;
						dFactor = dRate / 100;
						bTax = false;
					}
					else
					{
						AddError("Unknown depreciation method " + sMethod + ".");
						nKind = KindNone;
					}
					break;
			}
		}

		/// <summary>
		/// Runs the periods from the fiscal year of dDepre until the book is done and the periods
		/// reach both dTo and the end of fiscal year nBase + 5. Each fiscal year's amount follows the
		/// convention and is spread over the year's periods in service. Returns the end of the last
		/// depreciated period once the book is fully depreciated.
		/// </summary>
		private DateTime? Run(DateTime dDepre, DateTime? dOut, DateTime? dAdjust, double dBasis0, double dPct,
			double dSalvage, DataRow[] aRlife, List<DataRow> aLater, DateTime dTo, int nBase)
		{
			double dFloor = bTax ? 0 : dSalvage;
			double dBasis = dBasis0, dAcc = 0;
			AddYear(dDepre);
			int iStart = Find(dDepre);
			double s = Point(dDepre), e = s + dLife, x = double.MaxValue, xPer = double.MaxValue;
			double y0, y1;
			YearSpan(0, out y0, out y1);
			bool bTable = aTable != null && (sConv == "HALFYR" || sConv == "MIDQ");
			if (bTable && sConv == "MIDQ")
			{
				// Mid-quarter percentages exist for MACRS only, by the quarter placed in service.
				int q = Math.Min(3, (int) Math.Floor((aPer[iStart].T - y0) / (y1 - y0) * 4 + 1e-9));
				aTable = bMacrs ? LifeTable(aMacrsLives, aMacrsMidQuarter[q], dLife) : null;
				bTable = aTable != null;
			}
			int iRlife = 0;
			DateTime? dCalcEnd = null;
			DateTime dLastAmount = dDepre;
			for (int y = 0; y < 150; y++)
			{
				if (y == aYearFirst.Count) AddYear(aPer[aPer.Count - 1].End.AddDays(1));
				YearSpan(y, out y0, out y1);
				int i0 = aYearFirst[y], i1 = (y + 1 < aYearFirst.Count ? aYearFirst[y + 1] : aPer.Count) - 1;
				if (dOut != null && x == double.MaxValue && dOut <= aPer[i1].End)
				{
					int iOut = Find(dOut.Value);
					x = iOut < 0 ? 0 : Point(dOut.Value);
					xPer = iOut < 0 ? 0 : aPer[iOut].T + aPer[iOut].W;
				}
				// The percentage tables hold for full twelve-month years only.
				if (Math.Abs(y1 - y0 - 12) > 1e-6) bTable = false;
				bool bPlan = true;
				double dRest = 0;
				for (int i = i0; i <= i1; i++)
				{
					Period p = aPer[i];
					while (aRlife != null && iRlife < aRlife.Length && Date(aRlife[iRlife]["rdate"]) <= p.End)
					{
						// A remaining-life change spreads the net value straight line over the new life.
						nKind = KindSL;
						bTable = false;
						e = Math.Max(s, p.T) + Num(aRlife[iRlife]["rlifeyear"]) * 12 + Num(aRlife[iRlife]["rlifemonth"]);
						iRlife++;
						bPlan = true;
					}
					// An adjustment to basis counts from the period holding its date.
					foreach (DataRow r in aLater)
					{
						DateTime dBasisDate = Date(r["basisdate"]).Value;
						if (p.Beg <= dBasisDate && dBasisDate <= p.End)
						{
							dBasis += Num(r["basisamt"]) * dPct / 100;
							bPlan = true;
						}
					}
					double lo = Math.Max(s, aPer[iStart].T), hi = Math.Min(Math.Min(x, xPer), e);
					if (bPlan)
					{
						dRest = Plan(p.T, y0, y1, s, e, x, y, dBasis, dBasis0, dAcc, dFloor, bTable);
						bPlan = false;
					}
					double dWeight = 0;
					for (int j = i; j <= i1; j++) dWeight += Overlap(aPer[j].T, aPer[j].W, lo, hi);
					double dAmt = dWeight > 0 ? dRest * Overlap(p.T, p.W, lo, hi) / dWeight : (i == i1 ? dRest : 0);
					// Never below nothing nor past the depreciable basis (salvage kept for book methods).
					dAmt = Math.Max(0, Math.Min(dAmt, dBasis - dFloor - dAcc));
					dRest -= dAmt;
					// The adjustment to depreciation is taken on its date, or with the first period when it has
					// none or an earlier one.
					if (dAdjust != null && dAdjust >= aPer[0].Beg ? (p.Beg <= dAdjust && dAdjust <= p.End) : i == iStart)
					{
						dAmt += AdjustmentDepre;
						bPlan = bPlan || AdjustmentDepre != 0;
					}
					p.Amount = dAmt;
					dAcc += dAmt;
					if (dAmt != 0) dLastAmount = p.End;
					if (dCalcEnd == null && i >= iStart && dBasis - dFloor - dAcc <= 0.005) dCalcEnd = dLastAmount;
				}
				bool bDone = y1 >= Math.Min(e, x) || dCalcEnd != null;
				if (bDone && aPer[i1].Year >= nBase + 5 && aPer[i1].End >= dTo) break;
			}
			return dCalcEnd;
		}

		/// <summary>
		/// The depreciation of the service time from a0 to the end of the fiscal year [y0, y1).
		/// </summary>
		private double Plan(double a0, double y0, double y1, double s, double e, double x, int y,
			double dBasis, double dBasis0, double dAcc, double dFloor, bool bTable)
		{
			double a = Math.Max(a0, s), b = Math.Min(y1, Math.Min(e, x));
			double dNbv = dBasis - dAcc;
			if (b <= a) return 0;
			switch (nKind)
			{
				case KindSL:
					return (dNbv - dFloor) * (b - a) / (e - a);
				case KindSYD:
					return (dBasis - dFloor) * (Syd(b - s) - Syd(a - s));
				default:
					if (bTable)
					{
						// The table's percent of the unadjusted basis; a disposal takes the part of the year
						// before the convention's disposal point, and the last year what is left.
						double dFull = Math.Min(y1, e) - Math.Max(y0, s);
						if (y >= aTable.Length || dFull <= 0) return 0;
						double dYear = y == aTable.Length - 1 ? dNbv : dBasis0 * aTable[y] / 100;
						return dYear * (b - a) / dFull;
					}
					double dDb = dNbv * dFactor * 12 / dLife * (b - a) / 12;
					double dSl = (dNbv - dFloor) * (b - a) / (e - a);
					return Math.Max(dDb, dSl);
			}
		}

		/// <summary>Sum-of-the-years'-digits share taken t months into the life.</summary>
		private double Syd(double t)
		{
			if (t <= 0) return 0;
			if (t >= dLife) return 1;
			double n = dLife / 12, dSum = n * (n + 1) / 2, f = 0;
			int j = 0;
			for (; t >= 12; t -= 12, j++) f += (n - j) / dSum;
			return f + (n - j) * t / 12 / dSum;
		}

		/// <summary>
		/// The service-clock point of a date by the first-year convention: the start of its period
		/// (FULLMO, and the default), the middle of its period (MIDM), quarter (MIDQ) or fiscal year
		/// (HALFYR), or the start of its fiscal year (FULLYR). A disposal uses the same point, so
		/// nothing is taken from it on.
		/// </summary>
		private double Point(DateTime d)
		{
			Period p = aPer[Find(d)];
			double y0, y1;
			YearSpan(p.YearIdx, out y0, out y1);
			switch (sConv)
			{
				case "HALFYR":
					return (y0 + y1) / 2;
				case "MIDQ":
					return y0 + (Math.Min(3, Math.Floor((p.T - y0) / (y1 - y0) * 4 + 1e-9)) + 0.5) * (y1 - y0) / 4;
				case "MIDM":
					return p.T + p.W / 2;
				case "FULLYR":
					return y0;
				default:
					return p.T;
			}
		}

		private static double Overlap(double t, double w, double lo, double hi)
		{
			return Math.Max(0, Math.Min(t + w, hi) - Math.Max(t, lo));
		}

		private int Find(DateTime d)
		{
			return aPer.FindIndex(p => p.Beg <= d && d <= p.End);
		}

		private void YearSpan(int y, out double y0, out double y1)
		{
			Period pLast = aPer[(y + 1 < aYearFirst.Count ? aYearFirst[y + 1] : aPer.Count) - 1];
			y0 = aPer[aYearFirst[y]].T;
			y1 = pLast.T + pLast.W;
		}
		#endregion

		#region Fiscal years
		/// <summary>
		/// Appends the periods of the fiscal year holding d: a year of the period calendar, a short
		/// year of the client, or else a year of calendar months ending in the fiscal year-end month,
		/// cut short where it meets one of the others. Suspended periods take no service time.
		/// </summary>
		private void AddYear(DateTime d)
		{
			List<DateTime> aEnds = new List<DateTime>();
			List<DateTime[]> aOther = new List<DateTime[]>();
			DateTime dBeg = DateTime.MinValue, dEnd;
			int nYearEnd = (dYearEnd ?? DeprDates.YearEnd).Month;
			bool b445 = false;
			if (aPeriod445 != null)
			{
				for (int y = 0; y < aPeriod445.GetLength(0); y++)
				{
					int n = aPeriod445[y, 13] == DateTime.MinValue ? 12 : 13;
					aOther.Add(new DateTime[] {aPeriod445[y, 0], aPeriod445[y, n]});
					if (!b445 && aPeriod445[y, 0] <= d && d <= aPeriod445[y, n])
					{
						b445 = true;
						dBeg = aPeriod445[y, 0];
						for (int k = 1; k <= n; k++) aEnds.Add(aPeriod445[y, k]);
					}
				}
			}
			for (int i = 0; i < appSettings.ShortYearNum; i++)
			{
				aOther.Add(new DateTime[] {appSettings.StartDate[i], appSettings.EndDate[i]});
			}
			if (!b445)
			{
				DateTime[] aShort = aOther.Find(a => a[0] <= d && d <= a[1]);
				if (aShort != null)
				{
					dBeg = aShort[0];
					dEnd = aShort[1];
				}
				else
				{
					// Before a short year the fiscal years end the day before it starts.
					int nMonth = nYearEnd;
					DateTime dNext = DateTime.MaxValue;
					for (int i = 0; i < appSettings.ShortYearNum; i++)
					{
						if (appSettings.StartDate[i] > d && appSettings.StartDate[i] < dNext) dNext = appSettings.StartDate[i];
					}
					if (dNext != DateTime.MaxValue) nMonth = dNext.AddDays(-1).Month;
					// A year is not left to end within a week (as after a 52-53 week year ending on
					// 30 December); neighbouring short or period-calendar years cut it, and within a week
					// of its end they take up the days between.
					dEnd = MonthEnd(new DateTime(d.Year, nMonth, 1));
					if (dEnd < d.AddDays(7)) dEnd = MonthEnd(dEnd.AddDays(1).AddMonths(11));
					dBeg = aPer.Count > 0 ? d : dEnd.AddDays(1).AddYears(-1);
					foreach (DateTime[] a in aOther)
					{
						if (a[1] >= dBeg && a[1] < d) dBeg = a[1].AddDays(1);
						if (a[0] > d && a[0] <= dEnd.AddDays(7)) dEnd = a[0].AddDays(-1);
					}
				}
				for (DateTime m = MonthEnd(dBeg); m < dEnd; m = MonthEnd(m.AddDays(1))) aEnds.Add(m);
				aEnds.Add(dEnd);
				// Less than a week at either end joins the next or the previous month.
				if (aEnds.Count > 1 && aEnds[0] < dBeg.AddDays(6)) aEnds.RemoveAt(0);
				if (aEnds.Count > 1 && dEnd < aEnds[aEnds.Count - 2].AddDays(7)) aEnds.RemoveAt(aEnds.Count - 2);
			}
			Period pLast = aPer.Count == 0 ? null : aPer[aPer.Count - 1];
			double t = pLast == null ? 0 : pLast.T + pLast.W;
			aYearFirst.Add(aPer.Count);
			for (int k = 0; k < aEnds.Count; k++)
			{
				Period p = new Period();
				p.Beg = dBeg;
				p.End = aEnds[k];
				p.YearIdx = aYearFirst.Count - 1;
				p.T = t;
				if (b445)
				{
					p.Year = UtilDates.TaxYear(aEnds[aEnds.Count - 1]);
					p.Num = k + 1;
					p.W = 12.0 / aEnds.Count;
				}
				else
				{
					// A month is numbered in the fiscal year of the current year-end month, as
					// CalcCurrent numbers the period columns; one cut short counts its share.
					DateTime dMid = p.Beg.AddDays((p.End - p.Beg).Days / 2);
					p.Year = dMid.Month > nYearEnd ? dMid.Year + 1 : dMid.Year;
					p.Num = (dMid.Month + 11 - nYearEnd) % 12 + 1;
					p.W = Math.Min(1, ((p.End - p.Beg).Days + 1.0) / DateTime.DaysInMonth(p.Beg.Year, p.Beg.Month));
				}
				if (aSuspended.Exists(a => a[0] <= p.Beg && (a[1] == null || p.Beg < a[1]))) p.W = 0;
				t += p.W;
				aPer.Add(p);
				dBeg = p.End.AddDays(1);
			}
		}

		private static DateTime MonthEnd(DateTime d)
		{
			return new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month));
		}
		#endregion

		#region Book row and tables
		/// <summary>
		/// Fills the book's period columns: fiscal years before BaseYear - 2 add up in prebase, those
		/// from BaseYear - 2 to BaseYear + 2 go by period into per1..per65 (12 or, in a 13-period
		/// calendar, 13 to a year) and by year into baseyear1..5, and the next three years into
		/// postbase1..3.
		/// </summary>
		private void WriteBook(DataRow rBook, int nBase, DateTime? dCalcEnd)
		{
			int nStride = 12;
			if (aPeriod445 != null)
			{
				for (int y = 0; y < aPeriod445.GetLength(0); y++)
				{
					if (aPeriod445[y, 13] != DateTime.MinValue) nStride = 13;
				}
			}
			double[] aPerCol = new double[66], aBase = new double[6], aPost = new double[4];
			double dPre = 0;
			foreach (Period p in aPer)
			{
				int d = p.Year - nBase;
				if (d < -2) dPre += p.Amount;
				else if (d <= 2)
				{
					aPerCol[(d + 2) * nStride + p.Num] += p.Amount;
					aBase[d + 3] += p.Amount;
				}
				else if (d <= 5) aPost[d - 2] += p.Amount;
			}
			rBook["prebase"] = dPre;
			for (int i = 1; i <= 65; i++) rBook["per" + i] = aPerCol[i];
			for (int i = 1; i <= 5; i++) rBook["baseyear" + i] = aBase[i];
			for (int i = 1; i <= 3; i++) rBook["postbase" + i] = aPost[i];
			rBook["calcenddate"] = dCalcEnd.HasValue ? (object) dCalcEnd.Value : DBNull.Value;
			rBook["acevalue"] = AceValue;
			rBook["acelife"] = AceLife;
		}

		private static DataTable NewDetail()
		{
			DataTable t = new DataTable("DepreDetail");
			t.Columns.Add("Year", typeof(int));
			t.Columns.Add("Period", typeof(int));
			t.Columns.Add("Begin", typeof(DateTime));
			t.Columns.Add("End", typeof(DateTime));
			t.Columns.Add("Depreciation", typeof(double));
			t.Columns.Add("Accumulated", typeof(double));
			t.Columns.Add("NetBook", typeof(double));
			return t;
		}

		private void AddError(string sMessage)
		{
			tErrors.Rows.Add(sAssetNo, sBook, sMessage);
		}

		private static double Num(object o)
		{
			return o == null || o == DBNull.Value ? 0 : Convert.ToDouble(o);
		}

		private static string Text(object o)
		{
			return Convert.ToString(o).Trim().ToUpper();
		}

		private static DateTime? Date(object o)
		{
			return o == null || o == DBNull.Value ? (DateTime?) null : Convert.ToDateTime(o);
		}
		#endregion
	}
}
