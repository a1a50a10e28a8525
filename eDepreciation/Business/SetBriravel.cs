using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using MiraLix.MM.Main;
using ALVERO.Briravel.Main;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Copies the stored settings into appSettings and DeprDates: the configuration, the user's
	/// row, the client with its schedules, short years and G/L glue, and the current asset.
	/// Schedule n (1 IRS, 2 BOOK, 3 STATE, 4 AMT) fills the members ending in n.
	/// </summary>
	public class SetBriravel
	{
		// client options read from the cMaster row, named as the columns
		private static readonly string[] ClientColumns = {"ClientId", "ClientName", "PeriodBeg", "PeriodEnd",
			"FiscalYear", "RecoveryPeriods", "FirstShortYear", "RoundDollars", "ServiceWarning", "GlueAsset",
			"GlueAccum", "GlueExpense", "MultipleExpense", "CoAssetDecimals", "SearchBy", "ExcludePriorDisposals",
			"UserDefinedAMT", "DefaultBonus", "Auditing", "CalendarYear", "CurrMethod"};
		private static readonly string[] ScheduleColumns = {"SchedType", "SchedName", "SchedInactive", "DeprMethod",
			"FirstYear", "LuxuryAuto", "FourFourFive", "ThirteenPeriod", "UnitsProduction", "MfgMining"};
		// setting and column of a book row, and of the asset row
		private static readonly string[,] BookColumns = {{"PurchasePrice", "acqvalue"}, {"Method", "depremetho"},
			{"DeprDate", "depredate"}, {"EstLifeYears", "estlifeyea"}, {"EstLifeMonths", "estlifemon"},
			{"Section179", "amount179"}, {"SalvageValue", "salvageval"}, {"AdjBasis", "adjusttoba"},
			{"PercentBiz", "percentall"}, {"Convention", "firstyearc"}, {"AdjDepr", "adjusttode"}, {"AdjDate", "adjustdate"}};
		private static readonly string[,] AssetColumns = {{"Assetid", "AssetNo"}, {"PurchaseAmt", "purchase_amt"},
			{"DepreDate", "servdate"}, {"ClassCode", "classcode"}, {"AssetGl", "asset_gl"}, {"AccumGl", "accum_gl"},
			{"ExpGl", "expense_gl"}, {"PropType", "propertype"}, {"ListProp", "listprop"}, {"DisposalDate", "disposdate"},
			{"DisposalAmt", "disposamt"}, {"DisposalMethod", "disposmthd"}, {"TransferIn", "t_date_in"},
			{"TransferOut", "t_date_out"}, {"TransferAmt", "transamt"}, {"TransferCode", "transcode"},
			{"TransferOrig", "trans_orig"}, {"TransferNew", "trans_new"}, {"TransferRemain", "trans_remain"}};

		/// <summary>
		/// Defaults from eDepreciation.exe.config, before anyone has logged in.
		/// </summary>
		public void SetDefault()
		{
			AppConfig config = new AppConfig();
			config.ReadAllKeys();
			appSettings.OrganizationName = config.OrganizationName;
			appSettings.currFieldNumber = config.CurrFieldNumber;
			if (config.BaseYear > 0)
			{
				DeprDates.BaseYear = config.BaseYear;
			}
			appSettings.clientData = mmAppBase.AppSettingsMgr.GetSetting("clientData", "");
		}

		/// <summary>
		/// The logged-in user's name and preferences from the Users row. An empty start page
		/// keeps the program's, and no security filter reads "none".
		/// </summary>
		public void SetUser(DataRow userRow)
		{
			if (userRow == null)
			{
				return;
			}
			appSettings.UserID = Text(userRow, "UserID");
			appSettings.FirstName = Text(userRow, "FirstName");
			appSettings.LastName = Text(userRow, "LastName");
			appSettings.EmailAddress = Text(userRow, "EmailAddress");
			appSettings.PhoneNumber = Text(userRow, "PhoneNumber");
			appSettings.DefaultView = Text(userRow, "DefaultView");
			appSettings.DefaultSchedule = Text(userRow, "DefaultSchedule");
			appSettings.DefaultFilter = Text(userRow, "DefaultFilter");
			appSettings.DefaultColumns = Text(userRow, "DefaultColumns");
			appSettings.DefaultSort = Text(userRow, "DefaultSort");
			if (Text(userRow, "StartPage").Length > 0)
			{
				appSettings.StartPage = Text(userRow, "StartPage");
			}
			appSettings.SecurityFilterName = Text(userRow, "Other1");
			if (appSettings.SecurityFilterName.Length == 0)
			{
				appSettings.SecurityFilterName = "none";
			}
		}

		/// <summary>
		/// The user's settings saved in alvero.config: auto calculation and the last period.
		/// </summary>
		public void ReadSettings()
		{
			alveroAppConfig config = new alveroAppConfig();
			config.ReadAllKeys();
			appSettings.AutoCalc = config.AutoCalc;
			if (config.CurrentPeriodBegin.Year > 1)
			{
				DeprDates.StartDate = config.CurrentPeriodBegin;
				DeprDates.EndDate = config.CurrentPeriodEnd;
				DeprDates.YearEnd = config.CurrentPeriodYear;
			}
		}

		/// <summary>
		/// The client's options, schedules, short years and G/L segments. After a change of the
		/// client ("CLIENT"), or at login with no period saved, the period is the client's.
		/// </summary>
		public void SetApp(string sMode, cMaster oCmaster, DataSet dsCsched, DataSet dsCyear, DataSet dsCglue)
		{
			DataRow client = oCmaster.DataRow;
			if (client != null)
			{
				foreach (string column in ClientColumns)
				{
					Copy(typeof(appSettings), column, client, column);
				}
				if (client.Table.Columns.Contains("baseyear") && client["baseyear"] != DBNull.Value && Convert.ToInt32(client["baseyear"]) > 0)
				{
					DeprDates.BaseYear = Convert.ToInt32(client["baseyear"]);
				}
				if (sMode == "CLIENT" || (sMode == "LOGIN" && DeprDates.StartDate.Year <= 1))
				{
					DeprDates.StartDate = appSettings.PeriodBeg;
					DeprDates.EndDate = appSettings.PeriodEnd;
					DeprDates.YearEnd = appSettings.FiscalYear;
				}
			}

			DataRowCollection rows = dsCsched.Tables[0].Rows;
			for (int n = 1; n <= 4 && n <= rows.Count; n++)
			{
				foreach (string column in ScheduleColumns)
				{
					Copy(typeof(appSettings), column + n, rows[n - 1], column);
				}
				Set(typeof(appSettings), "SchedOrder" + n, n);
			}
			appSettings.Period13 = appSettings.ThirteenPeriod1 | appSettings.ThirteenPeriod2
				| appSettings.ThirteenPeriod3 | appSettings.ThirteenPeriod4;

			rows = dsCyear.Tables[0].Rows;
			appSettings.ShortYearNum = rows.Count;
			appSettings.StartDate = new DateTime[Math.Max(rows.Count, 1)];
			appSettings.EndDate = new DateTime[Math.Max(rows.Count, 1)];
			for (int i = 0; i < rows.Count; i++)
			{
				appSettings.StartDate[i] = Date(rows[i]["StartDate"]);
				appSettings.EndDate[i] = Date(rows[i]["EndDate"]);
			}

			rows = dsCglue.Tables[0].Rows;
			appSettings.GlueSegments = rows.Count;
			appSettings.SegmentNumber = new int[rows.Count];
			appSettings.GLsegment = new string[rows.Count];
			appSettings.GLfield = new string[rows.Count];
			appSettings.GLlength = new int[rows.Count];
			appSettings.GLseperator = new bool[rows.Count];
			appSettings.GLcharacter = new string[rows.Count];
			for (int i = 0; i < rows.Count; i++)
			{
				appSettings.SegmentNumber[i] = (int)Value(rows[i]["SegmentNumber"], typeof(int));
				appSettings.GLsegment[i] = Text(rows[i], "GLsegment");
				appSettings.GLfield[i] = Text(rows[i], "glfield");
				appSettings.GLlength[i] = (int)Value(rows[i]["GLlength"], typeof(int));
				appSettings.GLseperator[i] = (bool)Value(rows[i]["GLseperator"], typeof(bool));
				appSettings.GLcharacter[i] = Text(rows[i], "GLcharacter");
			}
		}

		/// <summary>
		/// The current asset's values, for the exception report.
		/// </summary>
		public void SetAsset(DataSet dsAsset)
		{
			CopyRow(dsAsset, AssetColumns, "", false);
		}

		public void SetBookA(DataSet dsBookA)
		{
			CopyRow(dsBookA, BookColumns, "1", false);
		}

		public void SetBookB(DataSet dsBookB)
		{
			CopyRow(dsBookB, BookColumns, "2", false);
		}

		public void SetBookC(DataSet dsBookC)
		{
			CopyRow(dsBookC, BookColumns, "3", false);
		}

		public void SetBookD(DataSet dsBookD)
		{
			CopyRow(dsBookD, BookColumns, "4", false);
		}

		/// <summary>
		/// Loads a client's BriravelSettings.xml, as the exception form writes it, from the data
		/// path: the values from the cMaster part on, the ones after "Depreciation Dates" into
		/// DeprDates. The run, program and user settings before them stay this machine's.
		/// </summary>
		public void SetFromXml()
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(appSettings.UserDataPath, "BriravelSettings.xml"));
			Type settings = null;
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
			{
				if (node.NodeType == XmlNodeType.Comment)
				{
					if (node.Value == "cMaster")
					{
						settings = typeof(appSettings);
					}
					else if (node.Value == "Depreciation Dates")
					{
						settings = typeof(DeprDates);
					}
				}
				else if (settings != null && node.NodeType == XmlNodeType.Element)
				{
					Set(settings, node.Name, node.InnerText);
				}
			}
		}

		/// <summary>
		/// Puts the asset and book values of appSettings, as SetFromXml loaded them, into the
		/// current asset and its books.
		/// </summary>
		public void PutCurrent(DataSet dsAsset, DataSet dsBookA, DataSet dsBookB, DataSet dsBookC, DataSet dsBookD)
		{
			CopyRow(dsAsset, AssetColumns, "", true);
			CopyRow(dsBookA, BookColumns, "1", true);
			CopyRow(dsBookB, BookColumns, "2", true);
			CopyRow(dsBookC, BookColumns, "3", true);
			CopyRow(dsBookD, BookColumns, "4", true);
		}

		/// <summary>
		/// Copies between the first row of the data set and the settings named in columns (with
		/// the suffix), into the row when toRow is set. An unset date goes into the row as null.
		/// </summary>
		private static void CopyRow(DataSet ds, string[,] columns, string suffix, bool toRow)
		{
			if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
			{
				return;
			}
			DataRow row = ds.Tables[0].Rows[0];
			for (int i = 0; i < columns.GetLength(0); i++)
			{
				if (!toRow)
				{
					Copy(typeof(appSettings), columns[i, 0] + suffix, row, columns[i, 1]);
				}
				else if (row.Table.Columns.Contains(columns[i, 1]))
				{
					object value = typeof(appSettings).GetField(columns[i, 0] + suffix).GetValue(null);
					row[columns[i, 1]] = value.Equals(DateTime.MinValue) ? DBNull.Value : value;
				}
			}
		}

		private static void Copy(Type settings, string name, DataRow row, string column)
		{
			if (row.Table.Columns.Contains(column))
			{
				Set(settings, name, row[column]);
			}
		}

		/// <summary>
		/// Sets the public static field of that name to the value in the field's type; a null
		/// value gives the type's empty value. Array fields and unknown names are left alone.
		/// </summary>
		private static void Set(Type settings, string name, object value)
		{
			FieldInfo field = settings.GetField(name, BindingFlags.Public | BindingFlags.Static);
			if (field != null && !field.FieldType.IsArray)
			{
				field.SetValue(null, Value(value, field.FieldType));
			}
		}

		private static object Value(object value, Type type)
		{
			if (value == null || value == DBNull.Value)
			{
				return type == typeof(string) ? "" : Activator.CreateInstance(type);
			}
			return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
		}

		private static DateTime Date(object value)
		{
			return (DateTime)Value(value, typeof(DateTime));
		}

		private static string Text(DataRow row, string column)
		{
			return row.Table.Columns.Contains(column) ? ((string)Value(row[column], typeof(string))).Trim() : "";
		}
	}
}
