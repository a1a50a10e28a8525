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
using Infragistics.Win.UltraWinGrid;
using MiraLix.MM.Main.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace eDepreciation.Tests
{
	/// <summary>
	/// Activities › Asset Maintenance (AssetForm) and the Utility menu's recalculations. The demo
	/// user logs in, the main window opens behind the Product ID message, and the Home page and the
	/// asset form open as the start page and the Activities menu open them once a key is valid. A
	/// timer fills the program's own dialogs as a user would; any message box but the Product ID
	/// one fails the test. Figures worked out by hand: 12000 placed in service 3/15/2024 over five
	/// years gives MACRS (half year, 20%, 32%) 2400 in 2024 and 3840 in 2025, straight line 1200 in
	/// 2024.
	/// </summary>
	public class AssetTests : IDisposable
	{
		private readonly TestDatabase db = new TestDatabase();
		private readonly Timer answer = new Timer();
		private readonly List<string> boxes = new List<string>();
		// fills the next dialog the program shows
		private Action<Form> fill;
		private alveroMainForm main;
		private AssetForm form;

		public AssetTests()
		{
			mmAppDesktop.MessageBox = new KeptMessages(DialogResult.No);
			answer.Interval = 100;
			answer.Tick += delegate
			{
				foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					if (modal.GetType().Name == "MessageBoxForm")
					{
						boxes.Add(ProgramForms.MessageText(modal) ?? modal.Text);
						modal.Close();
					}
					else if (fill != null)
					{
						Action<Form> now = fill;
						fill = null;
						now(modal);
						// a dialog its filler could not close fails the test instead of hanging it
						if (modal.Visible && modal.DialogResult == DialogResult.None)
						{
							boxes.Add(modal.Text + " stayed open");
							modal.Hide();
						}
					}
				}
			};
			answer.Start();
			ProgramForms.LogIn(db);
			main = new alveroMainForm();
			main.Show();
		}

		public void Dispose()
		{
			answer.Stop();
			foreach (Form child in main.MdiChildren)
			{
				child.Dispose();
			}
			main.Dispose();
			db.Dispose();
			Assert.Equal(new string[] {"The Product ID  is not valid."}, boxes);
		}

		/// <summary>
		/// The truck (1), placed 3/15/2024, the forklift (2), 11/10/2024, which puts 45% of 2024's
		/// cost in the last quarter, and the desk (3), 6/1/2023.
		/// </summary>
		private static void ThreeAssets()
		{
			ProgramForms.NewAsset("Truck", 12000, new DateTime(2024, 3, 15));
			ProgramForms.NewAsset("Forklift", 10000, new DateTime(2024, 11, 10));
			ProgramForms.NewAsset("Desk", 3000, new DateTime(2023, 6, 1));
		}

		/// <summary>
		/// The Home page as the start page opens it, then Activities › Asset Maintenance's handler.
		/// </summary>
		private void OpenAssets()
		{
			BriravelHomeForm home = new BriravelHomeForm();
			home.MdiParent = main;
			home.Show();
			main.AssetFormRefresh(appSettings.DefaultView);
			form = AppDesktop.oAssetForm;
			Application.DoEvents();
		}

		private T Get<T>(string name)
		{
			return ProgramForms.Get<T>(form, name);
		}

		private BookObject Panel(string book)
		{
			return Get<BookObject>("bookObject" + book + "1");
		}

		private bookDetail Book(string book)
		{
			return Get<bookDetail>("oBookDetail" + book);
		}

		/// <summary>
		/// Changes a control and tabs on, as the user does.
		/// </summary>
		private static void Edit(Control control, Action change)
		{
			control.Focus();
			change();
			control.FindForm().SelectNextControl(control, true, true, true, true);
			Application.DoEvents();
		}

		private static void Type(Control box, string text)
		{
			Edit(box, () => box.Text = text);
		}

		private void Tab(string page)
		{
			Get<TabControl>("tabMaint").SelectedTab = Get<TabPage>(page);
			Application.DoEvents();
		}

		private void Menu(string item)
		{
			((ToolStripMenuItem)typeof(alveroMainForm).GetField(item, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(main)).PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// Shows the program's modal dialog that the action opens and fills it with the filler.
		/// </summary>
		private void Dialog(Action<Form> filler, Action action)
		{
			fill = filler;
			action();
			Application.DoEvents();
			Assert.Null(fill);
		}

		private static void Click(Form dialog, string button)
		{
			ProgramForms.Get<Button>(dialog, button).PerformClick();
			Application.DoEvents();
		}

		private static void Invoke(object owner, string handler, EventArgs e)
		{
			Type type = owner.GetType();
			while (type.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) == null)
			{
				type = type.BaseType;
			}
			type.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Invoke(owner, new object[] {owner, e});
		}

		private List<long> Rows()
		{
			return form.grdDetail.Rows.Cast<UltraGridRow>().Select(r => Convert.ToInt64(r.Cells[0].Value)).ToList();
		}

		private static DataRow Stored(string sql)
		{
			return new mlistObject().GetDataSet(sql).Tables[0].Rows.Cast<DataRow>().Single();
		}

		/// <summary>
		/// View › Asset View set to Acquisitions shows the asset form on the assets acquired in
		/// the period.
		/// </summary>
		[Fact]
		public void DefaultAssetViewChoosesTheAssetFormsView()
		{
			ThreeAssets();
			OpenAssets();
			Assert.Equal(new long[] {1, 2, 3}, Rows());
			// View › Asset View's handler, which the licence enables
			Dialog(dialog =>
			{
				ComboBox views = ProgramForms.Get<ComboBox>(dialog, "cboAssetView");
				views.SelectedIndex = views.FindStringExact("Acquisitions");
				Click(dialog, "cmdOk");
			}, () => Invoke(main, "ViewAssetViewBar_Click", EventArgs.Empty));
			Assert.Equal("acquisition", appSettings.DefaultView);
			Assert.StartsWith("Acquisitions", form.grdDetail.Text);
			Assert.Equal(new long[] {1, 2}, Rows());
		}

		/// <summary>
		/// The column layout, filter and sort chosen on the Home page (as View › Columns,
		/// Filter and Sort stored them) give the grid its columns, rows and order.
		/// </summary>
		[Fact]
		public void BrowseListsTheAssetsWithTheChosenColumnsFilterAndSort()
		{
			ThreeAssets();
			ColumnDetail layouts = new ColumnDetail();
			layouts.GetColumnDetail(layouts.NewColumns("Costs", "Columns", "Asset"));
			layouts.Entity.HeaderResult = "description AS \"Description\", SELECTCOST AS Purchase Price";
			layouts.SaveRow();
			layouts.GetColumnDetail(layouts.NewColumns("By name", "Sort", "Asset"));
			layouts.Entity.HeaderFields = "description desc";
			layouts.SaveRow();
			FilterHeader filters = new FilterHeader();
			filters.STableType = "asset";
			filters.GetAllRecs("FilterHeader");
			filters.NewFilter("Over 5000");
			filters.DataRow["HeaderResult"] = "acqvalue > 5000";
			filters.SaveRow();

			OpenAssets();
			form.NavigateData(mmNavigate.Next);
			Assert.Equal(2, appSettings.Assetid);
			BriravelHomeForm home = AppDesktop.oHomeForm;
			foreach (string choice in new string[] {"cboColumns:Costs", "cboSort:By name", "cboFilter:Over 5000"})
			{
				ComboBox combo = ProgramForms.Get<ComboBox>(home, choice.Split(':')[0]);
				combo.SelectedIndex = combo.FindStringExact(choice.Split(':')[1]);
			}
			main.AssetFormRefresh("AllAssets");
			Assert.Equal(new string[] {"assetno", "description", "purchaseprice"}, form.grdDetail.DisplayLayout.Bands[0].Columns.Select(c => c.Key.ToLower()));
			Assert.Equal(new long[] {1, 2}, Rows());
			Assert.Equal(new object[] {"Truck", 12000.0}, new object[] {form.grdDetail.Rows[0].Cells[1].Value, Convert.ToDouble(form.grdDetail.Rows[0].Cells[2].Value)});
		}

		/// <summary>
		/// New, with the description, cost and acquisition date typed in, gives the books the
		/// schedules' methods, the cost and the date; with the lives typed the recalculation gives
		/// the figures worked out by hand, and the next New saves the asset with its four books.
		/// </summary>
		[Fact]
		public void NewAssetTakesTheScheduleDefaultsAndSavesWithFourBooks()
		{
			OpenAssets();
			// holding no asset, the form closes
			form.Close();
			OpenAssets();
			form.alveroNew();
			Type(Get<Control>("txtDescription"), "Truck");
			Type(Get<Control>("txtPurchase"), "12000");
			Type(Get<Control>("txtAcqDate"), "03/15/2024");
			Tab("pagBooks");
			Assert.Equal(new string[] {"MACRS", "SL", "MACRS", "AMACRS"}, "ABCD".Select(b => Book(b.ToString()).DataRow["depremetho"].ToString()));
			Assert.All("ABCD", b => Assert.Equal(12000m, Convert.ToDecimal(Book(b.ToString()).DataRow["acqvalue"])));
			Assert.All("ABCD", b => Assert.Equal(new DateTime(2024, 3, 15), Book(b.ToString()).DataRow["depredate"]));
			foreach (char b in "ABCD")
			{
				Type(Panel(b.ToString()).LifeYearsText, "5");
			}
			form.alveroRecalculate();
			Assert.Equal(new double[] {2400, 1200}, new double[] {Book("A").DeprObj.DepreCurrent, Book("B").DeprObj.DepreCurrent});

			form.alveroNew();
			Assert.Equal(2, appSettings.Assetid);
			Assert.Equal("Truck", Stored("SELECT description FROM asset WHERE AssetNo = 1")[0]);
			Assert.Equal(1200.0, Convert.ToDouble(Stored("SELECT baseyear3 FROM bbook WHERE assetid = 1 AND booknumber = 2")[0]), 2);
			Assert.Equal(4L, Stored("SELECT COUNT(*) FROM bbook WHERE assetid = 1")[0]);
			Type(Get<Control>("txtDescription"), "Van");
			form.NavigateData(mmNavigate.First);
			Assert.Equal(1, appSettings.Assetid);
		}

		/// <summary>
		/// Moving on from a new asset whose description was left empty on the Fields tab is
		/// refused with the message, and the new asset stays the current one.
		/// </summary>
		[Fact]
		public void NewAssetWithoutADescriptionIsRefused()
		{
			OpenAssets();
			form.alveroNew();
			Tab("pagFields");
			Type(Get<Control>("txtPurchase"), "12000");
			form.alveroNew();
			Assert.Equal(1, appSettings.Assetid);
			Assert.True(boxes.Remove("Description is required, please enter a valid value before advancing."));
		}

		/// <summary>
		/// Copy saves a new asset with the copied asset's fields and four books.
		/// </summary>
		[Fact]
		public void CopyMakesANewAssetWithTheBooks()
		{
			ThreeAssets();
			OpenAssets();
			form.alveroCopy();
			Assert.Equal(4, appSettings.Assetid);
			Assert.Equal("Truck", Stored("SELECT description FROM asset WHERE AssetNo = 4")[0]);
			Assert.Equal(4L, Stored("SELECT COUNT(*) FROM bbook WHERE assetid = 4 AND acqvalue = 12000")[0]);
		}

		/// <summary>
		/// Fields, a book, the notes and the image typed on the tabs are saved when the user
		/// moves to another asset.
		/// </summary>
		[Fact]
		public void EditedFieldsBooksNotesAndImageAreSaved()
		{
			ThreeAssets();
			OpenAssets();
			Tab("pagFields");
			Type(Get<Control>("txtDescription"), "Truck 2");
			Type(Get<Control>("txtPurchase"), "31500");
			Type(Get<FieldObject>("afoUser1").FieldText, "TRK-2");
			Tab("pagBooks");
			Type(Panel("B").SalvageValueText, "2000");
			Tab("pagNotes");
			Type(Get<Control>("txtNotes"), "Bought used.");
			Tab("pagImage");
			Type(Get<Control>("txtImage"), "/tmp/truck.png");
			form.AssetGoto("2");
			Assert.Equal(2, appSettings.Assetid);
			DataRow truck = Stored("SELECT description, user1, notes, image FROM asset WHERE AssetNo = 1");
			Assert.Equal(new object[] {"Truck 2", "TRK-2", "Bought used.", "/tmp/truck.png"}, truck.ItemArray);
			Assert.Equal(31500.0, Convert.ToDouble(Stored("SELECT purchase_amt FROM asset WHERE AssetNo = 1")[0]));
			Assert.Equal(2000.0, Convert.ToDouble(Stored("SELECT salvageval FROM bbook WHERE assetid = 1 AND booknumber = 2")[0]));
		}

		/// <summary>
		/// Once the deletion is confirmed the asset leaves the grid and is kept among the
		/// deleted assets that Utility › Recall Deleted Assets lists.
		/// </summary>
		[Fact]
		public void DeletedAssetLeavesTheGridForTheDeletedList()
		{
			ThreeAssets();
			OpenAssets();
			form.AssetGoto("2");
			// what alveroDelete does after its confirmation
			Get<assetDetail>("oAssetDetail").MarkAssetAsDeleted(appSettings.Assetid);
			form.DisplaySetup("AllAssets");
			Assert.Equal(new long[] {1, 3}, Rows());
			Assert.Equal("Forklift", new deletedAsset().GetDeletedAssets().Tables[0].Rows.Cast<DataRow>().Single()["description"]);
		}

		/// <summary>
		/// The Search button's dialog finds an asset by its system number.
		/// </summary>
		[Fact]
		public void SearchGoesToTheAsset()
		{
			ThreeAssets();
			OpenAssets();
			Dialog(dialog =>
			{
				ProgramForms.Get<TextBox>(dialog, "txtSystem").Text = "3";
				Click(dialog, "cmdOk");
			}, form.alveroSearch);
			Assert.Equal(3, appSettings.Assetid);
			Assert.Equal("Asset Maintenance - System Asset: 3 - Desk", form.Text);
		}

		/// <summary>
		/// Utility › Recalculate Depreciation takes a changed book into the current asset's
		/// depreciation: Section 179 of 2000 leaves 10000 over five years, 1000 in 2024.
		/// </summary>
		[Fact]
		public void RecalculateTakesTheChangedBook()
		{
			ThreeAssets();
			OpenAssets();
			Tab("pagBooks");
			Type(Panel("B").Section179Text, "2000");
			Menu("UtilityRecalculateDepreciationBar");
			Assert.Equal(1000, Book("B").DeprObj.DepreCurrent, 2);
		}

		/// <summary>
		/// The IRS schedule on the Detail tab lists the months: half of the first year's 20%
		/// from July 2024, then 32% of 12000 a year.
		/// </summary>
		[Fact]
		public void DetailListsTheBooksMonthlyDepreciation()
		{
			ThreeAssets();
			OpenAssets();
			Tab("pagDetail");
			Get<RadioButton>("rdbSched1").Checked = true;
			Application.DoEvents();
			DataRow[] months = ((DataTable)form.grdDepreciation.DataSource).Select();
			Assert.Equal(400, (double)months.Single(m => (int)m["Year"] == 2024 && (int)m["Period"] == 7)["Depreciation"], 2);
			Assert.Equal(3840, months.Where(m => (int)m["Year"] == 2025).Sum(m => (double)m["Depreciation"]), 2);
		}

		/// <summary>
		/// The grid written by the Export button's exporter opens as a workbook with the grid's
		/// heading and rows.
		/// </summary>
		[Fact]
		public void ExportWritesTheGridToAWorkbook()
		{
			ThreeAssets();
			OpenAssets();
			string file = Path.Combine(db.Folder, "assets.xls");
			Get<Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter>("ultraGridExcelExporter1").Export(form.grdDetail, file);
			using (FileStream stream = File.OpenRead(file))
			{
				ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
				Assert.Equal(new string[] {"AssetNo", "description"}, new string[] {sheet.GetRow(0).GetCell(0).StringCellValue, sheet.GetRow(0).GetCell(1).StringCellValue});
				Assert.Equal(3, sheet.LastRowNum);
				Assert.Equal("Forklift", sheet.GetRow(2).GetCell(1).StringCellValue);
				Assert.Equal(10000, sheet.GetRow(2).GetCell(3).NumericCellValue);
			}
		}

		/// <summary>
		/// Two basis adjustments made in the form the Adjustment to Basis box opens are saved
		/// and their total goes into the book; the date New puts in is kept.
		/// </summary>
		[Fact]
		public void BasisAdjustmentGoesIntoTheBook()
		{
			ThreeAssets();
			OpenAssets();
			Tab("pagBooks");
			Dialog(dialog =>
			{
				foreach (string amount in new string[] {"700", "300"})
				{
					Click(dialog, "btnNew");
					Type(ProgramForms.Get<Control>(dialog, "txtBasisAmount"), amount);
					Click(dialog, "btnSave");
				}
				Click(dialog, "btnClose");
			}, () => Invoke(Panel("B"), "AdjToBasisText_DoubleClick", EventArgs.Empty));
			Assert.Equal(2L, Stored("SELECT COUNT(*) FROM Abasis WHERE assetid = 1 AND booktype = 'BOOK'")[0]);
			Assert.Equal(1000m, Convert.ToDecimal(Book("B").DataRow["adjusttoba"]));
			// dated today, they leave 2024's straight line as it was
			form.alveroRecalculate();
			Assert.Equal(1200, Book("B").DeprObj.DepreCurrent, 2);
		}

		/// <summary>
		/// Choosing RLIFE opens the remaining-life form; three years from 1/1/2025 spread the
		/// 10800 left after 2024's straight line over 2025 to 2027, 3600 a year.
		/// </summary>
		[Fact]
		public void RemainingLifeChangeSpreadsTheRestOverTheNewLife()
		{
			ThreeAssets();
			OpenAssets();
			Tab("pagBooks");
			ComboBox method = Panel("B").DepreciationMethodCombo;
			Dialog(dialog =>
			{
				Type(ProgramForms.Get<Control>(dialog, "txtStartDate"), "01/01/2025");
				Type(ProgramForms.Get<Control>(dialog, "txtLifeYears"), "3");
				Click(dialog, "btnSave");
				Click(dialog, "btnClose");
			}, () => Edit(method, () => method.SelectedIndex = method.FindStringExact("RLIFE")));
			Assert.Equal("RLIFE", Book("B").DataRow["depremetho"]);
			Get<RadioButton>("rdbSched2").Checked = true;
			DataTable months = (DataTable)form.grdDepreciation.DataSource;
			Assert.Equal(3600, months.Select("Year = 2025").Sum(m => (double)m["Depreciation"]), 2);
		}

		/// <summary>
		/// A book without a life shows its calculation error in the errors list.
		/// </summary>
		[Fact]
		public void ErrorsListShowsTheBooksCalculationErrors()
		{
			ThreeAssets();
			OpenAssets();
			Tab("pagBooks");
			Type(Panel("C").LifeYearsText, "0");
			form.alveroRecalculate();
			DataTable errors = null;
			Dialog(dialog =>
			{
				errors = (DataTable)ProgramForms.Get<DataGrid>(dialog, "grdErrors").DataSource;
				Click(dialog, "btnOk");
			}, () => Invoke(Panel("C"), "BookNameLinkLabel_LinkClicked", new LinkLabelLinkClickedEventArgs(null)));
			Assert.Equal(new object[] {"1", "STATE", "The estimated life is missing."}, errors.Rows.Cast<DataRow>().Single().ItemArray);
		}

		/// <summary>
		/// An amount typed as the depreciation adjustment goes into the book, less the prior
		/// depreciation (the desk's 600 of 2023), and stays when the box is left again.
		/// </summary>
		[Fact]
		public void DepreciationAdjustmentGoesIntoTheBook()
		{
			ThreeAssets();
			OpenAssets();
			form.AssetGoto("3");
			form.alveroRecalculate();
			Tab("pagBooks");
			Type(Panel("A").AdjToDepreText, "2000");
			Edit(Panel("A").AdjToDepreText, () => { });
			Assert.Equal(1400m, Convert.ToDecimal(Book("A").DataRow["adjusttode"]));
		}

		/// <summary>
		/// The field properties a double click on a label opens rename the field and make it
		/// required, so an empty value is refused; the "+" of Property Type picks a value from its
		/// pick list.
		/// </summary>
		[Fact]
		public void FieldPropertiesAndPickListsChangeTheFields()
		{
			ThreeAssets();
			OpenAssets();
			FieldObject user1 = Get<FieldObject>("afoUser1");
			Dialog(dialog =>
			{
				Type(ProgramForms.Get<Control>(dialog, "txtFieldName"), "Tag Number");
				CheckBox required = ProgramForms.Get<CheckBox>(dialog, "chkInput");
				Edit(required, () => required.Checked = true);
				Click(dialog, "btnSave");
			}, () => Invoke(user1, "lblField_DoubleClick", EventArgs.Empty));
			Assert.Equal("Tag Number", ProgramForms.Get<Label>(user1, "lblField").Text);
			Assert.True(user1.bInputRequired);
			Assert.False(user1.FieldValidate());

			Tab("pagFields");
			Type(user1.FieldText, "T-1");
			FieldObject type = Get<FieldObject>("afoPropType");
			Dialog(dialog =>
			{
				DataGrid list = ProgramForms.Get<DataGrid>(dialog, "grdMaster");
				list.CurrentRowIndex = 1;
				Click(dialog, "btnSelect");
			}, () => Invoke(type, "btnAsterisk_Click", EventArgs.Empty));
			Assert.Equal("R", type.FieldCombo.Text);
			form.NavigateData(mmNavigate.Next);
			Assert.Equal("R", Stored("SELECT propertype FROM asset WHERE AssetNo = 1")[0]);
		}

		/// <summary>
		/// Mass Recalculate works out every asset's books again, its progress bar stepping to
		/// the last asset, and stores them.
		/// </summary>
		[Fact]
		public void MassRecalculateStoresEveryAssetsDepreciation()
		{
			ThreeAssets();
			new mlistObject().ExecNonQuery("UPDATE bbook SET baseyear3 = 0");
			Menu("UtilityMassRecalculateBar");
			MassRecalculateForm mass = AppDesktop.oMassForm;
			// what OK does before its closing message
			ProgramForms.Get<bookDetail>(mass, "oBookDetail").MassReclaculate();
			Assert.Equal(3, ProgramForms.Get<ProgressBar>(ProgramForms.Get<aProgessBar>(mass, "aProgessBar1"), "MyProgressBar").Value);
			mass.Close();
			Assert.Equal(2400.0, Convert.ToDouble(Stored("SELECT baseyear3 FROM bbook WHERE assetid = 1 AND booknumber = 1")[0]), 2);
			Assert.Equal(1000.0, Convert.ToDouble(Stored("SELECT SUM(baseyear3) FROM bbook WHERE assetid = 2 AND booknumber = 2")[0]), 2);
		}

		/// <summary>
		/// The check finds 45% of 2024's cost placed in the last quarter, and the change it
		/// offers puts the 2024 assets' tax and AMT books on the mid-quarter convention, leaving the
		/// 2023 desk and the other books as they are.
		/// </summary>
		[Fact]
		public void Macrs40CheckChangesThatYearsTaxBooksToMidQuarter()
		{
			ThreeAssets();
			Menu("UtilityCheck40Bar");
			Form check = Application.OpenForms.OfType<Macrs40Form>().Single();
			bookDetail books = ProgramForms.Get<bookDetail>(check, "oBookDetail");
			// what Process does around its question
			Assert.Equal(45.45, books.Macrs40(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31)), 2);
			books.Update40();
			check.Close();
			DataTable conventions = new mlistObject().GetDataSet("SELECT assetid, booknumber FROM bbook WHERE firstyearc = 'MIDQ' ORDER BY assetid, booknumber").Tables[0];
			Assert.Equal(new string[] {"1/1", "1/4", "2/1", "2/4"}, conventions.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r[0]) + "/" + r[1]));
		}
	}
}
