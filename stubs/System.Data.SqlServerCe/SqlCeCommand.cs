// Stand-in for System.Data.SqlServerCe (SQL Server Compact): hands the work on to SQLite
// through Mono.Data.Sqlite.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	/// <summary>
	/// Keeps the T-SQL text and parameters it is given; each execution hands them on to a SQLite
	/// command, the text turned into SQLite's dialect by SqlCeDialect.
	/// </summary>
	public sealed class SqlCeCommand : DbCommand, ICloneable
	{
		private readonly SqliteCommand inner = new SqliteCommand();
		private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();
		private string commandText = "";
		private SqlCeConnection connection;
		private SqlCeTransaction transaction;

		public SqlCeCommand()
		{
		}

		public SqlCeCommand(string commandText)
		{
			CommandText = commandText;
		}

		public override string CommandText
		{
			get { return commandText; }
			set { commandText = value ?? ""; }
		}

		public override int CommandTimeout
		{
			get { return inner.CommandTimeout; }
			set { inner.CommandTimeout = value; }
		}

		public override CommandType CommandType
		{
			get { return inner.CommandType; }
			set { inner.CommandType = value; }
		}

		public override UpdateRowSource UpdatedRowSource
		{
			get { return inner.UpdatedRowSource; }
			set { inner.UpdatedRowSource = value; }
		}

		public override bool DesignTimeVisible { get; set; }

		protected override DbConnection DbConnection
		{
			get { return connection; }
			set { connection = (SqlCeConnection)value; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return transaction; }
			set { transaction = (SqlCeTransaction)value; }
		}

		protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

		public override void Cancel()
		{
			inner.Cancel();
		}

		protected override DbParameter CreateDbParameter()
		{
			return new SqlCeParameter();
		}

		public override void Prepare()
		{
			Bind().Prepare();
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return Bind().ExecuteReader(behavior);
		}

		public override int ExecuteNonQuery()
		{
			return Bind().ExecuteNonQuery();
		}

		public override object ExecuteScalar()
		{
			return Bind().ExecuteScalar();
		}

		public object Clone()
		{
			SqlCeCommand copy = new SqlCeCommand(commandText);
			copy.connection = connection;
			copy.transaction = transaction;
			copy.CommandType = CommandType;
			copy.CommandTimeout = CommandTimeout;
			copy.UpdatedRowSource = UpdatedRowSource;
			foreach (SqlCeParameter parameter in parameters) copy.parameters.Add(parameter.Clone());
			return copy;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) inner.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Puts connection, transaction, translated text and parameters on the SQLite command. A
		/// parameter without a DbType of its own is bound by the type of its value.
		/// </summary>
		private SqliteCommand Bind()
		{
			inner.Connection = connection == null ? null : connection.Inner;
			// SQLite's command looks a null transaction's connection up when it has none itself.
			if (connection != null) inner.Transaction = transaction == null ? null : transaction.Inner;
			inner.CommandText = SqlCeDialect.Translate(commandText);
			inner.Parameters.Clear();
			foreach (SqlCeParameter parameter in parameters)
			{
				SqliteParameter sqlite = new SqliteParameter(parameter.ParameterName, parameter.Value);
				if (parameter.GivenDbType.HasValue) sqlite.DbType = parameter.GivenDbType.Value;
				inner.Parameters.Add(sqlite);
			}
			return inner;
		}
	}
}
