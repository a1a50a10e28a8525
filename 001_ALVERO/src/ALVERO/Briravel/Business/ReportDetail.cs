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
	/// report field is named after (0 for the amount1.. slots) unless a formula fills it.
	/// </summary>
	public class ReportDetail : ABusinessObject
	{
		private const string Basis = "(COALESCE(acqvalue, 0) + COALESCE(adjusttoba, 0))";

		/// <summary>
		/// The Form 4562 schedules (line, rows of the report that belong on it), in the order the
		/// preview shows them. {0} is the condition "placed in service in the tax year".
		/// </summary>
		private static readonly string[,] Lines4562 = {
			{"6", "amount179 > 0 AND {0}"},
			{"19h", "depremetho = 'MACRS' AND estlifeyea = 27 AND estlifemon = 6 AND {0}"},
			{"19i", "depremetho = 'MACRS' AND estlifeyea = 39 AND {0}"},
			{"20c", "estlifeyea = 40 AND {0}"},
			{"26", "listprop = 'Y' AND percentall > 50"},
			{"27", "listprop = 'Y' AND percentall <= 50"},
			{"42", "depremetho = 'AMORT'"}};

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
				expressions[i] = reportComp.ReportFieldTypes[i] == "Sort" ? GroupField(++sortField)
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
				+ condition + DeprDates.ReportFilter + DeprDates.ReportSortFields, all);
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
		}
	}
}
