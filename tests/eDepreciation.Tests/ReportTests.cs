using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ALVERO.Briravel;
using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MiraLix.MM.Main.Windows.Forms;
using Xunit;
using static eDepreciation.Tests.ProgramForms;

namespace eDepreciation.Tests
{
	/// <summary>
	/// File › Print Reports, the Home page and the View menu's filter, columns and sort on the
	/// report data: the demo user logs in, the main window opens behind the Product ID message and
	/// the forms open as their menu handlers open them.
	/// </summary>
	public class ReportTests : IDisposable
	{
		private readonly TestDatabase db = new TestDatabase();
		private readonly Timer answer = new Timer();
		// viewer text and rows of each modal preview, and the text and caption of each message box
		private readonly List<string> shown = new List<string>();
		private alveroMainForm main;
		// name typed into the name dialog of New
		private string newName;
		// what the user does in the next Columns or Sort dialog
		private Action<ColumnsForm> onColumns;

		public ReportTests()
		{
			answer.Interval = 100;
			answer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
				{
					if (form is DescriptionForm)
					{
						((DescriptionForm)form).txtDescription.Text = newName;
						form.DialogResult = DialogResult.OK;
					}
					else if (form is ColumnsForm && form.Visible && onColumns != null)
					{
						Action<ColumnsForm> act = onColumns;
						onColumns = null;
						form.BeginInvoke((MethodInvoker)delegate
						{
							try
							{
								act((ColumnsForm)form);
							}
							catch (Exception e)
							{
								shown.Add(e.ToString());
								form.Close();
							}
						});
					}
					else if (form.Modal && !(form is ColumnsForm))
					{
						string message = ProgramForms.MessageText(form);
						shown.Add(form is ReportPreviewForm ? Viewed(form) : (message == null ? "" : message + "|") + form.Text);
						form.Close();
					}
				}
			};
			answer.Start();
			// as Main sets it for the shipped configuration
			appSettings.SqlType = "SqlCE";
			ProgramForms.LogIn(db);
			ReportData.Make();
			main = new alveroMainForm();
			main.Show();
		}

