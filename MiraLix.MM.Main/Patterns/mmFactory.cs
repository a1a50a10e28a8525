/*
 * Creates the framework's managers, data-access, business and security objects through virtual
 * methods, so a subclass can override one method to supply its own type while callers stay
 * unchanged. Most methods just construct the named type. CreateDataAccessObject picks a
 * data-access class from a name string, and CreatePersistenceManager returns null instead of an
 * instance.
 */
using System;

using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Managers;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Exceptions;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Patterns
{
	public class mmFactory
	{
		public virtual mmApplicationLog CreateApplicationLog(string appName)
			{return new mmApplicationLog(appName);}

		public virtual mmAppSettingsManager CreateAppSettingsManager()
			{return new mmAppSettingsManager();}

		public virtual MiraLix.MM.Main.Business.mmBusinessRule CreateBusinessRule(MiraLix.MM.Main.Business.ImmBusinessRuleHost host)
			{return new MiraLix.MM.Main.Business.mmBusinessRule(host);}

		public virtual mmBusinessSettingsManager CreateBusinessSettingsManager()
			{return new mmBusinessSettingsManager();}

		public virtual mmConcurrencyExceptionMessage CreateConcurrencyExceptionMsg()
			{return new mmConcurrencyExceptionMessage();}

		/// <summary>
		/// Matches the class name without regard to case, so "DataAccessOracle" and
		/// "dataaccessoracle" both reach CreateDataAccessOracle. Any unknown name gives the SQL
		/// Server object, and a null name throws at ToLower.
		/// </summary>
		public virtual mmDataAccessBase CreateDataAccessObject(string dataAccessClass)
		{
			mmDataAccessBase da = null;

			switch(dataAccessClass.ToLower())
			{
				case "dataaccesssql":
					da = CreateDataAccessSql();
					break;
				case "dataaccessoracle":
					da = CreateDataAccessOracle();
					break;
				case "dataaccessoledb":
					da = CreateDataAccessOleDb();
					break;
				// Unlike the other cases, this one constructs mmDataAccessSqlCe directly, so no
				// overridable Create method stands between the name and the type.
				case "mmdataaccesssqlce":
					da = new mmDataAccessSqlCe();
					break;
				default:
					// Default to SQL Server
					da = CreateDataAccessSql();
					break;
			}

			return da;
		}

		// Generic Data Access Object request
		public virtual mmDataAccessSql CreateDataAccessSql()
			{return new mmDataAccessSql();}

		public virtual mmDataAccessOleDb CreateDataAccessOleDb()
			{return new mmDataAccessOleDb();}

		public virtual mmDataAccessOracle CreateDataAccessOracle()
			{return new mmDataAccessOracle();}

		public virtual mmDataSet CreateDataSet()
			{return new mmDataSet();}

		public virtual mmDatabaseManager CreateDatabaseManager()
			{return new mmDatabaseManager();}

		public virtual mmFactoryGeneric CreateGenericFactory()
			{return new mmFactoryGeneric();}

		public virtual mmLanguageManager CreateLanguageManager()
			{return new mmLanguageManager();}

		public virtual mmMessageManager CreateMessageManager()
			{return new mmMessageManager();}

		/// <summary>
		/// Callers get null unless a subclass overrides this to return a concrete persistence
		/// manager.
		/// </summary>
		public virtual mmPersistenceManagerBase CreatePersistenceManager()
		{
			// Don't instantiate base class
			return null;
		}

		public virtual mmPickListBusinessObject CreatePickListBusinessObject()
			{return new mmPickListBusinessObject();}

		public virtual mmSecurityManager CreateSecurityManager()
			{return new mmSecurityManager();}

		public virtual mmRole CreateRoleObject()
			{return new mmRole();}

		public virtual mmRoleSecurity CreateRoleSecurityObject()
			{return new mmRoleSecurity();}

		public virtual mmSecurity CreateSecurityObject()
			{return new mmSecurity();}

		public virtual mmUser CreateUserObject()
			{return new mmUser();}

		public virtual mmUserSecurity CreateUserSecurityObject()
			{return new mmUserSecurity();}

		public virtual mmUserManager CreateUserManager()
			{return new mmUserManager();}
	}
}
