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

namespace eDepreciation.Tests
{
	/// <summary>
	/// The Utility menu's Transfer, Dispose, Untransfer, Undispose and Suspend Maintenance on the
	/// asset open in the asset form: the demo user logs in, the main window opens behind the
	/// Product ID message, and the Home page and the asset form open as the start page and the
	/// Activities menu open them. A timer fills the program's dialogs as a user would and keeps the
	/// text of its message boxes.
	/// </summary>
	public class MoveTests : IDisposable
	{
		private static readonly DateTime Placed = new DateTime(2023, 1, 1);
		private readonly TestDatabase db = new TestDatabase();
		private readonly Timer answer = new Timer();
		private readonly List<string> boxes = new List<string>();
		// fills the next dialog the program shows and presses its OK button
		private Action<Form> fill;
		private alveroMainForm main;
		private AssetForm form;

		public MoveTests()
		{
			mmAppDesktop.MessageBox = new KeptMessages(DialogResult.Yes);
			answer.Interval = 100;
			answer.Tick += delegate
			{
				foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					if (fill != null && modal.GetType().Name != "MessageBoxForm")
					{
						Action<Form> now = fill;
						fill = null;
						now(modal);
					}
					else
					{
						boxes.Add(ProgramForms.MessageText(modal) ?? modal.Text);
						modal.Close();
					}
				}
			};
			answer.Start();
			ProgramForms.LogIn(db);
			ProgramForms.NewAsset("Truck", 10000, Placed);
			ProgramForms.NewAsset("Desk", 6000, Placed);
			MlistAdd(61, "A", "S", "U");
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
			db.Dispose();
		}

		/// <summary>
		/// Values added to a pick list as its maintenance adds them.
		/// </summary>
		private static void MlistAdd(int fieldNum, params string[] values)
		{
			mlist list = new mlist();
			list.GetMasterList(fieldNum);
			foreach (string value in values)
			{
				list.NewMlist();
				list.DataRow["mvalue"] = value;
				list.DataRow["description"] = value;
			}
			list.SaveDataSet();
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
		}

