using System;
using System.Data;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Business;

namespace MiraLix.MM.Main.Security
{
	/// <summary>
	/// Summary description for mmRoleSecurity.
	/// </summary>
	public class mmRoleSecurity : ILBusinessObject
	{
		#region Declarations

		public string AccessLevelField;
		public string RoleFKField;
		public string SecurityFKField;
		public string UserRolesTable;
		public string UserFKField;
		public string OrderDirective;

		private DbType _userFKFieldType = DbType.Object;

		#endregion

		#region Properties

		/// <summary>
		/// DbType.Object means "not set". On first read, the data access object's primary key type
		/// is taken and cached. Setting Object again brings back discovery.
		/// </summary>
		protected DbType UserFKFieldType
		{
			get 
			{	
				//Dynamically discover appropriate data type, if not manually set
				if (_userFKFieldType == DbType.Object)
				{
					mmDataAccessBase dao = this.GetDataAccessObject();
					_userFKFieldType = dao.PrimaryKeyFieldType;
				}
				return _userFKFieldType; 
			}

			set { _userFKFieldType = value; }
		}
		
		public virtual string GetRolesSecurityByUserCmd
		{ 
			get
			{
				mmDataAccessBase dao = this.GetDataAccessObject();

				// With default names this reads "...WHERE (RoleFK IN (SELECT RoleFK FROM UserRoles
				// WHERE UserFK = <prefix>UserFK)) ORDER BY SecurityFK, AccessLevel DESC". Within
				// each SecurityFK, the first row then holds the largest AccessLevel when the
				// direction is DESC, or the smallest when it is ASC.
				return GetAllRoleSecurityCmd + " WHERE (" + RoleFKField + " IN (SELECT " + RoleFKField + " FROM " + dao.TableNameDelimitBegin + UserRolesTable + dao.TableNameDelimitEnd + " WHERE " + UserFKField + " = " + dao.ParameterPrefixChar + (dao.ParameterNameIncluded ? UserFKField : "") + ")) ORDER BY " + SecurityFKField + ", " + AccessLevelField + " " + OrderDirective;
			}
		}


		public virtual string GetAllRoleSecurityCmd
		{ 
			get
			{
				mmDataAccessBase dao = this.GetDataAccessObject();

				return  "SELECT * FROM " + dao.TableNameDelimitBegin + TableName + dao.TableNameDelimitEnd;
			}
		}
		#endregion

		#region Constructors

		public mmRoleSecurity()
		{

			if (mmAppBase.IsRunning)
			{
				DatabaseKey = mmAppBase.DatabaseMgr.GetSecurityDatabaseKey();
			}

			RetrieveAutoIncrementPK = true;
			CacheDataAccessObjects = false;

			TableName = "RoleSecurity";
			PrimaryKey= "RoleSecurityPK";

			AccessLevelField = "AccessLevel";
			RoleFKField = "RoleFK";
			SecurityFKField = "SecurityFK";
			UserFKField = "UserFK";
			UserRolesTable = "UserRoles";
			// The direction is fixed when the object is created.
			OrderDirective = mmAppBase.UseMostPrivilegedRoleAccess ? "DESC" : "ASC";
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Retrieves role access for a given user based on UserPK.
		/// Derives PK from profile
		/// </summary>
		public virtual DataSet GetRolesSecurityByUser(object userPK)
		{
			//Convert primary key to appropriate datatype (mimimizes DbType casting issues with SQL Server)
			userPK = mmType.ConvertToDbType(userPK, UserFKFieldType);

			mmDataAccessBase dao = this.GetDataAccessObject();

			IDbDataParameter parameterUserFK = dao.CreateParameter(dao.ParameterPrefixChar + (dao.ParameterNameIncluded ? UserFKField : ""), userPK);

			//Neutralize effect of automatically set define param type that can lead to DBType issues in the WHERE clause
			parameterUserFK.DbType = UserFKFieldType;

			return this.GetDataSet(GetRolesSecurityByUserCmd, parameterUserFK);
		}

		/// <summary>
		/// Retrieves the RoleSecurity table in its entirety
		/// </summary>
		public virtual DataSet GetAllRoleSecurity()
		{
			return this.GetDataSet(GetAllRoleSecurityCmd);
		}

		/// <summary>
		/// Set security access profile to secured role profile form
		/// </summary>
		public virtual void SetRoleFormSecurity(object rolePK, string securityPK, bool editAccess, bool addAccess, bool deleteAccess, DataSet ds)
		{
			//Convert the specified access level to a number
			mmSecurityAccessFormLevel accessLevelNew = mmAppBase.SecurityMgr.ConvertAccessLevelForm(editAccess, addAccess, deleteAccess);

			//Find the appropriate row in the changeset

			DataRow[] rows = ds.Tables[0].Select(RoleFKField + " = " + rolePK + " AND " + SecurityFKField + " = '" + securityPK +"'");
			// A row at the default level is deleted rather than kept, so a missing row means
			// "default level".
			if (rows.Length > 0)
			{
				//If new value is default, delete the mashup
				if (accessLevelNew == mmAppBase.DefaultSecurityAccessFormLevel)
				{
					Delete(rows[0]);
				}
				else
				{
					// Written only when different, so rows that do not change are not marked
					// modified.
					if (accessLevelNew != (mmSecurityAccessFormLevel)rows[0][AccessLevelField])
					{
						rows[0][AccessLevelField] = accessLevelNew;
					}
				}
			}
			else
			{
                //Add role security mashup to the changeset
				//Only add record to datastore if new value is not default security access
				if (accessLevelNew != mmAppBase.DefaultSecurityAccessFormLevel)
				{
					// With no row and a default level, nothing is added.
					NewRow(ds, ds.Tables[0].TableName);
					DataRow[RoleFKField] = rolePK;
					DataRow[SecurityFKField] = securityPK;
					DataRow[AccessLevelField] = accessLevelNew;
				}
			}
		}

		/// <summary>
		/// Set security access profile to secured role profile table
		/// </summary>
		public virtual void SetRoleSecurity(object rolePK, string securityPK, object accessLevel, DataSet ds)
		{
			//Convert the specified access level to a number
			mmSecurityAccessLevel accessLevelNew = mmAppBase.SecurityMgr.ConvertAccessLevel(accessLevel);

			//Find the appropriate row in the changeset

			DataRow[] rows = ds.Tables[0].Select(RoleFKField + " = " + rolePK + " AND " + SecurityFKField + " = '" + securityPK +"'");
			if (rows.Length > 0)
			{
				//If new value is default, delete the mashup
				if (accessLevelNew == mmAppBase.DefaultSecurityAccessLevel)
				{
					Delete(rows[0]);
				}
				else
				{
					// Compares converted levels but stores the raw accessLevel argument.
					if (accessLevelNew != mmAppBase.SecurityMgr.ConvertAccessLevel(rows[0][AccessLevelField]))
					{
						rows[0][AccessLevelField] = accessLevel;
					}
				}
			}
			else
			{
                //Add role security mashup to the changeset
				//Only add record to datastore if new value is not default security access
				if (accessLevelNew != mmAppBase.DefaultSecurityAccessLevel)
				{
					NewRow(ds, ds.Tables[0].TableName);
					DataRow[RoleFKField] = rolePK;
					DataRow[SecurityFKField] = securityPK;
					DataRow[AccessLevelField] = accessLevel;
				}
			}
		}
		#endregion
	}
}
