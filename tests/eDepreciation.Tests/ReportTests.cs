using System;
using System.Data;

using ALVERO.Briravel.Business;
using MiraLix.MM.Main;
using Xunit;

namespace eDepreciation.Tests
{
	/// <summary>
	/// Client 1 of the shipped schema with assets of different methods, a complete transfer and a
	/// sale, made with the business objects as the login and the asset form use them; the period
	/// is the client's (calendar 2024).
	/// </summary>
	public static class ReportData
	{
		/// <summary>
		/// Loads client 1's settings as the login does.
		/// </summary>
		public static void LogIn()
		{
			appSettings.ClientId = 1;
			appSettings.SecurityFilterName = "none";
			cMaster client = new cMaster();
			client.GetClient2(1);
			new SetBriravel().SetApp("CLIENT", client, new cSched().GetAllRecs(1), new cYear().GetAllRecs(1), new cGlue().GetAllRecs(1));
		}

		/// <summary>
		/// The assets: 1 building (SL 39), 2 truck bought in the period (D200SL 5), 3 land, 4 computer
		/// fully depreciated before the period (SL 3), 5 forklift sold in August (SL 5), 6 copier
		/// (SUMY 5) transferred completely in May to 7.
		/// </summary>
		public static void Make()
		{
			LogIn();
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
			foreach (bookDetail book in Books())
			{
				book.BookNew();
				book.SetDefaults();
				book.DataRow["estlifeyea"] = years;
				if (book is bookDetailB || method == "LAND")
				{
					book.DataRow["depremetho"] = method;
				}
				Recalculate(book, asset);
			}
			return asset.AssetNumber;
		}

		private static void Recalculate(bookDetail book, assetDetail asset)
		{
			book.DeprObj.SetAsset(asset.DataRow);
			book.SingleReclaculate();
			book.SaveRow();
		}

		private static void RecalculateAll(assetDetail asset)
		{
			int number = 1;
			foreach (bookDetail book in Books())
			{
				book.GetBookById(asset.AssetNumber, number++);
				Recalculate(book, asset);
			}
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
