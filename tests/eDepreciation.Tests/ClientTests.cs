/*
 * Drives the Client Master form end to end on a new test database: each test logs in as the demo
 * user, opens the main window, clicks the menu item and gets the ClientSettings form from
 * AppDesktop.oClientForm. It then changes the form's controls and checks the saved rows, read back
 * through the business objects, along with the shared state in appSettings and DeprDates. The
 * program's modal dialogs would block the test, so a timer polls the open forms every 100 ms and
 * answers them. The name dialog gets newName, a modal maintenance form runs edit and is then
 * closed, and any other modal form has its caption logged in boxes and is answered Yes. Dispose
 * stops the timer first, then closes the main window and its children, then the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;

using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;
using Xunit;
using static eDepreciation.Tests.ProgramForms;

namespace eDepreciation.Tests
{
	/// <summary>
	/// Activities › Client Master (ClientSettings) as the program reaches it: the demo user logs in,
	/// the main window opens behind the Product ID message, and the menu item opens the form. The
	/// program's own message boxes and dialogs are answered by a timer.
	/// </summary>
	public class ClientTests : IDisposable
	{
		/// <summary>
		/// Each test gets its own database, and Dispose disposes it.
		/// </summary>
		private readonly TestDatabase db = new TestDatabase();
		/// <summary>
		/// This is the Windows Forms timer, so its ticks run on the UI thread inside the message
		/// loop of whatever modal dialog is showing, which is how it can answer a dialog while
		/// ShowDialog blocks the test.
		/// </summary>
		private readonly Timer answer = new Timer();
		// captions of the program's message boxes, each answered Yes (or OK)
		private readonly List<string> boxes = new List<string>();
		// name typed into the name dialog of New
		private string newName;
		// what is done in a maintenance dialog (Edit Defaults, Years, Glue) before it is closed
		private Action<mmMaintenanceForm> edit;
		/// <summary>
		/// Set by OpenClientMaster and cleared by CloseMain, so a test can close the window partway
		/// through and Dispose can still call CloseMain again.
		/// </summary>
		private alveroMainForm main;

		public ClientTests()
		{
			// Boxes shown through mmAppDesktop.MessageBox go to a KeptMessages object built with
			// No; only boxes that appear as modal forms reach the timer.
			mmAppDesktop.MessageBox = new KeptMessages(DialogResult.No);
			// Points the program's user data path at the test database's folder.
			appSettings.UserDataPath = db.Folder;
			answer.Interval = 100;
			// The timer is stopped while Answer runs because the edit delegate clicks buttons that
			// can open further modal loops, in which another tick would run Answer inside itself.
			// The finally restarts polling even if Answer throws.
			answer.Tick += delegate
			{
				answer.Stop();
				try
				{
					Answer();
				}
				finally
				{
					answer.Start();
				}
			};
			answer.Start();
		}

		private void Answer()
		{
			// Takes a snapshot because answering or closing a form changes OpenForms, and
			// enumerating the live collection while it changes would fail.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
			{
				if (form is DescriptionForm)
				{
					((DescriptionForm)form).txtDescription.Text = newName;
					// Setting DialogResult on a modal form closes it, so this returns from the
					// program's ShowDialog.
					form.DialogResult = DialogResult.OK;
				}
				else if (form is mmMaintenanceForm && form.Modal)
				{
					try
					{
						edit((mmMaintenanceForm)form);
					}
					finally
					{
						// The dialog is closed even when edit throws, so the test does not hang
						// inside ShowDialog.
						form.Close();
					}
				}
				else if (form.Modal)
				{
					// The caption is recorded before the answer so tests can check which boxes
					// appeared. The first one after OpenClientMaster is the Product ID message,
					// which is why the fiscal-year test skips one.
					boxes.Add(form.Text);
					form.DialogResult = DialogResult.Yes;
				}
			}
		}

		public void Dispose()
		{
			answer.Stop();
			CloseMain();
			db.Dispose();
		}

		private void CloseMain()
		{
			if (main != null)
			{
				// MDI children are closed before main is disposed, and main is then nulled so a
				// second call does nothing.
				foreach (Form child in main.MdiChildren)
				{
					child.Close();
				}
				main.Dispose();
				main = null;
			}
		}

		/// <summary>
		/// Logs in, opens the main window and then Activities › Client Master.
		/// </summary>
		private ClientSettings OpenClientMaster()
		{
			using (DemoLogin login = new DemoLogin())
			{
				login.LogIn();
			}
			main = new alveroMainForm();
			main.Show();
			// The click opens the form as an MDI child, and DoEvents lets it finish loading before
			// it is read back.
			Get<ToolStripMenuItem>(main, "ActivitesClientBar").PerformClick();
			Application.DoEvents();
			return AppDesktop.oClientForm;
		}

		private static void Click(Form form, string button)
		{
			Get<Button>(form, button).PerformClick();
			Application.DoEvents();
		}

		private static void Pick(Form form, string combo, string text)
		{
			ComboBox box = Get<ComboBox>(form, combo);
			// FindStringExact returns -1 when no item matches, which clears the selection instead
			// of throwing.
			box.SelectedIndex = box.FindStringExact(text);
		}

		/// <summary>
		/// Shows a tab page of the form; its bound controls bind once shown.
		/// </summary>
		private static void ShowTab(Form form, string tabControl, string page)
		{
			Get<TabControl>(form, tabControl).SelectedTab = Get<TabPage>(form, page);
			// DoEvents lets the newly shown page create its controls' bindings before the test
			// reads or writes them.
			Application.DoEvents();
		}

		private static void AddSegment(Form dialog, string field, int length, string separator)
		{
			Click(dialog, "btnNew");
			ShowTab(dialog, "TabControl", "PropertiesPage");
			Pick(dialog, "cboGLsegment", field);
			Get<NumericUpDown>(dialog, "nudGLlength").Value = length;
			// The separator box is ticked only for a non-empty separator, so AddSegment(dialog,
			// "User 6", 3, "-") yields a dash after that segment.
			Get<CheckBox>(dialog, "chkGLseperator").Checked = separator.Length > 0;
			Get<TextBox>(dialog, "txtGLcharacter").Text = separator;
			// ValidateChildren pushes the typed values into the bound row before Save.
			dialog.ValidateChildren();
			Click(dialog, "btnSave");
		}

		private static DataRow Client(int clientId)
		{
			// Reads the stored row again from the database rather than the form's copy.
			cMaster master = new cMaster();
			master.GetClient2(clientId);
			return master.DataRow;
		}

		private static int Rows(string table, string clientColumn, int clientId)
		{
			// Counts the rows of the table whose client column equals clientId.
			return Convert.ToInt32(new mlistObject().ExecScalar("SELECT COUNT(*) FROM " + table + " WHERE " + clientColumn + " = " + clientId));
		}

		[Fact]
		public void ClientMasterSavesTheClientAndItComesBackAfterARestart()
		{
			ClientSettings form = OpenClientMaster();
			Get<ComboBox>(form, "cboClientName").Text = "Acme Corp";
			ShowTab(form, "SettingsTab", "PreferencesTab");
			Get<CheckBox>(form, "chkAudit").Checked = true;
			Get<CheckBox>(form, "chkRound").Checked = true;
			form.ValidateChildren();
			Click(form, "btnSave");

			Assert.Null(AppDesktop.oClientForm);
			DataRow client = Client(1);
			Assert.Equal("Acme Corp", client["ClientName"]);
			Assert.Equal(true, client["auditing"]);
			Assert.Equal(true, client["RoundDollars"]);
			Assert.Equal(2024, client["baseyear"]);
			Assert.Equal(new DateTime(DateTime.Today.Year, 12, 31), client["PeriodEnd"]);
			Assert.True(appSettings.Auditing);
			Assert.True(appSettings.RoundDollars);
			Assert.Equal(new DateTime(DateTime.Today.Year, 1, 1), DeprDates.StartDate);
			Assert.EndsWith("Client: Acme Corp", main.Text);

			CloseMain();
			// Reset so that the true checked after reopening must come from the saved client, not
			// from the earlier save.
			appSettings.Auditing = false;
			form = OpenClientMaster();
			Assert.True(appSettings.Auditing);
			Assert.Equal("Acme Corp", appSettings.ClientName);
			Assert.Equal("Acme Corp", Get<ComboBox>(form, "cboClientName").Text);
			ShowTab(form, "SettingsTab", "PreferencesTab");
			Assert.True(Get<CheckBox>(form, "chkAudit").Checked);
		}

		[Fact]
		public void AChangedFiscalYearEndIsNotSavedBeforeAMassRecalculation()
		{
			ClientSettings form = OpenClientMaster();
			Get<ComboBox>(form, "cboPeriodEnd").Text = "JUN";
			Click(form, "btnSave");

			// Skip(1) drops the Product ID message, so exactly one box, the fiscal-year warning,
			// came from Save.
			Assert.Equal(new[] {"Fiscal Year End has changed"}, boxes.Skip(1).ToArray());
			Assert.Same(form, AppDesktop.oClientForm);
			Assert.Equal(new DateTime(2024, 12, 31), Client(1)["FiscalYear"]);
		}

		[Fact]
		public void NewClientGetsTheScheduleDefaultsAndListsAndADuplicateNameIsRefused()
		{
			ClientSettings form = OpenClientMaster();
			newName = "Beta Inc";
			Click(form, "btnNew");

			Assert.Equal(2, appSettings.ClientId);
			Assert.Equal("Beta Inc", Client(2)["ClientName"]);
			Assert.Equal("Beta Inc", Get<ComboBox>(form, "cboClientName").Text);
			DataTable schedules = new cSched().GetAllRecs(2).Tables["cSched"];
			// Select() with no filter returns the rows in table order, so the order of the
			// schedules is checked too.
			Assert.Equal(new[] {"IRS", "BOOK", "STATE", "AMT"}, schedules.Select().Select(r => r["SchedType"]).ToArray());
			Assert.Equal(new[] {"MACRS", "SL", "MACRS", "AMACRS"}, schedules.Select().Select(r => r["DeprMethod"]).ToArray());
			Assert.Equal(Rows("mfields", "Client_Id", 1), Rows("mfields", "Client_Id", 2));
			Assert.Equal(12, new mlist().GetValues(62).Tables[0].Rows.Count);
			Assert.Equal(1, Rows("FilterHeader", "Client_Id", 2));
			Assert.Equal(2, Rows("ColumnDetail", "Client_Id", 2));

			// A second New with the same newName is refused with a "New Client" box, and the
			// client count stays at 2.
			Click(form, "btnNew");
			Assert.Equal("New Client", boxes.Last());
			Assert.Equal(2, new cMaster().GetClientCount());
		}

		[Fact]
		public void DeleteRemovesTheClientWithItsRowsButNotTheFirstClient()
		{
			ClientSettings form = OpenClientMaster();
			newName = "Beta Inc";
			Click(form, "btnNew");
			// a name typed over the client's, not picked from the list, deletes the client shown
			Get<ComboBox>(form, "cboClientName").Text = "Beta";
			Click(form, "btnDelete");

			Assert.Equal("Delete Client", boxes.Last());
			Assert.Equal(1, new cMaster().GetClientCount());
			Assert.Equal(0, Rows("cSched", "Clientid", 2));
			Assert.Equal(0, Rows("mfields", "Client_Id", 2));
			Assert.Equal(0, Rows("mlist", "Client_Id", 2));
			Assert.Equal(0, Rows("FilterHeader", "Client_Id", 2));
			Assert.Equal(1, appSettings.ClientId);
			Assert.Equal(new[] {"Demo Company"}, Get<ComboBox>(form, "cboClientName").Items.Cast<string>().ToArray());

			// Deleting client 1 must raise exactly one more box and leave its schedules in place.
			int asked = boxes.Count;
			Click(form, "btnDelete");
			Assert.Equal(asked + 1, boxes.Count);
			Assert.Equal(1, new cMaster().GetClientCount());
			Assert.Equal(4, Rows("cSched", "Clientid", 1));
		}

		[Fact]
		public void SwitchingTheClientBringsItsYearAndSchedulesToTheMainWindow()
		{
			ClientSettings form = OpenClientMaster();
			newName = "Beta Inc";
			Click(form, "btnNew");
			mlistObject sql = new mlistObject();
			// Direct SQL gives client 2 a June fiscal year and a different book method, so
			// switching to it must show both values.
			sql.ExecNonQuery("UPDATE cMaster SET FiscalYear = '2024-06-30 00:00:00' WHERE ClientId = 2");
			sql.ExecNonQuery("UPDATE cSched SET DeprMethod = 'D150SL' WHERE Clientid = 2 AND SchedType = 'BOOK'");

			// Setting the name text alone switches appSettings.ClientId, without a Save.
			Get<ComboBox>(form, "cboClientName").Text = "Demo Company";
			Assert.Equal(1, appSettings.ClientId);
			Get<ComboBox>(form, "cboClientName").Text = "Beta Inc";
			Assert.Equal(2, appSettings.ClientId);
			Assert.Equal("JUN", Get<ComboBox>(form, "cboPeriodEnd").Text);
			Assert.Equal("D150SL", Get<cSched>(form, "oCsched").DataSet.Tables["cSched"].Rows[1]["DeprMethod"]);
			Click(form, "btnSave");

			Assert.EndsWith("Client: Beta Inc", main.Text);
			Assert.Equal("D150SL", appSettings.DeprMethod2);
			Assert.Equal(new DateTime(DateTime.Today.Year, 6, 30), DeprDates.EndDate);
			// A June year end makes the year start in July of the previous calendar year.
			Assert.Equal(new DateTime(DateTime.Today.Year - 1, 7, 1), DeprDates.StartDate);
		}

		[Fact]
		public void ScheduleDefaultsAreSavedAndGoToTheBooksOfANewAsset()
		{
			ClientSettings form = OpenClientMaster();
			edit = dialog =>
			{
				cSched schedules = Get<cSched>(dialog, "oCsched");
				// Position 1 selects the second schedule, BOOK, in the order IRS, BOOK, STATE,
				// AMT.
				dialog.BindingContext[schedules.GetCurrentDataSet(), "cSched"].Position = 1;
				ShowTab(dialog, "TabControl", "PropertiesPage");
				Get<TextBox>(dialog, "txtSchedName").Text = "GAAP";
				Pick(dialog, "cboDeprMethod", "D200SL");
				Pick(dialog, "cboFirstYear", "MIDQ");
				dialog.ValidateChildren();
				Click(dialog, "btnSave");
			};
			Click(form, "btnDefaults");
			Click(form, "btnSave");

			Assert.Equal("GAAP", appSettings.SchedName2);
			appSettings.Assetid = 7;
			bookDetailB book = new bookDetailB();
			book.BookNew2();
			book.SetDefaults();
			Assert.Equal("BOOK", book.DataRow["booktype"]);
			Assert.Equal("D200SL", book.DataRow["depremetho"]);
			Assert.Equal("MIDQ", book.DataRow["firstyearc"]);
			Assert.Equal("GAAP", new cSched().GetAllRecs(1).Tables["cSched"].Rows[1]["SchedName"]);
		}

		[Fact]
		public void AShortFirstYearIsSavedAndShortensTheFirstYearOfTheCalculation()
		{
			ClientSettings form = OpenClientMaster();
			ShowTab(form, "SettingsTab", "OptionsTab");
			edit = dialog =>
			{
				Click(dialog, "btnNew");
				ShowTab(dialog, "TabControl", "PropertiesPage");
				Get<TextBox>(dialog, "txtStartDate").Text = new DateTime(2024, 1, 1).ToShortDateString();
				Get<TextBox>(dialog, "txtEndDate").Text = new DateTime(2024, 6, 30).ToShortDateString();
				dialog.ValidateChildren();
				Click(dialog, "btnSave");
			};
			Click(form, "btnShort");
			Click(form, "btnSave");

			Assert.Equal(1, appSettings.ShortYearNum);
			Assert.Equal(new DateTime(2024, 6, 30), appSettings.EndDate[0]);
			// 12,000 straight line over 5 years from March 2024, half-year convention: half of the
			// six-month short year is 3 of 60 months.
			appSettings.Assetid = 7;
			bookDetailB book = new bookDetailB();
			book.BookNew2();
			book.DataRow["acqvalue"] = 12000;
			book.DataRow["depremetho"] = "SL";
			book.DataRow["firstyearc"] = "HALFYR";
			book.DataRow["estlifeyea"] = 5;
			book.DataRow["estlifemon"] = 0;
			book.DataRow["depredate"] = new DateTime(2024, 3, 1);
			book.DeprObj.StartDate = new DateTime(2024, 1, 1);
			book.DeprObj.EndDate = new DateTime(2024, 6, 30);
			book.DeprObj.YearEnd = new DateTime(2024, 12, 31);
			book.SingleReclaculate();
			// Checks the worked figure above: 12000 × 3 / 60 = 600.
			Assert.Equal(600, book.DeprObj.DepreCurrent, 2);
		}

		[Fact]
		public void GlueSegmentsAreSavedAndBuildTheGLCodeOfTheReports()
		{
			ClientSettings form = OpenClientMaster();
			ShowTab(form, "SettingsTab", "OptionsTab");
			edit = dialog =>
			{
				AddSegment(dialog, "User 6", 3, "-");
				AddSegment(dialog, "Asset G/L", 4, "");
			};
			Click(form, "btnGlue");
			Get<CheckBox>(form, "chkAccum").Checked = true;
			form.ValidateChildren();
			Click(form, "btnSave");

			Assert.True(appSettings.GlueAccum);
			// The picked segment labels come back as their column names: "User 6" as user6 and
			// "Asset G/L" as ASSET_GL.
			Assert.Equal(new[] {"user6", "ASSET_GL"}, appSettings.GLfield);
			// GetUninitializedObject makes the form without running its constructor, so no window
			// or controls exist, and the private GlueString is then called through reflection.
			object reports = FormatterServices.GetUninitializedObject(typeof(ReportSelectionForm));
			string glue = (string)typeof(ReportSelectionForm).GetMethod("GlueString", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(reports, new object[] {"ACCUM_GL"});
			// The expected string has the asset G/L segment replaced by the lowercased column
			// passed in, each segment cut to its saved length, and a dash only after the first
			// segment.
			Assert.Equal("substring(user6, 1, 3)+'-'+substring(accum_gl, 1, 4)", glue);
		}
	}
}
