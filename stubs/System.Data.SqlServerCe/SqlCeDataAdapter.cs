// Stand-in for System.Data.SqlServerCe (SQL Server Compact): hands the work on to SQLite
// through Mono.Data.Sqlite.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
	/// <summary>
	/// Fill and Update come from DbDataAdapter, which runs the SqlCeCommands it is given.
	/// </summary>
	public sealed class SqlCeDataAdapter : DbDataAdapter
	{
		// SqlCeCommandBuilder listens here to make the commands an Update is missing.
		internal event EventHandler<RowUpdatingEventArgs> RowUpdating;

		protected override void OnRowUpdating(RowUpdatingEventArgs value)
		{
			if (RowUpdating != null) RowUpdating(this, value);
		}

		// A UNION's columns come from no one table, so, as with SQL CE, it fills without keys.
		protected override int Fill(DataSet dataSet, int startRecord, int maxRecords, string srcTable, IDbCommand command, CommandBehavior behavior)
		{
			MissingSchemaAction action = MissingSchemaAction;
			if (action == MissingSchemaAction.AddWithKey && Regex.IsMatch(command.CommandText, @"\bUNION\b", RegexOptions.IgnoreCase))
				MissingSchemaAction = MissingSchemaAction.Add;
			try
			{
				return base.Fill(dataSet, startRecord, maxRecords, srcTable, command, behavior);
			}
			finally
			{
				MissingSchemaAction = action;
			}
		}
	}

	/// <summary>
	/// Builds INSERT, UPDATE and DELETE from the adapter's select (DbCommandBuilder does the
	/// work from the SQLite reader's schema), with [bracketed] names and @pN parameters.
	/// </summary>
	public sealed class SqlCeCommandBuilder : DbCommandBuilder
	{
		public SqlCeCommandBuilder()
		{
			QuotePrefix = "[";
			QuoteSuffix = "]";
		}

		public SqlCeCommandBuilder(SqlCeDataAdapter adapter) : this()
		{
			DataAdapter = adapter;
		}

		// SQLite binds each value by its own type, so the schema row adds nothing; a type left
		// on the parameter from its earlier use in a rebuilt command is dropped.
		protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
		{
			parameter.ResetDbType();
		}

		protected override string GetParameterName(int parameterOrdinal) { return "@p" + parameterOrdinal; }
		protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
		protected override string GetParameterPlaceholder(int parameterOrdinal) { return "@p" + parameterOrdinal; }

		// Called with the current adapter when it is let go, with a new one when it is taken on.
		protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
		{
			SqlCeDataAdapter ce = (SqlCeDataAdapter)adapter;
			if (adapter == DataAdapter) ce.RowUpdating -= OnRowUpdating;
			else ce.RowUpdating += OnRowUpdating;
		}

		private void OnRowUpdating(object sender, RowUpdatingEventArgs e)
		{
			RowUpdatingHandler(e);
		}
	}
}
