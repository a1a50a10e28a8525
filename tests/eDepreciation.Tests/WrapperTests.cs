/*
 * Tests the framework's grid and editor wrappers as the forms use them. Each test gets its own
 * TestDatabase from the field initializer and releases it in Dispose, seeds mlist rows through
 * mlistObject, then binds a grid on GridForm or a plain Form and checks its rows, navigation,
 * selection or save. The last test checks how security access levels change an editor.
 */
using System;
using System.Data;
using System.Windows.Forms;

using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms.Infragistics;
using Xunit;

namespace eDepreciation.Tests
{
	/// <summary>
	/// The grid and editor wrappers as the program's forms use them.
	/// </summary>
	public class WrapperTests : IDisposable
	{
		/// <summary>
		/// Binds a grid of type T to its own registered mlistObject by the names "mlistObject" and
		/// "mlist", and makes it the navigation control, so NavigateData moves the grid's active
		/// row.
		/// </summary>
		private class GridForm<T> : mmBusinessForm where T : Control, ImmBindingDataGrid, new()
		{
			public readonly mlistObject List;
			public readonly T grdList = new T();

			public GridForm()
			{
				List = (mlistObject)RegisterPrimaryBizObj(new mlistObject());
				Controls.Add(grdList);
				grdList.BindingSource = "mlistObject";
				grdList.BindingSourceMember = "mlist";
				NavControl = grdList;
			}
		}

		/// <summary>
		/// xUnit makes a new instance per test, so each test gets a fresh database folder and
		/// current directory.
		/// </summary>
		private readonly TestDatabase db = new TestDatabase();

		public void Dispose()
		{
			db.Dispose();
		}

		[Fact]
		public void GridShowsTheRowsOfItsSourceAndFollowsTheActiveRow()
		{
			mlistObject seed = new mlistObject();
			seed.Add(7, "A", "Autos");
			seed.Add(7, "B", "Buildings");
			using (GridForm<mmUltraGrid> form = new GridForm<mmUltraGrid>())
			{
				form.Show();
				// Refilling the registered object shows the two rows with fieldnum 7, ordered by
				// mvalue, so "Autos" comes first.
				form.List.GetByField(7);
				Assert.Equal(2, form.grdList.Rows.Count);
				Assert.Equal("Autos", form.grdList.Rows[0].Cells["description"].Value);

				// Moving from row 0 to row 1 also moves the business object's DataRow to "B".
				form.NavigateData(mmNavigate.Next);
				Assert.Equal(1, form.grdList.ActiveRow.Index);
				Assert.Equal("B", form.List.DataRow["mvalue"]);
			}
		}

		/// <summary>
		/// The list grid of the maintenance forms: it follows its table to no rows, and a save
		/// with the empty grid focused goes through.
		/// </summary>
		[Fact]
		public void DataGridEmptiesWithItsTableAndSavesWhenEmpty()
		{
			new mlistObject().Add(7, "A", "Autos");
			using (GridForm<mmDataGrid> form = new GridForm<mmDataGrid>())
			{
				form.Show();
				form.List.GetByField(7);
				Assert.Equal(1, form.grdList.GetCurrencyManager().Count);
				// No row has fieldnum 8, so the refill leaves the currency manager with a count of
				// 0.
				form.List.GetByField(8);
				Assert.Equal(0, form.grdList.GetCurrencyManager().Count);
				form.grdList.Focus();
				Assert.Equal(mmSaveDataResult.RulesPassed, form.Save());
			}
		}

		[Fact]
		public void DataGridOnAPlainFormGivesTheRowsSelectedInIt()
		{
			DataTable table = new DataTable("mlist");
			table.Columns.Add("mvalue");
			table.Rows.Add("A");
			table.Rows.Add("B");
			using (Form form = new Form())
			{
				mmDataGrid grid = new mmDataGrid();
				form.Controls.Add(grid);
				grid.DataSource = table;
				form.Show();
				grid.SelectRow(1);
				Assert.Equal("B", grid.GetSelectedRows().Tables[0].Rows[0]["mvalue"]);
			}
		}

		[Fact]
		public void EditorSetReadOnlyBySecurityRefusesEdits()
		{
			mmUltraTextEditor editor = new mmUltraTextEditor();
			// Starts disabled to show that ReadOnly access enables the editor again and makes it
			// read-only instead.
			editor.Enabled = false;
			mmUIHelper.SetSecurityAccessLevel(editor, mmSecurityAccessLevel.ReadOnly);
			Assert.True(editor.ReadOnly);
			Assert.True(editor.Enabled && editor.Visible);
			mmUIHelper.SetSecurityAccessLevel(editor, mmSecurityAccessLevel.None);
			Assert.False(editor.Visible);
		}
	}
}
