using System.Data;

using MiraLix.MM.Main.Data;

namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Business object that retrieves the rows of a picker's pick list.
	/// </summary>
	public class mmPickListBusinessObject : mmBusinessObject, ImmPickListBusinessObject
	{
		public mmPickListBusinessObject()
		{
			TableName = "PickList";
		}

		public virtual DataSet GetPickList(string command, CommandType cmdType, params IDbDataParameter[] parameters)
		{
			DataSet ds = mmAppBase.Factory.CreateDataSet();
			GetDataAccessObject().FillDataSet(ds, command, TableName, cmdType, parameters, true);
			DataSet = ds;
			return ds;
		}

		/// <summary>
		/// The pick list with the where clause added to a text command.
		/// </summary>
		public virtual DataSet GetPickList(string command, CommandType cmdType, string whereClause, params IDbDataParameter[] parameters)
		{
			if (cmdType == CommandType.Text && !mmString.Empty(whereClause))
				command += (command.ToLower().Contains(" where ") ? " AND " : " WHERE ") + whereClause;
			return GetPickList(command, cmdType, parameters);
		}

		public virtual void SetDatabaseKey(string databaseKey)
		{
			DatabaseKey = databaseKey;
		}
	}
}
