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
using MiraLix.MM.Main.Windows.Forms;
using Xunit;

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
		// viewer text and rows of each modal preview, and the text of each message box
		private readonly List<string> shown = new List<string>();
		private alveroMainForm main;

		public ReportTests()
		{
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "alvero.config"), Path.Combine(db.Folder, "alvero.config"));
			appSettings.UserDataPath = db.Folder;
			answer.Interval = 100;
			answer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
				{
					if (form.Modal)
					{
						shown.Add(form is ReportPreviewForm ? Viewed(form) : form.Controls.Cast<Control>().Aggregate(form.Text, (text, c) => text + "|" + c.Text));
						form.Close();
					}
				}
			};
			answer.Start();
			using (UserLoginForm login = new UserLoginForm())
			{
				login.Show();
				login.Controls.Find("txtUserID", true)[0].Text = "demo";
				((Button)login.Controls.Find("btnOK", true)[0]).PerformClick();
			}
			ReportData.Make();
			main = new alveroMainForm();
			main.Show();
		}

		public void Dispose()
		{
			answer.Stop();
			foreach (Form child in main.MdiChildren)
			{
				child.Close();
			}
			main.Dispose();
			AppDesktop.oHomeForm = null;
			AppDesktop.oReportForm = null;
			AppDesktop.oAssetForm = null;
			AppDesktop.oMainForm = null;
			appSettings.UserDataPath = "";
			db.Dispose();
		}

		private static T Get<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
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
			string text = viewer.Controls.OfType<TextBox>().First().Text;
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

		[Fact]
		public void Probe()
		{
			Menu("FilePrintReportsBar");
			ReportSelectionForm form = AppDesktop.oReportForm;
			foreach (ReportLink link in new Control[] {form}.SelectMany(All).OfType<ReportLink>())
			{
				Console.WriteLine("=== " + link.ReportName + " " + link.Text);
				try
				{
					typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] {new LinkLabelLinkClickedEventArgs(link.Links[0])});
					Application.DoEvents();
					foreach (Form preview in Application.OpenForms.OfType<ReportPreviewForm>().ToArray())
					{
						Console.WriteLine(Viewed(preview));
						preview.Close();
					}
					foreach (string s in shown) Console.WriteLine("modal: " + s);
					shown.Clear();
				}
				catch (Exception e)
				{
					Console.WriteLine(e.InnerException ?? e);
				}
			}
		}

		private static IEnumerable<Control> All(Control control)
		{
			return new Control[] {control}.Concat(control.Controls.Cast<Control>().SelectMany(All));
		}
	}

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
