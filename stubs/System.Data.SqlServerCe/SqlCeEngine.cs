// Stand-in for System.Data.SqlServerCe (SQL Server Compact): hands the work on to SQLite
// through Mono.Data.Sqlite.
using System;

namespace System.Data.SqlServerCe
{
	/// <summary>
	/// Maintenance of a database file.
	/// </summary>
	public sealed class SqlCeEngine : IDisposable
	{
		private readonly string connectionString;

		public SqlCeEngine(string connectionString)
		{
			this.connectionString = connectionString;
		}

		/// <summary>
		/// Writes a compacted copy to the file the destination string names (SQLite's VACUUM
		/// INTO, which refuses an existing file), or compacts in place when it names none.
		/// </summary>
		public void Compact(string destConnectionString)
		{
			string destination = SqlCeConnection.DataSourceOf(destConnectionString);
			using (SqlCeConnection connection = new SqlCeConnection(connectionString))
			{
				SqlCeCommand vacuum = new SqlCeCommand("VACUUM");
				vacuum.Connection = connection;
				if (destination != null)
				{
					vacuum.CommandText = "VACUUM INTO @file";
					vacuum.Parameters.Add(new SqlCeParameter("@file", destination));
				}
				connection.Open();
				vacuum.ExecuteNonQuery();
			}
		}

		public void Dispose()
		{
		}
	}
}
