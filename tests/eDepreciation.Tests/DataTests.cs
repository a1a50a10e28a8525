/*
 * Drives the program's data forms end to end. Each test logs in, opens the main window, then opens
 * forms through menu items or constructors and clicks their buttons. Results are read from
 * database queries, from the forms' private fields and from files in the database folder. A timer
 * started in the constructor answers every modal dialog and records its text and caption in shown,
 * which the tests assert on. Dispose closes the MDI children while the timer still runs, then
 * stops it and puts back the static appSettings values the tests change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.MelroLor;
using ALVERO.Briravel.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MiraLix.MM.Main.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using static eDepreciation.Tests.ProgramForms;

namespace eDepreciation.Tests
{
	/// <summary>
	/// The data jobs: Activities › Import Data on CSV, fixed-width text and Excel files, the A/P and
	/// barcode imports, the G/L interface, Convert 4x Data, Export Database, Auditing and Recall
	/// Deleted. The demo user logs in and the main window opens behind the Product ID message; the
	/// forms open as their menu handlers open them. Message boxes are answered with the reply (Yes by default).
	/// </summary>
	public class DataTests : IDisposable
	{
		private readonly TestDatabase db = new TestDatabase();
		/// <summary>
		/// This Windows Forms timer ticks through the UI message loop, so it still runs while a
		/// test waits inside a modal dialog's own loop.
		/// </summary>
		private readonly Timer answer = new Timer();
		// the text of each modal form, then its caption
		private readonly List<string> shown = new List<string>();
		/// <summary>
		/// Text of the button the timer presses. A test sets it before the click that raises its
		/// dialog, as the validation test sets No to turn down the Excel export.
		/// </summary>
		private string reply = "Yes";
		/// <summary>
		/// Set only by Start and used by Dispose and Menu, so every test calls Start.
		/// </summary>
		private alveroMainForm main;

		public DataTests()
		{
			// as Main sets it for the shipped configuration
			appSettings.SqlType = "SqlCE";
			answer.Interval = 100;
			// Each tick, every 100 ms, handles all the modal forms open at that moment.
			answer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					string text = ProgramForms.MessageText(form);
					shown.Add((text == null ? "" : text + "|") + form.Text);
					// The & of a mnemonic is dropped before comparing, so &Yes matches Yes. A
					// dialog with no such button is closed instead.
					Button button = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == reply);
					if (button != null)
						button.PerformClick();
					else
						form.Close();
				}
			};
			answer.Start();
		}

		/// <summary>
		/// The demo user logs in and the main window opens.
		/// </summary>
		private void Start()
		{
			ProgramForms.LogIn(db);
			main = new alveroMainForm();
			main.Show();
		}

		public void Dispose()
		{
			// closing may ask to save changes
			foreach (Form child in main.MdiChildren)
				child.Close();
			// The timer stops only after the children have closed, so any save prompt they raise
			// is still answered.
			answer.Stop();
			main.Dispose();
			// appSettings is static and outlives the test, so the SQL type and ImportReplace are
			// cleared to "" and false here.
			appSettings.SqlType = "";
			appSettings.ImportReplace = false;
			db.Dispose();
		}

		private static void Click(object form, string button)
		{
			// PerformClick runs the Click handlers at once; DoEvents then processes queued
			// messages, timer ticks included, before the test goes on.
			Get<Button>(form, button).PerformClick();
			Application.DoEvents();
		}

		private void Menu(string item)
		{
			Get<ToolStripMenuItem>(main, item).PerformClick();
			Application.DoEvents();
		}

		private string Write(string name, string text)
		{
			// Input files are written into db.Folder, the same folder the export tests read their
			// output from.
			string path = Path.Combine(db.Folder, name);
			File.WriteAllText(path, text);
			return path;
		}

		private DataTable Query(string sql)
		{
			// Any SQL is run through a new mlistObject, and the first table of the result is
			// returned, whatever table the query reads.
			return new mlistObject().GetDataSet(sql).Tables[0];
		}

		/// <summary>
		/// Select File: the kind ("typeCSV", "typeTXT", "typeXLS"), the file as the ... button picks
		/// it, the heading row box; then Preview Data.
		/// </summary>
		private static void Preview(DataImport form, string kind, string path, bool heading)
		{
			Get<RadioButton>(form, kind).Checked = true;
			Get<CheckBox>(form, "optFirstRowColumnHeadings").Checked = heading;
			// Both FileName and the dialog's TxtFileName box are set, as the ... button leaves
			// them.
			mmOpenFileDialog file = Get<mmOpenFileDialog>(form, "txtImportFileName");
			file.FileName = path;
			file.TxtFileName.Text = path;
			Click(form, "btnPreviewData");
		}

		private static DataTable Preview(DataImport form)
		{
			// The previewed rows are kept in the form's private importSet. Its first table has one
			// row per data row, with the form's own columns after the file's; the CSV test shows
			// two empty ones.
			return Get<DataSet>(form, "importSet").Tables[0];
		}

		/// <summary>
		/// Picks the file's column for a field from the Import Column drop-down of the map grid.
		/// </summary>
		private static void Map(DataImport form, string label, string column)
		{
			// The grid rows follow mappingTable's row order, so the index of the row found by its
			// label in the table is also the grid row to activate.
			DataTable map = Get<DataSet>(form, "mappingTable").Tables[0];
			UltraGrid grid = Get<UltraGrid>(form, "grdMapping");
			grid.Rows[map.Rows.IndexOf(map.Select("eDepre_Field_Label = '" + label + "'")[0])].Cells["Import_Column"].Activate();
			// The grid holds a DataGridView among its controls; BeginEdit(false) opens the editor
			// of the active cell, a ComboBox of the file's columns.
			DataGridView view = grid.Controls.OfType<DataGridView>().First();
			view.BeginEdit(false);
			ComboBox list = (ComboBox)view.EditingControl;
			// FindStringExact gives -1 for a name not in the list, and SelectedIndex -1 clears the
			// pick instead of throwing.
			list.SelectedIndex = list.FindStringExact(column);
			// Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
			// protected OnSelectionChangeCommitted is called by reflection to run the form's
			// handler as a user's pick would.
			typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] {EventArgs.Empty});
		}

		[Fact]
		public void ImportMapsACsvFileFieldByFieldSavesTheMapAndAppendsTheAssets()
		{
			// list ids past the short range
			new mlistObject().ExecNonQuery("INSERT INTO mlist (fieldnum, mvalue, description, Client_Id, mlistid) VALUES (7, 'X', 'X', 1, 40000)");
			Start();
			// A header row and two assets; with the heading box ticked, the header gives the
			// column names that are mapped below.
			string csv = Write("assets.csv", "Description,InService,Class,Cost,Years,Method\n" +
				"Office desk,01/15/2024,FURN,1500,7,MACRS\nDelivery van,03/01/2024,AUTO,32000,5,D200SL\n");
			Menu("ActivitiesImportBar");
			DataImport form = AppDesktop.oImportForm;
			Preview(form, "typeCSV", csv, true);
			// Row 0 of the preview is the first data row, not the header; the two empty values at
			// the end are the form's extra columns.
			Assert.Equal("Office desk|01/15/2024|FURN|1500|7|MACRS||", string.Join("|", Preview(form).Rows[0].ItemArray));

			Click(form, "btnMapFields");
			// in the grid's order, top to bottom
			Map(form, "Class Code", "Class");
			Map(form, "In Service Date", "InService");
			Map(form, "Description", "Description");
			Map(form, "Book Method", "Method");
			Map(form, "Book Purchase Price", "Cost");
			Map(form, "Book Years", "Years");
			// The map is stored under the name typed in, and the mapheader query later finds it
			// with 6 detail rows, one for each mapped field.
			Click(form, "btnSaveMapping");
			Get<TextBox>(form, "txtFieldMapName").Text = "Assets";
			Click(form, "btnMapNameSave");
			// the saved map is reloaded: each mapped row shows its own sample
			Assert.Equal("FURN|1500|Office desk|01/15/2024|MACRS|7", string.Join("|", Get<DataSet>(form, "mappingTable").Tables[0].Select("Import_Column <> ''").Select(r => r["SampleData"])));
			// Validation is skipped. Processing appends the assets and closes the form, which
			// leaves AppDesktop.oImportForm null.
			Click(form, "btnSkipValidation");
			Click(form, "btnProcess");

			Assert.Null(AppDesktop.oImportForm);
			DataTable assets = Query("SELECT AssetNo, description, classcode, servdate, acqdate, purchase_amt FROM asset ORDER BY AssetNo");
			// acqdate equals servdate although only In Service Date was mapped, and each book row
			// gets booknumber 2 and type BOOK.
			Assert.Equal(new[] {"1|Office desk|FURN|2024-01-15|2024-01-15|1500", "2|Delivery van|AUTO|2024-03-01|2024-03-01|32000"},
				assets.Rows.Cast<DataRow>().Select(r => string.Join("|", r[0], r[1], r[2], ((DateTime)r[3]).ToString("yyyy-MM-dd"), ((DateTime)r[4]).ToString("yyyy-MM-dd"), r[5])));
			DataTable books = Query("SELECT assetid, booknumber, booktype, acqvalue, estlifeyea, depremetho FROM bbook ORDER BY assetid");
			Assert.Equal(new[] {"1|2|BOOK|1500|7|MACRS", "2|2|BOOK|32000|5|D200SL"}, books.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
			Assert.Equal("Assets|asset|6", string.Join("|", Query("SELECT MapName, MapFor, (SELECT COUNT(*) FROM mapdetail d WHERE d.mapNumber = h.mapNumber) FROM mapheader h").Rows[0].ItemArray));
			// each new class gets its G/L code record
			Assert.Equal("AUTO|FURN", Rows(Query("SELECT m.mvalue FROM mlist m, mglcode g WHERE g.mlistid = m.mlistid AND m.fieldnum = 41 ORDER BY m.mvalue")).Replace(Environment.NewLine, "|"));
			// The completion message was answered Yes by the timer and recorded as text|caption.
			Assert.Contains("The import is complete|Data Import", shown);
		}
	

		/// <summary>
		/// A saved map (description, in service date, class, book cost and years in columns 0 to 4).
		/// </summary>
		private static void SaveMap(string name)
		{
			// NewMap returns the header number that each detail row points at. The second argument
			// of NewMapField is the file column index, so names[i] binds to column i. The BOOK|
			// fields land in bbook (acqvalue, estlifeyea), as the imports show.
			long map = new mapheader().NewMap(name, "asset");
			mapdetail fields = new mapdetail();
			string[] names = {"DESCRIPTION", "SERVDATE", "CLASSCODE", "BOOK|ACQVALUE", "BOOK|ESTLIFEYEA"};
			for (int i = 0; i < names.Length; i++)
				fields.NewMapField(names[i], i, map);
		}

		private static void UseMap(DataImport form, string name)
		{
			Click(form, "btnMapFields");
			// Choosing the saved map by name in the combo loads it through the combo's change
			// events, so no Map calls follow.
			Get<ComboBox>(form, "cboSavedMappings").SelectedItem = name;
		}

		private DataTable Assets()
		{
			// An asset shows once for each of its bbook rows.
			return Query("SELECT AssetNo, description, servdate, classcode, acqvalue, estlifeyea FROM asset, bbook WHERE assetid = AssetNo ORDER BY AssetNo");
		}

		private static string Rows(DataTable table)
		{
			// Dates print as yyyy-MM-dd and other values through ToString, so 18500.0 shows as
			// 18500. Rows are joined by new lines.
			return string.Join(Environment.NewLine, table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd") : v))));
		}

		[Fact]
		public void ImportReusesASavedMapForAnExcelWorkbookAndAFixedWidthFileThatReplacesTheAssets()
		{
			Start();
			SaveMap("Five columns");
			string workbook = Path.Combine(db.Folder, "assets.xlsx");
			using (XSSFWorkbook book = new XSSFWorkbook())
			{
				ISheet sheet = book.CreateSheet("Assets");
				// A DateTime cell stores only a serial number; the m/d/yyyy style is what makes
				// the cell read as a date.
				ICellStyle date = book.CreateCellStyle();
				date.DataFormat = book.CreateDataFormat().GetFormat("m/d/yyyy");
				object[][] rows = {new object[] {"Description", "In service", "Class", "Cost", "Years"},
					new object[] {"Forklift", new DateTime(2024, 2, 20), "EQUIP", 18500.0, 7.0},
					new object[] {"Copier", new DateTime(2024, 7, 1), "OFFICE", 4200.75, 5.0}};
				for (int r = 0; r < rows.Length; r++)
				{
					IRow row = sheet.CreateRow(r);
					for (int c = 0; c < rows[r].Length; c++)
					{
						ICell cell = row.CreateCell(c);
						if (rows[r][c] is DateTime)
						{
							cell.SetCellValue((DateTime)rows[r][c]);
							cell.CellStyle = date;
						}
						else if (rows[r][c] is double)
							cell.SetCellValue((double)rows[r][c]);
						else
							cell.SetCellValue((string)rows[r][c]);
					}
				}
				using (FileStream file = File.Create(workbook))
					book.Write(file);
			}
			Menu("ActivitiesImportBar");
			DataImport form = AppDesktop.oImportForm;
			Preview(form, "typeXLS", workbook, true);
			// Take(5) skips the columns the preview adds after the file's own.
			Assert.Equal(new[] {"Description", "In service", "Class", "Cost", "Years"}, Preview(form).Columns.Cast<DataColumn>().Take(5).Select(c => c.ColumnName));
			UseMap(form, "Five columns");
			Click(form, "btnSkipValidation");
			Click(form, "btnProcess");
			// 4200.75 keeps its cents, and the two assets are numbered 1 and 2.
			Assert.Equal("1|Forklift|2024-02-20|EQUIP|18500|7" + Environment.NewLine + "2|Copier|2024-07-01|OFFICE|4200.75|5", Rows(Assets()));

			// Jet reads a fixed-width file with the widths that schema.ini in its folder gives.
			Write("schema.ini", "[fixed.txt]\nFormat=FixedLength\nCol1=Description Text Width 15\nCol2=Served Text Width 10\n" +
				"Col3=Class Text Width 6\nCol4=Cost Text Width 9\nCol5=Years Text Width 2\n");
			// The widths in schema.ini add up to 15+10+6+9+2 = 42, the length of each line here;
			// "FURN  " fills the class field and "   850.00" the cost. There is no heading, so the
			// saved map's positions 0 to 4 read the same fields.
			string text = Write("fixed.txt", "Desk chair     02/01/2024FURN     850.00 7\nServer rack    04/15/2024COMP    9200.00 5\n");
			// Replace is set both in the static appSettings and on the form's radio button;
			// Dispose puts ImportReplace back to false.
			appSettings.ImportReplace = true;
			Menu("ActivitiesImportBar");
			form = AppDesktop.oImportForm;
			Get<RadioButton>(form, "optReplaceAssets").Checked = true;
			Preview(form, "typeTXT", text, false);
			UseMap(form, "Five columns");
			Click(form, "btnSkipValidation");
			Click(form, "btnProcess");
			// The confirmation is answered Yes, so Forklift and Copier are gone and numbering
			// starts again at 1.
			Assert.Contains("Are you sure you want to replace all existing data for this client?|Import Replace", shown);
			Assert.Equal("1|Desk chair|2024-02-01|FURN|850|7" + Environment.NewLine + "2|Server rack|2024-04-15|COMP|9200|5", Rows(Assets()));
			// Only COMP and FURN remain in list 41, so the replace also dropped the EQUIP and
			// OFFICE classes of the first import.
			Assert.Equal("COMP|FURN", string.Join("|", new mlist().GetMlist(41).Tables[0].Rows.Cast<DataRow>().Select(r => r["mvalue"])));
		}
	

		[Fact]
		public void ValidateReportsARowWithABadDateAndAmountAndStopsThere()
		{
			Start();
			// With no heading the columns are F1, F2 and so on; row 1 has month 13 and the amount
			// 12x0.
			string csv = Write("bad.csv", "Bad row,13/45/2024,FURN,12x0,5\nGood row,05/05/2024,FURN,700,7\n");
			Menu("ActivitiesImportBar");
			DataImport form = AppDesktop.oImportForm;
			Preview(form, "typeCSV", csv, false);
			Click(form, "btnMapFields");
			Map(form, "In Service Date", "F2");
			Map(form, "Description", "F1");
			Map(form, "Book Purchase Price", "F4");
			// No turns down the offer to export the errors to Excel.
			reply = "No";
			Click(form, "btnValidate");

			Assert.Equal(new[] {"In Service Date|Cannot Convert To Date Value", "Book Purchase Price|Cannot Convert To Numeric Value"},
				Get<DataSet>(form, "mappingTable").Tables[0].Select("ErrorMsg <> ''").Select(r => r["eDepre_Field_Label"] + "|" + r["ErrorMsg"]));
			// The row's details name each failing file column; the good second row gets an empty
			// string.
			Assert.Equal("F2 (Not Date Value); F4 (Not Numeric Value); ", Preview(form).Rows[0]["eDepre Validation Error Details"]);
			Assert.Equal("", Preview(form).Rows[1]["eDepre Validation Error Details"]);
			// Count - 2, because this question is not the last dialog recorded.
			Assert.Equal("Errors were found in the Field Mapping: \r\nFields with Errors: 2\r\nImport Rows with Errors: 1\r\n\r\n" +
				"Do you want to export the error detail to Excel for review?|Data Import Mapping Validation", shown[shown.Count - 2]);
			// After the failed validation this tab page stays disabled.
			Assert.False(Get<Control>(form, "ultraTabPageControl4").Enabled);
		}
	

		[Fact]
		public void ExportDatabaseWritesEachTableToACsvFile()
		{
			Start();
			// The value holds a double quote. The exported line must end with it quoted and
			// backslash-escaped, followed by two empty fields for Client_Id and mlistid.
			new mlistObject().Add(99, "Q\"1", "Quoted");
			Menu("UtilityExportDatabase");
			SQLBackup form = main.MdiChildren.OfType<SQLBackup>().Single();
			// Only the CSV backup is offered; the BAK button is hidden.
			Assert.False(Get<Control>(form, "cmdStartBackupBAK").Visible);
			Click(form, "cmdStartBackupCSV");

			Assert.Contains("All Tables have been backed up to " + db.Folder + "\\|", shown);
			Assert.Equal(Query("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%'").Rows.Count, Directory.GetFiles(db.Folder, "*.csv").Length);
			string[] mlist = File.ReadAllLines(Path.Combine(db.Folder, "mlist.csv"));
			Assert.Equal("iid,fieldnum,mvalue,description,Client_Id,mlistid", mlist[0]);
			Assert.EndsWith(",99,\"Q\\\"1\",\"Quoted\",,", mlist.Last());
		}
	

		[Fact]
		public void AuditingListsTheChangesToAnAssetOfAnAuditedClient()
		{
			// the client's "Enable Activity Auditing" option
			new mlistObject().ExecNonQuery("UPDATE cMaster SET auditing = 1 WHERE ClientId = 1");
			Start();
			ReportData.Make();
			assetDetail asset = new assetDetail();
			// Asset 2 comes from ReportData.Make; "Delivery truck" is its stored description and
			// the audit's old value.
			asset.GetAssetById(2);
			asset.Entity.description = "Delivery truck, red";
			asset.SaveRow();

			Menu("auditingToolStripMenuItem");
			AuditForm form = AppDesktop.oAuditForm;
			DataTable changes = (DataTable)Get<DataGrid>(form, "grdAudit").DataSource;
			// The first audit row holds the asset, the user demo, the table, the field, and the
			// values before and after the save.
			Assert.Equal("2|demo|asset|description|Delivery truck|Delivery truck, red",
				string.Join("|", changes.Rows[0]["AssetNo"], changes.Rows[0]["userid"], changes.Rows[0]["tablename"], changes.Rows[0]["fieldname"], changes.Rows[0]["oldvalue"], changes.Rows[0]["newvalue"]));
		}

		[Fact]
		public void RecallDeletedListsADeletedAssetAndRestoresIt()
		{
			Start();
			ReportData.Make();
			// After the mark, asset 3 no longer comes back from the client's asset query.
			new assetDetail().MarkAssetAsDeleted(3);
			Assert.Equal(0, Query("SELECT * FROM asset WHERE AssetNo = 3 AND Client_Id = 1").Rows.Count);

			Menu("UtilityRecallDeleted");
			DeletedAssetsForm form = main.MdiChildren.OfType<DeletedAssetsForm>().Single();
			DataGrid grid = Get<DataGrid>(form, "grdDeleted");
			Assert.Equal("3|Land", string.Join("|", ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["AssetNo"] + "|" + r["description"])));
			// CurrentRowIndex picks the row that btnRestore acts on.
			grid.CurrentRowIndex = 0;
			Click(form, "btnRestore");
			Assert.Equal(0, ((DataTable)grid.DataSource).Rows.Count);
			Assert.Equal(1, Query("SELECT * FROM asset WHERE AssetNo = 3 AND Client_Id = 1").Rows.Count);
			// Restoring also brings back the asset's four book rows.
			Assert.Equal(4, Query("SELECT * FROM bbook WHERE assetid = 3 AND ClientId = 1").Rows.Count);
		}
	

		/// <summary>
		/// Sets the asset's accumulated and expense G/L accounts, as the asset form does.
		/// </summary>
		private static void Accounts(double number, string accumulated, string expense)
		{
			assetDetail asset = new assetDetail();
			asset.GetAssetById(number);
			asset.Entity.accum_gl = accumulated;
			asset.Entity.expense_gl = expense;
			asset.SaveRow();
		}

		[Fact]
		public void GlInterfaceBuildsTheJournalOfThePeriodShowsItAndExportsItToEachKindOfFile()
		{
			Start();
			ReportData.Make();
			// Assets 1 to 3 get 1590/6100 and assets 4 to 7 get 1690/6200.
			for (int number = 1; number <= 7; number++)
				Accounts(number, number < 4 ? "1590" : "1690", number < 4 ? "6100" : "6200");
			// blank codes as New ('') and Close (' ') keep them: one account
			Accounts(6, "1690", "");
			// Both blank expense codes land on the one summary key "E ", next to E6100 and E6200.
			Accounts(7, "1690", " ");
			// the shipped export definition
			gldef fields = new gldef();
			fields.GetGlDef("GL Export");
			// Each entry is a field name, description, default and length. DEFAULT_VALUE puts DEPR
			// on every line, and the lengths 8, 12, 12 and 4 are the fixed-length widths.
			string[][] layout = {new[] {"GLCODE", "Account", "", "8"}, new[] {"DEBIT", "Debit", "", "12"}, new[] {"CREDIT", "Credit", "", "12"}, new[] {"DEFAULT_VALUE", "Source", "DEPR", "4"}};
			foreach (string[] field in layout)
			{
				fields.NewRow();
				fields.DataRow["cFieldName"] = field[0];
				fields.DataRow["cFieldDesc"] = field[1];
				fields.DataRow["cDefault"] = field[2];
				fields.DataRow["nLength"] = field[3];
				fields.DataRow["nDecimals"] = 2;
				fields.SaveRow();
			}

			// behind the product key: the start page (Home) opens, then Optional › G/L Interface
			new BriravelHomeForm().MdiParent = main;
			AppDesktop.oHomeForm.Show();
			glExport form = new glExport();
			form.MdiParent = main;
			form.Show();
			// Month 8 of 2024 gives the header date 08/31/24.
			Get<NumericUpDown>(form, "nudMonth").Value = 8;
			Get<NumericUpDown>(form, "nudYear").Value = 2024;
			Get<CheckBox>(form, "chkAnalyze").Checked = true;
			Get<CheckBox>(form, "chkExport").Checked = true;
			ComboBox kind = Get<ComboBox>(form, "cboExportType");
			string[] texts = new string[kind.Items.Count];
			for (int i = 0; i < kind.Items.Count; i++)
			{
				kind.SelectedIndex = i;
				Click(form, "btnProcess");
				if (File.Exists(Path.Combine(db.Folder, "Export_Detail.txt")))
					texts[i] = File.ReadAllLines(Path.Combine(db.Folder, "Export_Detail.txt"))[1] + "|" + File.ReadAllLines(Path.Combine(db.Folder, "Export.txt"))[1];
			}

			DataTable journal = Get<DataSet>(form, "dsDisplay").Tables["Summary"];
			// Keys are A plus the accumulated account and E plus the expense account; the blank
			// expense codes give "E ".
			Assert.Equal("A1590|A1690|E |E6100|E6200", string.Join("|", journal.Rows.Cast<DataRow>().Select(r => r["cKey"])));
			decimal debit = Convert.ToDecimal(journal.Rows[0]["Debit"]);
			Assert.True(debit > 0);
			// A1590 (row 0) and E6100 (row 3) both cover assets 1 to 3, so the debit of one equals
			// the credit of the other.
			Assert.Equal(debit, Convert.ToDecimal(journal.Rows[3]["Credit"]));
			// 14 detail lines: two for each of the seven assets.
			Assert.Equal(14, Get<DataSet>(form, "dsDisplay").Tables["Detail"].Rows.Count);
			// one analysis view for each Export with Analyze ticked
			Assert.Equal(4, Application.OpenForms.OfType<MelroLor.GlExportAnalysisView>().Count());
			// spreadsheet, fixed length, comma-delimited, XML
			Assert.Equal(new[] {"Export.xls", "Export.xml", "Export_Detail.xls", "Export_Detail.xml", "Export_Merged.xls", "Export.txt", "Export_Detail.txt"}.OrderBy(f => f),
				Directory.GetFiles(db.Folder, "Export*").Select(Path.GetFileName).OrderBy(f => f));
			// In the fixed-length text the account fills 8 characters and each amount 12, padded
			// on the right and cut to that width.
			object first = Get<DataSet>(form, "dsDisplay").Tables["Detail"].Rows[0]["Debit"];
			// the summary's fields take their own widths too
			Assert.Equal("1590    " + first.ToString().PadRight(12).Substring(0, 12) + "0           DEPR|1590    " + debit.ToString().PadRight(12).Substring(0, 12) + "0           DEPR", texts[1]);
			// Comma-delimited lines separate values with a comma and a space and are not padded.
			Assert.Equal("1590, " + first + ", 0, DEPR|1590, " + debit + ", 0, DEPR", texts[2]);

			// the header carries the end of the month exported
			Assert.StartsWith("*,0001,Briravel GL Interface,Depreciation,08/31/24,,", File.ReadAllLines(Path.Combine(db.Folder, "Export.txt"))[0]);
			// a file picked in a folder with a dot in its name is written in that folder
			string folder = Directory.CreateDirectory(Path.Combine(db.Folder, "GL.2024")).FullName;
			Get<TextBox>(form, "txtExportFile").Text = folder + "\\Export.txt";
			// Index 1 is the fixed-length type, whose output texts[1] holds.
			kind.SelectedIndex = 1;
			Click(form, "btnProcess");
			Assert.True(File.Exists(Path.Combine(folder, "Export.txt")));

			// nothing to post: a total of 0, and the empty journal shows
			new mlistObject().ExecNonQuery("DELETE FROM asset");
			// With no assets left the journal is empty, and the private sTotalAmount reads "0".
			Click(form, "btnProcess");
			Assert.Equal("0", Get<string>(form, "sTotalAmount"));

			// with no export defined the journal has its keys only
			new mlistObject().ExecNonQuery("DELETE FROM exports");
			// A new glExport is opened after the exports rows are deleted, and its Summary then
			// has only the cKey column.
			form = new glExport();
			form.MdiParent = main;
			form.Show();
			Click(form, "btnProcess");
			Assert.Equal("cKey", string.Join("|", Get<DataSet>(form, "dsDisplay").Tables["Summary"].Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
		}
	

		[Fact]
		public void ClearDemoDataEmptiesTheAssetsAndBooksOfTheOnlyClient()
		{
			Start();
			ReportData.Make();
			Menu("ActivitiesImportBar");
			DataImport form = AppDesktop.oImportForm;
			// shown only for a DEMO product key, which no test makes
			Assert.False(Get<Control>(form, "btnClearDemo").Visible);
			// The handler is called by reflection because the button is hidden; the sender is null
			// since no button raised it.
			typeof(DataImport).GetMethod("btnClearDemo_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] {null, EventArgs.Empty});
			Assert.Contains("The demo data has been cleared|Data Import", shown);
			Assert.Equal(0, Query("SELECT * FROM asset").Rows.Count);
			Assert.Equal(0, Query("SELECT * FROM bbook").Rows.Count);
		}

		[Fact]
		public void UpdateI1TableLoadsThe4xReportFiguresOffSqlCe()
		{
			Start();
			// the button is offered only off SQL CE, for a file named like 4x...I1
			appSettings.SqlType = "Sql";
			Menu("ActivitiesImportBar");
			DataImport form = AppDesktop.oImportForm;
			// 60 values: column 0 holds 17 and column i holds i*10.
			string[] row = Enumerable.Range(0, 60).Select(i => i == 0 ? "17" : (i * 10).ToString()).ToArray();
			Preview(form, "typeCSV", Write("4xI1.csv", string.Join(",", row) + "\n"), false);
			Assert.True(Get<Control>(form, "btnI1Export").Visible);
			Click(form, "btnI1Export");
			Assert.Contains("4x I1 Report table has been updated|Data Import", shown);
			// The figures name the file column each field reads: AssetNo 0, acquisition_val 21,
			// negpurchase 58, subpurchase 59, amount179 29 and netbook 39.
			Assert.Equal("17|210|580|590|290|390", string.Join("|", Query("SELECT AssetNo, acquisition_val, negpurchase, subpurchase, amount179, netbook FROM Report4xI1").Rows[0].ItemArray));
		}

		[Fact]
		public void ApInterfaceImportsInvoicesIntoCipAndIntoAssets()
		{
			// STATE is made inactive before Start, so the last import can show that no STATE book
			// is made.
			new mlistObject().ExecNonQuery("UPDATE cSched SET SchedInactive = 1 WHERE SchedType = 'STATE'");
			Start();
			string csv = Write("invoices.csv", "Project,PO,Vendor,Invoice,Description,Date,Amount\n" +
				"P-1,PO-7,Acme,INV-100,Roof repair,03/15/2024,12500.50\nP-1,PO-8,Bolt,INV-101,Wiring,04/01/2024,3200\n");
			// Optional › A/P Interface, behind the product key
			DataImport form = new DataImport("AP");
			form.MdiParent = main;
			form.Show();
			// Compare only puts the invoices in the cip table and makes no assets; the later
			// assets are still numbered 1 and 2.
			Get<RadioButton>(form, "optCompareOnly").Checked = true;
			Preview(form, "typeCSV", csv, true);
			Click(form, "btnMapFields");
			string[] fields = {"Project No", "PO Number", "Vendor", "Invoice No", "Description", "Invoice Date", "Invoice Amount"};
			for (int i = 0; i < fields.Length; i++)
				Map(form, fields[i], Preview(form).Columns[i].ColumnName);
			Click(form, "btnSkipValidation");
			Click(form, "btnProcess");
			Assert.Equal("P-1|PO-7|Acme|INV-100|Roof repair|2024-03-15|12500.5" + Environment.NewLine + "P-1|PO-8|Bolt|INV-101|Wiring|2024-04-01|3200",
				Rows(Query("SELECT projectno, ponumber, vendor, invoiceno, description, invoicedate, invoiceamt FROM cip ORDER BY iid")));

			form = new DataImport("AP");
			form.MdiParent = main;
			form.Show();
			// Updates/Changes makes assets, and Amount fills both purchase_amt and acqvalue.
			Get<RadioButton>(form, "optUpdatesChanges").Checked = true;
			Preview(form, "typeCSV", csv, true);
			Click(form, "btnMapFields");
			Map(form, "Acquisition Date", "Date");
			Map(form, "Description", "Description");
			Map(form, "Book Purchase Price", "Amount");
			Click(form, "btnSkipValidation");
			Click(form, "btnProcess");
			Assert.Equal("1|Roof repair|2024-03-15|12500.5|12500.5" + Environment.NewLine + "2|Wiring|2024-04-01|3200|3200",
				Rows(Query("SELECT AssetNo, description, acqdate, purchase_amt, acqvalue FROM asset, bbook WHERE assetid = AssetNo ORDER BY AssetNo")));

			// an asset of a known G/L code gets a book for each active schedule, none for the inactive STATE
			new mlistObject().ExecNonQuery("INSERT INTO mlist (fieldnum, mvalue, Client_Id, mlistid) VALUES (42, '1500', 1, 900)");
			// The mglcode row belongs to mlistid 900, the list-42 entry 1500 that the file's GL
			// column names.
			new mlistObject().ExecNonQuery("INSERT INTO mglcode (mlistid, asset_gl_code, irs_years, book_years, state_years, amt_years) VALUES (900, '1500', 39, 39, 39, 40)");
			form = new DataImport("AP");
			form.MdiParent = main;
			form.Show();
			Get<RadioButton>(form, "optUpdatesChanges").Checked = true;
			Preview(form, "typeCSV", Write("shed.csv", "Description,GL,Date,Amount\nShed,1500,05/01/2024,9000\n"), true);
			Click(form, "btnMapFields");
			Map(form, "Description", "Description");
			Map(form, "Asset G/L", "GL");
			Map(form, "Acquisition Date", "Date");
			Map(form, "Book Purchase Price", "Amount");
			Click(form, "btnSkipValidation");
			Click(form, "btnProcess");
			// Books 1, 2 and 4 are made, and number 3 is skipped.
			Assert.Equal(new[] {1, 2, 4}, Query("SELECT booknumber FROM bbook WHERE assetid = 3 ORDER BY booknumber").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
		}

		[Fact]
		public void BarcodeInventoryListsTheAssetsMissingFromTheBarcodeFile()
		{
			Start();
			ReportData.Make();
			FilterHeader filters = new FilterHeader();
			filters.STableType = "asset";
			int filter = filters.NewFilter("Not the copy");
			// NewFilter returns the filter's number, and HeaderResult is then set in SQL to keep
			// assets below 7.
			filters.ExecNonQuery("UPDATE FilterHeader SET HeaderResult = 'asset.AssetNo < 7' WHERE FilterHeaderNum = " + filter);
			// Optional › Barcode Inventory, behind the product key
			DataImport form = new DataImport("Barcode");
			form.MdiParent = main;
			form.Show();
			Get<RadioButton>(form, "optCompareOnly").Checked = true;
			// Index 1 picks a filter entry; the results show that only assets below 7 are
			// compared.
			Get<ComboBox>(form, "cboFilter").SelectedIndex = 1;
			// Scanned numbers 1, 2, 5 and 99, one per line, with no heading.
			Preview(form, "typeCSV", Write("scanned.csv", "1\n2\n5\n99\n"), false);
			Click(form, "btnMapFields");
			Click(form, "btnSkipValidation");
			Click(form, "btnProcess");
			// 99 matches no asset. Of assets 1 to 6, the unscanned 3, 4 and 6 are listed as
			// missing, while 7 and above are kept out by the filter.
			Assert.Equal("0|99|Matching asset not found" + Environment.NewLine + "3|0|Missing in the barcode file" + Environment.NewLine +
				"4|0|Missing in the barcode file" + Environment.NewLine + "6|0|Missing in the barcode file",
				Rows(Get<DataSet>(form, "MyDataSet").Tables["Depreciation"].DefaultView.ToTable(false, "user1", "user2", "user3")));
		}
	

		/// <summary>
		/// Right-aligns a value in a fixed-width field; Left below pads it on the right.
		/// </summary>
		private static string Right(object value, int width)
		{
			return value.ToString().PadLeft(width);
		}

		private static string Left(object value, int width)
		{
			return value.ToString().PadRight(width);
		}

		[Fact]
		public void Convert4xDataTurnsAVersion4ExportIntoAssetsBooksAndLists()
		{
			Start();
			// c:\ver4\export as Mono opens it, under the current directory; the fixed-width lines
			// hold the fields the form reads
			string folder = Path.Combine(db.Folder, "c:", "ver4", "export");
			Directory.CreateDirectory(folder);
			string[] gl = {"1690", "6200", "8100", "8200", "8300"};
			// Pairs of file name and content, with each line built from fixed-width pieces.
			string[] files =
			{
				"asset4x.sdf", " " + Right(1, 10) + Left("Forklift", 25) + new string(' ', 25 * 22) + Left("EQUIP", 25) + Left("1600", 30) + string.Concat(gl.Take(2).Select(g => Left(g, 30))) +
					"PN" + "20240220" + "20240220" + new string(' ', 8) + Right(0, 13) + " " + new string(' ', 16) + Right(0, 13) + new string(' ', 10) +
					Right(0, 11) + Right(0, 11) + Right(0, 11) + " " + Right(0, 13) + Right(0, 13) + Right(18500, 13) + Left("", 50),
				"abasis4x.sdf", " " + Right(1, 10) + Right(1, 11) + "BOOK " + "20240601" + Right(-500, 13),
				"arlife4x.sdf", "",
				"abook4x.sdf", " " + Right(1, 10) + Right(1, 11) + "BOOK " + "    " + Right(18500, 16) + "SL    " + "20240220" + Right(7, 20) + Right(0, 20) +
					Right(0, 20) + Right(0, 20) + Right(0, 20) + Right(100, 20) + "HALFYR" + Right(0, 20) + new string(' ', 8),
				"mlist4x.sdf", " " + Right(500, 10) + Right(41, 3) + Left("EQUIP", 25) + Left("Equipment", 25),
				"mglcode4x.sdf", Right(500, 6) + Left("EQUIP", 30) + string.Concat(gl.Select(g => Left(g, 30))) + "PN" + string.Concat(Enumerable.Repeat(Right(7, 11), 8)),
				"mfields4x.sdf", "",
				"notes4x.sdf", Right(1, 6) + "\r\n" + new string(' ', 6) + "Needs new forks"
			};
			// Non-empty contents end with CRLF. arlife4x and mfields4x are written empty but
			// present, which keeps "is missing" out of shown.
			for (int i = 0; i < files.Length; i += 2)
				File.WriteAllText(Path.Combine(folder, files[i]), files[i + 1] + (files[i + 1].Length > 0 ? "\r\n" : ""));
			Menu("ActivitesConvert4xBar");
			// btnImport reads the files and ends with the completion message that shown records.
			Click(AppDesktop.oConvertForm, "btnImport");

			Assert.Contains(shown, m => m.StartsWith("The conversion is complete - "));
			Assert.DoesNotContain(shown, m => m.Contains("is missing"));
			Assert.Equal("1|Forklift|EQUIP|1600|1690|6200|2024-02-20|18500|1", Rows(Query("SELECT AssetNo, description, classcode, asset_gl, accum_gl, expense_gl, servdate, purchase_amt, Client_Id FROM asset")));
			// the notes of the file's last asset too
			Assert.Equal("Needs new forks", Query("SELECT notes FROM asset").Rows[0][0].ToString().Trim());
			// The 4x BOOK row becomes booknumber 2 for client 1.
			Assert.Equal("1|BOOK|2|18500|SL|2024-02-20|7|HALFYR|1", Rows(Query("SELECT assetid, booktype, booknumber, acqvalue, depremetho, depredate, estlifeyea, firstyearc, ClientId FROM bbook")));
			// The abasis4x line gives a basis change of -500 dated 2024-06-01.
			Assert.Equal("1|BOOK|2024-06-01|-500", Rows(Query("SELECT assetid, booktype, basisdate, basisamt FROM Abasis")));
			Assert.Equal("41|Equipment|500", Rows(Query("SELECT fieldnum, description, mlistid FROM mlist WHERE mvalue = 'EQUIP'")));
			Assert.Equal("EQUIP|1690|6200|P|7", Rows(Query("SELECT asset_gl_code, accum_gl_code, exp_gl_code, proper_type, irs_years FROM mglcode WHERE mlistid = 500")));
		}
	}
}
