using System;
using System.Data;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;

namespace MiraLix.MM.Main.Managers
{
	/// <summary>Handles user security issues</summary>
	/// <remarks>You can connect to the security database with a different account</remarks>
	public class mmUserManager : ILBusinessObject
	{
		private object _userPK;
		private string _userID;
		private string _password;
		private object _userTable;
		private string _userPKField;
		private string _userIDField;
		private string _passwordField;
		private string _languageFKField;

		/// <summary>Primary key of the user</summary>
		public object UserPK
		{
			get { return _userPK;}
			set { _userPK = value;}
		}

		/// <summary>ID of the user</summary>
		public string UserID
		{
			get { return _userID;}
			set { _userID = value;}
		}

		/// <summary>Password of the user</summary>
		public string Password
		{
			get { return _password;}
			set { _password = value;}
		}

		private object _currentLanguage=null;

		/// <summary>User's language</summary>
		public object CurrentLanguage
		{
			get { return _currentLanguage;}
			set { _currentLanguage = value;}
		}


		/// <summary>Collection containing information regarding user.  Database
		/// specific.</summary>
		public object UserTable
		{
			get { return _userTable;}
			set { _userTable = value;}
		}

		public mmUserManager()
		{
			CacheDataAccessObjects = false;
			UserPKField = "UserPK";
			UserIDField = "UserID";
			PasswordField = "Password";
			UserTable = "Users";
			LanguageFKField = "LanguageFK";
			// UserTable is typed object, and "as string" yields null for a non-string value.
			// LoadUserById queries TableName, while the other queries use UserTable.
			TableName = UserTable as string;
		}

		#region Abstract Properties

		protected string UserPKField
		{
			get{ return _userPKField;}
			set{_userPKField = value;}
		}
		protected string UserIDField
		{
			get{ return _userIDField;}
			set{_userIDField = value;}
		}

		protected string PasswordField
		{
			get{ return _passwordField;}
			set{_passwordField = value;}
		}

		protected string LanguageFKField
		{
			get{ return _languageFKField;}
			set{_languageFKField = value;}
		}

		public virtual string AuthenticateUserCmd
		{
			get
			{
				mmDataAccessBase dataAccess = GetDataAccessObject();
				// This appends an AND clause to the no-password query, so the user ID placeholder
				// always precedes the password placeholder. When ParameterNameIncluded is false,
				// each placeholder is the prefix alone and matching goes by order.
				return AuthenticateUserNoPwdCmd + " AND " + PasswordField + " = " 
					+ dataAccess.ParameterPrefixChar 
					+ (dataAccess.ParameterNameIncluded ? PasswordField : "");
			}
		}
		public virtual string AuthenticateUserNoPwdCmd
		{
			get
			{
				mmDataAccessBase dataAccess = GetDataAccessObject();
				return "SELECT * FROM " + dataAccess.TableNameDelimitBegin 
					+ UserTable + dataAccess.TableNameDelimitEnd
					+ " WHERE " + UserIDField + " = " 
					+ dataAccess.ParameterPrefixChar 
					+ (dataAccess.ParameterNameIncluded ? UserIDField : "");
			}
		}
		#endregion

		public virtual bool AuthenticateUser(string userID, string password, string databaseKey, string userIDConnect,
			string passwordConnect)
		{
			// The connect credentials stay in UserID and Password. A matching user replaces them,
			// an unknown ID clears both, and an empty userID leaves them as set here.
			UserID = userIDConnect;
			Password = passwordConnect;
			return AuthenticateUser(userID, password, databaseKey);
		}
		
