// Stand-in for System.Data.SqlServerCe (SQL Server Compact): hands the work on to SQLite
// through Mono.Data.Sqlite.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	/// <summary>
	/// A connection to a database file, e.g. "Data Source=BriravelCE.sdf", kept as a SQLite file.
	/// </summary>
	public sealed class SqlCeConnection : DbConnection
	{
		internal readonly SqliteConnection Inner = new SqliteConnection();
		private string connectionString = "";

		public SqlCeConnection()
		{
		}

		public SqlCeConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		/// <summary>
		/// Keeps the string as given; SQLite gets only the file, since it knows none of the other
		/// keys (Password, Max Database Size, ...) and has no encryption.
		/// </summary>
		public override string ConnectionString
		{
			get { return connectionString; }
			set
			{
				connectionString = value ?? "";
				string file = DataSourceOf(connectionString);
				SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
				if (file != null) sqlite.DataSource = file;
				Inner.ConnectionString = sqlite.ConnectionString;
			}
		}

		public override string Database { get { return Inner.Database; } }
		public override string DataSource { get { return Inner.DataSource; } }
		public override string ServerVersion { get { return Inner.ServerVersion; } }
		public override ConnectionState State { get { return Inner.State; } }

		public override void ChangeDatabase(string databaseName)
		{
			Inner.ChangeDatabase(databaseName);
		}

		public override void Open()
		{
			Inner.Open();
		}

		public override void Close()
		{
			Inner.Close();
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return new SqlCeTransaction(this, Inner.BeginTransaction(isolationLevel));
		}

		protected override DbCommand CreateDbCommand()
		{
			SqlCeCommand command = new SqlCeCommand();
			command.Connection = this;
			return command;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Inner.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The file a connection string names, or null when it names none.
		/// </summary>
		internal static string DataSourceOf(string connectionString)
		{
			DbConnectionStringBuilder keys = new DbConnectionStringBuilder();
			keys.ConnectionString = connectionString ?? "";
			object file;
			return keys.TryGetValue("Data Source", out file) ? (string)file : null;
		}
	}
}
