/*
 * Business object for security roles and the link table that ties users to roles. It lists all
 * roles, a user's member and non-member roles, adds or removes single links, and brings a user's
 * links in line with a chosen set of roles. SQL text is built from configurable table and field
 * names plus the data-access object's delimiters and parameter prefix, and each incoming key is
 * converted to a lazily resolved DbType. HookPostGetData gives the loaded tables primary keys and
 * registers sorted DataViews.
 */
using System;
using System.Data;

namespace MiraLix.MM.Main.Security
{
	public class mmRole : MiraLix.MM.Main.Business.ILBusinessObject
	{
		/// <summary>
		/// These are the table and field names used in the generated SQL. The constructor sets
		/// their defaults, and they are read each time a command is built.
		/// </summary>
		public string UserRolesTable;
		public string NonMemberTable;
		public string RoleFKField;
		public string UserFKField;
		public string UserRolePKField;

		/// <summary>
		/// DbType.Object marks the type as not yet known. The first read asks the data-access
		/// object for its primary key type and keeps the answer, so assigning any other DbType
		/// skips that lookup.
		/// </summary>
		protected DbType PrimaryKeyFieldType
		{
			get
			{
				if(_primaryKeyFieldType == DbType.Object)
				{
					MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
						_primaryKeyFieldType = da.PrimaryKeyFieldType;
				}

				return _primaryKeyFieldType;
			}
			set
			{
				_primaryKeyFieldType = value;
			}
		}

		/// <summary>
		/// Until it is assigned, this falls back to the data-access primary key type, as
		/// UserFKFieldType and PrimaryKeyFieldType do.
		/// </summary>
		protected DbType RoleFKFieldType
		{
			get
			{
				if(_roleFKFieldType == DbType.Object)
				{
					MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
						_roleFKFieldType = da.PrimaryKeyFieldType;
				}

				return _roleFKFieldType;
			}
			set
			{
				_roleFKFieldType = value;
			}
		}

		protected DbType UserFKFieldType
		{
			get
			{
				if(_userFKFieldType == DbType.Object)
				{
					MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
						_userFKFieldType = da.PrimaryKeyFieldType;
				}

				return _userFKFieldType;
			}
			set
			{
				_userFKFieldType = value;
			}
		}

		protected virtual string DeleteUserRolesCmd
		{
			get
			{
				MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
				return "DELETE FROM " + da.TableNameDelimitBegin + UserRolesTable + da.TableNameDelimitEnd +
					" WHERE " + UserFKField + " = " + da.ParameterPrefixChar + (da.ParameterNameIncluded ? UserFKField : "");
			}
		}

		protected virtual string GetAllRolesCmd
		{
			get
			{
				MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
				return "SELECT * From " + da.TableNameDelimitBegin + TableName + da.TableNameDelimitEnd;
			}
		}

		protected virtual string GetRoleByPKCmd
		{
			get
			{
				MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
				return "SELECT * From " + da.TableNameDelimitBegin + TableName + da.TableNameDelimitEnd +
					" WHERE " + PrimaryKey + " = " + da.ParameterPrefixChar + (da.ParameterNameIncluded ? PrimaryKey : "");
			}
		}

		/// <summary>
		/// Selects the roles whose key appears among the RoleFK values linked to one user. The user
		/// key is its only parameter.
		/// </summary>
		protected virtual string GetUserRolesCmd
		{
			get
			{
				MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
				return "SELECT * From " + da.TableNameDelimitBegin + TableName + da.TableNameDelimitEnd +
					" WHERE " + PrimaryKey + " IN (SELECT " + RoleFKField + " FROM " + da.TableNameDelimitBegin + 
					UserRolesTable + da.TableNameDelimitEnd +
					" WHERE " + UserFKField + " = " + da.ParameterPrefixChar + (da.ParameterNameIncluded ? UserFKField : "") +
					")";
			}
		}

		/// <summary>
		/// Uses the same subquery as GetUserRolesCmd but with NOT IN, which yields the roles the
		/// user is not linked to.
		/// </summary>
		protected virtual string GetUserNonMemberRolesCmd
		{
			get
			{
				MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
				return "SELECT * FROM " + da.TableNameDelimitBegin + TableName + da.TableNameDelimitEnd +
					" WHERE " + PrimaryKey + " NOT IN (SELECT " + RoleFKField + " FROM " + da.TableNameDelimitBegin + 
					UserRolesTable + da.TableNameDelimitEnd +
					" WHERE " + UserFKField + " = " + da.ParameterPrefixChar + (da.ParameterNameIncluded ? UserFKField : "") +
					")";
			}
		}

