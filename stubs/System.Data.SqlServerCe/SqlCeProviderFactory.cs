// Stand-in for System.Data.SqlServerCe (SQL Server Compact): hands the work on to SQLite
// through Mono.Data.Sqlite.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
	/// <summary>
	/// Hands out this provider's objects to code written against System.Data.Common.
	/// </summary>
	public sealed class SqlCeProviderFactory : DbProviderFactory
	{
		public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

		public override DbCommand CreateCommand() { return new SqlCeCommand(); }
		public override DbCommandBuilder CreateCommandBuilder() { return new SqlCeCommandBuilder(); }
		public override DbConnection CreateConnection() { return new SqlCeConnection(); }
		public override DbDataAdapter CreateDataAdapter() { return new SqlCeDataAdapter(); }
		public override DbParameter CreateParameter() { return new SqlCeParameter(); }
	}
}