		public virtual bool AuthenticateUser(string userID, string password, string databaseKey)
		{
			// Find the employee with the specified userName, and see if the password is correct			
			bool isAuthenticated = false;
			DatabaseKey = databaseKey;
			// Earlier broken rules are cleared so that only this attempt's failure is reported.
			BusinessRuleObj.ClearAll();
			if (!mmString.Empty(userID))
			{
				// set up data source parameters
				var typedDatabase = GetDataAccessObject(databaseKey);
				var userIDParameter = 
					typedDatabase.CreateParameter(typedDatabase.ParameterPrefixChar 
						+ (typedDatabase.ParameterNameIncluded ? UserIDField : ""), userID);

				DataSet dataSetObj;
				if (mmString.Empty(password))
				{
					// With no password, the query filters on user ID only. The match is accepted
					// below only when the stored password column is empty.
					dataSetObj = GetDataSet(AuthenticateUserNoPwdCmd, "mmAuthorization", databaseKey, userIDParameter);
				}
				else
				{
					var passwordParameter = 
						typedDatabase.CreateParameter(typedDatabase.ParameterPrefixChar 
							+ (typedDatabase.ParameterNameIncluded ? PasswordField : ""), password);
					// The parameters are passed in the same order as the placeholders in
					// AuthenticateUserCmd.
					dataSetObj = GetDataSet(AuthenticateUserCmd, "mmAuthorization", databaseKey, userIDParameter, passwordParameter);
				}
				var tableObj = dataSetObj.Tables["mmAuthorization"];
				if (tableObj.Rows.Count > 0)
				{
					// save UserID and Password in object instance
					var rowObj = tableObj.Rows[0];
					UserID = userID;
					Password = password;
					UserPK = rowObj[UserPKField];

					if (mmAppBase.Localize) 
					{
						// Attempt to get the current language
						if (tableObj.Columns.Contains(LanguageFKField)) 
						{
							CurrentLanguage = rowObj[LanguageFKField];
							// A DBNull language falls back to the default language. When
							// localization is off or the column is absent, CurrentLanguage keeps
							// its previous value.
							if (CurrentLanguage == DBNull.Value) 
							{
								CurrentLanguage = mmAppBase.LanguageMgr.DefaultLanguage;
							}
						}
					}

					// If no password parameter was submitted to the select statement, must 
					// test the returned password for an empty string
					if (mmString.Empty(password))
					{
						var encryptedPassword = rowObj[PasswordField].ToString();
						if (mmString.Empty(encryptedPassword))
						{
							isAuthenticated = true;
						}
					}
					else
					{
						isAuthenticated = true;
					}
				}
				else
				{
					UserID = null;
					Password = null;
				}
			}

			if (!isAuthenticated)
			{
				// invalid user ID or password
				BusinessRuleObj.AddBrokenRule("Invalid User ID and Password");
			}

			// The cache is cleared on every outcome, including an empty user ID.
			mmAppBase.DatabaseMgr.ClearCache();
			return isAuthenticated;
		}

		public virtual bool AuthenticateUser(string userID, string password)
		{
			return AuthenticateUser(userID, password, mmAppBase.AppSettingsMgr.GetSetting("SecurityDatabaseKey"));
		}

		/// <summary>
		/// Loads a user irrespective of a password
		/// </summary>
		/// <param name="userId">The user id</param>
		/// <returns>True or False</returns>
		public virtual bool LoadUserById(string userId) 
		{
			// This uses the default data access object and the parameter name "UserId" rather than
			// UserIDField. The result is whatever StoreDataRow returns for the data set.
			var typedDatabase =GetDataAccessObject();
			var parameterObj = typedDatabase.CreateParameter(typedDatabase.ParameterPrefixChar 
				+ (typedDatabase.ParameterNameIncluded ? "UserId" : ""), userId);
            var dataSetObj = GetDataSet("Select * From " 
				+ typedDatabase.TableNameDelimitBegin + TableName + typedDatabase.TableNameDelimitEnd + " Where " 
				+ UserIDField + " = " 
				+ typedDatabase.ParameterPrefixChar 
				+ (typedDatabase.ParameterNameIncluded ? "UserId" : ""), TableName, parameterObj);

			return StoreDataRow(dataSetObj);
		}
		/// <summary>Gets the User Id of a user from its primary key regardless of password</summary>
		/// <param name="Pk">The user PK</param>
		/// <returns>The user ID, or an empty string</returns>
		public virtual string GetUserId(object Pk)
		{
			var userID = string.Empty;
			// A null key skips the query and returns an empty string, and so does a key with no
			// matching row. A found ID is trimmed.
			if (Pk != null)
			{
				var typedDatabase = GetDataAccessObject();
				var pkParameter = typedDatabase.CreateParameter(typedDatabase.ParameterPrefixChar 
					+ (typedDatabase.ParameterNameIncluded ? "Pk" : ""), Pk);
				var dataSetObj = GetDataSet("Select " + this.UserIDField + " From " 
					+ typedDatabase.TableNameDelimitBegin + this.UserTable + typedDatabase.TableNameDelimitEnd 
					+ " Where " + this.UserPKField 
					+ " = " + typedDatabase.ParameterPrefixChar 
					+ (typedDatabase.ParameterNameIncluded ? "Pk" : ""), "mmUserID",this.DatabaseKey, pkParameter);

				if (dataSetObj.Tables["mmUserID"].Rows.Count > 0)
				{
					userID = dataSetObj.Tables["mmUserID"].Rows[0][UserIDField].ToString().Trim();
				}

			}
			return userID;
		}

	}
}