		public void Dispose()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != main).ToArray())
			{
				form.Close();
			}
			answer.Stop();
			main.Dispose();
			appSettings.SqlType = "";
			db.Dispose();
		}

		private void Menu(string item)
		{
			Get<ToolStripMenuItem>(main, item).PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// The viewer's text lines, then each table's rows, one line a row with the cells joined by "|".
		/// </summary>
		private static string Viewed(Form preview)
		{
			CrystalReportViewer viewer = Get<CrystalReportViewer>(preview, "DepreciationReportViewer");
			TextBox box = viewer.Controls.OfType<TextBox>().First();
			string text = box.Text + "text docked " + box.Dock + Environment.NewLine;
			foreach (DataGridView grid in viewer.Controls.OfType<TabControl>().First().TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<DataGridView>()))
			{
				DataView view = (DataView)grid.DataSource;
				text += "columns: " + string.Join("|", view.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) + Environment.NewLine;
				foreach (DataRowView row in view)
				{
					text += string.Join("|", row.Row.ItemArray) + Environment.NewLine;
				}
			}
			return text;
		}

		/// <summary>
		/// Selects the tab holding the report's link, as the user does, clicks the link and
		/// returns what the viewer shows (of the modal previews, one after the other).
		/// </summary>
		private string Report(ReportSelectionForm form, ReportLink link)
		{
			Control page = link;
			while (!(page is TabPage))
			{
				page = page.Parent;
			}
			Get<TabControl>(form, "tabReports").SelectedTab = (TabPage)page;
			shown.Clear();
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] {new LinkLabelLinkClickedEventArgs(link.Links[0])});
			Application.DoEvents();
			string viewed = string.Join("", shown);
			foreach (ReportPreviewForm preview in Application.OpenForms.OfType<ReportPreviewForm>().ToArray())
			{
				viewed += Viewed(preview);
				preview.Close();
			}
			return viewed;
		}

		/// <summary>
		/// Each report of File › Print Reports opens in the viewer with its layout, the client,
		/// the schedule's period and the seven assets, totals as the BOOK schedule depreciates them
		/// in 2024; Form 4562 (Tax tab, IRS schedule) totals on line 22 what T1 totals for its
		/// rows. Fully Depreciated in 2022 picks no asset and the viewer shows none; Analyze shows
		/// the rows in a grid instead.
		/// </summary>
		[Fact]
		public void EveryReportOpensWithItsPeriodAndTheSelectedAssets()
		{
			Menu("FilePrintReportsBar");
			ReportSelectionForm form = AppDesktop.oReportForm;
			Dictionary<string, string> viewed = new Dictionary<string, string>();
			// T2 runs last; it runs on the AMT schedule, whatever the schedule box shows
			foreach (ReportLink link in All(form).OfType<ReportLink>().OrderBy(l => l.ReportName == "T2"))
			{
				viewed[link.ReportName] = Report(form, link);
				Assert.StartsWith(link.ReportName == "T4562" ? "Report45621.rpt" : "Report" + link.ReportName + ".rpt", viewed[link.ReportName]);
				Assert.Contains("txtHeader1: Demo Company", viewed[link.ReportName]);
			}
			Assert.Equal(17, viewed.Count);
			foreach (string name in viewed.Keys.Where(n => n != "T4562"))
			{
				Assert.Contains("txtAsOfDate2: " + new DateTime(2024, 12, 31).ToShortDateString(), viewed[name]);
				Assert.Contains("totals (7 rows)", viewed[name]);
			}
			// the text above the rows, not under them
			Assert.Contains("text docked Top", viewed["D1"]);
			// building 12,820.51 + truck 12,000 + forklift to August 2,500 + copier 3,000 before
			// its transfer in May and 5,400 (the year) after it
			Assert.Contains("priordepre " + 40730.77m.ToString("N2") + " currentdepre " + 35720.51m.ToString("N2") + " totaldepre " + 76451.28m.ToString("N2"), viewed["D1"]);
			Assert.Contains("txtMonth1: Jan", viewed["D3"]);
			Assert.Contains("txtSchedule: IRS", viewed["T1"]);
			// the truck is the year's MACRS 5-year property: 20% of 60,000
			Assert.Contains("nLine19bc: " + 60000m.ToString("C"), viewed["T4562"]);
			Assert.Contains("nLine19bg: " + 12000m.ToString("C"), viewed["T4562"]);
			Assert.Contains("currentdepre " + ReportVariables.nLine22.ToString("N2"), viewed["T1"]);
			Assert.Contains("Report45622.rpt", viewed["T4562"]);
			// a report after it runs on the schedule of the box again, IRS since the Tax tab was picked
			Assert.Contains("txtSchedule: IRS", Report(form, Get<ReportLink>(form, "rptD1")));

			Get<TabControl>(form, "tabReports").SelectedIndex = 0;
			Get<RadioButton>(form, "rbtnFully").Checked = true;
			Get<NumericUpDown>(form, "nudTaxYear").Value = 2022;
			Assert.Contains("totals (0 rows)", Report(form, Get<ReportLink>(form, "rptD4")));

			Get<RadioButton>(form, "rbtnAll").Checked = true;
			Get<CheckBox>(form, "chkAnalyze").Checked = true;
			Report(form, Get<ReportLink>(form, "rptD1"));
			AnalyzeDetailForm analyze = Application.OpenForms.OfType<AnalyzeDetailForm>().Single();
			Assert.Equal("Analyze Report Detail - D1", analyze.Text);
			Assert.Equal(7, ((DataTable)Get<DataGrid>(analyze, "grdDetail").DataSource).Rows.Count);
			Assert.False(Get<CheckBox>(form, "chkCompare4x").Visible);
		}

		/// <summary>
		/// The Home page, opened as Activities › Home Page opens it, sums the 2024 BOOK figures
		/// of the assets; each page of Choose a Page opens the asset grid on the assets behind its
		/// figure, and a figure of none says so.
		/// </summary>
		[Fact]
		public void HomePageSumsThePeriodAndDrillsDownToItsAssets()
		{
			BriravelHomeForm home = new BriravelHomeForm();
			home.MdiParent = main;
			home.Show();
			Func<string, string> text = name => Get<TextBox>(home, name).Text;
			// the sold forklift and the copier transferred out count for the period's depreciation
			// but not for the net book value at its end
			Assert.Equal("7", text("txtTotalAssets"));
			Assert.Equal(824000m.ToString("C"), text("txtPurchasePrice"));
			Assert.Equal(37730.77m.ToString("C"), text("txtPrior"));
			Assert.Equal(32720.51m.ToString("C"), text("txtCurrent"));
			Assert.Equal(70451.28m.ToString("C"), text("txtTotal"));
			Assert.Equal(725548.72m.ToString("C"), text("txtNetBook"));
			Assert.Equal(32720.51m.ToString("C"), text("txtYearToDate"));
			Assert.Equal(new[] {"5", "1", "1", "1", "1", "1"}, new[] {"txtTotalActive", "txtTotalDepreciated", "txtTotalAcquisitions", "txtTotalSales", "txtTotalDisposals", "txtTotalTransfers"}.Select(text));
			Assert.Equal(new[] {803000m, 3000m, 60000m, 25000m, 12000m, 25000m, 18000m}.Select(d => d.ToString("C")),
				new[] {"txtActiveAmount", "txtDepreciatedAmount", "txtAcquisitionAmount", "txtSoldAmount", "txtProceeds", "txtDisposalAmount", "txtTransferAmount"}.Select(text));

			ComboBox page = Get<ComboBox>(home, "cboPage");
			string[] assets = {"1 2 3 4 5 6 7", "1 2 3 5 7", "4", "2", "5", "5", "6"};
			for (int i = 1; i <= 7; i++)
			{
				page.SelectedIndex = i;
				Application.DoEvents();
				Assert.Equal(assets[i - 1], string.Join(" ", AppDesktop.oAssetForm.grdDetail.Rows.Cast<UltraGridRow>().Select(r => r.Cells[0].Value)));
			}

			Get<ComboBox>(home, "cboPeriodEnd").Text = "MAR";
			Get<Button>(home, "btnRefresh").PerformClick();
			Assert.Equal("0", text("txtTotalDisposals"));
			Assert.Equal(new[] {7605.13m, 775664.10m, 7605.13m}.Select(d => d.ToString("C")), new[] {"txtCurrent", "txtNetBook", "txtYearToDate"}.Select(text));
			page.SelectedIndex = 6;
			Application.DoEvents();
			Assert.Contains("Sorry, there are not any matching assets.", string.Join("", shown));

			// a base year moved past the tax year's range, as Application Settings saves it
			DeprDates.BaseYear = 2030;
			Get<Button>(home, "btnRefresh").PerformClick();
			DeprDates.BaseYear = 2024;
			Assert.Equal(2030, Get<NumericUpDown>(home, "nudTaxYear").Value);
		}

		/// <summary>
		/// View › Filter: New names a filter, its condition Asset G/L equals 1600 counts two
		/// assets, Activate saves and applies it: the Home page sums only those, the reports list
		/// only those, and the filter comes back with its condition when the form opens again. A
		/// CIP filter on the project picks its invoices alike.
		/// </summary>
		[Fact]
		public void FilterDefinedSavedAndActivatedPicksItsAssets()
		{
			BriravelHomeForm home = new BriravelHomeForm();
			home.MdiParent = main;
			home.Show();
			newName = "GL 1600";
			Menu("ViewFilterBar");
			FilteringForm filter = Application.OpenForms.OfType<FilteringForm>().Single();
			Get<ToolStrip>(filter, "filterToolStrip").Items[0].PerformClick();
			Filter(filter, "ASSET_GL", "1600");
			Assert.Equal("2", Get<Label>(filter, "lblCount2").Text);
			Get<Button>(filter, "btnActivate").PerformClick();
			Application.DoEvents();
			Assert.Equal("GL 1600", appSettings.DefaultFilter);

			Get<Button>(home, "btnRefresh").PerformClick();
			Assert.Equal("2", Get<TextBox>(home, "txtTotalAssets").Text);
			Assert.Equal(85000m.ToString("C"), Get<TextBox>(home, "txtPurchasePrice").Text);

			Menu("FilePrintReportsBar");
			string viewed = Report(AppDesktop.oReportForm, Get<ReportLink>(AppDesktop.oReportForm, "rptD1"));
			Assert.Contains("txtFilter2: (  Asset G/L equals 1600)", viewed);
			Assert.Contains("totals (2 rows)", viewed);

			Menu("ViewFilterBar");
			filter = Application.OpenForms.OfType<FilteringForm>().Single();
			Assert.Equal("GL 1600", Get<ComboBox>(filter, "cboRetrieve").Text);
			Assert.Equal("ASSET_GL", Get<ComboBox>(Get<FilterObject>(filter, "filterObject1"), "cboField").SelectedValue);
			Assert.Equal("1600", Get<TextBox>(Get<FilterObject>(filter, "filterObject1"), "txtValue").Text);
			filter.Close();

			// the CIP home page's Filter, on the construction invoices
			cip invoices = new cip();
			foreach (string project in new[] {"P1", "P2", "P2"})
			{
				invoices.CipNew();
				invoices.Entity.projectno = project;
				invoices.SaveRow();
			}
			newName = "Project P2";
			filter = new FilteringForm("cip", "CipHome");
			filter.MdiParent = main;
			filter.Show();
			Get<ToolStrip>(filter, "filterToolStrip").Items[0].PerformClick();
			Filter(filter, "projectno", "P2");
			Assert.Equal("2", Get<Label>(filter, "lblCount2").Text);
			Get<Button>(filter, "btnActivate").PerformClick();
			invoices.GetDetail();
			Assert.Equal(new[] {"P2", "P2"}, invoices.dsCip.Tables["cip"].Rows.Cast<DataRow>().Select(r => r["projectno"]));
		}

		/// <summary>
		/// Sets the first condition of the filter to the field equal to the value and counts the
		/// filter's rows (Result).
		/// </summary>
		private static void Filter(FilteringForm filter, string field, string value)
		{
			FilterObject condition = Get<FilterObject>(filter, "filterObject1");
			Get<ComboBox>(condition, "cboField").SelectedValue = field;
			Get<ComboBox>(condition, "cboOperator").SelectedValue = "equals";
			Get<TextBox>(condition, "txtValue").Text = value;
			filter.ValidateChildren();
			Get<Button>(filter, "btnResult").PerformClick();
		}

		/// <summary>
		/// Clicks New in the Columns or Sort dialog, names the layout, ticks the fields with these
		/// labels in this order and clicks OK.
		/// </summary>
		private Action<ColumnsForm> Layout(string name, params string[] labels)
		{
			return form =>
			{
				newName = name;
				Get<Button>(form, "btnNew").PerformClick();
				foreach (string label in labels)
				{
					CheckBox box = All(form).OfType<ColumnCheckbox>().Single(c => c.chkColumn.Text == label).chkColumn;
					typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] {EventArgs.Empty});
					// leaving the box writes its number to the layout
					foreach (Binding binding in box.DataBindings)
					{
						binding.WriteValue();
					}
				}
				Get<RadioButton>(form, "rbtnDescending").Checked = name.EndsWith("descending");
				Get<Button>(form, "btnOk").PerformClick();
			};
		}

		/// <summary>
		/// View › Columns and View › Sort save a layout of the ticked fields in the order
		/// ticked; the sort, chosen on the report selection, orders and groups the report by
		/// Asset G/L.
		/// </summary>
		[Fact]
		public void ColumnLayoutsAndSortsSavedAndApplied()
		{
			BriravelHomeForm home = new BriravelHomeForm();
			home.MdiParent = main;
			home.Show();
			onColumns = Layout("Basic", "Description", "Asset G/L", "Purchase Price", "Current Depre");
			Menu("ViewColumnsBar");
			ColumnDetail layouts = new ColumnDetail();
			Assert.Equal("description, ASSET_GL, acqvalue, currentdepre", layouts.GetHeaderFields(layouts.GetHeaderNumber("Basic")));
			Assert.Equal("description AS \"Description\", ASSET_GL AS \"Asset G/L\", SELECTCOST AS Purchase Price, SELECTCURRENT AS CurrentSum",
				layouts.GetHeaderResult(layouts.GetHeaderNumber("Basic")));

			onColumns = Layout("By G/L descending", "Asset G/L", "System Number");
			Menu("ViewSortBar");
			Assert.Equal("ASSET_GL desc, AssetNo desc", layouts.GetHeaderFields(layouts.GetHeaderNumber("By G/L descending")));
			onColumns = Layout("Price descending", "Purchase Price");
			Menu("ViewSortBar");

			Menu("FilePrintReportsBar");
			ReportSelectionForm form = AppDesktop.oReportForm;
			Get<ComboBox>(form, "cboSort").Text = "By G/L descending";
			string viewed = Report(form, Get<ReportLink>(form, "rptD1"));
			Assert.Contains("txtSort2: By G/L descending", viewed);
			// setSort takes off only the last "desc"
			Assert.Equal("ASSET_GL desc", ReportSettings.GroupField1);
			Assert.Equal(new[] {"7", "6", "4", "5", "2", "1", "3"}, viewed.Split('\n').Where(l => l.Length > 0 && char.IsDigit(l[0])).Select(l => l.Split('|')[0]));
			Get<ComboBox>(form, "cboSort").Text = "Price descending";
			viewed = Report(form, Get<ReportLink>(form, "rptD1"));
			Assert.Equal(new[] {"1", "3", "2", "5"}, viewed.Split('\n').Where(l => l.Length > 0 && char.IsDigit(l[0])).Select(l => l.Split('|')[0]).Take(4));
		}

		private static IEnumerable<Control> All(Control control)
		{
			return new Control[] {control}.Concat(control.Controls.Cast<Control>().SelectMany(All));
		}
	}

	/// <summary>
	/// Client 1 of the shipped schema with assets of different methods, a complete transfer and a
	/// sale, made with the business objects as the asset form uses them; the depreciation is of
	/// the logged-in user's period (calendar 2024).
	/// </summary>
	public static class ReportData
	{
		/// <summary>
		/// The assets: 1 building (SL 39), 2 truck bought in the period (D200SL 5), 3 land, 4 computer
		/// fully depreciated before the period (SL 3), 5 forklift sold in August (SL 5), 6 copier
		/// (SUMY 5) transferred completely in May to 7.
		/// </summary>
		public static void Make()
		{
			NewAsset("Office building", new DateTime(2022, 3, 15), 500000, "SL", 39, "B-100", "1500");
			NewAsset("Delivery truck", new DateTime(2024, 2, 10), 60000, "D200SL", 5, "V-200", "1600");
			NewAsset("Land", new DateTime(2020, 7, 1), 200000, "LAND", 0, "L-300", "1400");
			NewAsset("Computer", new DateTime(2019, 1, 5), 3000, "SL", 3, "C-400", "1700");
			Dispose(NewAsset("Forklift", new DateTime(2021, 6, 1), 25000, "SL", 5, "F-500", "1600"), new DateTime(2024, 8, 31), 12000);
			Transfer(NewAsset("Copier", new DateTime(2023, 1, 10), 18000, "SUMY", 5, "O-600", "1700"), new DateTime(2024, 5, 31));
		}

		private static bookDetail[] Books()
		{
			return new bookDetail[] {new bookDetailA(), new bookDetailB(), new bookDetailC(), new bookDetailD()};
		}

		/// <summary>
		/// A new asset with its four books, as the asset form's New and the book defaults make them;
		/// the BOOK schedule (2) takes the method given.
		/// </summary>
		private static double NewAsset(string description, DateTime acquired, decimal cost, string method, int years, string number, string gl)
		{
			assetDetail asset = new assetDetail();
			asset.AssetNew();
			appSettings.Assetid = asset.AssetNumber;
			asset.Entity.description = description;
			asset.Entity.user1 = number;
			asset.Entity.asset_gl = gl;
			asset.Entity.acqdate = acquired;
			asset.Entity.servdate = acquired;
			asset.Entity.purchase_amt = cost;
			asset.SaveRow();
			appSettings.PurchaseAmt = (double)cost;
			appSettings.DepreDate = acquired;
			bookDetail[] books = Books();
			foreach (bookDetail book in books)
			{
				book.BookNew();
				book.SetDefaults();
				book.DataRow["estlifeyea"] = years;
				if (book is bookDetailB || method == "LAND")
				{
					book.DataRow["depremetho"] = method;
				}
			}
			Recalculate(books, asset);
			return asset.AssetNumber;
		}

		/// <summary>
		/// Recalculates and saves the books as the asset form's ReCalculate does: the AMT book
		/// takes the ACE value and life of the tax book.
		/// </summary>
		private static void Recalculate(bookDetail[] books, assetDetail asset)
		{
			foreach (bookDetail book in books)
			{
				if (book is bookDetailD)
				{
					book.DeprObj.AceValue = books[0].DeprObj.AceValue;
					book.DeprObj.AceLife = books[0].DeprObj.AceLife;
				}
				book.DeprObj.SetAsset(asset.DataRow);
				book.SingleReclaculate();
				book.SaveRow();
			}
		}

		private static void RecalculateAll(assetDetail asset)
		{
			bookDetail[] books = Books();
			for (int number = 1; number <= 4; number++)
			{
				books[number - 1].GetBookById(asset.AssetNumber, number);
			}
			Recalculate(books, asset);
		}

		/// <summary>
		/// Disposes of the whole asset, as the asset form does when the full cost is disposed of.
		/// </summary>
		private static void Dispose(double number, DateTime date, decimal proceeds)
		{
			assetDetail asset = new assetDetail();
			asset.GetAssetById(number);
			asset.AssetDispose(0, date, proceeds, asset.Entity.purchase_amt.Value, "S");
			RecalculateAll(asset);
		}

		/// <summary>
		/// Transfers the whole asset to a copy, as the asset form does when the full cost is moved.
		/// </summary>
		private static void Transfer(double number, DateTime date)
		{
			assetDetail asset = new assetDetail();
			asset.GetAssetById(number);
			decimal cost = asset.Entity.purchase_amt.Value;
			double copy = asset.AssetCopy();
			appSettings.Assetid = copy;
			int book = 1;
			foreach (bookDetail detail in Books())
			{
				detail.GetBookById(number, book++);
				detail.BookCopy();
			}
			asset.AssetTransfer(date, cost, 0, number, copy, 0);
			RecalculateAll(asset);
			asset.GetAssetById(number);
			RecalculateAll(asset);
		}
	}
}
