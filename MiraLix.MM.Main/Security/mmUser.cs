using System;
using System.Data;

using MiraLix.MM.Main.Data;

namespace MiraLix.MM.Main.Security
{
	/// <summary>
	/// Business object of the users table of the security database.
	/// </summary>
	public class mmUser : MiraLix.MM.Main.Business.ILBusinessObject
	{
		public string FirstNameField = "FirstName";
		public string LastNameField = "LastName";
		public string UserIDField = "UserID";
		public string PasswordField = "Password";
		public string LanguageFKField = "LanguageFK";

		public mmUser() : base()
		{
			if (mmAppBase.IsRunning)
				DatabaseKey = mmAppBase.DatabaseMgr.GetSecurityDatabaseKey();

			RetrieveAutoIncrementPK = true;
			CacheDataAccessObjects = false;
			TableName = "Users";
			PrimaryKey = "UserPK";
			DescriptionFields = new string[] {LastNameField, FirstNameField};
			SetRequiredFieldsFromDataSet = false;
		}

		/// <summary>
		/// Fills the current DataSet with every user.
		/// </summary>
		public virtual void GetAllUsers()
		{
			mmDataAccessBase da = GetDataAccessObject();
			FillDataSet(GetCurrentDataSet(), "SELECT * FROM " + da.TableNameDelimitBegin + PhysicalDbcObjectName + da.TableNameDelimitEnd);
		}

		/// <summary>
		/// The user with this user id and password; no rows when there is none.
		/// </summary>
		public virtual DataSet GetUserByIdAndPassword(string userID, string password)
		{
			mmDataAccessBase da = GetDataAccessObject();
			string userParam = da.ParameterPrefixChar + (da.ParameterNameIncluded ? UserIDField : "");
			string passwordParam = da.ParameterPrefixChar + (da.ParameterNameIncluded ? PasswordField : "");
			return GetDataSet("SELECT * FROM " + da.TableNameDelimitBegin + PhysicalDbcObjectName + da.TableNameDelimitEnd +
				" WHERE " + UserIDField + " = " + userParam + " AND " + PasswordField + " = " + passwordParam,
				da.CreateParameter(userParam, userID), da.CreateParameter(passwordParam, password));
		}

		/// <summary>
		/// After each fill the users table gets its key, and a view "dv" + table name sorted by
		/// name, to which the user forms bind.
		/// </summary>
		protected override void HookPostGetData()
		{
			if (CurrentTableName != TableName)
				return;
			Data.mmDataSet ds = (Data.mmDataSet)GetCurrentDataSet();
			DataTable dt = ds.Tables[TableName];
			if (dt.PrimaryKey.Length == 0)
				dt.PrimaryKey = new DataColumn[] {dt.Columns[PrimaryKey]};
			if (ds.GetDataView("dv" + TableName, TableName) == null)
			{
				DataView dv = new DataView(dt);
				dv.Sort = LastNameField + ", " + FirstNameField;
				ds.AddDataView(dv, "dv" + TableName, TableName);
			}
		}

		protected override MiraLix.MM.Main.Business.mmBusinessRule CreateBusinessRuleObject()
		{
			return new mmUserRules(this);
		}
	}
}
