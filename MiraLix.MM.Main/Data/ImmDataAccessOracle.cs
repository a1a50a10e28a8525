/*
 * Declares internal factory methods for Oracle commands, connections, data adapters and
 * parameters, plus a named ref-cursor parameter returned as OracleParameter.
 */
using System.Data;
using System.Data.OracleClient;

namespace MiraLix.MM.Main.Data
{
  internal interface ImmDataAccessOracle
  {
    IDbCommand CreateCommand(string cmdText);
    IDbConnection CreateConnection();
    IDataAdapter CreateDataAdapter(string command, IDbConnection connection);
    IDbCommand CreateInsertCommand();
    IDbDataParameter CreateParameter();
    OracleParameter CreateRefCursorParameter(string paramName);
  }
}
