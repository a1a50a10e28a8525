using System;
using System.Data;
using System.Linq;

using ALVERO.Briravel.Business;
using Xunit;

namespace eDepreciation.Tests
{
	/// <summary>
	/// The depreciation of a book as the asset form recalculates it (bookDetail.SingleReclaculate
	/// with the asset row) and stores it, in client 1's calendar years with base year 2024, and the
	/// MACRS 40% rule as the 40% form checks it. The figures are worked out by hand in the comments.
	/// </summary>
	public class DepreciationTests : IDisposable
	{
		private readonly TestDatabase db = new TestDatabase();

		public DepreciationTests()
		{
			TestClient.OpenClient();
		}

		public void Dispose()
		{
			appSettings.ShortYearNum = 0;
			appSettings.StartDate = new DateTime[1];
			appSettings.EndDate = new DateTime[1];
			db.Dispose();
		}

		/// <summary>
		/// Recalculates the tax book of a new asset as the asset form does, saves it, and returns
		/// the stored depreciation of 2024 to 2029, after checking the stored current depreciation
		/// of the period 2024 against the calculation.
		/// </summary>
		private static double[] Years(assetDetail asset, bookDetail book)
		{
			book.DeprObj.SetAsset(asset.GetAssetById(asset.AssetNumber).Tables[0].Rows[0]);
			book.SingleReclaculate();
			book.SaveRow();
			bookDetailA stored = new bookDetailA();
			stored.GetBookById(asset.AssetNumber, 1);
			Assert.Equal(book.DeprObj.DepreCurrent, (double)stored.CalcedCurrent, 2);
			Assert.Equal(book.DeprObj.DeprePrior, (double)stored.CalcedPrior, 2);
			return new[] {"baseyear3", "baseyear4", "baseyear5", "postbase1", "postbase2", "postbase3"}
				.Select(column => Math.Round(Convert.ToDouble(stored.DataRow[column]), 2)).ToArray();
		}

		[Theory]
		// 12000 / 60 months = 200 a month: Apr-Dec 2024 = 1800, then 2400 a year, Jan-Mar 2029 = 600
		[InlineData("SL", "FULLMO", 12000, 5, "2024-04-01", new[] {1800.0, 2400, 2400, 2400, 2400, 600})]
		// 200 a month from the middle of March: 100 + 9 * 200 = 1900, ..., Jan-Feb 2029 + half of March = 500
		[InlineData("SL", "MIDM", 12000, 5, "2024-03-10", new[] {1900.0, 2400, 2400, 2400, 2400, 500})]
		// 40% a year, half in the first: 2000; 8000 * 40% = 3200; 4800 * 40% = 1920; 2880 over the
		// 2.5 years left = 1152 (equal to 40%); 1728 over 1.5 years = 1152; the rest 576
		[InlineData("D200SL", "HALFYR", 10000, 5, "2024-03-01", new[] {2000.0, 3200, 1920, 1152, 1152, 576})]
		// 200% / 7 = 28.57% a year, half in the first: 14.29%; then 24.49%, 17.49%, 12.49% of what is
		// left, and straight line from year 5: 8.93%, 8.92% (the published 7-year half-year table)
		[InlineData("MACRS", "HALFYR", 10000, 7, "2024-05-01", new[] {1429.0, 2449, 1749, 1249, 893, 892})]
		// in service in the 4th quarter: 40% * 1.5 / 12 = 5% = 1000; 19000 * 40% = 7600; 11400 * 40% = 4560;
		// 6840 * 40% = 2736; 4104 over the 1.875 years left = 2188; the rest 1916 (table 38, 22.8, 13.68, 10.94, 9.58%)
		[InlineData("MACRS", "MIDQ", 20000, 5, "2024-11-15", new[] {1000.0, 7600, 4560, 2736, 2188, 1916})]
		// 18000 / 180 months = 100 a month from the month of acquisition, whatever the convention: Aug-Dec 2024 = 500
		[InlineData("AMORT", "HALFYR", 18000, 15, "2024-08-20", new[] {500.0, 1200, 1200, 1200, 1200, 1200})]
		// digits 1..5 add up to 15: 5/15, 4/15, ... of 15000, a full year in the first
		[InlineData("SUMY", "FULLYR", 15000, 5, "2024-06-01", new[] {5000.0, 4000, 3000, 2000, 1000, 0})]
		[InlineData("NONE", "HALFYR", 15000, 5, "2024-06-01", new[] {0.0, 0, 0, 0, 0, 0})]
		[InlineData("LAND", "", 50000, 0, "2024-06-01", new[] {0.0, 0, 0, 0, 0, 0})]
		public void MethodAndConventionGiveTheYearsWorkedOutByHand(string method, string convention, double cost, int years, string inService, double[] expected)
		{
			bookDetailA book = new bookDetailA();
			assetDetail asset = TestClient.NewAsset(book, method, DateTime.Parse(inService), cost);
			book.DataRow["depremetho"] = method;
			book.DataRow["firstyearc"] = convention;
			book.DataRow["estlifeyea"] = years;

			Assert.Equal(expected, Years(asset, book));
			Assert.Equal(0, book.DeprObj.DeprErrors.Rows.Count);
		}