		private void Menu(string item)
		{
			((ToolStripMenuItem)typeof(alveroMainForm).GetField(item, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(main)).PerformClick();
			Application.DoEvents();
		}

		private void Go(int asset)
		{
			form.AssetGoto(asset.ToString());
			Application.DoEvents();
			Assert.Equal(asset, appSettings.Assetid);
		}

		private static T Field<T>(Form dialog, string name)
		{
			return ProgramForms.Get<T>(dialog, name);
		}

		private static string Date(int year, int month, int day)
		{
			return new DateTime(year, month, day).ToShortDateString();
		}

		/// <summary>
		/// Fills the transfer or dispose dialog: a part (percent below 100) or the whole, the date,
		/// and for a disposal the proceeds and method. For the whole, a user may first have typed a
		/// part and then gone back to Complete.
		/// </summary>
		private void Fill(decimal percent, string date, string proceeds = null, string method = null, bool partFirst = false)
		{
			fill = dialog =>
			{
				if (percent < 100 || partFirst)
				{
					Field<RadioButton>(dialog, "rbtnPartial").Checked = true;
					Field<TextBox>(dialog, "txtPercentage").Text = (partFirst ? 40 : percent).ToString();
					Field<RadioButton>(dialog, "rbtnComplete").Checked = partFirst;
				}
				Field<TextBox>(dialog, dialog is AssetTransfer ? "txtTransferDate" : "txtDisposalDate").Text = date;
				if (method != null)
				{
					Field<TextBox>(dialog, "txtProceeds").Text = proceeds;
					((AssetDispose)dialog).afoDisposalMethod.FieldCombo.Text = method;
				}
				Field<Button>(dialog, "cmdOk").PerformClick();
			};
		}

		/// <summary>
		/// Fills the untransfer or undispose dialog's text boxes (by name) and presses Proceed.
		/// </summary>
		private void FillBoxes(params string[] nameThenText)
		{
			fill = dialog =>
			{
				for (int i = 0; i < nameThenText.Length; i += 2)
				{
					Field<TextBox>(dialog, nameThenText[i]).Text = nameThenText[i + 1];
				}
				Field<Button>(dialog, "cmdOk").PerformClick();
			};
		}

		private static assetDetail Asset(double number)
		{
			assetDetail asset = new assetDetail();
			asset.GetAssetById(number);
			return asset;
		}

		/// <summary>
		/// The stored book schedule (2) of an asset.
		/// </summary>
		private static bookDetailB Book(double number)
		{
			bookDetailB book = new bookDetailB();
			book.GetBookById(number, 2);
			return book;
		}

		/// <summary>
		/// Depreciation of the open asset's book schedule in the current period, after
		/// Utility › Recalculate Depreciation.
		/// </summary>
		private double Current()
		{
			Menu("UtilityRecalculateDepreciationBar");
			return ProgramForms.Get<bookDetailB>(form, "oBookDetailB").DeprObj.DepreCurrent;
		}

		private List<long> View(string view)
		{
			main.AssetFormRefresh(view);
			return form.grdDetail.Rows.Cast<UltraGridRow>().Select(r => Convert.ToInt64(r.Cells[0].Value)).ToList();
		}

		/// <summary>
		/// With no asset form open Utility › Transfer says so; a quarter of the truck moves to
		/// a new asset and the rest to a remainder asset, the desk moves whole, each with its share
		/// of the cost and depreciation, and both originals show in the Transfers view.
		/// </summary>
		[Fact]
		public void TransferMovesCostAndDepreciationToTheNewAndRemainingAssets()
		{
			Menu("UtilityTransferBar");
			Assert.StartsWith("The Asset Maintenace Form is not open.", boxes.Last());
			OpenAssets();
			decimal truck = Book(1).CalcedCurrent, desk = Book(2).CalcedCurrent;

			Go(1);
			Fill(25, Date(2024, 6, 30));
			Menu("UtilityTransferBar");
			Go(2);
			Fill(100, Date(2024, 9, 30), partFirst: true);
			Menu("UtilityTransferBar");

			Assert.Equal(new DateTime(2024, 6, 30), Asset(1).Entity.t_date_out);
			Assert.Equal(new int?[] {3, 4}, new int?[] {Asset(1).Entity.trans_new, Asset(1).Entity.trans_remain});
			Assert.Equal(new decimal[] {2500, 7500, 6000}, new decimal[] {Book(3).PurchasePrice, Book(4).PurchasePrice, Book(5).PurchasePrice});
			Assert.Equal(new decimal?[] {2500, 7500, 6000}, new decimal?[] {Asset(3).Entity.purchase_amt, Asset(4).Entity.purchase_amt, Asset(5).Entity.purchase_amt});
			Assert.Equal(truck / 4, Book(3).CalcedCurrent, 2);
			Assert.Equal(truck * 3 / 4, Book(4).CalcedCurrent, 2);
			Assert.Equal(desk, Book(5).CalcedCurrent, 2);
			Assert.Equal("Complete", Asset(5).Entity.transcode);
			Assert.Equal(new long[] {1, 2}, View("Transfers"));
		}

		/// <summary>
		/// The desk sold whole, 40% of the truck split off and disposed of by another method,
		/// then the rest of the truck "disposed" by U, which suspends it: the Disposals view lists
		/// the sold desk and the split-off part, and D5 gives the desk's gain from its proceeds.
		/// </summary>
		[Fact]
		public void DisposalsStopDepreciationAndReportTheirGainOrLoss()
		{
			OpenAssets();
			Go(2);
			double before = Current();
			Fill(100, Date(2024, 12, 15), "3000", "S", true);
			Menu("UtilityDisposeBar");
			bookDetailB desk = ProgramForms.Get<bookDetailB>(form, "oBookDetailB");
			Assert.True(desk.DeprObj.DepreCurrent < before);
			double gain = 3000 - desk.DeprObj.DepreNet;
			Go(1);
			Fill(40, Date(2024, 10, 31), "0", "A");
			Menu("UtilityDisposeBar");
			Go(1);
			Fill(100, Date(2024, 8, 31), "0", "U");
			Menu("UtilityDisposeBar");

			Assert.Equal(new decimal[] {6000, 4000}, new decimal[] {Book(1).PurchasePrice, Book(3).PurchasePrice});
			Assert.Equal(new decimal?[] {6000, 4000}, new decimal?[] {Asset(1).Entity.purchase_amt, Asset(3).Entity.purchase_amt});
			Assert.Equal(new int?[] {3, 1}, new int?[] {Asset(1).Entity.dispos_to, Asset(3).Entity.dispos_from});
			Assert.Equal("A", Asset(3).Entity.disposmthd);
			Assert.Equal(new DateTime(2024, 8, 31), new asuspend().GetSuspend(1).Single()["startdate"]);
			Assert.Equal(new long[] {2, 3}, View("Disposals"));

			Menu("FilePrintReportsBar");
			ReportLink d5 = ProgramForms.Get<ReportLink>(AppDesktop.oReportForm, "rptD5");
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d5, new object[] {new LinkLabelLinkClickedEventArgs(d5.Links[0])});
			Application.DoEvents();
			CrystalReportViewer viewer = ProgramForms.Get<CrystalReportViewer>(Application.OpenForms.OfType<ReportPreviewForm>().Single(), "DepreciationReportViewer");
			DataView report = (DataView)viewer.Controls.OfType<TabControl>().First().TabPages[0].Controls.OfType<DataGridView>().First().DataSource;
			DataRowView sold = report.Cast<DataRowView>().Single(r => Convert.ToInt64(r["AssetNo"]) == 2);
			Assert.Equal(gain, Convert.ToDouble(sold["amount1"]), 2);
		}

