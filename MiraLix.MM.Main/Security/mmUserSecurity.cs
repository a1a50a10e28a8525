using System;
using System.Data;

using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Exceptions;

namespace MiraLix.MM.Main.Security
{
	/// <summary>
	/// Summary description for mmUserSecurity.
	/// </summary>
	public class mmUserSecurity : ILBusinessObject
	{
		#region Declarations

		public string UserFKField;
		public string SecurityFKField;
		public string AccessLevelField;

		#endregion

		#region Properties

		public virtual string GetUserSecurityByPKCmd
		{ 
			get
			{
				mmDataAccessBase dao = this.GetDataAccessObject();

				// The parameter name is UserFKField, matching the parameter built in
				// GetUserSecurityByPK.
				return  GetAllUserSecurityCmd + " WHERE " + UserFKField + " = " + dao.ParameterPrefixChar + (dao.ParameterNameIncluded ? UserFKField : "");
			}
		}


		public virtual string GetAllUserSecurityCmd
		{ 
			get
			{
				mmDataAccessBase dao = this.GetDataAccessObject();

				return  "SELECT * FROM " + dao.TableNameDelimitBegin + TableName + dao.TableNameDelimitEnd;
			}
		}
		#endregion

		#region Constructors

		public mmUserSecurity()
		{

			if (mmAppBase.IsRunning)
			{
				DatabaseKey = mmAppBase.DatabaseMgr.GetSecurityDatabaseKey();
			}

			RetrieveAutoIncrementPK = true;
			CacheDataAccessObjects = false;

			TableName = "UserSecurity";
			PrimaryKey= "UserSecurityPK";
			ImmediateDelete = false;


			UserFKField = "UserFK";
			SecurityFKField = "SecurityFK";
			AccessLevelField = "AccessLevel";
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Retrieves user security for a given user based on PrimaryKey
		/// </summary>
		public virtual DataSet GetUserSecurityByPK(object userPK)
		{
			mmDataAccessBase dao = this.GetDataAccessObject();

			IDbDataParameter parameterUserFK = dao.CreateParameter(dao.ParameterPrefixChar + (dao.ParameterNameIncluded ? UserFKField : ""), userPK);

			return this.GetDataSet(GetUserSecurityByPKCmd, parameterUserFK);
		}


		/// <summary>
		/// Retrieves the UserSecurity table in its entirety
		/// </summary>
		public virtual DataSet GetAllUserSecurity()
		{
			return this.GetDataSet(GetAllUserSecurityCmd);
		}

		/// <summary>
		/// Set security access profile to secured user profile table
		/// </summary>
		public virtual void SetUserSecurity(object userPK, Guid securityPK, object accessLevel, DataSet ds)
		{
			//Convert the specified access level to a number
			mmSecurityAccessLevel accessLevelNew = mmAppBase.SecurityMgr.ConvertAccessLevel(accessLevel);

			//Get the existing access level
			mmSecurityAccessLevel accessLevelOld = mmAppBase.SecurityMgr.GetAccessLevel(userPK, securityPK);

			//If security has changed, apply the changeset to DataRow 
			if (accessLevelNew != accessLevelOld)
			{
				//Find the appropriate row in the changeset
				DataRow[] rows = ds.Tables[0].Select(UserFKField + " = " + userPK + " AND " + SecurityFKField + " = '" + securityPK +"'");

				// The old level comes from SecurityMgr, not from ds, so unsaved edits in ds are
				// not compared. The user key goes into the filter unquoted and the security key is
				// quoted. For example, user 5 gives "UserFK = 5 AND SecurityFK = '<guid>'". Only
				// the first matching row is updated.
				if (rows.Length > 0)
				{
					// Stores the raw accessLevel argument, not the converted enum.
					rows[0][AccessLevelField] = accessLevel;
				}
				else
				{
					//If not found, add it to the set
					NewRow(ds, ds.Tables[0].TableName);
					// These assignments rely on NewRow leaving the added row as the current
					// DataRow.
					DataRow[UserFKField] = userPK;
					DataRow[SecurityFKField] = securityPK.ToString();
					DataRow[AccessLevelField] = accessLevel;
				}
			}
		}

		/// <summary>
		/// Set security access profile to secured user profile form
		/// </summary>
		public virtual void SetUserFormSecurity(object userPK, Guid securityPK, bool editAccess, bool addAccess, bool deleteAccess, DataSet ds)
		{
			//Convert the specified access level to a number
			mmSecurityAccessFormLevel accessLevelNew = mmAppBase.SecurityMgr.ConvertAccessLevelForm(editAccess, addAccess, deleteAccess);

			//Get the existing access level
			mmSecurityAccessFormLevel accessLevelOld = mmAppBase.SecurityMgr.GetAccessLevelForm(userPK, securityPK);

			//If security has changed, apply the changeset to DataRow 
			if (accessLevelNew != accessLevelOld)
			{
				//Find the appropriate row in the changeset

				DataRow[] rows = ds.Tables[0].Select(UserFKField + " = " + userPK + " AND " + SecurityFKField + " = '" + securityPK +"'");
				// Unlike SetUserSecurity, this stores the converted form level.
				if (rows.Length > 0)
				{
					rows[0][AccessLevelField] = accessLevelNew;
				}
				else
				{
					//If not found, add it to the set
					NewRow(ds, ds.Tables[0].TableName);
					DataRow[UserFKField] = userPK;
					DataRow[SecurityFKField] = securityPK.ToString();
					DataRow[AccessLevelField] = accessLevelNew;
				}
			}
		}
		#endregion
	}
}
