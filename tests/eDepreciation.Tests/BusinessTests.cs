using System;
using System.Data;
using System.Linq;

using ALVERO.Briravel.Business;
using Xunit;

namespace eDepreciation.Tests
{
	/// <summary>
	/// The client and assets of the shipped database as the program's forms set them up.
	/// </summary>
	internal static class TestClient
	{
		/// <summary>
		/// Makes client 1 the current client as the client form does: its options, schedules,
		/// short years and period go into appSettings and DeprDates.
		/// </summary>
		public static void OpenClient()
		{
			appSettings.ClientId = 1;
			cMaster master = new cMaster();
			master.GetClient2(1);
			new SetBriravel().SetApp("CLIENT", master, new cSched().GetAllRecs(1), new cYear().GetAllRecs(1), new cGlue().GetAllRecs(1));
			new CalcCurrent().GetFields();
		}

		/// <summary>
		/// An asset made as the asset form's New makes it, acquired and in service on the date,
		/// with the book of the given object costing cost; the book stays its current row.
		/// </summary>
		public static assetDetail NewAsset(bookDetail book, string description, DateTime acquired, double cost)
		{
			assetDetail asset = new assetDetail();
			asset.AssetNew();
			appSettings.Assetid = asset.AssetNumber;
			asset.Entity.description = description;
			asset.Entity.acqdate = acquired;
			asset.Entity.servdate = acquired;
			asset.SaveRow();
			book.BookNew();
			book.DataRow["acqvalue"] = cost;
			book.DataRow["depredate"] = acquired;
			book.SaveRow();
			return asset;
		}

		/// <summary>
		/// The asset numbers of a detail view's rows.
		/// </summary>
		public static long[] Numbers(DataSet view)
		{
			return view.Tables[0].Rows.Cast<DataRow>().Select(row => Convert.ToInt64(row["AssetNo"])).ToArray();
		}
	}

	/// <summary>
	/// The program's business objects on a database made from the shipped schema: assets and
	/// their books, clients and their schedules, the filters and columns of a view, and the detail
	/// views of a period.
	/// </summary>
	public class BusinessTests : IDisposable
	{
		private readonly TestDatabase db = new TestDatabase();

		public BusinessTests()
		{
			TestClient.OpenClient();
		}

		public void Dispose()
		{
			db.Dispose();
		}

		[Fact]
		public void AssetAndItsBooksAreSavedAndReadBack()
		{
			assetDetail asset = new assetDetail();
			bookDetailA tax = new bookDetailA();
			bookDetailB book = new bookDetailB();
			asset.RegisterBook(book);
			asset.AssetNew();
			appSettings.Assetid = asset.AssetNumber;
			tax.BookNew();
			book.BookNew();
			book.DataRow["acqvalue"] = 12000;
			book.DataRow["depremetho"] = "SL";
			book.DataRow["estlifeyea"] = 5;
			book.SaveRow();
			asset.Entity.description = "Forklift";
			asset.SaveRow();

			assetDetail readAsset = new assetDetail();
			readAsset.GetAssetById(1);
			Assert.Equal("Forklift", readAsset.Entity.description);
			bookDetailB readBook = new bookDetailB();
			readBook.GetBookById(1, 2);
			Assert.Equal(12000m, readBook.PurchasePrice);
			Assert.Equal("BOOK", readBook.DataRow["booktype"]);
			Assert.Equal("SL", readBook.DataRow["depremetho"]);
			bookDetailA readTax = new bookDetailA();
			readTax.GetBookById(1, 1);
			Assert.Equal("IRS", readTax.DataRow["booktype"]);
			Assert.Equal(100.0, Convert.ToDouble(readTax.DataRow["percentall"]));
		}

		[Fact]
		public void NewClientGetsItsSchedulesFieldsAndLists()
		{
			// as the client form's New button makes a client
			cMaster master = new cMaster();
			cSched schedules = new cSched();
			mfields fields = new mfields("asset");
			mlist lists = new mlist();
			int client = master.NewClient("Second Company");
			appSettings.ClientId = client;
			schedules.NewClient(client, "IRS");
			schedules.NewClient(client, "Book");
			schedules.NewClient(client, "State");
			schedules.NewClient(client, "AMT");
			fields.newClient();
			lists.newClient();

			Assert.Equal(2, client);
			Assert.Equal("Second Company", master.Entity.ClientName);
			// the options and dates of the client it was made from
			Assert.Equal(new DateTime(2024, 12, 31), master.Entity.FiscalYear);
			DataTable rows = new cSched().GetAllRecs(client).Tables[0];
			Assert.Equal(new[] {"IRS", "BOOK", "STATE", "AMT"}, rows.Rows.Cast<DataRow>().Select(row => row["SchedType"].ToString()));
			Assert.Equal(new[] {"MACRS", "SL", "MACRS", "AMACRS"}, rows.Rows.Cast<DataRow>().Select(row => row["DeprMethod"].ToString()));
			// client 1's fields under the client's own numbers, and the method list the books pick from
			Assert.Equal("User 1", new mfields("asset").GetMfields(1).Tables[0].Rows[0]["fieldlabel"]);
			Assert.Equal(12, new mlist().GetCount("fieldnum = 62"));
		}