		[Fact]
		public void DisposalMidYearTakesHalfTheYearAndNothingAfter()
		{
			// MACRS 5-year half-year from June 2022: 20% = 2000, 32% = 3200, then half of 19.2% = 960
			bookDetailA book = new bookDetailA();
			assetDetail asset = TestClient.NewAsset(book, "Sold", new DateTime(2022, 6, 1), 10000);
			book.DataRow["depremetho"] = "MACRS";
			book.DataRow["firstyearc"] = "HALFYR";
			book.DataRow["estlifeyea"] = 5;
			asset.AssetDispose(0, new DateTime(2024, 7, 15), 4000, 0, "S");

			Assert.Equal(new[] {960.0, 0, 0, 0, 0, 0}, Years(asset, book));
			Assert.Equal(5200, book.DeprObj.DeprePrior, 2);
			Assert.Equal(2000.0, Convert.ToDouble(book.DataRow["baseyear1"]), 2);
			Assert.Equal(3200.0, Convert.ToDouble(book.DataRow["baseyear2"]), 2);
		}

		[Fact]
		public void ShortYearTakesItsShareOfTheFirstYear()
		{
			// the client's short tax year of July to December 2024, as the short year form keeps it
			cYear shortYears = new cYear();
			shortYears.NewRow();
			shortYears.DataRow["Clientid"] = 1;
			shortYears.DataRow["ShortYearNum"] = 1;
			shortYears.DataRow["StartDate"] = new DateTime(2024, 7, 1);
			shortYears.DataRow["EndDate"] = new DateTime(2024, 12, 31);
			shortYears.SaveRow();
			TestClient.OpenClient();
			Assert.Equal(1, appSettings.ShortYearNum);

			// MACRS 5-year half-year in a 6-month year: in service from its middle, 3 months of
			// 40% = 1000; after it the tables no longer apply: 9000 * 40% = 3600, 5400 * 40% = 2160
			bookDetailA book = new bookDetailA();
			assetDetail asset = TestClient.NewAsset(book, "Short year", new DateTime(2024, 8, 1), 10000);
			book.DataRow["depremetho"] = "MACRS";
			book.DataRow["firstyearc"] = "HALFYR";
			book.DataRow["estlifeyea"] = 5;

			Assert.Equal(new[] {1000.0, 3600, 2160}, Years(asset, book).Take(3));
		}

		[Fact]
		public void FortyPercentRuleCountsTheLastQuarterOfTheYearsMacrsBasis()
		{
			AddTaxBook("March", new DateTime(2024, 3, 1), 6000, "HALFYR");
			AddTaxBook("November", new DateTime(2024, 11, 1), 5000, "HALFYR");
			// left out: real property, property disposed of in the same year, and other years
			AddTaxBook("Building", new DateTime(2024, 12, 1), 100000, "MIDM");
			AddTaxBook("Sold in December", new DateTime(2024, 12, 1), 7000, "HALFYR").AssetDispose(0, new DateTime(2024, 12, 20), 7000, 0, "S");
			AddTaxBook("Last year", new DateTime(2023, 12, 1), 7000, "HALFYR");

			// 5000 of 11000 in the last quarter = 45.45%: over 40, so the form offers mid-quarter for
			// the year's half-year MACRS books
			bookDetail books = new bookDetail();
			Assert.Equal(45.45, books.Macrs40(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31)), 2);
			books.Update40();
			Assert.Equal(new[] {"MIDQ", "MIDQ", "MIDM", "MIDQ", "HALFYR"}, Conventions());

			// exactly 40% (4000 of 10000) is not over the rule
			new mlistObject().ExecNonQuery("UPDATE bbook SET acqvalue = 4000 WHERE assetid = 2");
			Assert.Equal(40.0, new bookDetail().Macrs40(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31)), 2);
		}

		private static assetDetail AddTaxBook(string description, DateTime inService, double cost, string convention)
		{
			bookDetailA book = new bookDetailA();
			assetDetail asset = TestClient.NewAsset(book, description, inService, cost);
			book.DataRow["depremetho"] = "MACRS";
			book.DataRow["firstyearc"] = convention;
			book.DataRow["estlifeyea"] = 5;
			book.SaveRow();
			return asset;
		}

		private static string[] Conventions()
		{
			return new mlistObject().GetDataSet("SELECT firstyearc FROM bbook WHERE booknumber = 1 ORDER BY assetid")
				.Tables[0].Rows.Cast<DataRow>().Select(row => row["firstyearc"].ToString()).ToArray();
		}
	}
}
