using System;
using System.Data;
using System.IO;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;

namespace eDepreciation.Tests
{
	/// <summary>
	/// Business object of the program's pick-list table (mlist), with a required value.
	/// </summary>
	public class mlistObject : mmBusinessObject
	{
		public mlistObject()
		{
			TableName = "mlist";
			PrimaryKey = "iid";
			DescriptionField = "description";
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

		public void Add(int fieldNum, string value, string description)
		{
			NewRow();
			DataRow["fieldnum"] = fieldNum;
			DataRow["mvalue"] = value;
			DataRow["description"] = description;
			SaveRow();
		}
	}

	/// <summary>
	/// A SQL CE database file made from the shipped schema (BriravelCE.sql) for one test, in a
	/// folder of its own, which is the current directory while the test runs (the shipped
	/// configuration names "BriravelCE.sdf").
	/// </summary>
	public class TestDatabase : IDisposable
	{
		public readonly string Folder;
		private readonly string oldDirectory = Environment.CurrentDirectory;
		// the framework's own messages, as a new desktop has them
		private readonly MiraLix.MM.Main.Windows.Forms.mmMessageBox messages;

		public TestDatabase()
		{
			Folder = Path.Combine(Path.GetTempPath(), "edtest" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
			Environment.CurrentDirectory = Folder;
			new MiraLix.MM.Main.Windows.Forms.mmAppDesktop();
			messages = MiraLix.MM.Main.Windows.Forms.mmAppDesktop.MessageBox;
			mlistObject db = new mlistObject();
			string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BriravelCE.sql"));
			foreach (string statement in schema.Split(new string[] {";\n"}, StringSplitOptions.RemoveEmptyEntries))
			{
				if (statement.Trim().Length > 0)
					db.ExecNonQuery(statement);
			}
		}

		public void Dispose()
		{
			// the next test starts as a new run of the program: no form of this one stays
			// registered and the program holds none, the messages show as the framework shows them,
			// no data path is chosen, and the filter, columns and sort chosen (kept for a run) are none
			MiraLix.MM.Main.Windows.Forms.mmAppDesktop.FormMgr.Clear();
			MiraLix.MM.Main.Windows.Forms.mmAppDesktop.MessageBox = messages;
			ALVERO.Briravel.Main.AppDesktop.oMainForm = null;
			ALVERO.Briravel.Main.AppDesktop.oHomeForm = null;
			ALVERO.Briravel.Main.AppDesktop.oAssetForm = null;
			ALVERO.Briravel.Main.AppDesktop.oReportForm = null;
			ALVERO.Briravel.Main.AppDesktop.oAuditForm = null;
			ALVERO.Briravel.Business.appSettings.UserDataPath = "";
			ALVERO.Briravel.Business.DeprDates.SelFilterName = null;
			ALVERO.Briravel.Business.DeprDates.SelFilter = "";
			ALVERO.Briravel.Business.DeprDates.CipFilter = "";
			ALVERO.Briravel.Business.DeprDates.SortChoice = "";
			ALVERO.Briravel.Business.DeprDates.ColumnChoice = "";
			Environment.CurrentDirectory = oldDirectory;
			try { Directory.Delete(Folder, true); } catch (IOException) { }
		}
	}
}
