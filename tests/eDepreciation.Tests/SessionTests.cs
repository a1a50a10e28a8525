/*
 * Tests a whole program session by driving its real forms and menus against a throwaway database,
 * checking what the program writes to its configuration files, the database and its static
 * settings. The constructor points this process's configuration at the test database's folder,
 * keeps the text of both configuration files for Dispose to write back, and puts KeptMessages in
 * place of the framework's message box. A 100 ms timer posts each newly handled form to Take,
 * which first offers it to the test's Act and otherwise answers a modal dialog itself. A test sets
 * Act before the step that opens its forms; RunProgram blocks in Main's own loop until an Act
 * handler closes the main window or uses File › Exit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ALVERO.Briravel;
using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.MelroLor;
using ALVERO.Briravel.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Windows.Forms;
using Xunit;

namespace eDepreciation.Tests
{
	/// <summary>
	/// The session jobs as a user runs them: the start (AppMainEntry.Main) with its login, the
	/// licence check of the main window, the File, View, Lists, Window and Help menus, Application
	/// Settings with its key tool and connection form, and the error form. A timer hands each new
	/// form to the test (Act) once; message boxes and other dialogs it leaves are answered Yes or
	/// OK (else closed) and kept in Said as "caption: text".
	/// </summary>
	public class SessionTests : IDisposable
	{
		/// <summary>
		/// Logs in as the demo user with an empty password by filling the form's boxes and calling
		/// its OK handler directly, without showing the form.
		/// </summary>
		private class Login : UserLoginForm
		{
			public void LogIn()
			{
				txtUserID.Text = "demo";
				txtPassword.Text = "";
				btnOK_Click(this, EventArgs.Empty);
			}
		}

		private readonly TestDatabase db = new TestDatabase();
		/// <summary>
		/// The framework's questions get Yes and its OK-only messages get OK; their texts collect
		/// in kept.Texts, which the login and delete tests check.
		/// </summary>
		private readonly KeptMessages kept = new KeptMessages(DialogResult.Yes);
		private readonly Timer timer = new Timer();
		/// <summary>
		/// Forms already handed to Take; HashSet.Add returns false for these, so each form is taken
		/// only once.
		/// </summary>
		private readonly HashSet<Form> seen = new HashSet<Form>();
		/// <summary>
		/// One "caption: text" entry per modal form that Take answered; a form that is not Mono's
		/// message box has no message text, so its entry ends in ": ".
		/// </summary>
		private readonly List<string> Said = new List<string>();
		// takes a new form; false leaves it to the default answer
		private Func<Form, bool> Act = form => false;
		/// <summary>
		/// The test host's own configuration file, which the constructor overwrites with the data
		/// path; config keeps its text for Dispose.
		/// </summary>
		private readonly string configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
		private readonly string config;
		// where Application Settings and the connection form save (eDepreciation.exe.config)
		private readonly string exeConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "eDepreciation.exe.config");
		/// <summary>
		/// Kept both for Dispose and for the base year test, which shows that a refused OK writes
		/// nothing to the file.
		/// </summary>
		private readonly string exeConfigText;
		private alveroMainForm main;

		public SessionTests()
		{
			// Both files are read before anything is written, so Dispose can put back their text
			// as it was.
			config = File.ReadAllText(configFile);
			exeConfigText = File.ReadAllText(exeConfig);
			// Writes every key of the current configuration back with DataPath changed, so this
			// process's configuration names the test database's folder.
			AppConfig start = new AppConfig();
			start.ReadAllKeys();
			start.DataPath = db.Folder;
			start.WriteKeysToConfig(configFile);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "alvero.config"), Path.Combine(db.Folder, "alvero.config"));
			// Every framework message box now goes through kept and never waits for a user.
			mmAppDesktop.MessageBox = kept;
			appSettings.UserDataPath = db.Folder;
			// as Main sets them for the shipped configuration
			appSettings.SqlType = "SqlCE";
			appSettings.DatabaseSet = "CustA";
			timer.Interval = 100;
			// each new form is taken up from the message loop, so that the dialogs it opens are taken up too
			timer.Tick += delegate
			{
				// Only forms with a handle qualify, since BeginInvoke needs one; Take runs after
				// the tick returns, and a modal form it leaves open runs a nested loop in which
				// the timer keeps ticking.
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.IsHandleCreated && seen.Add(f)).ToArray())
					form.BeginInvoke((MethodInvoker)delegate { Take(form); });
			};
			timer.Start();
		}

		public void Dispose()
		{
			// Stopped first, so no Take runs on a form while it is torn down.
			timer.Stop();
			// what is still to come for the windows (a main window that an error ended leaves some)
			Application.DoEvents();
			// Covers a main window that Main opened and the one OpenMain keeps in main; the null
			// filter allows a test that opened none, and Distinct keeps one window from being
			// closed twice.
			foreach (Form form in Application.OpenForms.OfType<alveroMainForm>().Concat(new[] {main}).Where(f => f != null).Distinct().ToArray())
			{
				foreach (Form child in form.MdiChildren)
					child.Close();
				form.Close();
				form.Dispose();
			}
			// the windows left open (Application Settings, the support report of About's Send) go
			// now: their finalizers would meet their owners' fonts already gone at the end of the run
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
				form.Dispose();
			// RefreshSection makes ConfigurationManager read appSettings from the restored file
			// instead of the values it cached.
			File.WriteAllText(configFile, config);
			File.WriteAllText(exeConfig, exeConfigText);
			ConfigurationManager.RefreshSection("appSettings");
			// Static settings that single tests change (safe mode, debug mode, the About test's
			// connection string, the chosen schedule) go back to the BOOK schedule, book 2.
			appSettings.SafeMode = false;
			appSettings.DebugMode = "No";
			appSettings.ConnectionString = null;
			DeprDates.SelSchedule = "BookTypeB";
			DeprDates.SelBook = "BOOK";
			DeprDates.SelBookNumber = 2;
			db.Dispose();
		}

		/// <summary>
		/// Act decides first; a form it takes, and any non-modal form such as a main window or an
		/// MDI child, is left alone. A modal form without a Yes or OK button, such as the Print
		/// dialog, is closed; for a Yes/No message box Yes is clicked.
		/// </summary>
		private void Take(Form form)
		{
			if (Act(form) || !form.Modal)
				return;
			Said.Add(form.Text + ": " + ProgramForms.MessageText(form));
			Button button = Controls<Button>(form).FirstOrDefault(b => b.Text == "Yes" || b.Text == "OK");
			if (button != null)
				button.PerformClick();
			else
				form.Close();
		}

		/// <summary>
		/// Depth first, each control before its own children; the parent itself is not yielded. The
		/// cast goes through object because T has no constraint.
		/// </summary>
		private static IEnumerable<T> Controls<T>(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				if (control is T)
					yield return (T)(object)control;
				foreach (T inner in Controls<T>(control))
					yield return inner;
			}
		}

		/// <summary>
		/// Looks at public and non-public fields declared on each type from the runtime type up, so
		/// a field on the most derived type wins; none anywhere gives MissingFieldException with
		/// the runtime type's name.
		/// </summary>
		private static T Get<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		private static void Click(object owner, string name)
		{
			// The field must be a menu or toolbar item or a Button; anything else fails the cast.
			// DoEvents then runs the messages the click posted.
			object item = Get<object>(owner, name);
			if (item is ToolStripItem)
				((ToolStripItem)item).PerformClick();
			else
				((Button)item).PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// A click as the mouse makes it in the main window's loop: the messages go through the
		/// window procedure, which hands an exception of the click to Application.ThreadException.
		/// </summary>
		private static void MouseClick(ToolStripItem item)
		{
			// The static window procedure takes (handle, message, wParam, lParam); the message
			// parameter's enum type is read from it so the codes can be converted by reflection.
			MethodInfo windowProcedure = typeof(NativeWindow).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Static);
			Type message = windowProcedure.GetParameters()[1].ParameterType;
			// The point is the item's centre, y in the high 16 bits and x in the low; for bounds
			// (10, 4, 60, 20) x is 40, y is 14 and the value is 14 << 16 | 40 = 917544.
			IntPtr at = (IntPtr)((item.Bounds.Y + item.Bounds.Height / 2) << 16 | (item.Bounds.X + item.Bounds.Width / 2));
			try
			{
				// move, left button down, left button up
				foreach (int code in new[] {0x200, 0x201, 0x202})
					windowProcedure.Invoke(null, new object[] {item.Owner.Handle, Enum.ToObject(message, code), (IntPtr)(code == 0x201 ? 1 : 0), at});
			}
			catch (TargetInvocationException e)
			{
				// Throws the click's own exception with its stack kept, not the
				// TargetInvocationException of Invoke.
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		/// <summary>
		/// File › Exit, with no DoEvents after it: that would take the message that ends Main's loop.
		/// </summary>
		private static void Exit(Form main)
		{
			Get<ToolStripItem>(main, "FileExitBar").PerformClick();
		}

		private static void Pick(object owner, string combo, string text)
		{
			ComboBox box = Get<ComboBox>(owner, combo);
			// FindStringExact gives -1 for a text not in the list, which leaves nothing selected.
			box.SelectedIndex = box.FindStringExact(text);
		}

		/// <summary>
		/// The program's start, as the start command runs it.
		/// </summary>
		private static void RunProgram()
		{
			// Main is found by name and given an empty argument array; the call returns only when
			// Main's loop ends.
			typeof(AppConfig).Assembly.GetType("ALVERO.Briravel.Main.AppMainEntry").GetMethod("Main").Invoke(null, new object[] {new string[0]});
		}

		/// <summary>
		/// The demo user logs in and the main window opens, as after the start.
		/// </summary>
		private alveroMainForm OpenMain()
		{
			// The login form is disposed once it has logged in. Any modal message shown while the
			// main window loads, such as the Product ID check, stays open until the timer's Take
			// answers it.
			using (Login login = new Login())
				login.LogIn();
			main = new alveroMainForm();
			main.Show();
			Application.DoEvents();
			return main;
		}

		/// <summary>
		/// Application Settings, opened as File › Application Settings opens it (shown here
		/// without blocking the test).
		/// </summary>
		private alveroUserOptionsForm OpenSettings()
		{
			OpenMain();
			alveroUserOptionsForm form = new alveroUserOptionsForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		private string Setting(string file, string key)
		{
			// Reads the key from the named file's appSettings section each time, not from the
			// values cached in memory.
			return new AppConfig().GetKeyFromConfigSection(key, "appSettings", file);
		}

		[Fact]
		public void LogInOpensTheMainWindowWithTheUsersDefaultsAndRefusesAWrongUserOrPassword()
		{
			// The demo user's defaults are changed before the start, so the last asserts show that
			// login loads them into appSettings.
			new mlistObject().ExecNonQuery("UPDATE Users SET DefaultView = 'Sales', DefaultSchedule = 'IRS' WHERE UserID = 'demo'");
			string title = null;
			bool refusedOnly = true;
			// First start: two wrong logins each raise the framework's message, then Cancel ends
			// the start; refusedOnly stays true unless a main window appears. Only the login is
			// taken, so other dialogs get the default answer.
			Act = form =>
			{
				UserLoginForm login = form as UserLoginForm;
				if (login != null)
				{
					foreach (string[] wrong in new[] {new[] {"demo", "wrong"}, new[] {"nobody", ""}})
					{
						Get<TextBox>(login, "txtUserID").Text = wrong[0];
						Get<TextBox>(login, "txtPassword").Text = wrong[1];
						Click(login, "btnOK");
					}
					Click(login, "btnCancel");
				}
				else if (form is alveroMainForm)
				{
					refusedOnly = false;
					form.Close();
				}
				return login != null;
			};
			RunProgram();
			Assert.True(refusedOnly);
			Assert.Equal(new[] {"Invalid User ID and Password", "Invalid User ID and Password"}, kept.Texts);

			// Second start: OK with the form as it opens; the main window's title is kept and Exit
			// ends Main's loop.
			Act = form =>
			{
				if (form is UserLoginForm)
					Click(form, "btnOK");
				else if (form is alveroMainForm)
				{
					title = form.Text;
					Exit(form);
				}
				return form is UserLoginForm || form is alveroMainForm;
			};
			RunProgram();
			Assert.EndsWith("Client: Demo Company", title);
			Assert.Equal("demo", appSettings.UserID);
			Assert.Equal("Sales", appSettings.DefaultView);
			Assert.Equal("IRS", appSettings.DefaultSchedule);
		}

		[Fact]
		public void TheUserIdDebugOpensTheDebugFormAndStartsInSafeMode()
		{
			bool debugForm = false, mainWindow = false;
			Act = form =>
			{
				if (form is UserLoginForm)
				{
					Get<TextBox>(form, "txtUserID").Text = "debug";
					// Validation of the user ID box is what brings up the debug form in this test,
					// before Cancel.
					form.ValidateChildren();
					Click(form, "btnCancel");
				}
				else if (form is DebugForm)
				{
					debugForm = true;
					form.Close();
				}
				else if (form is alveroMainForm)
				{
					mainWindow = ((Form)form).MdiChildren.Length == 0;
					form.Close();
				}
				// Every form from outside System namespaces is the test's, so only System forms
				// such as message boxes get the default answer.
				return !form.GetType().Namespace.StartsWith("System");
			};
			RunProgram();
			Assert.True(debugForm);
			Assert.True(mainWindow);
			Assert.True(appSettings.SafeMode);
			Assert.Equal("", appSettings.StartPage);
		}

		[Fact]
		public void InDebugModeApplicationSettingsStillSaveAndClose()
		{
			OpenMain();
			// as the start leaves it when the login could not reach the database
			appSettings.DebugMode = "Yes";
			alveroUserOptionsForm form = new alveroUserOptionsForm();
			form.Show();
			Get<TextBox>(form, "txtCompany").Text = "Acme Ltd";
			Click(form, "btnOK");
			Assert.False(form.Visible);
			Assert.Equal("Acme Ltd", Setting(exeConfig, "OrganizationName"));
		}

		[Fact]
		public void WithoutAKeyTheProductIdIsNotValidAndTheGatedMenusAndModulesStayOff()
		{
			OpenMain();
			// The key is empty, so the message has two spaces where the Product ID would be.
			Assert.Contains("Invalid Product ID: The Product ID  is not valid.", Said);
			Assert.Empty(main.MdiChildren);
			// Each item's name is the assert's message, so a failure names the menu item.
			foreach (string item in new[] {"ActivitesHomePageBar", "ActivitesAssetBar", "ViewAssetViewBar", "OptionalGlInterface", "OptionalApInterface",
				"OptionalBarcode", "Optional445", "cipdash", "OptionalCIP", "OptionalCipBudget", "OptionalLeased", "OptionalExpense", "OptionalForeign", "OptionalUnits"})
				Assert.False(Get<ToolStripItem>(main, item).Enabled, item);
			Assert.True(Get<ToolStripItem>(main, "FileOptionsBar").Enabled);
		}

		[Fact]
		public void PrintSetupShowsThePrintDialog()
		{
			List<string> dialogs = new List<string>();
			// Takes every modal form, noting its title and closing it; the print setup dialog's
			// title is "Print".
			Act = form =>
			{
				if (form.Modal)
				{
					dialogs.Add(form.Text);
					form.Close();
				}
				return form.Modal;
			};
			Click(OpenMain(), "FilePrintSetupBar");
			Assert.Contains("Print", dialogs);
		}

		[Fact]
		public void ApplicationSettingsAreSavedToBothFilesAndReadAgainWithTheChosenDataFolder()
		{
			alveroUserOptionsForm form = OpenSettings();
			// Compact DB stays hidden and off: nothing in the code shows it
			Assert.False(Get<Button>(form, "btnCompactDatabase").Visible || Get<Button>(form, "btnCompactDatabase").Enabled);
			Act = dialog =>
			{
				// The folder dialog is known by its TreeView; the Personal node under the first
				// root is picked and OK clicked.
				TreeView folders = Controls<TreeView>(dialog).FirstOrDefault();
				if (folders != null)
				{
					folders.SelectedNode = folders.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Personal");
					Controls<Button>(dialog).First(b => b.Text == "OK").PerformClick();
				}
				return folders != null;
			};
			Click(form, "btnDataPath");
			Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Get<TextBox>(form, "txtDataPath").Text);

			string moved = Directory.CreateDirectory(Path.Combine(db.Folder, "moved")).FullName;
			Get<TextBox>(form, "txtDataPath").Text = moved;
			Get<TextBox>(form, "txtCompany").Text = "Acme Ltd";
			Get<CheckBox>(form, "chkAutoCalc").Checked = true;
			Control sets = Get<Control>(form, "DataControl");
			// No other visible control of the form may overlap the DataControl panel.
			Assert.DoesNotContain(form.Controls.Cast<Control>(), c => c != sets && c.Visible && c.Bounds.IntersectsWith(sets.Bounds));
			Click(form, "btnOK");
			Assert.False(form.Visible);

			Assert.Equal("Acme Ltd", Setting(exeConfig, "OrganizationName"));
			Assert.Equal(moved, Setting(exeConfig, "DataPath"));
			// The base year is written unchanged with the other settings.
			Assert.Equal("2024", Setting(exeConfig, "BaseYear"));
			alveroAppConfig user = new alveroAppConfig();
			user.ReadAllKeys();
			Assert.Equal(moved, appSettings.UserDataPath);
			Assert.Equal("Yes", user.AutoCalc);
			Assert.Equal("CustA", user.DatabaseSetDefault);
			Assert.Equal(1, user.CurrentClient);
		}

		[Fact]
		public void AWrongProductKeyIsRefusedAndTheKeyToolRefusesAWrongKey()
		{
			alveroUserOptionsForm form = OpenSettings();
			TextBox product = Get<TextBox>(form, "txtProduct");
			// as typed: the box puts in the dashes
			product.Text = "ABCDE-12345-XYZ12";
			// Validating the box runs the key check; its message reaches Said through Take.
			form.ValidateChildren();
			Assert.Contains("Invalid Product ID: The Product ID ABCDE-12345-XYZ12 is not valid.", Said);
			Assert.False(Get<ToolStripItem>(main, "OptionalGlInterface").Enabled);

			Assert.False(Get<Button>(form, "btnProductId").Visible);
			// After this text validates, the key tool's button can be clicked, as the next steps
			// need.
			product.Text = "EdEPRECIATION";
			form.ValidateChildren();
			Act = tool =>
			{
				if (tool is ProductIdForm)
				{
					// A wrong key in three parts; validating it shows the refusal, and closing the
					// tool leaves the product box and setting empty.
					Get<TextBox>(tool, "txtProdID1").Text = "ABCDE";
					Get<TextBox>(tool, "txtProdID2").Text = "12345";
					Get<TextBox>(tool, "txtProdID3").Text = "XYZ12";
					Click(tool, "cmdValidateKey");
					tool.Close();
				}
				return tool is ProductIdForm;
			};
			Click(form, "btnProductId");
			Assert.Contains("Product ID Validator: This product id is NOT valid.", Said);
			Assert.Equal("", product.Text);
			Assert.Equal("", appSettings.ProductId);
		}

		[Fact]
		public void AChangedBaseYearIsSavedOnlyAfterTheMassRecalculation()
		{
			alveroUserOptionsForm form = OpenSettings();
			// A changed base year shows Mass Recalc, and OK is refused with a message while the
			// form stays open.
			Get<NumericUpDown>(form, "nudBaseYear").Value = 2025;
			Assert.True(Get<Button>(form, "btnMassRecalc").Visible);
			Click(form, "btnOK");
			Assert.Contains("Base Year has changed: Mass Recalculate is required to save Base Year change.", Said);
			Assert.True(form.Visible);
			Assert.Equal(exeConfigText, File.ReadAllText(exeConfig));

			// The recalculation is confirmed with its OK; its completion message is answered by
			// Take, and cMaster then holds the new base year.
			Act = recalc =>
			{
				if (recalc is MassRecalculateForm)
					Click(recalc, "cmdOk");
				return recalc is MassRecalculateForm;
			};
			Click(form, "btnMassRecalc");
			Assert.Contains(Said, s => s.Contains("The calculations are complete"));
			Assert.Equal(2025, Convert.ToInt32(new mlistObject().ExecScalar("SELECT baseyear FROM cMaster WHERE ClientId = 1")));
			Click(form, "btnOK");
			form.Close();
			Assert.Equal("2025", Setting(exeConfig, "BaseYear"));
			Assert.Equal(2025, DeprDates.BaseYear);
			// The static base year goes back to 2024 for the tests that follow.
			DeprDates.BaseYear = 2024;
		}

		[Fact]
		public void TheConnectionFormShowsAndSavesTheConnection()
		{
			alveroUserOptionsForm form = OpenSettings();
			string shown = null;
			int servers = -1;
			// On each opening the connection string shown is kept, the server search is run (zero
			// servers expected) and another connection is saved with OK.
			Act = connection =>
			{
				if (connection is ConnectionForm)
				{
					shown = Get<TextBox>(connection, "txtConnectionString").Text;
					Click(connection, "btnServers");
					servers = Get<ListBox>(connection, "lstServers").Items.Count;
					Get<TextBox>(connection, "txtConnectionString").Text = "Data Source=Other.sdf";
					Click(connection, "cmdOk");
				}
				return connection is ConnectionForm;
			};
			Click(form, "btnConnection");
			Assert.Equal("Data Source=BriravelCE.sdf", shown);
			Assert.Equal(0, servers);
			// opened again, it shows the connection saved
			Click(form, "btnConnection");
			form.Close();
			Assert.Equal("Data Source=Other.sdf", shown);
			// The connection is stored under the database set's key in the databases section, with
			// the SQL CE data access class.
			Assert.Equal("Data Source=Other.sdf", new AppConfig().GetKeyFromConfigSection("CustA\\BriravelData\\Connection", "databases", exeConfig));
			Assert.Equal("mmDataAccessSqlCe", new AppConfig().GetKeyFromConfigSection("CustA\\BriravelData\\DataAccessClass", "databases", exeConfig));
		}

		[Fact]
		public void SecuritySetupModeTogglesOnAndOff()
		{
			OpenMain();
			// One click turns the mode and the item's check mark on; the second turns both off.
			Click(main, "FileSecuritySetupBar");
			Assert.True(mmAppDesktop.SecuritySetupMode);
			Assert.True(Get<ToolStripMenuItem>(main, "FileSecuritySetupBar").Checked);
			Click(main, "FileSecuritySetupBar");
			Assert.False(mmAppDesktop.SecuritySetupMode);
			Assert.False(Get<ToolStripMenuItem>(main, "FileSecuritySetupBar").Checked);
		}

		[Fact]
		public void ANewPeriodIsUsedAndExitWritesThePeriodUserAndClient()
		{
			List<string> periods = new List<string>();
			// The period dialog opens twice. In the first, all of 2024 shows; JUN then end MAR
			// pulls the begin back to MAR, end SEP and OK. The second shows Mar–Sep, and the same
			// picks end the same way, giving four entries.
			Act = form =>
			{
				if (form is UserLoginForm)
					Click(form, "btnOK");
				else if (form is alveroMainForm)
				{
					Click(form, "ViewCurrentPeriodBar");
					Click(form, "ViewCurrentPeriodBar");
					Exit(form);
				}
				else if (form is CurrentPeriodForm)
				{
					periods.Add(Get<Label>(form, "lblPeriodBegin2").Text + " - " + Get<Label>(form, "lblPeriodEnd2").Text);
					Pick(form, "cboPeriodBegin", "JUN");
					// an end before the start pulls the start back
					Pick(form, "cboPeriodEnd", "MAR");
					periods.Add(Get<ComboBox>(form, "cboPeriodBegin").Text);
					Pick(form, "cboPeriodEnd", "SEP");
					Click(form, "cmdOk");
				}
				return !form.GetType().Namespace.StartsWith("System");
			};
			RunProgram();
			string begin = new DateTime(2024, 3, 1).ToShortDateString(), end = new DateTime(2024, 9, 30).ToShortDateString();
			Assert.Equal(new[] {new DateTime(2024, 1, 1).ToShortDateString() + " - " + new DateTime(2024, 12, 31).ToShortDateString(), "MAR", begin + " - " + end, "MAR"}, periods);
			Assert.Equal(begin, DeprDates.PeriodBeg);
			Assert.Equal(end, DeprDates.PeriodEnd);
			// the calculations read March to September of the base year 2024
			Assert.Equal("per27 + per28 + per29 + per30 + per31 + per32 + per33", DeprDates.CurrentCalc);

			// Exit wrote the period, its year end, the last user and the client to the user
			// configuration, read back here.
			alveroAppConfig saved = new alveroAppConfig();
			saved.ReadAllKeys();
			Assert.Equal(new DateTime(2024, 3, 1), saved.CurrentPeriodBegin);
			Assert.Equal(new DateTime(2024, 9, 30), saved.CurrentPeriodEnd);
			Assert.Equal(new DateTime(2024, 12, 31), saved.CurrentPeriodYear);
			Assert.Equal("demo", saved.LastUser);
			Assert.Equal(1, saved.CurrentClient);
		}

		[Fact]
		public void TheChosenBookBecomesTheCurrentSchedule()
		{
			OpenMain();
			ScheduleForm form = new ScheduleForm();
			((Form)form).Show();
			// Index 2 is the STATE book, book number 3 on schedule BookTypeC.
			Get<ListBox>(form, "lstSchedule").SelectedIndex = 2;
			Click(form, "btnOk");
			Assert.Equal("OK", form.ReturnValue);
			Assert.Equal("STATE", DeprDates.SelBook);
			Assert.Equal(3, DeprDates.SelBookNumber);
			Assert.Equal("BookTypeC", DeprDates.SelSchedule);
			// View › Schedule without a key sets the schedule and opens no asset form
			Act = f => { if (f is ScheduleForm) { Get<ListBox>(f, "lstSchedule").SelectedIndex = 0; Click(f, "btnOk"); } return f is ScheduleForm; };
			// Index 0 picks book 1, and with no key no asset form is opened.
			Click(main, "ViewScheduleBar");
			Assert.Equal(1, DeprDates.SelBookNumber);
			Assert.Null(AppDesktop.oAssetForm);
		}

		[Fact]
		public void UsersDefaultsAreChangedAndAUserDeletedWhileRolesAndNewStayOffOnSqlCe()
		{
			// A second user to change and delete, so demo can be checked to remain.
			new mlistObject().ExecNonQuery("INSERT INTO Users (UserID, Password, FirstName, LastName) VALUES ('clerk', '', 'Zed', 'Clerk')");
			OpenMain();
			Assert.False(Get<ToolStripItem>(main, "ListsRolesBar").Enabled);
			Click(main, "ListsUsersBar");
			alveroUsersForm form = AppDesktop.oUsersForm;
			Assert.False(Get<Button>(form, "btnNew").Enabled);
			// the user picks the clerk in the list
			DataGrid list = Get<DataGrid>(form, "grdUsers");
			// Find with last and first name needs the grid's view sorted on those columns.
			list.CurrentRowIndex = ((System.Data.DataView)list.DataSource).Find(new object[] {"Clerk", "Zed"});
			Application.DoEvents();
			Get<TabControl>(form, "TabControl").SelectedTab = Get<TabPage>(form, "SettingsPage");
			Application.DoEvents();
			// Cancel binds the form's controls again
			Click(form, "btnCancelSettings");
			Get<TabControl>(form, "TabControl").SelectedTab = Get<TabPage>(form, "SettingsPage");
			// the start page and view are picked from their lists
			Get<ComboBox>(form, "cboStart").Focus();
			Pick(form, "cboStart", "Browse");
			Pick(form, "cboAssetView", "Sales");
			Get<TextBox>(form, "txtSchedule").Focus();
			Get<TextBox>(form, "txtSchedule").Text = "IRS";
			form.ValidateChildren();
			Click(form, "btnSaveSettings");
			// All three settings were saved to the clerk's row.
			Assert.Equal("Browse|Sales|IRS", new mlistObject().ExecScalar("SELECT StartPage || '|' || DefaultView || '|' || DefaultSchedule FROM Users WHERE UserID = 'clerk'"));

			Get<TabControl>(form, "TabControl").SelectedTab = Get<TabPage>(form, "ListPage");
			Application.DoEvents();
			// The confirmation is answered Yes by kept; only the clerk's row goes.
			Click(form, "btnDelete");
			Assert.Contains("Are you sure you want to delete this record?", kept.Texts);
			Assert.Equal(0L, new mlistObject().ExecScalar("SELECT COUNT(*) FROM Users WHERE UserID = 'clerk'"));
			Assert.Equal(1L, new mlistObject().ExecScalar("SELECT COUNT(*) FROM Users WHERE UserID = 'demo'"));
			// New, reached from behind the SQL CE check, adds a row through the grid's view
			Assert.Equal(System.Data.DataRowState.Added, form.NewRow(Get<MiraLix.MM.Main.Business.mmBusinessObject>(form, "oUser"), (System.Data.DataView)list.DataSource).RowState);
		}

		[Fact]
		public void WindowsCascadeAndTile()
		{
			Click(OpenMain(), "ListsUsersBar");
			Form child = main.MdiChildren.Single();
			MdiClient client = main.Controls.OfType<MdiClient>().Single();
			// With one child, a horizontal tile gives it the client area's full width, a cascade
			// puts it at the origin, and a vertical tile gives it the full height.
			Click(main, "menuTileHorizontal");
			Assert.Equal(client.ClientSize.Width, child.Width);
			child.Location = new System.Drawing.Point(50, 50);
			Click(main, "menuCascade");
			Assert.Equal(System.Drawing.Point.Empty, child.Location);
			Click(main, "menuTileVertical");
			Assert.Equal(client.ClientSize.Height, child.Height);
		}

		[Fact]
		public void AboutShowsTheVersionAndTheEmptyKeyAndSendWritesTheSettingsMasked()
		{
			OpenMain();
			// A password in the connection string lets the test see it masked in the file that
			// Send writes.
			appSettings.ConnectionString = "Data Source=BriravelCE.sdf;Password=secret";
			string version = null, key = null;
			Act = form =>
			{
				if (form is alveroAboutForm)
				{
					version = Get<Label>(form, "lblVersion").Text;
					key = Get<Label>(form, "lblKeycodeValue").Text;
					Click(form, "btnSend");
					form.Close();
				}
				return form is alveroAboutForm;
			};
			Click(main, "HelpAboutBar");
			Assert.StartsWith("Version Number: ", version);
			// No key is installed, so the label is empty.
			Assert.Equal("", key);
			string settings = File.ReadAllText(Path.Combine(db.Folder, "BriravelSettings.xml"));
			Assert.Contains("password=********", settings.ToLower());
			Assert.DoesNotContain("secret", settings);
			Assert.Contains("<UserID>demo</UserID>", settings);
		}

		[Fact]
		public void TheUsersGuideGoesToXdgOpenWhoseAbsenceIsReportedOnTheErrorFormWhoseSendWritesTheSettings()
		{
			// xdg-open here is a script that notes what it is given; the second click finds none
			string error = null, bin = Directory.CreateDirectory(Path.Combine(db.Folder, "bin")).FullName, path = Environment.GetEnvironmentVariable("PATH");
			// The script writes its first argument to a file named after itself with ".txt" added;
			// chmod makes it executable.
			File.WriteAllText(bin + "/xdg-open", "#!/bin/sh\necho \"$1\" > \"$0.txt\"\n");
			System.Diagnostics.Process.Start("chmod", "+x " + bin + "/xdg-open").WaitForExit();
			Act = form =>
			{
				if (form is UserLoginForm)
					Click(form, "btnOK");
				else if (form is alveroMainForm)
				{
					// A separate timer makes the clicks from the main window's running loop after
					// Act returns; it is disposed on its first tick, so it clicks once per folder.
					Timer mouse = new Timer();
					mouse.Tick += delegate
					{
						mouse.Dispose();
						// as from the program's folder (the runner's here), where the build puts the guide
						appSettings.ExePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
						foreach (string folder in new[] {bin, db.Folder})
						{
							// With PATH at bin the script is found; with the database folder
							// nothing is, so the second launch fails.
							Environment.SetEnvironmentVariable("PATH", folder);
							Get<ToolStripMenuItem>(form, "HelpPad").ShowDropDown();
							MouseClick(Get<ToolStripItem>(form, "HelpUsersGuideBar"));
						}
					};
					mouse.Start();
				}
				else if (form is alveroExceptionForm)
				{
					// The failed launch's text is error 2, file not found; Send writes the
					// settings file, which names the click handler.
					error = Get<TextBox>(form, "txtError").Text;
					Click(form, "btnSend");
					form.Close();
				}
				return form is UserLoginForm || form is alveroMainForm || form is alveroExceptionForm;
			};
			RunProgram();
			// Main's loop ended by the error; Mono forgets its window only when a loop ends as usual
			Form done = new Form();
			done.Shown += delegate { done.Close(); };
			Application.Run(done);
			// PATH goes back before the asserts, so a failing assert leaves no changed PATH for
			// later tests.
			Environment.SetEnvironmentVariable("PATH", path);
			Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "2011eDepreciation User Guide.pdf"), File.ReadAllText(bin + "/xdg-open.txt").Trim());
			Assert.Equal(new Win32Exception(2).Message, error);
			string settings = File.ReadAllText(Path.Combine(db.Folder, "BriravelSettings.xml"));
			Assert.Contains("HelpUsersGuideBar_Click", settings);
			Assert.Contains("<UserID>demo</UserID>", settings);
		}
	}
}