		/// <summary>
		/// Utility › Untransfer moves the transfer date, then clears it, and the asset
		/// depreciates as before the transfer.
		/// </summary>
		[Fact]
		public void UntransferChangesOrClearsTheTransfer()
		{
			OpenAssets();
			Go(2);
			double before = Current();
			Fill(100, Date(2024, 9, 30));
			Menu("UtilityTransferBar");
			Go(2);

			FillBoxes("txtTransferDate", Date(2024, 10, 31));
			Menu("UtilityUntransferBar");
			Assert.Equal(new DateTime(2024, 10, 31), ProgramForms.Get<assetDetail>(form, "oAssetDetail").Entity.t_date_out);
			Assert.True(Current() < before);

			FillBoxes("txtTransferDate", "", "txtTransferAmount", "");
			Menu("UtilityUntransferBar");
			Assert.Null(ProgramForms.Get<assetDetail>(form, "oAssetDetail").Entity.t_date_out);
			Assert.Equal(before, Current(), 2);
			Assert.True(main.UtilityTransferBar.Enabled);
		}

		/// <summary>
		/// Utility › Undispose changes the disposal's date, proceeds and method, then clears
		/// it, and the asset depreciates as before the disposal.
		/// </summary>
		[Fact]
		public void UndisposeChangesOrClearsTheDisposal()
		{
			OpenAssets();
			Go(2);
			double before = Current();
			Fill(100, Date(2024, 12, 15), "3000", "S", true);
			Menu("UtilityDisposeBar");

			FillBoxes("txtDisposalDate", Date(2024, 6, 30), "txtProceeds", "500", "txtDisposalMethod", "A");
			Menu("UtilityUndisposeBar");
			assetDetail desk = ProgramForms.Get<assetDetail>(form, "oAssetDetail");
			Assert.Equal(new object[] {new DateTime(2024, 6, 30), 500m, "A"}, new object[] {desk.Entity.disposdate, desk.Entity.disposamt, desk.Entity.disposmthd});
			Assert.True(Current() < before);

			FillBoxes("txtDisposalDate", "", "txtProceeds", "", "txtDisposalMethod", "");
			Menu("UtilityUndisposeBar");
			Assert.Null(desk.Entity.disposdate);
			Assert.Equal(before, Current(), 2);
			Assert.True(main.UtilityDisposeBar.Enabled);
		}

		/// <summary>
		/// Utility › Suspend Maintenance adds a suspension from March to June, and the
		/// recalculation leaves those three months out.
		/// </summary>
		[Fact]
		public void SuspendMaintenanceSavesTheDatesTheCalculationSkips()
		{
			OpenAssets();
			Go(2);
			double before = Current();
			Menu("UtilitySuspendBar");
			SuspendMaintForm suspend = main.MdiChildren.OfType<SuspendMaintForm>().Single();
			ProgramForms.Get<Button>(suspend, "btnNew").PerformClick();
			Field<TextBox>(suspend, "txtStartDate").Text = Date(2024, 3, 1);
			Field<TextBox>(suspend, "txtEndDate").Text = Date(2024, 6, 1);
			suspend.ValidateChildren();
			Field<Button>(suspend, "btnSave").PerformClick();
			suspend.Close();

			DataRow saved = new asuspend().GetSuspend(2).Single();
			Assert.Equal(new object[] {new DateTime(2024, 3, 1), new DateTime(2024, 6, 1)}, new[] {saved["startdate"], saved["enddate"]});
			form.Activate();
			Assert.Equal(before * 9 / 12, Current(), 2);
		}
	}
}
