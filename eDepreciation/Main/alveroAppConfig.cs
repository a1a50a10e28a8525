using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using MiraLix.MM.Main;
using ALVERO.Briravel.Business;

namespace ALVERO.Briravel.Main
{
	/// <summary>
	/// The user's own settings, kept in alvero.config in the data path: the current client,
	/// database set, last user and period, and whether assets recalculate on their own. Dates are
	/// written as yyyy-MM-dd. A missing file or key leaves the value as it is.
	/// </summary>
	public class alveroAppConfig : mmAppConfiguration
	{
		private const string DateFormat = "yyyy-MM-dd";

		public int CurrentClient = 0;
		public string DatabaseSetDefault = null;
		public string LastUser = "";
		public DateTime CurrentPeriodBegin;
		public DateTime CurrentPeriodEnd;
		public DateTime CurrentPeriodYear;
		public string AutoCalc = "";
		/// <summary>
		/// Builds the depreciation formulas of the current period.
		/// </summary>
		public CalcCurrent CalcSql = new CalcCurrent();

		public alveroAppConfig() : base(false)
		{
		}

		public void ReadAllKeys()
		{
			NameValueCollection keys = GetAllKeysFromConfigSection("appSettings", Path.Combine(appSettings.UserDataPath, "alvero.config"));
			int.TryParse(keys["CurrentClient"] ?? CurrentClient.ToString(), out CurrentClient);
			DatabaseSetDefault = keys["DatabaseSetDefault"] ?? DatabaseSetDefault;
			LastUser = keys["LastUser"] ?? LastUser;
			AutoCalc = keys["AutoCalc"] ?? AutoCalc;
			CurrentPeriodBegin = ReadDate(keys["CurrentPeriodBegin"], CurrentPeriodBegin);
			CurrentPeriodEnd = ReadDate(keys["CurrentPeriodEnd"], CurrentPeriodEnd);
			CurrentPeriodYear = ReadDate(keys["CurrentPeriodYear"], CurrentPeriodYear);
		}

		public void WriteKeysToConfig(string path)
		{
			NameValueCollection keys = new NameValueCollection();
			keys["CurrentClient"] = CurrentClient.ToString(CultureInfo.InvariantCulture);
			keys["DatabaseSetDefault"] = DatabaseSetDefault ?? "";
			keys["LastUser"] = LastUser ?? "";
			keys["CurrentPeriodBegin"] = CurrentPeriodBegin.ToString(DateFormat, CultureInfo.InvariantCulture);
			keys["CurrentPeriodEnd"] = CurrentPeriodEnd.ToString(DateFormat, CultureInfo.InvariantCulture);
			keys["CurrentPeriodYear"] = CurrentPeriodYear.ToString(DateFormat, CultureInfo.InvariantCulture);
			keys["AutoCalc"] = AutoCalc ?? "";
			AppConfig.WriteKeys(path, "appSettings", keys);
		}

		private static DateTime ReadDate(string value, DateTime current)
		{
			DateTime date;
			return DateTime.TryParseExact(value, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : current;
		}
	}
}