		[Fact]
		public void ViewIsBuiltFromTheChosenFilterColumnsAndSort()
		{
			TestClient.NewAsset(new bookDetailB(), "Desk", new DateTime(2024, 2, 1), 500);
			TestClient.NewAsset(new bookDetailB(), "Truck", new DateTime(2024, 3, 1), 40000);
			TestClient.NewAsset(new bookDetailB(), "Server", new DateTime(2024, 4, 1), 9000);
			// as the filter form and the columns form save them
			FilterHeader filter = new FilterHeader();
			filter.NewFilter("Over 1000");
			filter.DataRow["HeaderResult"] = "((acqvalue > 1000 ))";
			filter.DataRow["HeaderDisplay"] = "Cost is greater than 1000";
			filter.SaveRow();
			ColumnDetail columns = new ColumnDetail();
			columns.NewColumns("Short", "Columns", "Asset");
			columns.Entity.HeaderFields = "description, acqvalue";
			columns.Entity.HeaderResult = "description AS \"Description\", acqvalue AS \"Cost\"";
			columns.SaveRow();
			columns.NewColumns("By cost", "Sort", "Asset");
			columns.Entity.HeaderFields = "acqvalue desc";
			columns.SaveRow();

			// as the home page builds the view from the names chosen in its lists
			FilterHeader filters = new FilterHeader();
			ColumnDetail layouts = new ColumnDetail();
			DeprDates.SelJoin = "FROM bbook, asset where bbook.assetid = asset.AssetNo  AND bbook.ClientId = asset.Client_Id  AND booknumber=2 AND Client_Id = 1";
			DeprDates.SelFilter = " and " + filters.GetHeaderResult(filters.GetHeaderNumber("Over 1000"));
			DeprDates.SelColumns = layouts.GetHeaderResult(layouts.GetHeaderNumber("Short"));
			DeprDates.SelSort = " ORDER BY " + layouts.GetHeaderFields(layouts.GetHeaderNumber("By cost"));
			DataTable view = new AllAssets().GetDetail().Tables["AllAssets"];

			Assert.Equal(new[] {"AssetNo", "Description", "Cost"}, view.Columns.Cast<DataColumn>().Select(column => column.ColumnName));
			Assert.Equal(new[] {"Truck", "Server"}, view.Rows.Cast<DataRow>().Select(row => row["Description"].ToString()));
			Assert.Equal("Cost is greater than 1000", filters.GetDisplay("Over 1000"));
		}

		[Fact]
		public void DetailViewsSelectTheAcquisitionsDisposalsAndTransfersOfThePeriod()
		{
			TestClient.NewAsset(new bookDetailB(), "Bought on the first day", new DateTime(2024, 1, 1), 1000);
			TestClient.NewAsset(new bookDetailB(), "Bought the year after", new DateTime(2025, 1, 1), 1000);
			assetDetail sold = TestClient.NewAsset(new bookDetailB(), "Sold on the last day", new DateTime(2022, 5, 1), 1000);
			sold.AssetDispose(0, new DateTime(2024, 12, 31), 100, 0, "S");
			assetDetail moved = TestClient.NewAsset(new bookDetailB(), "Moved", new DateTime(2022, 5, 1), 1000);
			double from = moved.AssetNumber;
			double to = moved.AssetCopy();
			moved.AssetTransfer(new DateTime(2024, 9, 15), 1000, 0, from, to, 0);
			// sold before the period
			TestClient.NewAsset(new bookDetailB(), "Sold before", new DateTime(2020, 5, 1), 1000).AssetDispose(0, new DateTime(2023, 12, 31), 100, 0, "S");

			// the home page's period and selection for the book schedule
			UtilDates begin = new UtilDates();
			begin.MonthEnd = false;
			begin.SetDate(1, 2024);
			UtilDates end = new UtilDates();
			end.SetDate(12, 2024);
			DeprDates.PeriodBeg = begin.FullDate;
			DeprDates.PeriodEnd = end.FullDate;
			DeprDates.SelJoin = "FROM bbook, asset where bbook.assetid = asset.AssetNo  AND bbook.ClientId = asset.Client_Id  AND booknumber=2 AND Client_Id = 1";
			DeprDates.SelFilter = " ";
			DeprDates.SelColumns = "";
			DeprDates.SelSort = " ORDER BY assetid";

			Assert.Equal(new long[] {1}, TestClient.Numbers(new acquisition().GetDetail()));
			Assert.Equal(new long[] {3}, TestClient.Numbers(new Disposals().GetDetail()));
			Assert.Equal(new long[] {3}, TestClient.Numbers(new Sales().GetDetail()));
			Assert.Equal(new long[] {4}, TestClient.Numbers(new Transfers().GetDetail()));
		}
	}
}
