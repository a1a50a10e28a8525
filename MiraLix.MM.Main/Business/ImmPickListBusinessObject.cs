/*
 * Declares a pick-list source: a settable database key, its data access object, and DataSet
 * queries from a command, command type and parameters.
 */
using System.Data;
using MiraLix.MM.Main.Data;

namespace MiraLix.MM.Main.Business
{
	/// 
	/// Summary description for ImmPickListBusinessObject.
	/// 
	public interface ImmPickListBusinessObject
	{
		string			DatabaseKey {get;set;}
		mmDataAccessBase	GetDataAccessObject();
		DataSet			GetPickList(string command, CommandType cmdType, params IDbDataParameter[] parameters);
		DataSet			GetPickList(string command, CommandType cmdType, string whereClause, params IDbDataParameter[] parameters);
		void			SetDatabaseKey(string databaseKey);
	}
}