		protected virtual string GetUserRolesLinkCmd
		{
			get
			{
				MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
				return "SELECT * FROM " + da.TableNameDelimitBegin + UserRolesTable + da.TableNameDelimitEnd +
					" WHERE " + UserFKField + " = " + da.ParameterPrefixChar + (da.ParameterNameIncluded ? UserFKField : "");
			}
		}

		private DbType _primaryKeyFieldType = DbType.Object;
		private DbType _roleFKFieldType = DbType.Object;
		private DbType _userFKFieldType = DbType.Object;

		public mmRole() : base()
		{
			// The security database key is read from the database manager only while the
			// application is running.
			if(mmAppBase.IsRunning)
				DatabaseKey = mmAppBase.DatabaseMgr.GetSecurityDatabaseKey();

			RetrieveAutoIncrementPK = true;
			CacheDataAccessObjects = false;

			TableName = "Roles";
			PrimaryKey = "RolePK";
			DescriptionField = "Description";
			UserRolesTable = "UserRoles";
			UserRolePKField = "UserRolesPK";
			RoleFKField = "RoleFK";
			UserFKField = "UserFK";
			NonMemberTable = "NonMembership";
			SetRequiredFieldsFromDataSet = false;

			UpdateSelectStatement = "SELECT * FROM " + PhysicalDbcObjectName;
		}

		// Methods
		public virtual bool AddUserToRole(Object userPK, Object rolePK)
		{
			// If either key is empty by mmType.IsEmpty, nothing is written and false is returned.
			if(!mmType.IsEmpty(userPK) && !mmType.IsEmpty(rolePK))
			{
				// Each key is converted to its link column's DbType, and the parameter is given
				// the same DbType, so the value and the parameter type agree.
				userPK = mmType.ConvertToDbType(userPK, UserFKFieldType);
				rolePK = mmType.ConvertToDbType(rolePK, RoleFKFieldType);
				MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
				IDbDataParameter pUserFK = da.CreateParameter(da.ParameterPrefixChar + (da.ParameterNameIncluded ? UserFKField : ""), userPK);
				pUserFK.DbType = UserFKFieldType;
				IDbDataParameter pRoleFK = da.CreateParameter(da.ParameterPrefixChar + (da.ParameterNameIncluded ? RoleFKField : ""), rolePK);
				pRoleFK.DbType = RoleFKFieldType;
				// {0} is filled with the link table and {1},{2} with the two field names, used
				// both as columns and, when names are included, after the prefix. For example,
				// with @ the statement is insert into UserRoles(UserFK,RoleFK) values
				// (@UserFK,@RoleFK).
				string sql = String.Format("insert into {0}({1},{2}) values (" + da.ParameterPrefixChar + (da.ParameterNameIncluded ? "{1}" : "") + "," + da.ParameterPrefixChar + (da.ParameterNameIncluded ? "{2}" : "") + ")",
					UserRolesTable, UserFKField, RoleFKField);
				// Any result of zero or more counts as success, so a statement that affects no row
				// still returns true.
				if(ExecNonQuery(sql, pUserFK, pRoleFK) > -1)
					return true;
			}

			return false;
		}

		public virtual bool RemoveUserFromRole(Object userPK, Object rolePK)
		{
			if(!mmType.IsEmpty(userPK) && !mmType.IsEmpty(rolePK))
			{
				userPK = mmType.ConvertToDbType(userPK, UserFKFieldType);
				rolePK = mmType.ConvertToDbType(rolePK, RoleFKFieldType);
				MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
				IDbDataParameter pUserFK = da.CreateParameter(da.ParameterPrefixChar + (da.ParameterNameIncluded ? UserFKField : ""), userPK);
				pUserFK.DbType = UserFKFieldType;
				IDbDataParameter pRoleFK = da.CreateParameter(da.ParameterPrefixChar + (da.ParameterNameIncluded ? RoleFKField : ""), rolePK);
				pRoleFK.DbType = RoleFKFieldType;
				// Deletes only the link row matching both keys. The parameters are built the same
				// way as in AddUserToRole.
				string sql  = String.Format("delete from {0} where {1}=" + da.ParameterPrefixChar + (da.ParameterNameIncluded ? "{1}" : "") + " and {2}=" + da.ParameterPrefixChar + (da.ParameterNameIncluded ? "{2}" : ""),
					UserRolesTable, UserFKField, RoleFKField);
				if(ExecNonQuery(sql, pUserFK, pRoleFK) > -1)
					return true;
			}

			return false;
		}

