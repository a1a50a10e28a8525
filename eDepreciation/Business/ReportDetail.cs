using System;
using System.Data;
using System.Globalization;
using System.Text;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Builds the data of the reports from the client's assets joined to their book of the
	/// report schedule (DeprDates.ReportScheduleNumber), limited by DeprDates.ReportFilter and
	/// ordered by DeprDates.ReportSortFields. Each report field is read as the component gives
	/// it, except: "Sort" fields hold the report's group fields (ReportSettings.GroupField1..3);
	/// priordepre, currentdepre, totaldepre and netbook come from the period sums
	/// (DeprDates.ReportPrior / ReportCurrent); a field "prebase" stands for the column the
	/// report field is named after (0 for the amount1.. slots) unless a formula fills it. On SQL
	/// CE the report selection gives the sort without its "desc": ReportSettings.SortDescending
	/// adds it.
	/// </summary>
	public class ReportDetail : ABusinessObject
	{
		private const string Basis = "(COALESCE(acqvalue, 0) + COALESCE(adjusttoba, 0))";

		/// <summary>
		/// The Form 4562 schedules (line, rows of the report that belong on it), in the order the
		/// preview shows them. {0} is the condition "placed in service in the tax year".
		/// </summary>
		private static readonly string[,] Lines4562 = {
			{"6", "amount179 > 0 AND ISNULL(listprop, 'N') <> 'Y' AND {0}"},
			{"19h", "depremetho = 'MACRS' AND estlifeyea = 27 AND estlifemon = 6 AND {0}"},
			{"19i", "depremetho = 'MACRS' AND estlifeyea = 39 AND {0}"},
			{"20c", "depremetho = 'AMACRS' AND estlifeyea = 40 AND {0}"},
			{"26", "listprop = 'Y' AND percentall > 50"},
			{"27", "listprop = 'Y' AND percentall <= 50"},
			{"42", "depremetho = 'AMORT'"}};

		/// <summary>
		/// Section 179 dollar limit and investment threshold by tax year; a year outside the list
		/// takes the nearest.
		/// </summary>
		private static readonly int[,] Limits179 = {
			{2015, 500000, 2000000}, {2016, 500000, 2010000}, {2017, 510000, 2030000}, {2018, 1000000, 2500000},
			{2019, 1020000, 2550000}, {2020, 1040000, 2590000}, {2021, 1050000, 2620000}, {2022, 1080000, 2700000},
			{2023, 1160000, 2890000}, {2024, 1220000, 3050000}, {2025, 2500000, 4000000}};

		private Abasis _abasis;
		private Allocate _allocate;
		private DataSet _ds4562 = new DataSet();

		public ReportDetail()
		{
			TableName = "Depreciation";
		}

		/// <summary>
		/// The Form 4562 schedule tables of the last T4562 report, one per line of Lines4562.
		/// </summary>
		public DataSet ds4562
		{
			get {return _ds4562;}
		}

		/// <summary>
		/// Adjustments to basis, read for the "adjbasis" formula.
		/// </summary>
		public void SetBasis(Abasis oAbasis)
		{
			_abasis = oAbasis;
		}

		public void SetAllocate(Allocate oAllocate)
		{
			_allocate = oAllocate;
		}

		/// <summary>
		/// Depreciation of the assets of one state, whose code is held in the asset column the
		/// client names in cMaster.StateField.
		/// </summary>
		public DataSet GetState(string p1)
		{
			object column = ExecScalar("SELECT StateField FROM cMaster WHERE ClientId = @ClientId", ClientParameter());
			string condition = column == null || column == DBNull.Value || column.ToString().Trim().Length == 0
				? "1 = 0" : column.ToString().Trim() + " = @State";
			return Query("AssetNo, description, acqdate, acqvalue, " + DeprDates.ReportPrior + " AS priordepre, "
				+ DeprDates.ReportCurrent + " AS currentdepre, " + Total() + " AS totaldepre",
				" AND " + condition, CreateParameter("@State", p1));
		}

		/// <summary>
		/// The data of the report the component defines, typed as its fields say; a T4562 report
		/// also fills ds4562.
		/// </summary>
		public DataSet GetReportDataSet(ReportComponent reportComp)
		{
			string[] names = reportComp.ReportFieldNames;
			string[] formulas = reportComp.ReportFieldFormulas ?? new string[0];
			string[] expressions = new string[names.Length];
			StringBuilder select = new StringBuilder();
			int sortField = 0;
			for (int i = 0; i < names.Length; i++)
			{
				string formula = i < formulas.Length ? formulas[i].Trim() : "";
				// a descending sort of several fields leaves "desc" on its group fields
				expressions[i] = reportComp.ReportFieldTypes[i] == "Sort" ? GroupField(++sortField).Replace(" desc", "")
					: Expression(names[i], Field(reportComp.ReportFields[i], names[i]), formula, expressions, i);
				select.Append(i == 0 ? "" : ", ").Append(expressions[i]).Append(" AS ").Append(names[i]);
			}
			DataSet ds = Query(select.ToString(), "");
			DataTable typed = Typed(ds.Tables[TableName], reportComp);
			ds.Tables.Remove(TableName);
			ds.Tables.Add(typed);
			if (Array.IndexOf(names, "AssetNo") >= 0)
			{
				for (int i = 0; i < names.Length; i++)
				{
					if (i < formulas.Length && formulas[i].Trim() == "adjbasis" && _abasis != null)
					{
						for (int n = 0; n < typed.Rows.Count; n++)
						{
							DataRow row = typed.Rows[n];
							row[i] = _abasis.GetTotal(Convert.ToDouble(row["AssetNo"]), DeprDates.ReportSchedule);
							OnProgress(n + 1, typed.Rows.Count);
						}
					}
				}
			}
			if (reportComp.ReportClass == "ReportT4562")
			{
				Fill4562(typed);
			}
			return ds;
		}

		/// <summary>
		/// The SQL of a report field that has no "Sort" type.
		/// </summary>
		private static string Expression(string name, string field, string formula, string[] expressions, int index)
		{
			// "totalN" sums the N report fields before this one, whatever the field's name (D3's
			// twelve months make its totaldepre).
			int count;
			if (formula.StartsWith("total") && int.TryParse(formula.Substring(5), out count) && count <= index)
			{
				return "(" + String.Join(" + ", expressions, index - count, count) + ")";
			}
			switch (name)
			{
				case "priordepre":
					return "(" + DeprDates.ReportPrior + ")";
				case "currentdepre":
					return "(" + DeprDates.ReportCurrent + ")";
				case "totaldepre":
					return Total();
				case "netbook":
					return "(" + Basis + " - " + Total() + ")";
			}
			switch (formula)
			{
				case "":
				case "adjbasis":
					return field;
				case "acqsalv":
					return "(COALESCE(acqvalue, 0) - COALESCE(salvageval, 0))";
				case "basis":
				case "basis2":
					return Basis;
				case "deprebasis":
					return "(" + Basis + " - COALESCE(amount179, 0) - COALESCE(bonusamount, 0))";
				case "disptran":
					return "(COALESCE(disposamt, 0) + COALESCE(transamt, 0))";
				case "gainloss":
					return "(COALESCE(disposamt, 0) - " + Basis + " + " + Total() + ")";
				case "classcode":
					return appSettings.RecoveryPeriods ? "classcode" : "asset_gl";
				case "nodecimal":
					return "ROUND(" + field + ", 0)";
				case "totaldepre":
				case "T1totaldepre":
					return Total();
				case "netbook":
				case "D1netbook":
				case "T1netbook":
					return "(" + Basis + " - " + Total() + ")";
			}
			return field;
		}

		/// <summary>
		/// The SQL a report field is read from: the period columns per1.. count from
		/// DeprDates.FirstPeriod; "prebase" stands for the column named like the report field.
		/// </summary>
		private static string Field(string field, string name)
		{
			int period;
			if (field.StartsWith("per") && int.TryParse(field.Substring(3), out period) && DeprDates.FirstPeriod > 0)
			{
				return "per" + (period + DeprDates.FirstPeriod - 1).ToString();
			}
			if (field == "prebase")
			{
				return name.StartsWith("amount") && name != "amount179" ? "0" : name;
			}
			return field;
		}

		private static string GroupField(int number)
		{
			switch (number)
			{
				case 1:
					return ReportSettings.GroupField1;
				case 2:
					return ReportSettings.GroupField2;
				case 3:
					return ReportSettings.GroupField3;
			}
			return "active_status";
		}

		private static string Total()
		{
			return "((" + DeprDates.ReportPrior + ") + (" + DeprDates.ReportCurrent + "))";
		}

		/// <summary>
		/// Runs "SELECT columns" over the client's assets and their book of the report schedule,
		/// with the extra condition, the report filter and the report sort.
		/// </summary>
		private DataSet Query(string columns, string condition, params IDbDataParameter[] parameters)
		{
			IDbDataParameter[] all = new IDbDataParameter[parameters.Length + 2];
			all[0] = ClientParameter();
			all[1] = CreateParameter("@Book", DeprDates.ReportScheduleNumber);
			parameters.CopyTo(all, 2);
			return GetDataSet("SELECT " + columns + " FROM bbook, asset WHERE bbook.assetid = asset.AssetNo"
				+ " AND bbook.ClientId = asset.Client_Id AND booknumber = @Book AND Client_Id = @ClientId"
				+ condition + DeprDates.ReportFilter + DeprDates.ReportSortFields + (ReportSettings.SortDescending
				&& appSettings.SqlType == "SqlCE" && DeprDates.ReportSortFields.Length > 0 ? " desc" : ""), all);
		}

		/// <summary>
		/// The rows with the column types the report fields give ("Sort" fields are text).
		/// </summary>
		private DataTable Typed(DataTable raw, ReportComponent reportComp)
		{
			DataTable typed = new DataTable(TableName);
			for (int i = 0; i < raw.Columns.Count; i++)
			{
				string type = reportComp.ReportFieldTypes[i] == "Sort" ? "String" : reportComp.ReportFieldTypes[i];
				typed.Columns.Add(raw.Columns[i].ColumnName, Type.GetType("System." + type));
			}
			foreach (DataRow row in raw.Rows)
			{
				typed.Rows.Add(row.ItemArray);
			}
			return typed;
		}

		/// <summary>
		/// Splits the Form 4562 report rows into the schedule tables of ds4562.
		/// </summary>
		private void Fill4562(DataTable report)
		{
			DateTime yearEnd = DeprDates.ReportYearEnd;
			string inYear = "depredate > #" + yearEnd.AddYears(-1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)
				+ "# AND depredate <= #" + yearEnd.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
			_ds4562 = new DataSet();
			for (int i = 0; i < Lines4562.GetLength(0); i++)
			{
				DataTable line = report.Clone();
				line.TableName = "Line" + Lines4562[i, 0];
				foreach (DataRow row in report.Select(String.Format(Lines4562[i, 1], inYear)))
				{
					line.ImportRow(row);
				}
				_ds4562.Tables.Add(line);
			}
			SetLines4562(report, inYear, yearEnd.AddYears(-1));
		}

		/// <summary>
		/// The Form 4562 line amounts (ReportVariables) from the report rows: section 179 (Part I),
		/// bonus and other depreciation (II), MACRS by recovery period with ADS (AMACRS) on line 20
		/// (III), the summary (IV), listed property (V) and amortization (VI). Listed property is
		/// left out of Parts I to III but line 7. No carryover or business income is kept, so line
		/// 10 is 0 and line 11 is line 5.
		/// </summary>
		private static void SetLines4562(DataTable report, string inYear, DateTime priorYearEnd)
		{
			string before = " AND depredate <= #" + priorYearEnd.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
			string other = "ISNULL(listprop, 'N') <> 'Y' AND ";
			string listed = "listprop = 'Y' AND ";
			string macrs = other + inYear + " AND depremetho = 'MACRS' AND estlifeyea = ";
			string ads = other + inYear + " AND depremetho = 'AMACRS' AND estlifeyea ";
			int limit = 0;
			while (limit < Limits179.GetLength(0) - 1 && Limits179[limit, 0] < DeprDates.ReportYearEnd.Year)
			{
				limit++;
			}
			ReportVariables.nLine1 = Limits179[limit, 1];
			ReportVariables.nLine2 = Sum(report, "cost", "amount179 > 0 AND " + inYear);
			ReportVariables.nLine3 = Limits179[limit, 2];
			ReportVariables.nLine4 = Math.Max(0, ReportVariables.nLine2 - ReportVariables.nLine3);
			ReportVariables.nLine5 = Math.Max(0, ReportVariables.nLine1 - ReportVariables.nLine4);
			ReportVariables.nLine6 = Sum(report, "amount179", other + inYear);
			ReportVariables.nLine25 = Sum(report, "amount1", listed + "percentall > 50 AND " + inYear);
			ReportVariables.nLine26h = Sum(report, "currentdepre", listed + "percentall > 50");
			ReportVariables.nLine26i = Sum(report, "amount179", listed + "percentall > 50 AND " + inYear);
			ReportVariables.nLine27h = Sum(report, "currentdepre", listed + "percentall <= 50");
			ReportVariables.nLine28 = ReportVariables.nLine25 + ReportVariables.nLine26h + ReportVariables.nLine27h;
			ReportVariables.nLine29 = ReportVariables.nLine26i;
			ReportVariables.nLine7 = ReportVariables.nLine29;
			ReportVariables.nLine8 = ReportVariables.nLine6 + ReportVariables.nLine7;
			ReportVariables.nLine9 = Math.Min(ReportVariables.nLine5, ReportVariables.nLine8);
			ReportVariables.nLine10 = 0;
			ReportVariables.nLine11 = ReportVariables.nLine5;
			ReportVariables.nLine12 = Math.Min(ReportVariables.nLine9 + ReportVariables.nLine10, ReportVariables.nLine11);
			ReportVariables.nLine13 = ReportVariables.nLine9 + ReportVariables.nLine10 - ReportVariables.nLine12;
			ReportVariables.nLine14 = Sum(report, "amount1", other + inYear);
			ReportVariables.nLine15 = 0;
			ReportVariables.nLine16 = Sum(report, "currentdepre", other + "depremetho NOT IN ('MACRS', 'AMACRS', 'AMORT')");
			ReportVariables.nLine17 = Sum(report, "currentdepre", other + "depremetho IN ('MACRS', 'AMACRS')" + before);
			ReportVariables.nLine19ac = Sum(report, "amount2", macrs + "3");
			ReportVariables.nLine19ag = Sum(report, "currentdepre", macrs + "3");
			ReportVariables.nLine19bc = Sum(report, "amount2", macrs + "5");
			ReportVariables.nLine19bg = Sum(report, "currentdepre", macrs + "5");
			ReportVariables.nLine19cc = Sum(report, "amount2", macrs + "7");
			ReportVariables.nLine19cg = Sum(report, "currentdepre", macrs + "7");
			ReportVariables.nLine19dc = Sum(report, "amount2", macrs + "10");
			ReportVariables.nLine19dg = Sum(report, "currentdepre", macrs + "10");
			ReportVariables.nLine19ec = Sum(report, "amount2", macrs + "15");
			ReportVariables.nLine19eg = Sum(report, "currentdepre", macrs + "15");
			ReportVariables.nLine19fc = Sum(report, "amount2", macrs + "20");
			ReportVariables.nLine19fg = Sum(report, "currentdepre", macrs + "20");
			ReportVariables.nLine19gc = Sum(report, "amount2", macrs + "25");
			ReportVariables.nLine19gg = Sum(report, "currentdepre", macrs + "25");
			ReportVariables.nLine19h = Sum(report, "currentdepre", macrs + "27 AND estlifemon = 6");
			ReportVariables.nLine19i = Sum(report, "currentdepre", macrs + "39");
			ReportVariables.nLine20ac = Sum(report, "amount2", ads + "NOT IN (12, 40)");
			ReportVariables.nLine20ag = Sum(report, "currentdepre", ads + "NOT IN (12, 40)");
			ReportVariables.nLine20bc = Sum(report, "amount2", ads + "= 12");
			ReportVariables.nLine20bg = Sum(report, "currentdepre", ads + "= 12");
			ReportVariables.nLine20cg = Sum(report, "currentdepre", ads + "= 40");
			ReportVariables.nLine21 = ReportVariables.nLine28;
			ReportVariables.nLine22 = ReportVariables.nLine12 + ReportVariables.nLine14 + ReportVariables.nLine15
				+ ReportVariables.nLine16 + ReportVariables.nLine17 + ReportVariables.nLine19ag + ReportVariables.nLine19bg
				+ ReportVariables.nLine19cg + ReportVariables.nLine19dg + ReportVariables.nLine19eg + ReportVariables.nLine19fg
				+ ReportVariables.nLine19gg + ReportVariables.nLine19h + ReportVariables.nLine19i + ReportVariables.nLine20ag
				+ ReportVariables.nLine20bg + ReportVariables.nLine20cg + ReportVariables.nLine21;
			ReportVariables.nLine23 = 0;
			ReportVariables.nLine42 = Sum(report, "currentdepre", "depremetho = 'AMORT' AND " + inYear);
			ReportVariables.nLine43 = Sum(report, "currentdepre", "depremetho = 'AMORT'" + before);
			ReportVariables.nLine44 = ReportVariables.nLine42 + ReportVariables.nLine43;
		}

		private static decimal Sum(DataTable report, string column, string filter)
		{
			object sum = report.Compute("SUM(" + column + ")", filter);
			return sum == DBNull.Value ? 0 : Convert.ToDecimal(sum);
		}
	}
}
