/*
 * Settings round trips and the login are checked against a fresh database for each test. Each test
 * writes settings through one instance, then reads them back through a new instance, so the
 * asserts see what reached the file. The login test first writes alvero.config and changes a
 * schedule row. It then drives the login form's OK handler and checks the static appSettings and
 * DeprDates values that the login fills. appSettings.UserDataPath is shared static state, so it is
 * set before any alvero.config is read or written.
 */
using System;
using System.Configuration;
using System.IO;

using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Windows.Forms;
using Xunit;

namespace eDepreciation.Tests
{
	/// <summary>
	/// The program's settings: its configuration file (AppConfig), the user's alvero.config in the
	/// data path (alveroAppConfig), the database set the start settles on, and the login filling
	/// appSettings from the user's row and the client's schedules (SetBriravel).
	/// </summary>
	public class SettingsTests : IDisposable
	{
		/// <summary>
		/// A subclass lets the test fill the form's controls and call its OK handler directly, so
		/// the form is never shown.
		/// </summary>
		private class Login : UserLoginForm
		{
			public void LogIn(string userID)
			{
				txtUserID.Text = userID;
				// The login is expected to succeed for "demo" with an empty password, as the OK
				// DialogResult check after LogIn shows.
				txtPassword.Text = "";
				btnOK_Click(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// xUnit makes a new class instance for each test, so every test gets its own database
		/// folder, and Dispose removes it afterwards.
		/// </summary>
		private readonly TestDatabase db = new TestDatabase();

		public void Dispose()
		{
			db.Dispose();
		}

		[Fact]
		public void AppConfigKeepsWhatItWritesAndTheOtherSections()
		{
			// The test's own configuration file stands where eDepreciation.exe.config stands for the program.
			string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
			// The configuration file's text is kept so the finally block can restore it whatever
			// the asserts do, because WriteKeysToConfig changes the file that later tests read.
			string original = File.ReadAllText(file);
			try
			{
				AppConfig config = new AppConfig();
				config.ReadAllKeys();
				config.DataPath = db.Folder;
				config.ProductID = "EDEP-1";
				config.ImportReplace = "Yes";
				config.BaseYear = 2024;
				config.OrganizationName = "Demo Company";
				config.CurrFieldNumber = 3;
				config.WriteKeysToConfig(Path.GetFileName(file));

				// A new instance reads the keys again, so the asserts compare persisted values
				// rather than fields set on the writer.
				AppConfig read = new AppConfig();
				read.ReadAllKeys();
				Assert.Equal(db.Folder, read.DataPath);
				Assert.Equal("EDEP-1", read.ProductID);
				Assert.Equal("Yes", read.ImportReplace);
				Assert.Equal(2024, read.BaseYear);
				Assert.Equal("Demo Company", read.OrganizationName);
				// CurrFieldNumber comes back as a decimal: 3 was written, and it is compared as
				// 3m.
				Assert.Equal(3m, read.CurrFieldNumber);
				// the framework's keys and the database sections stay
				Assert.Equal("CustA", read.GetKeyFromConfigSection("DatabaseSetDefault", "appSettings", file));
				Assert.Equal("Data Source=BriravelCE.sdf", read.GetKeyFromConfigSection("CustA\\BriravelData\\Connection", "databases", file));
			}
			finally
			{
				File.WriteAllText(file, original);
				// Refreshing the section drops ConfigurationManager's cached appSettings, so later
				// reads see the restored file instead of this test's values.
				ConfigurationManager.RefreshSection("appSettings");
			}
		}

		[Fact]
		public void AlveroConfigKeepsWhatItWritesAndTheStartFallsBackToCustA()
		{
			// alveroAppConfig reads from and writes to this folder, so it must be set before the
			// first ReadAllKeys.
			appSettings.UserDataPath = db.Folder;
			// No alvero.config yet: no default set, which the start takes as "CustA"; so is a set that
			// the shipped eDepreciation.exe.config does not list.
			alveroAppConfig none = new alveroAppConfig();
			none.ReadAllKeys();
			Assert.Null(none.DatabaseSetDefault);
			AppConfig app = new AppConfig();
			string appConfig = AppDomain.CurrentDomain.BaseDirectory + "\\eDepreciation.exe.config";
			// CustB has no database-set entry in the shipped configuration, which is why a saved
			// default of CustB still ends at CustA.
			Assert.Null(app.GetKeyFromConfigSection("CustB", "databaseSets", appConfig));
			Assert.Equal("BriravelData", app.GetKeyFromConfigSection("CustA", "databaseSets", appConfig));
			Assert.Equal("mmDataAccessSqlCe", app.GetKeyFromConfigSection("CustA\\BriravelData\\DataAccessClass", "databases", appConfig));

			alveroAppConfig config = new alveroAppConfig();
			config.CurrentClient = 2;
			config.DatabaseSetDefault = "CustB";
			config.LastUser = "demo";
			config.CurrentPeriodBegin = new DateTime(2024, 4, 1);
			config.CurrentPeriodEnd = new DateTime(2024, 6, 30);
			config.CurrentPeriodYear = new DateTime(2024, 12, 31);
			config.AutoCalc = "Yes";
			// The path is built from the same UserDataPath that the later ReadAllKeys uses.
			config.WriteKeysToConfig(Path.Combine(appSettings.UserDataPath, "alvero.config"));

			alveroAppConfig read = new alveroAppConfig();
			read.ReadAllKeys();
			Assert.Equal(2, read.CurrentClient);
			Assert.Equal("CustB", read.DatabaseSetDefault);
			Assert.Equal("demo", read.LastUser);
			Assert.Equal(new DateTime(2024, 4, 1), read.CurrentPeriodBegin);
			Assert.Equal(new DateTime(2024, 6, 30), read.CurrentPeriodEnd);
			Assert.Equal(new DateTime(2024, 12, 31), read.CurrentPeriodYear);
			Assert.Equal("Yes", read.AutoCalc);
		}

		[Fact]
		public void LoginFillsTheSettingsFromTheUserAndTheClientsSchedules()
		{
			appSettings.UserDataPath = db.Folder;
			alveroAppConfig saved = new alveroAppConfig();
			saved.CurrentClient = 1;
			saved.CurrentPeriodBegin = new DateTime(2024, 4, 1);
			saved.CurrentPeriodEnd = new DateTime(2024, 6, 30);
			saved.CurrentPeriodYear = new DateTime(2024, 12, 31);
			saved.AutoCalc = "Yes";
			saved.WriteKeysToConfig(Path.Combine(db.Folder, "alvero.config"));
			// Marking the STATE schedule inactive is what makes SchedInactive3 true and leaves
			// SchedInactive4 false in the asserts below.
			new mlistObject().ExecNonQuery("UPDATE cSched SET SchedInactive = 1 WHERE SchedType = 'STATE'");

			using (Login login = new Login())
			{
				login.LogIn("demo");
				// An OK result shows the login finished before the static settings are checked.
				Assert.Equal(System.Windows.Forms.DialogResult.OK, login.DialogResult);
			}
			Assert.Equal("demo", appSettings.UserID);
			Assert.Equal("Demo", appSettings.FirstName);
			Assert.Equal("Home", appSettings.StartPage);
			Assert.Equal("none", appSettings.SecurityFilterName);
			Assert.Equal(1, appSettings.ClientId);
			Assert.Equal("Demo Company", appSettings.ClientName);
			Assert.Equal(new DateTime(2024, 12, 31), appSettings.FiscalYear);
			Assert.Equal(2024, DeprDates.BaseYear);
			Assert.Equal("Yes", appSettings.AutoCalc);
			// the saved period, not the client's whole year
			Assert.Equal(new DateTime(2024, 4, 1), DeprDates.StartDate);
			Assert.Equal(new DateTime(2024, 6, 30), DeprDates.EndDate);
			// schedules 1 to 4 in their order, as the asset form's new books take them
			Assert.Equal(new[] {"IRS", "BOOK", "STATE", "AMT"},
				new[] {appSettings.SchedType1, appSettings.SchedType2, appSettings.SchedType3, appSettings.SchedType4});
			Assert.Equal(new[] {"MACRS", "SL", "MACRS", "AMACRS"},
				new[] {appSettings.DeprMethod1, appSettings.DeprMethod2, appSettings.DeprMethod3, appSettings.DeprMethod4});
			Assert.Equal("HALFYR", appSettings.FirstYear2);
			Assert.Equal("Book", appSettings.SchedName2);
			Assert.True(appSettings.SchedInactive3);
			Assert.False(appSettings.SchedInactive4);
			Assert.Equal(4, appSettings.SchedOrder4);
			Assert.Equal(0, appSettings.ShortYearNum);
		}
	}
}
