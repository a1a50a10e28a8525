/*
 * Business object for the Security table, keyed by SecurityPK, using the security database key
 * when the application is running. It looks up one record by a Guid key through a parameterized
 * SELECT and returns that record's Description, or an empty string when DataRow is null.
 */
using System;
using System.Data;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;

namespace MiraLix.MM.Main.Security {
	/// <summary>
	/// Base Security Object
	/// </summary>
	public class mmSecurity : MiraLix.MM.Main.Business.ILBusinessObject {

	#region Inner Class Properties

		protected virtual string GetSecurityObjectByPKCmd {
			get {
				mmDataAccessBase oDAO = this.GetDataAccessObject();
					
				// The name follows the prefix only when the provider includes names. For example,
				// with prefix @ this ends "WHERE SecurityPK = @SecurityPK".
				return "SELECT * From " + oDAO.TableNameDelimitBegin
					+ this.TableName + oDAO.TableNameDelimitEnd + " WHERE " + this.PrimaryKey + " = "
					+ oDAO.ParameterPrefixChar + (oDAO.ParameterNameIncluded ? this.PrimaryKey : "");
			}
		}
	#endregion

	#region Fields

		protected DbType PrimaryKeyFieldType = DbType.String;
		
	#endregion

	#region Constructors
		/// <summary>
		/// Default Constructor
		/// </summary>
		public mmSecurity() : base() {
			if (mmAppBase.IsRunning) {
				this.DatabaseKey = mmAppBase.DatabaseMgr.GetSecurityDatabaseKey();
			}

			this.CacheDataAccessObjects = false;
			this.TableName = "Security";
			this.PrimaryKey = "SecurityPK";
			this.DescriptionField = "Description";
		}
	#endregion

	#region Set Application Security Object

		public virtual DataSet GetSecurityObjectByPK(System.Guid pk) {
			mmDataAccessBase oDAO = this.GetDataAccessObject();

			// This name must be built exactly as in the command text so the parameter binds. The
			// Guid is passed as its string form.
			IDbDataParameter oParamPK = oDAO.CreateParameter(oDAO.ParameterPrefixChar
				+ (oDAO.ParameterNameIncluded ? this.PrimaryKey : ""), pk.ToString());
			// The default DbType.String matches the string value. Subclasses can change this
			// protected field.
			oParamPK.DbType = this.PrimaryKeyFieldType;

			return this.GetDataSet(this.GetSecurityObjectByPKCmd,
				new IDbDataParameter[] {oParamPK});
		}

		public virtual string GetSecurityObjectDescription(System.Guid pk) {
			string description = "";

			DataSet oDataConnect = this.GetSecurityObjectByPK(pk);

			if (this.DataRow != null) {
				description = this.DataRow[this.DescriptionField].ToString();
			}

			return description;
		}
	#endregion
	}
}
