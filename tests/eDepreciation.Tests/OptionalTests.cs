using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ALVERO.Briravel;
using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.MelroLor;
using ALVERO.Briravel.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;
using Xunit;
using static eDepreciation.Tests.ProgramForms;

namespace eDepreciation.Tests
{
	/// <summary>
	/// The Optional menu's forms. Their menu items stay disabled without a valid product key, so
	/// each form is opened in the main window as its menu handler opens it once a key is valid.
	/// The program's message boxes and dialogs are answered by a timer.
	/// </summary>
	public class OptionalTests : IDisposable
	{
		private readonly TestDatabase db = new TestDatabase();
		private readonly Timer answer = new Timer();
		// captions of the program's message boxes, each answered Yes (or OK)
		private readonly List<string> boxes = new List<string>();
		// fills in one of the program's own dialogs before it is closed with OK
		private Action<Form> fill;
		// the dialogs answered or being answered
		private readonly HashSet<Form> answering = new HashSet<Form>();
		// the first failure in filling in a dialog
		private Exception failure;
		// the table of the last report previewed
		private DataTable report;
		private readonly alveroMainForm main;

		public OptionalTests()
		{
			mmAppDesktop.MessageBox = new KeptMessages(DialogResult.Yes);
			answer.Interval = 100;
			// A dialog being answered may open another: the timer goes on, and each dialog is
			// answered once.
			answer.Tick += delegate { Answer(); };
			answer.Start();
			ProgramForms.LogIn(db);
			main = new alveroMainForm();
			main.Show();
			Application.DoEvents();
		}

		private void Answer()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
			{
				if (!form.Modal || !answering.Add(form))
					continue;
				if (form is NumberForm || form is SearchForm || form is ConsolidateForm || form is currConvForm || form is FieldMaintenanceForm)
				{
					// filled in from the dialog's own message loop, where the timer goes on for a
					// dialog it opens in turn; a failure closes the dialog and fails the test
					form.BeginInvoke((MethodInvoker)delegate
					{
						try
						{
							fill(form);
						}
						catch (Exception e)
						{
							failure = failure ?? e;
						}
						if (form.Visible)
							form.DialogResult = failure == null ? DialogResult.OK : DialogResult.Cancel;
					});
				}
				else
				{
					if (form is ReportPreviewForm)
						report = ((DataView)All<DataGridView>(form).First().DataSource).Table;
					boxes.Add(form.Text);
					form.DialogResult = DialogResult.Yes;
				}
			}
		}

		public void Dispose()
		{
			foreach (Form child in main.MdiChildren)
			{
				child.Close();
			}
			answer.Stop();
			main.Dispose();
			db.Dispose();
			if (failure != null)
				throw new InvalidOperationException("Filling in a dialog failed", failure);
		}

		private static IEnumerable<T> All<T>(Control control) where T : Control
		{
			return control.Controls.OfType<T>().Concat(control.Controls.Cast<Control>().SelectMany(All<T>));
		}

		private T Open<T>(T form) where T : Form
		{
			form.MdiParent = main;
			form.Show();
			Application.DoEvents();
			return form;
		}

		private static void Click(Form form, string button)
		{
			Get<Button>(form, button).PerformClick();
			Application.DoEvents();
		}

		private static void Type(Form form, string box, string text)
		{
			Type(form, Get<TextBox>(form, box), text);
		}

		/// <summary>
		/// As the user types into the box and leaves it, which validates it (whether or not the
		/// test's window has the display's focus).
		/// </summary>
		private static void Type(Form form, TextBox textBox, string text)
		{
			textBox.Text = text;
			typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(textBox, new object[] {new CancelEventArgs()});
			typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(textBox, new object[] {EventArgs.Empty});
			Application.DoEvents();
		}

		private static DataTable Rows(string sql)
		{
			return new mlistObject().GetDataSet(sql).Tables[0];
		}

