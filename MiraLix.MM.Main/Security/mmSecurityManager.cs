/*
 * Resolves access levels for controls and form security items from user-level and role-level
 * security rows held in DataSets. A lookup starts from the instance default and returns a matching
 * user row outright. Otherwise it takes the first role row after sorting by OrderBy, then applies
 * a role-default rule through GetUserRoleDefaultAccess or GetUserRoleDefaultFormAccess.
 * RegisterUser fills the cached sets that SetControlAccess and the single-argument GetAccessLevel
 * read, while GetAccessLevel(userPK, securityID) keeps its own per-user cache. The
 * ConvertAccessLevel and ConvertAccessLevelForm overloads map stored integer codes to the enums.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace MiraLix.MM.Main.Security 
{
	public class mmSecurityManager
	{
		#region Members

		/// <summary>
		/// Cache key for dsUserSecurityByPK and dsRoleSecurityByUser, used only by
		/// GetAccessLevel(userPK, securityID).
		/// </summary>
		protected object CurrentUserPK = null;
		protected DataSet dsUserSecurityByPK = null;
		protected DataSet dsRoleSecurityByUser = null;
		public mmUser oUser = null;
		public mmRole oRole = null;
		protected mmUserSecurity oUserSecurity = null;
		protected mmRoleSecurity oRoleSecurity = null;
		/// <summary>
		/// RegisterUser fills dsUserSecurity and dsRoleSecurity and sets each to null when it found
		/// no rows; dsUserRoles is also replaced on every full GetAccessLevel or GetAccessLevelForm
		/// call.
		/// </summary>
		protected DataSet dsUserSecurity = null;
		protected DataSet dsRoleSecurity = null;
		protected DataSet dsUserRoles = null;
		mmSecurityAccessLevel _defaultSecurityAccessLevel;
		mmSecurityAccessFormLevel _defaultSecurityAccessLevelForm;
		/// <summary>
		/// Sort direction for the access level column when several rows match: DESC puts the
		/// highest stored level first, ASC the lowest. It is set once, by whichever default setter
		/// runs first.
		/// </summary>
		protected string OrderBy = null;

		#endregion
		#region Business Properties
		public mmSecurityAccessLevel DefaultSecurityAccessLevel
		{
			get{return this._defaultSecurityAccessLevel;}
			set
			{
				this._defaultSecurityAccessLevel = value;
				if(this.OrderBy == null)
				{
					// Most privileged role access sorts descending, so foundRows[0] holds the most
					// permissive level.
					this.OrderBy = (mmAppBase.UseMostPrivilegedRoleAccess ? "DESC" : "ASC");
				}
			}
		}
		public mmSecurityAccessFormLevel DefaultSecurityAccessFormLevel
		{
			get{return this._defaultSecurityAccessLevelForm;}
			set
			{
				this._defaultSecurityAccessLevelForm = value;
				if(this.OrderBy == null)
				{
					this.OrderBy = (mmAppBase.UseMostPrivilegedRoleAccess ? "DESC" : "ASC");					
				}
			}
		}
		#endregion

		#region Constructors

		public mmSecurityManager()
		{
			// The default setters run first so OrderBy is fixed before any lookup; the factory
			// objects then supply the table and field names used in every Select expression.
			this.DefaultSecurityAccessLevel = mmAppBase.DefaultSecurityAccessLevel;
			this.DefaultSecurityAccessFormLevel = mmAppBase.DefaultSecurityAccessFormLevel;
			this.oUser = mmAppBase.Factory.CreateUserObject();
			this.oRole = mmAppBase.Factory.CreateRoleObject();
			this.oUserSecurity = mmAppBase.Factory.CreateUserSecurityObject();
			this.oRoleSecurity = mmAppBase.Factory.CreateRoleSecurityObject();
		}

		#endregion

		#region Other public methods

		// overloads that use the application defaults
		public virtual void SetControlAccess(ImmSecurityBase control)
		{
			// Reads the sets cached by RegisterUser. Before any registration both are null, so no
			// user or role row is found and the instance default goes into the role-default step.
			mmSecurityAccessLevel AccessLevel = this.GetAccessLevel(control.ControlID);
			control.AccessLevel = AccessLevel;
		}

		//used within other GetAccessLevel() methods to determine if the user is 
		// a member of any role that doesn't have security specificied for the 
		// specified security object
		protected mmSecurityAccessLevel GetUserRoleDefaultAccess(System.Guid securityID, 
			DataSet dsRoleSecurity, DataSet dsUserRoles, mmSecurityAccessLevel level)
		{
			// Returns level unchanged unless some role of the user has no row for this security
			// item, in which case the application default wins. For roles 5 and 7 with a row only
			// for role 5, role 7 triggers the default and the loop stops.
			mmSecurityAccessLevel result = level;
			DataRowCollection rows = dsUserRoles.Tables[this.oRole.TableName].Rows;
			foreach(DataRow thisUserRow in rows)
			{
				DataRow[] roleRows = dsRoleSecurity.Tables[0].Select(this.oRoleSecurity.SecurityFKField 
					+ " = '" + securityID.ToString() + "' AND " + this.oRoleSecurity.RoleFKField + " = " + thisUserRow[this.oRole.PrimaryKey]);
				if(roleRows.Length == 0)
				{
					result = mmAppBase.DefaultSecurityAccessLevel;
					break;
				}
			}
			return result;
		}
		//used within other GetAccessLevelForm() methods to determine if the user is 
		// a member of any role that doesn't have security specificied for the 
		// specified security object
		protected mmSecurityAccessFormLevel GetUserRoleDefaultFormAccess(System.Guid securityID, 
			DataSet dsRoleSecurity, DataSet dsUserRoles, mmSecurityAccessFormLevel level)
		{
			// Form counterpart of GetUserRoleDefaultAccess: level survives only when every role
			// has a row for the item.
			mmSecurityAccessFormLevel result = level;
			DataRowCollection rows = dsUserRoles.Tables[this.oRole.TableName].Rows;
			foreach(DataRow thisUserRow in rows)
			{
				// With no role security at all, no role has a row for the item.
				DataRow[] roleRows = dsRoleSecurity == null ? new DataRow[0] : dsRoleSecurity.Tables[0].Select(this.oRoleSecurity.SecurityFKField 
					+ " = '" + securityID.ToString() + "' AND " + this.oRoleSecurity.RoleFKField + " = " + thisUserRow[this.oRole.PrimaryKey]);
				if(roleRows.Length == 0)
				{
					result = mmAppBase.DefaultSecurityAccessFormLevel;
					break;
				}
			}
			return result;
		}
		
		//pass in the data sets containing the security settings to use
		public virtual mmSecurityAccessLevel GetAccessLevel(System.Guid securityID, 
			DataSet dsUserSecurity, DataSet dsRoleSecurity)
		{
			// Role membership for the later role-default step comes from mmAppBase.UserMgr.UserPK.
			return this.GetAccessLevel(mmAppBase.UserMgr.UserPK, securityID, 
				dsUserSecurity, dsRoleSecurity);
		}
		//uses cached data sets to improve perfomance
		public virtual mmSecurityAccessLevel GetAccessLevel(object userPK, 
			System.Guid securityID)
		{
			// Reloads both sets and remembers userPK whenever it is not the same object as
			// CurrentUserPK; repeated calls with that same object reuse the loaded sets.
			if(userPK != this.CurrentUserPK)
			{
				this.CurrentUserPK = userPK;
				this.dsUserSecurityByPK = this.oUserSecurity.GetUserSecurityByPK(userPK);
				this.dsRoleSecurityByUser = this.oRoleSecurity.GetRolesSecurityByUser(userPK);
			}
			return this.GetAccessLevel(userPK, securityID, 
				this.dsUserSecurityByPK, this.dsRoleSecurityByUser);
		}
		//uses cached security data sets to improve performance
		public virtual mmSecurityAccessLevel GetAccessLevel(System.Guid securityID)
		{
			return this.GetAccessLevel(securityID, 
				this.dsUserSecurity, this.dsRoleSecurity);
		}

		public virtual mmSecurityAccessLevel GetAccessLevel(object userPK, 
			System.Guid securityID, DataSet dsUserSecurity, DataSet dsRoleSecurity)
		{
			// The lookup starts from the instance default, and a matching user row returns at
			// once. Otherwise the first role row after sorting sets the result, and finally the
			// role-default rule may move it toward the application default.
			mmSecurityAccessLevel Result = this.DefaultSecurityAccessLevel;
			DataRow[] foundRows = null;
			//lookup security for this user for this control
			if(dsUserSecurity != null && dsUserSecurity.Tables[0].Rows.Count > 0)
			{
				string expr = "";
				if(userPK != null)
				{
					// With a null userPK, the user set is searched by security ID alone.
					expr = oUserSecurity.UserFKField + " = " + userPK.ToString() + " AND ";
				}
				foundRows = dsUserSecurity.Tables[0].Select(expr + this.oUserSecurity.SecurityFKField 
					+ " = '" + securityID.ToString() + "'", this.oUserSecurity.AccessLevelField + " " + this.OrderBy);
				if(foundRows.Length > 0)
				{
					return this.ConvertAccessLevel(foundRows[0][oUserSecurity.AccessLevelField]);
				}
			}
			//lookup security for this user's roles for this control
			if(dsRoleSecurity != null && dsRoleSecurity.Tables[0].Rows.Count > 0)
			{
				// Role rows are matched by security ID only, so dsRoleSecurity must already be
				// limited to the user's roles, as the filterRoleSecurity overload produces.
				foundRows = dsRoleSecurity.Tables[0].Select(this.oRoleSecurity.SecurityFKField 
					+ " = '" + securityID.ToString() + "'", this.oRoleSecurity.AccessLevelField + " " + this.OrderBy);
				if(foundRows.Length > 0)
				{
					Result = this.ConvertAccessLevel(foundRows[0][this.oRoleSecurity.AccessLevelField]);
				}
			}

			//if role security is more restrictive but only applies to some users,
			// applies to all users otherwise
			//that is, if the role security setting is not part of the defaults
			// (e.g. none). 
			int UserResult = this.ConvertAccessLevel(Result);
			// Side effect: replaces the cached dsUserRoles with this user's roles.
			this.dsUserRoles = oRole.GetUserRoles(userPK);
			if(mmAppBase.UseMostPrivilegedRoleAccess)
			{
				// Example with default ReadOnly (2): under most privileged access, a Disabled (1)
				// result is below 2, so any role of the user with no row lifts it to ReadOnly.
				// Under least privileged access, a Full (3) result above 2 is lowered the same
				// way. Equal levels are kept.
				if(UserResult < this.ConvertAccessLevel(mmAppBase.DefaultSecurityAccessLevel))
				{
					Result = this.GetUserRoleDefaultAccess(
						securityID, dsRoleSecurity, dsUserRoles, Result);
				}
			}
			else
			{
				if(UserResult > this.ConvertAccessLevel(mmAppBase.DefaultSecurityAccessLevel))
				{
					Result = this.GetUserRoleDefaultAccess(
						securityID, dsRoleSecurity, dsUserRoles, Result);
				}
			}
			return Result;		
		}
		public virtual mmSecurityAccessLevel GetAccessLevel(object userPK, 
			System.Guid securityID, DataSet dsUserSecurity, DataSet dsRoleSecurity,
			bool filterRoleSecurity)
		{
			// dsRoleSecurity must not be null when filtering, since it is cloned and searched.
			if(filterRoleSecurity)
			{
				// Clone copies the schema only. For each of the user's roles, only the first
				// security row of this security item is copied in.
				DataSet dsUserRoleSecurity = dsRoleSecurity.Clone();
				DataSet userRoles = this.oRole.GetUserRoles(userPK);
				foreach (DataRow roleRow in userRoles.Tables[0].Rows)
				{
					DataRow[] newRoleRow = dsRoleSecurity.Tables[0].Select(this.oRoleSecurity.RoleFKField 
						+ " = " + roleRow[this.oRole.PrimaryKey].ToString() + " AND " + this.oRoleSecurity.SecurityFKField
						+ " = '" + securityID.ToString() + "'");
					if(newRoleRow.Length > 0)
					{
						int columnCount = newRoleRow[0].Table.Columns.Count;
						DataRow row = dsUserRoleSecurity.Tables[0].NewRow();
						for(int colIndex = 0; colIndex < columnCount; colIndex++)
						{
							// Values are copied column by column because a row that belongs to one
							// table cannot be added to another.
							row[colIndex] = newRoleRow[0][colIndex];
						}  
						dsUserRoleSecurity.Tables[0].Rows.Add(row);
					}
				}
				dsRoleSecurity = dsUserRoleSecurity;
			}
			return this.GetAccessLevel(userPK, securityID, dsUserSecurity, dsRoleSecurity);
		}
		public virtual mmSecurityAccessFormLevel GetAccessLevelForm(object userPK, 
			System.Guid securityID, DataSet dsUserSecurity, DataSet dsRoleSecurity)
		{
			// Same lookup order as GetAccessLevel, with stored values read as flag combinations
			// through ConvertAccessLevelForm.
			mmSecurityAccessFormLevel Result = this.DefaultSecurityAccessFormLevel;
			DataRow[] foundRows = null;
			//lookup security for this user for this security item
			if(dsUserSecurity != null && dsUserSecurity.Tables[0].Rows.Count > 0)
			{
				string expr = "";
				if(userPK != null)
				{
					expr = oUserSecurity.UserFKField + " = " + userPK.ToString() + " AND ";
				}
				foundRows = dsUserSecurity.Tables[0].Select(expr + this.oUserSecurity.SecurityFKField 
					+ " = '" + securityID.ToString() + "'", this.oUserSecurity.AccessLevelField + " " + this.OrderBy);
				if(foundRows.Length > 0)
				{
					return this.ConvertAccessLevelForm(foundRows[0][oUserSecurity.AccessLevelField]);
				}
			}
			//lookup security for this user's roles for this control
			if(dsRoleSecurity != null && dsRoleSecurity.Tables[0].Rows.Count > 0)
			{
				foundRows = dsRoleSecurity.Tables[0].Select(this.oRoleSecurity.SecurityFKField 
					+ " = '" + securityID.ToString() + "'", this.oRoleSecurity.AccessLevelField + " " + this.OrderBy);
				if(foundRows.Length > 0)
				{
					Result = this.ConvertAccessLevelForm(foundRows[0][this.oRoleSecurity.AccessLevelField]);
				}
			}

			//if role security is more restrictive but only applies to some users,
			// applies to all users otherwise
			//that is, if the role security setting is not part of the defaults
			// (none, new, edit, delete). 
			this.dsUserRoles = oRole.GetUserRoles(userPK);
			// ControlResult equals Result when every role has a row for the item, and otherwise
			// equals the application default form level.
			mmSecurityAccessFormLevel ControlResult = this.GetUserRoleDefaultFormAccess(
				securityID, dsRoleSecurity, dsUserRoles, Result);
			if(mmAppBase.UseMostPrivilegedRoleAccess)
			{
				// Most privileged access keeps each of Edit, Add and Delete that either value has:
				// Result Edit and ControlResult Add give Edit|Add.
				if((Result & mmSecurityAccessFormLevel.Edit) 
					== mmSecurityAccessFormLevel.Edit || (ControlResult 
					& mmSecurityAccessFormLevel.Edit) == mmSecurityAccessFormLevel.Edit)
				{
					Result |= mmSecurityAccessFormLevel.Edit;
				}
				if((Result & mmSecurityAccessFormLevel.Add) 
					== mmSecurityAccessFormLevel.Add || (ControlResult 
					& mmSecurityAccessFormLevel.Add) == mmSecurityAccessFormLevel.Add)
				{
					Result |= mmSecurityAccessFormLevel.Add;
				}
				if((Result & mmSecurityAccessFormLevel.Delete) 
					== mmSecurityAccessFormLevel.Delete || (ControlResult 
					& mmSecurityAccessFormLevel.Delete) == mmSecurityAccessFormLevel.Delete)
				{
					Result |= mmSecurityAccessFormLevel.Delete;
				}
			}
			else
			{
				// Otherwise a flag survives only when both values have it: Result Edit|Add and
				// ControlResult Edit give Edit.
				if((Result 
					& mmSecurityAccessFormLevel.Edit) 
					!= mmSecurityAccessFormLevel.Edit || (ControlResult
					& mmSecurityAccessFormLevel.Edit) 
					!= mmSecurityAccessFormLevel.Edit)
				{
					Result &= ~mmSecurityAccessFormLevel.Edit;
				}
				if((Result & mmSecurityAccessFormLevel.Add) 
					!= mmSecurityAccessFormLevel.Add || (ControlResult 
					& mmSecurityAccessFormLevel.Add) 
					!= mmSecurityAccessFormLevel.Add)
				{
					Result &= ~mmSecurityAccessFormLevel.Add;
				}
				if((Result & mmSecurityAccessFormLevel.Delete) 
					!= mmSecurityAccessFormLevel.Delete || (ControlResult 
					& mmSecurityAccessFormLevel.Delete) 
					!= mmSecurityAccessFormLevel.Delete)
				{
					Result &= ~mmSecurityAccessFormLevel.Delete;
				}
			}
			return Result;		
		}
		public virtual mmSecurityAccessFormLevel GetAccessLevelForm(object userPK, 
			System.Guid securityID, DataSet dsUserSecurity, DataSet dsRoleSecurity,
			bool filterRoleSecurity)
		{
			if(filterRoleSecurity)
			{
				// Same role filtering as the GetAccessLevel overload with filterRoleSecurity,
				// applied before the form lookup.
				DataSet dsUserRoleSecurity = dsRoleSecurity.Clone();
				DataSet userRoles = this.oRole.GetUserRoles(userPK);
				foreach (DataRow roleRow in userRoles.Tables[0].Rows)
				{
					DataRow[] newRoleRow = dsRoleSecurity.Tables[0].Select(this.oRoleSecurity.RoleFKField 
						+ " = " + roleRow[this.oRole.PrimaryKey].ToString() + " AND " + this.oRoleSecurity.SecurityFKField
						+ " = '" + securityID.ToString() + "'");
					if(newRoleRow.Length > 0)
					{
						int columnCount = newRoleRow[0].Table.Columns.Count;
						DataRow row = dsUserRoleSecurity.Tables[0].NewRow();
						for(int colIndex = 0; colIndex < columnCount; colIndex++)
						{
							row[colIndex] = newRoleRow[0][colIndex];
						}  
						dsUserRoleSecurity.Tables[0].Rows.Add(row);
					}
				}
				dsRoleSecurity = dsUserRoleSecurity;
			}
			return this.GetAccessLevelForm(userPK, securityID, dsUserSecurity, 
				dsRoleSecurity);
		}

		
		//This method doesn't use the cached settings
		public virtual mmSecurityAccessFormLevel GetAccessLevelForm(object userPK,
			System.Guid securityID)
		{
			// Fetches fresh user and role sets on every call and leaves both security caches
			// untouched, though the full overload still replaces dsUserRoles.
			return this.GetAccessLevelForm(userPK, securityID, this.oUserSecurity.GetUserSecurityByPK(userPK), 
				this.oRoleSecurity.GetRolesSecurityByUser(userPK));
		}

		public virtual mmSecurityAccessLevel GetUserRolesAccessLevel(object userPK, 
			System.Guid securityID)
		{
			DataSet dsRoleSecurityByUser = this.oRoleSecurity.GetRolesSecurityByUser(
				userPK);
			// An empty role set becomes null so the role lookup is skipped; the user set is always
			// null here.
			if(dsRoleSecurityByUser.Tables[0].Rows.Count == 0)
				dsRoleSecurityByUser = null;
			return this.GetAccessLevel(
				securityID, null, dsRoleSecurityByUser);
		}

		public virtual mmSecurityAccessLevel ConvertAccessLevel(object setting)
		{
			// Convert.ToInt16 throws when the value is not numeric or lies outside the Int16
			// range.
			mmSecurityAccessLevel Result;
			// Stored values 0, 1 and 2 map to None, Disabled and ReadOnly. Any other value is
			// treated as Full.
			switch (Convert.ToInt16(setting))
			{
				case 0 :
					Result = mmSecurityAccessLevel.None;
					break;
				case 1 :
					Result = mmSecurityAccessLevel.Disabled;
					break;
				case 2 :
					Result = mmSecurityAccessLevel.ReadOnly;
					break;
				default:
					Result = mmSecurityAccessLevel.Full;
					break;
			}
			return Result;
		}
		/// <summary>
		/// The stored value of a level, the higher the more access; Full is 3, the value that
		/// ConvertAccessLevel(object) reads as Full. A level with no stored value returns -1.
		/// </summary>
		public virtual int ConvertAccessLevel(mmSecurityAccessLevel setting)
		{
			int result = -1;
			switch (setting)
			{
				case mmSecurityAccessLevel.None :
					result = 0;
					break;
				case mmSecurityAccessLevel.Disabled :
					result = 1;
					break;
				case mmSecurityAccessLevel.ReadOnly :
					result = 2;
					break;
				case mmSecurityAccessLevel.Full :
					result = 3;
					break;
			}
			return result;
		}
		public virtual mmSecurityAccessFormLevel ConvertAccessLevelForm(object access)
		{
			mmSecurityAccessFormLevel Result = mmSecurityAccessFormLevel.None;
			// The stored value is read as a sum of Edit 1, Add 2 and Delete 4, so 3 is Edit|Add
			// and 7 is all three; values not listed leave None. The unboxing cast needs a boxed
			// int, so a value boxed as another numeric type throws InvalidCastException.
			switch ((int)access)
			{
				case 0 :
					Result = mmSecurityAccessFormLevel.None;
					break;
				case 1 :
					Result = mmSecurityAccessFormLevel.Edit;
					break;
				case 2 :
					Result = mmSecurityAccessFormLevel.Add;
					break;
				case 3 :
					Result = mmSecurityAccessFormLevel.Edit | mmSecurityAccessFormLevel.Add;
					break;
				case 4 :
					Result = mmSecurityAccessFormLevel.Delete;
					break;
				case 6 :
					Result = mmSecurityAccessFormLevel.Add | mmSecurityAccessFormLevel.Delete;
					break;
				case 7 :
					Result = mmSecurityAccessFormLevel.Edit | mmSecurityAccessFormLevel.Add | mmSecurityAccessFormLevel.Delete;
					break;
			}
			return Result;
		}
		/// <summary>
		/// The edit, add and delete flags map to the Edit, Add and Delete bits
		/// respectively.
		/// </summary>
		public virtual mmSecurityAccessFormLevel ConvertAccessLevelForm(
			bool editAccess, bool addAccess, bool deleteAccess)
		{
			mmSecurityAccessFormLevel Result = 
				mmSecurityAccessFormLevel.None;
			if(editAccess)
			{
				Result |= mmSecurityAccessFormLevel.Edit;
			}
			if(addAccess)
			{
				Result |= mmSecurityAccessFormLevel.Add;
			}
			if(deleteAccess)
			{
				Result |= mmSecurityAccessFormLevel.Delete;
			}
			return Result;
		}

		public virtual void RegisterUser(string userID, string password)
		{
			// When no row matches the credentials nothing is reloaded, so caches from a previously
			// registered user stay in place.
			DataSet ds = this.oUser.GetUserByIdAndPassword(userID, password);
			if(ds.Tables[0].Rows.Count > 0)
			{
				// The key is taken through GetPrimaryKeyValue with the table's name, and a null
				// key registers nobody.
				object pk = this.oUser.GetPrimaryKeyValue(ds.Tables[0].TableName);
				if(pk != null)
				{
					this.RegisterUser(pk);
				}
			}
		} 
		public virtual void RegisterUser(object userPK)
		{
			// Each set is looked up in the table named by its factory object; a set with no rows
			// becomes null so later lookups skip that source.
			this.dsUserSecurity = this.oUserSecurity.GetUserSecurityByPK(userPK);
			if(this.dsUserSecurity.Tables[this.oUserSecurity.TableName].Rows.Count == 0)
			{
				this.dsUserSecurity = null;
			}
			this.dsRoleSecurity = this.oRoleSecurity.GetRolesSecurityByUser(userPK);
			if(this.dsRoleSecurity.Tables[this.oRoleSecurity.TableName].Rows.Count == 0)
			{
				this.dsRoleSecurity = null;
			}
			this.dsUserRoles = this.oRole.GetUserRoles(userPK);
			if(this.dsUserRoles.Tables[this.oRole.TableName].Rows.Count == 0)
			{
				this.dsUserRoles = null;
			}
		}
		#endregion
	}
}
