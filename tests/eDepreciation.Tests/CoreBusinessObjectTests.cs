/*
 * Tests the mlistObject business object on a database file that each test gets to itself. One test
 * runs a row through its whole life: insert, reload by key, edit, a query with a positional
 * parameter, and delete. The other tests cover the failure paths: a broken rule, a missing key and
 * a database file that is not a database. No state passes from one test to another except through
 * that file, which the db field owns and disposes.
 */
using System;
using System.Data;
using System.IO;

using MiraLix.MM.Main.Business;
using Xunit;

namespace eDepreciation.Tests
{
	/// <summary>
	/// A business object of the program's pick-list table (mlist) on a SQL CE file made for the
	/// test, through the framework's mmBusinessObject and mmDataAccessSqlCe.
	/// </summary>
	public class CoreBusinessObjectTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance of the class for each test, so each test gets its own
		/// TestDatabase.
		/// </summary>
		private readonly TestDatabase db = new TestDatabase();

		public void Dispose()
		{
			db.Dispose();
		}

		[Fact]
		public void AddsFindsSavesAndDeletesRows()
		{
			mlistObject list = new mlistObject();
			list.NewRow();
			list.DataRow["Client_Id"] = 1;
			list.DataRow["fieldnum"] = 7;
			list.DataRow["mvalue"] = "OFFICE";
			list.DataRow["description"] = "Office equipment";
			// RulesPassed means the insert went through, and iid is then read back from the same
			// DataRow, so the save has filled in the key (the next check needs it above 0).
			Assert.Equal(mmSaveDataResult.RulesPassed, list.SaveRow());
			object pk = list.DataRow["iid"];
			Assert.True(Convert.ToInt32(pk) > 0);

			mlistObject other = new mlistObject();
			// A second object that loads by the key alone shows the row reached the database, not
			// just the first object's table.
			Assert.True(other.LoadRow(pk));
			Assert.Equal("Office equipment", other.DataRow["description"]);
			other.DataRow["description"] = "Furniture and fixtures";
			Assert.Equal(mmSaveDataResult.RulesPassed, other.SaveRow());
			Assert.Equal("Furniture and fixtures", new mlistObject().GetByField(7).Tables["mlist"].Rows[0]["description"]);
			// a placeholder written "?" takes the parameter's name
			Assert.Equal("OFFICE", other.ExecScalar("SELECT mvalue FROM mlist WHERE fieldnum = ?", other.CreateParameter("fieldnum", 7)));

			// After Delete gives true, GetByField(7) on a new object finds no row, so the row is
			// gone from the table itself.
			Assert.True(other.Delete(pk));
			Assert.Equal(0, new mlistObject().GetByField(7).Tables["mlist"].Rows.Count);
		}

		[Fact]
		public void BrokenRuleStopsTheSave()
		{
			mlistObject list = new mlistObject();
			list.NewRow();
			list.DataRow["fieldnum"] = 7;
			// Client_Id, mvalue and description are left unset; one broken rule is counted, and
			// the table stays empty for fieldnum 7.
			Assert.Equal(mmSaveDataResult.RulesBroken, list.SaveRow());
			Assert.Equal(1, list.GetBusinessRuleObject().ErrorProviderBrokenRuleCount);
			Assert.Equal(0, new mlistObject().GetByField(7).Tables["mlist"].Rows.Count);
		}

		[Fact]
		public void MissingRowLoadsNothing()
		{
			mlistObject list = new mlistObject();
			// A key with no row gives false and leaves DataRow null, so a caller checks the result
			// before touching DataRow.
			Assert.False(list.LoadRow(12345));
			Assert.Null(list.DataRow);
		}

		[Fact]
		public void SaveOnABadConnectionReportsTheException()
		{
			mlistObject list = new mlistObject();
			list.NewRow();
			list.DataRow["mvalue"] = "X";
			// Overwriting the database file with text makes the save fail in data access. SaveRow
			// reports Exception and keeps the exception in the Exception property instead of
			// throwing it.
			File.Delete("BriravelCE.sdf");
			File.WriteAllText("BriravelCE.sdf", "not a database");
			Assert.Equal(mmSaveDataResult.Exception, list.SaveRow());
			Assert.NotNull(list.Exception);
		}
	}
}