		/// <summary>
		/// Makes the tax schedule (book 1) follow the period calendar, as Schedule Defaults keeps
		/// it, with or without a 13th period.
		/// </summary>
		private static void TaxBookBy445(bool thirteenPeriod)
		{
			new mlistObject().ExecNonQuery("UPDATE cSched SET FourFourFive = 1, ThirteenPeriod = " + (thirteenPeriod ? 1 : 0) + " WHERE SchedType = 'IRS'");
			TestClient.OpenClient();
		}

		/// <summary>
		/// A 12000 straight-line asset of 5 years with a full month's (period's) depreciation from
		/// 30 April 2024, its tax book recalculated over the client's calendars as the asset form
		/// does; returns the tax book row.
		/// </summary>
		private static DataRow Recalculate445()
		{
			bookDetailA book = new bookDetailA();
			assetDetail asset = TestClient.NewAsset(book, "Press", new DateTime(2024, 4, 30), 12000);
			book.DataRow["depremetho"] = "SL";
			book.DataRow["firstyearc"] = "FULLMO";
			book.DataRow["estlifeyea"] = 5;
			period445 periods = new period445();
			periods.SetData(periods.GetAllRecs(appSettings.ClientId), appSettings.ThirteenPeriod1);
			DataRow rAsset = asset.GetAssetById(asset.AssetNumber).Tables[0].Rows[0];
			periods.SetAssetDates(rAsset);
			periods.SetBookDates(book.DataRow);
			book.DeprObj.Set445(periods.periodDate);
			book.DeprObj.SetAsset(rAsset);
			book.SingleReclaculate();
			return book.DataRow;
		}

		[Fact]
		public void AccountingPeriodsYearIsAddedEditedRefusedDeletedAndUsedByTheCalculation()
		{
			TaxBookBy445(false);
			int year = 2024;
			fill = dialog => ((NumberForm)dialog).nudTaxYear.Value = year;
			periodForm form = Open(new periodForm());
			Click(form, "btnNew");
			Type(form, "txtP1e", "01/31/2024");
			Click(form, "btnSave");

			DataRow row = Rows("SELECT * FROM period445").Rows[0];
			Assert.Equal("2024", row["tax_year"]);
			Assert.Equal(new DateTime(2024, 1, 31), row["p1_end"]);
			Assert.Equal(new DateTime(2024, 2, 1), row["p2_beg"]);
			Assert.Equal(new DateTime(2024, 4, 28), row["p4_end"]);
			Assert.Equal(new DateTime(2024, 12, 29), row["end_range"]);

			form = Open(new periodForm());
			Click(form, "btnNew");
			Assert.Equal("New Calendar", boxes.Last());
			year = 2025;
			Click(form, "btnNew");
			Assert.Equal(new DateTime(2024, 12, 30), Rows("SELECT p1_beg FROM period445 WHERE tax_year = '2025'").Rows[0][0]);
			Click(form, "btnDelete");
			Assert.Equal(new[] {"2024"}, Rows("SELECT tax_year FROM period445").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());

			// 200 a period: 30 April is in period 5 (29 April to 26 May), so 2024 has 8 periods
			DataRow book = Recalculate445();
			Assert.Equal(1600.0, Convert.ToDouble(book["baseyear3"]), 2);
			Assert.Equal(0.0, Convert.ToDouble(book["per28"]), 2);
			Assert.Equal(200.0, Convert.ToDouble(book["per29"]), 2);
		}

		[Fact]
		public void ThirteenPeriodYearHasThirteenFourWeekPeriodsInTheCalculation()
		{
			TaxBookBy445(true);
			fill = dialog => ((NumberForm)dialog).nudTaxYear.Value = 2024;
			periodForm form = Open(new periodForm());
			Assert.True(Get<TextBox>(form, "txtP13s").Visible);
			Click(form, "btnNew");
			Assert.Equal("12/29/2024", Get<TextBox>(form, "txtP13e").Text);
			Click(form, "btnSave");

			// 30 April is in period 5 (22 April to 19 May): 9 of 13 periods of 12000 / 5 a year
			DataRow book = Recalculate445();
			Assert.Equal(9 * 2400 / 13.0, Convert.ToDouble(book["baseyear3"]), 2);
			Assert.Equal(2400 / 13.0, Convert.ToDouble(book["per31"]), 2);
			Assert.Equal(2400 / 13.0, Convert.ToDouble(book["per39"]), 2);
		}
	