		/// <summary>
		/// The key is converted to the roles table's key type before the base delete runs.
		/// </summary>
		public override bool Delete(Object primaryKeyValue)
		{
			primaryKeyValue = mmType.ConvertToDbType(primaryKeyValue, PrimaryKeyFieldType);

			return base.Delete (primaryKeyValue);
		}

		/// <summary>
		/// Removes every link row for the user. Unlike the add and remove methods, it does not
		/// check the key for empty first.
		/// </summary>
		public virtual void DeleteUserRoles(Object userPK)
		{
			userPK = mmType.ConvertToDbType(userPK, UserFKFieldType);
			MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
			IDbDataParameter pUserFK = da.CreateParameter(da.ParameterPrefixChar + (da.ParameterNameIncluded ? UserFKField : ""), userPK);
			pUserFK.DbType = UserFKFieldType;
			string sql = DeleteUserRolesCmd;

			ExecNonQuery(sql, pUserFK);
		}

		public virtual DataSet GetAllRoles()
		{
			return GetDataSet(GetAllRolesCmd);
		}

		public virtual DataSet GetRoleByPK(Object rolePK)
		{
			rolePK = mmType.ConvertToDbType(rolePK, RoleFKFieldType);
			MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
			IDbDataParameter pRolePK = da.CreateParameter(da.ParameterPrefixChar + (da.ParameterNameIncluded ? PrimaryKey : ""), rolePK);
			pRolePK.DbType = PrimaryKeyFieldType;
			string sql = GetRoleByPKCmd;

			return GetDataSet(sql, pRolePK);
		}
		
		/// <summary>
		/// Returns null, not an empty DataSet, when the key is empty or DBNull. Otherwise the
		/// user's roles are filled into the current DataSet, and that DataSet is returned.
		/// </summary>
		public virtual DataSet GetUserRoles(Object userPK)
		{
			DataSet ds = null;

			if(!mmType.IsEmpty(userPK) && userPK != DBNull.Value)
			{
				userPK = mmType.ConvertToDbType(userPK, UserFKFieldType);
				MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
				IDbDataParameter pUserFK = da.CreateParameter(da.ParameterPrefixChar + (da.ParameterNameIncluded ? UserFKField : ""), userPK);
				pUserFK.DbType = UserFKFieldType;
				FillDataSet(GetCurrentDataSet(), GetUserRolesCmd, pUserFK);
				ds = GetCurrentDataSet();
			}

			return ds;
		}

		public virtual DataSet GetUserNonMemberRoles(Object userPK)
		{
			DataSet ds = null;

			if(!mmType.IsEmpty(userPK) && userPK != DBNull.Value)
			{
				userPK = mmType.ConvertToDbType(userPK, UserFKFieldType);
				MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
				IDbDataParameter pUserFK = da.CreateParameter(da.ParameterPrefixChar + (da.ParameterNameIncluded ? UserFKField : ""), userPK);
				pUserFK.DbType = UserFKFieldType;
				// The rows go into NonMemberTable, apart from the roles table, and HookPostGetData
				// keys that table on the role key.
				FillDataSet(GetCurrentDataSet(), GetUserNonMemberRolesCmd, NonMemberTable, pUserFK);
				ds = GetCurrentDataSet();
			}

			return ds;
		}

		/// <summary>
		/// Loads the user's link rows into UserRolesTable and returns the current DataSet;
		/// UpdateUserRoles edits and saves that DataSet.
		/// </summary>
		public virtual DataSet GetUserRolesLink(Object userPK)
		{
			userPK = mmType.ConvertToDbType(userPK, UserFKFieldType);
			MiraLix.MM.Main.Data.mmDataAccessBase da = GetDataAccessObject();
			IDbDataParameter pUserFK = da.CreateParameter(da.ParameterPrefixChar + (da.ParameterNameIncluded ? UserFKField : ""), userPK);
			pUserFK.DbType = UserFKFieldType;
			GetDataSet(GetUserRolesLinkCmd, UserRolesTable, pUserFK);
			return GetCurrentDataSet();
		}
		
		public override bool LoadRow(Object pk)
		{
			pk = mmType.ConvertToDbType(pk, PrimaryKeyFieldType);
			return base.LoadRow (pk);
		}

