using System;
using System.Data;
using System.IO;

using MiraLix.MM.Main;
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
		private class mlistObject : mmBusinessObject
		{
			public mlistObject()
			{
				TableName = "mlist";
				PrimaryKey = "mlistPK";
				RetrieveAutoIncrementPK = true;
				SetRequiredFieldsFromDataSet = false;
			}

			protected override mmBusinessRule CreateBusinessRuleObject()
			{
				mmBusinessRule rules = new mmBusinessRule(this);
				rules.AddRequiredField("mvalue");
				return rules;
			}

			public DataSet GetByField(int fieldNum)
			{
				return GetDataSet("SELECT * FROM mlist WHERE fieldnum = @fieldnum ORDER BY mvalue", CreateParameter("@fieldnum", fieldNum));
			}
		}

		private readonly string folder;
		private readonly string oldDirectory = Environment.CurrentDirectory;

		public CoreBusinessObjectTests()
		{
			folder = Path.Combine(Path.GetTempPath(), "coretest" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			Environment.CurrentDirectory = folder;
			new mmAppBase();
			new mlistObject().ExecNonQuery("CREATE TABLE mlist (mlistPK INTEGER PRIMARY KEY AUTOINCREMENT, clientid INTEGER, fieldnum INTEGER, mvalue NVARCHAR(30), description NVARCHAR(60))");
		}

		public void Dispose()
		{
			Environment.CurrentDirectory = oldDirectory;
			try { Directory.Delete(folder, true); } catch (IOException) { }
		}

		[Fact]
		public void AddsFindsSavesAndDeletesRows()
		{
			mlistObject list = new mlistObject();
			list.NewRow();
			list.DataRow["clientid"] = 1;
			list.DataRow["fieldnum"] = 7;
			list.DataRow["mvalue"] = "OFFICE";
			list.DataRow["description"] = "Office equipment";
			Assert.Equal(mmSaveDataResult.RulesPassed, list.SaveRow());
			object pk = list.DataRow["mlistPK"];
			Assert.True(Convert.ToInt32(pk) > 0);

			mlistObject other = new mlistObject();
			Assert.True(other.LoadRow(pk));
			Assert.Equal("Office equipment", other.DataRow["description"]);
			other.DataRow["description"] = "Furniture and fixtures";
			Assert.Equal(mmSaveDataResult.RulesPassed, other.SaveRow());
			Assert.Equal("Furniture and fixtures", new mlistObject().GetByField(7).Tables["mlist"].Rows[0]["description"]);

			Assert.True(other.Delete(pk));
			Assert.Equal(0, new mlistObject().GetByField(7).Tables["mlist"].Rows.Count);
		}

		[Fact]
		public void BrokenRuleStopsTheSave()
		{
			mlistObject list = new mlistObject();
			list.NewRow();
			list.DataRow["fieldnum"] = 7;
			Assert.Equal(mmSaveDataResult.RulesBroken, list.SaveRow());
			Assert.Equal(1, list.GetBusinessRuleObject().ErrorProviderBrokenRuleCount);
			Assert.Equal(0, new mlistObject().GetByField(7).Tables["mlist"].Rows.Count);
		}

		[Fact]
		public void MissingRowLoadsNothing()
		{
			mlistObject list = new mlistObject();
			Assert.False(list.LoadRow(12345));
			Assert.Null(list.DataRow);
		}

		[Fact]
		public void SaveOnABadConnectionReportsTheException()
		{
			mlistObject list = new mlistObject();
			list.NewRow();
			list.DataRow["mvalue"] = "X";
			Environment.CurrentDirectory = Path.GetTempPath();
			Directory.Delete(folder, true);
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "coretest.sdf"), "not a database");
			Environment.CurrentDirectory = folder;
			Assert.Equal(mmSaveDataResult.Exception, list.SaveRow());
			Assert.NotNull(list.Exception);
		}
	}
}