		/// <summary>
		/// Fills in the Fields tab of the CIP invoice shown.
		/// </summary>
		private static void Invoice(CipMaintForm form, string description, string project, string invoice, string date, string amount)
		{
			Type(form, "txtDescription", description);
			Type(form, Get<FieldObject>(form, "fldProjectNo").FieldText, project);
			Type(form, Get<FieldObject>(form, "fldInvoiceNo").FieldText, invoice);
			Type(form, "txtInvoiceDate", date);
			Type(form, "txtInvoiceAmt", amount);
		}

		private static void SearchFor(Form dialog, string number)
		{
			((SearchForm)dialog).Controls.Find("txtSystem", true)[0].Text = number;
			Get<Button>(dialog, "cmdOk").PerformClick();
		}

		[Fact]
		public void CipInvoicesAreAddedCheckedCopiedDeletedAndFound()
		{
			CipMaintForm form = Open(new CipMaintForm());
			form.alveroNew();
			int shown = boxes.Count;
			// a description is required
			Assert.False(form.CipSave());
			Assert.Equal(shown + 1, boxes.Count);
			Invoice(form, "Warehouse steel", "P100", "INV-1", "03/15/2024", "1000");
			form.alveroNew();
			Invoice(form, "Warehouse roof", "P100", "INV-2", "05/20/2024", "2500");
			form.alveroCopy();
			Assert.Equal(shown + 1, boxes.Count);
			DataTable invoices = Rows("SELECT iid, description, projectno, invoiceno, invoicedate, invoiceamt FROM cip ORDER BY iid");
			Assert.Equal(new object[] {1L, "Warehouse steel", "P100", "INV-1", new DateTime(2024, 3, 15), 1000m}, invoices.Rows[0].ItemArray);
			Assert.Equal(new object[] {3L, "Warehouse roof", "P100", "INV-2", new DateTime(2024, 5, 20), 2500m}, invoices.Rows[2].ItemArray);

			form.alveroDelete();
			Assert.Equal(2, Rows("SELECT iid FROM cip").Rows.Count);
			fill = dialog => SearchFor(dialog, "1");
			form.alveroSearch();
			Assert.Equal("Construction In Progress - Invoice Number: 1 - Warehouse steel", form.Text);
		}
	
		[Fact]
		public void CipInvoicesCapitalizedOrConsolidatedBecomeAssetsUntilUnconsolidated()
		{
			CipMaintForm form = Open(new CipMaintForm());
			form.alveroNew();
			Invoice(form, "Warehouse steel", "P100", "INV-1", "03/15/2024", "1000");
			form.alveroNew();
			Invoice(form, "Warehouse roof", "P100", "INV-2", "05/20/2024", "2500");
			form.alveroNew();
			Invoice(form, "Office fitout", "P200", "INV-3", "11/05/2024", "400");
			fill = dialog => Get<Button>(dialog, "cmdOk").PerformClick();
			form.alveroTransfer();
			Assert.Equal("CIP Consolidation", boxes.Last());

			// the Home start page, then Activities › Asset Maintenance
			Open(new BriravelHomeForm());
			main.AssetFormRefresh(appSettings.DefaultView);
			Application.DoEvents();
			form.Activate();
			form.alveroTransfer();
			DataRow fitout = Rows("SELECT AssetNo, description, purchase_amt, acqdate FROM asset").Rows[0];
			Assert.Equal(new object[] {"Office fitout", 400m, new DateTime(2024, 11, 5)}, fitout.ItemArray.Skip(1).ToArray());
			form.Activate();
			form.alveroDispose();
			DataTable invoices = Rows("SELECT iid, assetid, consolidate FROM cip ORDER BY iid");
			double warehouse = Convert.ToDouble(invoices.Rows[0]["assetid"]);
			Assert.Equal(new object[] {warehouse, warehouse, Convert.ToDouble(fitout["AssetNo"])}, invoices.Rows.Cast<DataRow>().Select(r => r["assetid"]).ToArray());
			Assert.Equal(DateTime.Today, invoices.Rows[2]["consolidate"]);
			Assert.Equal(3500m, Rows("SELECT purchase_amt FROM asset WHERE AssetNo = " + warehouse).Rows[0][0]);
			Assert.Equal(3500m, Rows("SELECT acqvalue FROM bbook WHERE booknumber = 1 AND assetid = " + warehouse).Rows[0][0]);

			fill = dialog => SearchFor(dialog, warehouse.ToString());
			form.alveroRecalculate();
			Assert.Equal("Unconsolidate", boxes.Last());
			Assert.Equal(2, Rows("SELECT iid FROM cip WHERE assetid IS NULL AND consolidate IS NULL").Rows.Count);
		}
	