		/// <summary>
		/// Makes the user's links match dtUserRoles. Links whose role is absent from the table are
		/// deleted, and roles not yet linked get new rows. Nothing happens for a null table or a
		/// DBNull key.
		/// </summary>
		public virtual void UpdateUserRoles(Object userPK, DataTable dtUserRoles)
		{
			if(dtUserRoles != null && userPK != DBNull.Value)
			{
				userPK = mmType.ConvertToDbType(userPK, UserFKFieldType);
				// Work on a copy of the passed table
				DataTable dt = dtUserRoles.Copy();
				DataSet ds = GetUserRolesLink(userPK);
				DataRow row = null;
				// i advances only past kept rows, so the loop ends only if each Delete call
				// removes its row from this table.
				int i = 0;

				// Delete items that are unselected or removed
				while(i < ds.Tables[0].Rows.Count)
				{
					// Find row in new table
					row = dt.Rows.Find(ds.Tables[0].Rows[i][RoleFKField]);
					
					// Rows.Find needs a primary key on the copied table; DataTable.Copy keeps the
					// key of the table passed in.
					if(row == null)
					{
						// Delete the user role link row
						Delete(ds.Tables[0].Rows[i][UserRolePKField], UserRolesTable);
					}
					else
					{
						// Goto next row
						i++;
					}
				}

				// Add new rows not in DataSet
				foreach(DataRow dr in dt.Rows)
				{
					Object pk = GetPrimaryKeyValue(dr);
					
					// Add only if not already linked to the user
					DataRow[] rowMatch = ds.Tables[UserRolesTable].Select(RoleFKField + " = '" + Convert.ToString(pk).Replace("'", "''") + "'");
					
					// Single quotes in the key are doubled so they stay inside the filter's string
					// literal; for example, key 5 gives RoleFK = '5'. No match means the role is
					// not yet linked.
					if(rowMatch.Length == 0)
					{
						DataRow newRow = NewRow(ds, UserRolesTable);
						newRow[UserFKField] = userPK;
						newRow[RoleFKField] = pk;
					}
				}
				SaveDataSet(ds, UserRolesTable);
			}
		}

		/// <summary>
		/// Runs after data is loaded. It gives each of the three known tables a primary key if it
		/// lacks one, so Rows.Find can search it, and it registers a sorted DataView for every
		/// table except the link table.
		/// </summary>
		protected override void HookPostGetData()
		{
			if(CurrentTableName == TableName)
			{
				DataTable dt = DataSet.Tables[TableName];

				// Ensure a primary key on the roles table
				if(dt.PrimaryKey.Length == 0 && !mmString.Empty(PrimaryKey))
					dt.PrimaryKey = new DataColumn[]{dt.Columns[PrimaryKey]};
			}
			else if(CurrentTableName == UserRolesTable)
			{
				DataTable dt = DataSet.Tables[UserRolesTable];

				// Ensure a primary key on the user roles table
				if(dt.PrimaryKey.Length == 0 && !mmString.Empty(UserRolePKField))
					dt.PrimaryKey = new DataColumn[]{dt.Columns[UserRolePKField]};
			}
			else if(CurrentTableName == NonMemberTable)
			{
				DataTable dt = DataSet.Tables[NonMemberTable];

				// Ensure a primary key on the non-member table
				if(dt.PrimaryKey.Length == 0 && !mmString.Empty(PrimaryKey))
					dt.PrimaryKey = new DataColumn[]{dt.Columns[PrimaryKey]};
			}

			// Create the dataview
			if(CurrentTableName != UserRolesTable)
			{
				// Create the dataview
				Data.mmDataSet ds = (Data.mmDataSet) GetCurrentDataSet();
				// Views are named "dv" plus the table name, for example dvRoles, and a view is
				// created only when none exists under that name.
				DataView dv = ds.GetDataView("dv" + CurrentTableName, CurrentTableName);

				if(dv == null)
				{
					dv = new DataView(ds.Tables[CurrentTableName]);

					// A single DescriptionField takes precedence. Otherwise the DescriptionFields
					// are joined with commas, so the fields Name and Code give the sort "Name,
					// Code".
					if(!mmString.Empty(DescriptionField))
						dv.Sort = DescriptionField;
					else if(DescriptionFields != null && DescriptionFields.Length > 0)
					{
						// Sort by the indicated description fields
						string sortText = "";

						foreach(string descriptionFieldName in DescriptionFields)
						{
							if(sortText != "")
								sortText += ", ";

							sortText += descriptionFieldName;
						}

						dv.Sort = sortText;
					}

					ds.AddDataView(dv, "dv" + CurrentTableName, CurrentTableName);
				}
			}
		}

		/// <summary>
		/// Supplies mmRoleRules, which makes the description fields required.
		/// </summary>
		protected override MiraLix.MM.Main.Business.mmBusinessRule CreateBusinessRuleObject()
		{
			return new mmRoleRules(this);
		}
	}
}