		/// <summary>
		/// A CIP invoice kept as the CIP form keeps it.
		/// </summary>
		private static int AddInvoice(string description, DateTime invoiced, decimal amount, string project = "P100")
		{
			cip invoices = new cip();
			invoices.CipNew();
			invoices.GetAllRows();
			invoices.DataRow = invoices.dsCip.Tables["cip"].Select("iid = " + invoices.CipNumber)[0];
			invoices.Entity.description = description;
			invoices.Entity.invoicedate = invoiced;
			invoices.Entity.invoiceamt = amount;
			invoices.Entity.projectno = project;
			invoices.SaveRow();
			return invoices.CipNumber;
		}

		private static void DoubleClick(Control control)
		{
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] {EventArgs.Empty});
			Application.DoEvents();
		}

		/// <summary>
		/// The invoice numbers of the CIP form the last double click opened.
		/// </summary>
		private static long[] Drilled()
		{
			return Get<cip>(AppDesktop.oCipForm, "oCIP").dsCip.Tables["cip"].Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["iid"])).ToArray();
		}

		[Fact]
		public void CipHomePageTotalsTheYearAndEachBoxOpensItsInvoices()
		{
			int year = DateTime.Today.Year;
			int steel = AddInvoice("Warehouse steel", new DateTime(year, 3, 15), 1000);
			int roof = AddInvoice("Warehouse roof", new DateTime(year, 5, 20), 2500);
			int doors = AddInvoice("Warehouse doors", new DateTime(year, 5, 28), 500);
			int fitout = AddInvoice("Office fitout", new DateTime(year, 11, 5), 400);
			new cip().Set_Consolidate(steel, 7);

			CIPDash form = Open(new CIPDash());
			// client 1's fiscal years end in December without being calendar years: the one
			// named after next year runs through this year's months
			Get<NumericUpDown>(form, "nudYear").Value = year + 1;
			WipPeriod may = Get<WipPeriod>(form, "wipPeriod5");
			Assert.Equal(2, may.GetCount());
			Assert.Equal(new[] {"2", 3000m.ToString("C"), "4", 4400m.ToString("C")},
				new[] {"txtQ2Count", "txtQ2", "txtSumAllCount", "txtSumAll"}.Select(box => Get<TextBox>(form, box).Text).ToArray());
			Assert.Equal(new[] {"4", "3", "1"},
				new[] {"txtAllCount", "txtUnconsolidatedCount", "txtConsolidatedCount"}.Select(box => Get<TextBox>(form, box).Text.Trim()).ToArray());

			DoubleClick(may);
			Assert.Equal(new long[] {roof, doors}, Drilled());
			DoubleClick(Get<Panel>(form, "pnlQtr11"));
			Assert.Equal(new long[] {steel}, Drilled());
			DoubleClick(Get<TextBox>(form, "txtConsolidatedCount"));
			Assert.Equal(new long[] {steel}, Drilled());
			DoubleClick(Get<Panel>(form, "pnlActive1"));
			Assert.Equal(new long[] {roof, doors, fitout}, Drilled());
			int shown = boxes.Count;
			DoubleClick(Get<WipPeriod>(form, "wipPeriod1"));
			Assert.Equal("Detail Asset Display", boxes.Last());
			Assert.Equal(shown + 1, boxes.Count);
		}
	
		private static void Budget(cBudgetMaintForm form, string description, string project, string amount)
		{
			Type(form, "txtDescription", description);
			Type(form, Get<FieldObject>(form, "fldProjectNo").FieldText, project);
			Type(form, "txtInvoiceAmt", amount);
		}

		[Fact]
		public void CipBudgetsAreKeptPerProjectAndTheReportRunsEachProjectsBalanceDown()
		{
			int year = DateTime.Today.Year;
			AddInvoice("Warehouse steel", new DateTime(year, 3, 15), 1000);
			AddInvoice("Office fitout", new DateTime(year, 11, 5), 400, "p200 ");
			AddInvoice("Warehouse roof", new DateTime(year, 5, 20), 2500);

			cBudgetMaintForm form = Open(new cBudgetMaintForm());
			form.alveroNew();
			Budget(form, "Warehouse", "P100", "5000");
			form.alveroNew();
			Budget(form, "Office", "P200", "1000");
			form.alveroNew();
			Budget(form, "Warehouse extension", "P100", "2000");
			form.NavigateData(mmNavigate.First);
			Assert.Equal("8000|3", string.Join("|", Rows("SELECT SUM(ndollars), COUNT(*) FROM cbudget WHERE Client_Id = 1").Rows[0].ItemArray));

			form.alveroPrint();
			Assert.Equal(new[] {"P100|Warehouse steel|1000|7000|6000", "P100|Warehouse roof|2500|7000|3500", "p200 |Office fitout|400|1000|600"},
				report.Rows.Cast<DataRow>().Select(r => string.Join("|", r["user4"], r["description"], r["amount1"], r["amount2"], r["amount3"])).ToArray());
		}
	
		/// <summary>
		/// Calls one of the main window's menu handlers, as its (disabled) menu item would.
		/// </summary>
		private void Menu(string handler)
		{
			typeof(alveroMainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] {main, EventArgs.Empty});
			Application.DoEvents();
		}

		/// <summary>
		/// The Home start page, then Activities › Asset Maintenance with a new asset.
		/// </summary>
		private AssetForm NewAsset()
		{
			Open(new BriravelHomeForm());
			main.AssetFormRefresh(appSettings.DefaultView);
			AppDesktop.oAssetForm.alveroNew();
			Application.DoEvents();
			return AppDesktop.oAssetForm;
		}

		[Fact]
		public void LeaseOfTheOpenAssetIsSavedAndReadBack()
		{
			Menu("OptionalLeased_Click");
			Assert.Equal("Lease Maintenance", boxes.Last());

			NewAsset();
			Menu("OptionalLeased_Click");
			LeaseForm form = main.MdiChildren.OfType<LeaseForm>().Single();
			Type(form, "txtDescription", "Truck lease");
			Get<ComboBox>(form, "cboLeaseType").SelectedIndex = 3;
			Get<ComboBox>(form, "cboLessee").SelectedIndex = 0;
			Get<ComboBox>(form, "cboOpen").SelectedIndex = 1;
			Get<ComboBox>(form, "cboFrequency").SelectedIndex = 2;
			Type(form, "mmTextBox4", "36");
			Type(form, "txtLeaseFee", "500");
			Click(form, "btnSave");

			Assert.Equal(new object[] {"Truck lease", "Capital", "Lessee", "Closed", "Monthly", 36, 500m},
				Rows("SELECT lsdescr, leasetype, lessee, opncldend, frequency, trmmonths, monthlyfee FROM Lease WHERE assetid = " + appSettings.Assetid).Rows[0].ItemArray);
			Assert.DoesNotContain(form, main.MdiChildren);
			Menu("OptionalLeased_Click");
			form = main.MdiChildren.OfType<LeaseForm>().Single();
			Assert.Equal(new[] {"Truck lease", "Capital", "Lessee", "Closed", "Monthly"},
				new[] {"txtDescription", "cboLeaseType", "cboLessee", "cboOpen", "cboFrequency"}.Select(box => Get<Control>(form, box).Text).ToArray());

			// a new lease saved as it opens keeps the types its boxes show
			form.Close();
			new mlistObject().ExecNonQuery("DELETE FROM Lease");
			Menu("OptionalLeased_Click");
			form = main.MdiChildren.OfType<LeaseForm>().Single();
			Type(form, "txtDescription", "Van lease");
			Click(form, "btnSave");
			Assert.Equal(new object[] {"Operating", "Lessee", "Open", "Monthly"},
				Rows("SELECT leasetype, lessee, opncldend, frequency FROM Lease WHERE assetid = " + appSettings.Assetid).Rows[0].ItemArray);
		}
	
		[Fact]
		public void ExpenseAllocationsOfTheAssetsBookAreKeptAndDeleted()
		{
			appSettings.Assetid = 7;
			AllocateForm form = Open(new AllocateForm());
			Click(form, "btnNew");
			Type(form, "txtAccount", "Shop");
			Type(form, "txtExpenseGl", "6100");
			Type(form, "txtPercent", "60");
			Click(form, "btnSave");
			Click(form, "btnNew");
			Type(form, "txtAccount", "Office");
			Type(form, "txtPercent", "40");
			Click(form, "btnSave");
			Assert.Equal(new[] {"7|2|Shop|6100|60|1", "7|2|Office||40|1"}, Rows("SELECT assetid, booknumber, account, expense_gl, percentage, Client_Id FROM Allocate ORDER BY iid")
				.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());

			Click(form, "btnDelete");
			Assert.Equal(new object[] {"Shop"}, Rows("SELECT account FROM Allocate").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
		}
	
		/// <summary>
		/// Adds a code and its description in a pick list's maintenance.
		/// </summary>
		private static void AddCode(Form list, string code, string description)
		{
			Click(list, "btnNew");
			Type(list, "txtValue", code);
			Type(list, "txtDescription", description);
			Click(list, "btnSave");
		}

		/// <summary>
		/// Adds a rate in the open Foreign Currency form, its rate type Monthly Average.
		/// </summary>
		private static void AddRate(Form rates, string currency, string date, string rate)
		{
			Click(rates, "btnNew");
			ComboBox codes = Get<ComboBox>(rates, "cboCurrCode");
			codes.SelectedIndex = codes.FindStringExact(currency);
			Type(rates, "txtEffDate", date);
			Type(rates, "txtRateValue", rate);
			Get<RadioButton>(rates, "rbtMonthly").Checked = true;
			Click(rates, "btnSave");
		}

		[Fact]
		public void CurrencyRatesAreKeptPerCurrencyAndPeriodWithCodesFromTheirList()
		{
			fill = dialog =>
			{
				if (dialog is FieldMaintenanceForm)
				{
					AddCode(dialog, "EUR", "Euro");
					AddCode(dialog, "GBP", "Pound");
				}
				else
					Click(dialog, "btnCurrCodeMaint");
			};
			Menu("OptionalForeign_Click");
			Assert.Equal(new[] {"EUR|Euro", "GBP|Pound"}, Rows("SELECT mvalue, description FROM mlist WHERE fieldnum = 204 AND Client_Id = 1 ORDER BY mvalue")
				.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]).ToArray());

			fill = dialog =>
			{
				AddRate(dialog, "GBP", "03/31/2025", "1.25");
				AddRate(dialog, "EUR", "04/30/2025", "1.07");
			};
			Menu("OptionalForeign_Click");
			Assert.Equal(new[] {"EUR|2025|4|1.07|M|1", "GBP|2025|3|1.25|M|1"}, Rows("SELECT mcurr, nyear, nmonth, nrate, rateType, Client_Id FROM currConv ORDER BY mcurr")
				.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
		}
	}
}
