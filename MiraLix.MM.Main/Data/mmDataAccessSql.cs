using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Xml;

namespace MiraLix.MM.Main.Data
{
	/// <summary>
	/// SQL Server data access. All work goes through the System.Data.Common base classes, and the
	/// provider's objects come from ProviderFactory, so a subclass for another provider of the
	/// same dialect (mmDataAccessSqlCe) only hands out its own factory.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class mmDataAccessSql : mmDataAccessBase
	{
		#region Abstract & Virtual Property Implementations
		public override string ConcatChar { get; set; } = "+";

		/// <summary>
		/// Named parameters: SQL is written with "@Name".
		/// </summary>
		public override string ParameterPrefixChar { get; set; } = "@";
		public override bool ParameterNameIncluded { get; set; } = true;
		public override DbType PrimaryKeyFieldType { get; set; } = DbType.Int32;
		public override char TableNameDelimitBegin { get; set; } = '[';
		public override char TableNameDelimitEnd { get; set; } = ']';
		public override bool SupportsStoredProcedures { get; set; } = true;
		public override bool SupportsRefreshData { get; set; } = true;

		/// <summary>
		/// Read once from a connection of its own, then kept.
		/// </summary>
		private string _databaseVersion = null;
		public override string DatabaseVersion
		{
			get
			{
				if(_databaseVersion == null)
				{
					DbConnection conn = CreateSqlConnection();
					conn.Open();
					_databaseVersion = conn.ServerVersion;
					conn.Close();
				}
				return(_databaseVersion);
			}
		}
		#endregion

		#region Class Fields & Accessor Properties
		/// <summary>
		/// Source of the provider's connection, command, adapter, builder and parameter objects.
		/// </summary>
		protected virtual DbProviderFactory ProviderFactory
		{
			get{return(SqlClientFactory.Instance);}
		}

		/// <summary>
		/// Shared connection, set lazily by the fill, save and transaction methods.
		/// </summary>
		protected DbConnection Connection;

		/// <summary>
		/// Transaction set by TransactionBegin; every command created meanwhile joins it.
		/// </summary>
		protected DbTransaction Transaction;

		protected string PrimaryKeyName = "";

		/// <summary>
		/// Adapter used by SaveDataSet and GetEmptyDataSet; replacing it drops the cached command
		/// builder, so commands are always built from the current adapter's select.
		/// </summary>
		private DbDataAdapter _dataAdapter = null;
		public virtual DbDataAdapter DataAdapter
		{
			get{return _dataAdapter;}
			set
			{
				_dataAdapter = value;
				CommandBuilder = null;
			}
		}

		private DbCommandBuilder _commandBuilder = null;
		protected virtual DbCommandBuilder CommandBuilder
		{
			get
			{
				if(_commandBuilder == null) _commandBuilder = CreateCommandBuilder(DataAdapter);
				return(_commandBuilder);
			}
			set{_commandBuilder = value;}
		}
		#endregion

		#region Miscellaneous Methods
		/// <summary>
		/// Appends a select of the new identity value under the primary key's name; SaveDataSet
		/// has the adapter copy it into the inserted row.
		/// </summary>
		public override string ConfigureInsertForAutoIncrement(string insertCommand)
		{
			return(insertCommand + "; SELECT SCOPE_IDENTITY() AS " + TableNameDelimitBegin + PrimaryKeyName + TableNameDelimitEnd);
		}

		/// <summary>
		/// Provider types are SQL Server type names, which mmType maps.
		/// </summary>
		public override string ConvertDbTypeStringToDotNetTypeString(object providerDataType, bool nullable,
			mmDotNetLanguage language, bool formalNotation)
		{
			return(mmType.ConvertDbTypeStringToDotNetTypeString(Convert.ToString(providerDataType), nullable, language, formalNotation));
		}

		/// <summary>
		/// New rows of the table get keys -1, -2, ... so none can equal a key the database hands
		/// back for an inserted row.
		/// </summary>
		protected virtual void SetClientAutoIncrement(DataTable table)
		{
			foreach(DataColumn column in table.Columns)
			{
				if(column.AutoIncrement)
				{
					// Step first, and the seed set twice, so the next key starts afresh at -1
					// rather than from the keys already loaded.
					column.AutoIncrementStep = -1;
					column.AutoIncrementSeed = 0;
					column.AutoIncrementSeed = -1;
				}
			}
		}

		/// <summary>
		/// Runs a schema query into a table, on the shared connection when there is one.
		/// </summary>
		protected DataTable GetSchemaList(string command, params IDbDataParameter[] dataParms)
		{
			IDbCommand cmd = CreateCommand(command, Connection == null ? CreateSqlConnection() : Connection);
			foreach(IDbDataParameter p in dataParms) cmd.Parameters.Add(p);
			DataTable dt = new DataTable();
			((DbDataAdapter)CreateDataAdapter(cmd)).Fill(dt);
			return(dt);
		}
		#endregion

		#region Create Methods
		public override IDbCommand CreateCommand(string cmdText)
		{
			DbCommand cmd = ProviderFactory.CreateCommand();
			cmd.CommandText = cmdText;
			if(Transaction != null) cmd.Transaction = Transaction;
			return(cmd);
		}

		public override IDbCommand CreateCommand(string cmdText, IDbConnection connection)
		{
			IDbCommand cmd = CreateCommand(cmdText);
			cmd.Connection = connection;
			return(cmd);
		}

		public override DbCommandBuilder CreateCommandBuilder(IDbDataAdapter dataAdapter)
		{
			DbCommandBuilder builder = ProviderFactory.CreateCommandBuilder();
			builder.DataAdapter = (DbDataAdapter)dataAdapter;
			return(builder);
		}

		public override IDbConnection CreateConnection()
		{
			return(CreateSqlConnection());
		}

		public virtual DbConnection CreateSqlConnection()
		{
			DbConnection conn = ProviderFactory.CreateConnection();
			conn.ConnectionString = ConnectionString;
			return(conn);
		}

		public override IDataAdapter CreateDataAdapter()
		{
			return(ProviderFactory.CreateDataAdapter());
		}

		public override IDataAdapter CreateDataAdapter(IDbCommand command)
		{
			DbDataAdapter dataAdapter = (DbDataAdapter)CreateDataAdapter();
			dataAdapter.SelectCommand = (DbCommand)command;
			return(dataAdapter);
		}

		public override IDataAdapter CreateDataAdapter(string command, IDbConnection connection)
		{
			return(CreateDataAdapter(CreateCommand(command, connection)));
		}

		public override IDbCommand CreateDeleteCommand()
		{
			return(CommandBuilder.GetDeleteCommand());
		}

		public override IDbCommand CreateInsertCommand()
		{
			return(CommandBuilder.GetInsertCommand());
		}

		public override IDbCommand CreateUpdateCommand()
		{
			return(CommandBuilder.GetUpdateCommand());
		}

		public override IDbDataParameter CreateParameter()
		{
			return(ProviderFactory.CreateParameter());
		}

		public override IDbDataParameter CreateParameter(string name, object value)
		{
			IDbDataParameter p = CreateParameter();
			p.ParameterName = name;
			p.Value = value;
			return(p);
		}

		public override IDbCommand CreateUpdateSelectCommand()
		{
			// Null when no update select statement is set.
			return(UpdateSelectStatement != "" ? CreateCommand(UpdateSelectStatement) : null);
		}
		#endregion

		#region Execute Methods
		/// <summary>
		/// The reader keeps the connection open; the caller closes it.
		/// </summary>
		public override XmlReader ExecXmlReader(string command)
		{
			SqlCommand cmd = (SqlCommand)CreateCommand(command, OpenConnection());
			cmd.CommandTimeout = CommandTimeout;
			return(cmd.ExecuteXmlReader());
		}

		/// <summary>
		/// Runs each batch of a script; batches are separated by lines holding only GO.
		/// </summary>
		public override void ExecSqlScript(string script)
		{
			foreach(string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
			{
				if(batch.Trim().Length > 0) ExecNonQuery(batch);
			}
		}
		#endregion

		#region Fill, Get, GetList Methods
		public override void FillDataSet(DataSet ds, IDbDataAdapter dbAdapter, string tableName, bool clearOnFill)
		{
			CurrentTableName = tableName;

			// A command without a connection gets the shared one.
			if(dbAdapter.SelectCommand.Connection == null)
			{
				if(Connection == null) Connection = CreateSqlConnection();
				dbAdapter.SelectCommand.Connection = Connection;
			}
			dbAdapter.SelectCommand.CommandTimeout = CommandTimeout;
			// Key information lets the command builder make update and delete statements.
			dbAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			if(ParameterTranslation) TranslateParameters(dbAdapter.SelectCommand);

			if(clearOnFill && ds.Tables[tableName] != null) ds.Tables[tableName].Clear();

			DbDataAdapter adapter = (DbDataAdapter)dbAdapter;
			if(!mmString.Empty(tableName))
				adapter.Fill(ds, tableName);
			else
			{
				adapter.Fill(ds);
				tableName = ds.Tables[0].TableName;
			}
			SaveSelectCommand(ds, tableName, dbAdapter);
			SetClientAutoIncrement(ds.Tables[tableName]);
		}

		public override void FillDataSet(DataSet ds, IDbCommand command, string tableName, bool clearOnFill)
		{
			FillDataSet(ds, (IDbDataAdapter)CreateDataAdapter(command), tableName, clearOnFill);
		}

		public override void FillDataSet(DataSet ds, string command, string tableName, CommandType cmdType,
			IDbDataParameter[] dataParms, bool clearOnFill)
		{
			IDbCommand cmd = CreateCommand(command, Connection);
			cmd.CommandType = cmdType;
			if(dataParms != null)
			{
				foreach(IDbDataParameter p in dataParms) cmd.Parameters.Add(p);
			}
			FillDataSet(ds, cmd, tableName, clearOnFill);
		}

		public override IDbConnection GetConnection()
		{
			return(Connection);
		}

		public override IDbTransaction GetTransaction()
		{
			return(Transaction);
		}

		public override bool IsTransactionInProgress()
		{
			return(Transaction != null);
		}

		/// <summary>
		/// Builds the table's structure, without rows, from the command or from SELECT * on the
		/// physical object.
		/// </summary>
		public override DataSet GetEmptyDataSet(DataSet ds, string tableName, string physicalDbcObjectName, string command)
		{
			if(ds == null) ds = mmAppBase.Factory.CreateDataSet();
			CurrentTableName = tableName;
			if(mmString.Empty(command)) command = "SELECT * FROM " + TableNameDelimitBegin + physicalDbcObjectName + TableNameDelimitEnd;
			if(Connection == null) Connection = CreateSqlConnection();

			DataAdapter = (DbDataAdapter)CreateDataAdapter(command, Connection);
			DataAdapter.FillSchema(ds, SchemaType.Mapped, tableName);
			SetClientAutoIncrement(ds.Tables[tableName]);
			return(ds);
		}

		/// <summary>
		/// Builds the structure of the procedure's result set; sprocParamsTable, as returned by
		/// GetStoredProcedureParameters, gives the parameters, passed as nulls.
		/// </summary>
		public override DataSet GetEmptyDataSetBySproc(DataSet ds, string tableName, string schema, string sprocName, DataTable sprocParamsTable)
		{
			if(ds == null) ds = mmAppBase.Factory.CreateDataSet();
			if(Connection == null) Connection = CreateSqlConnection();

			IDbCommand cmd = CreateCommand(mmString.Empty(schema) ? sprocName : schema + "." + sprocName, Connection);
			cmd.CommandType = CommandType.StoredProcedure;
			if(sprocParamsTable != null)
			{
				foreach(DataRow row in sprocParamsTable.Rows)
				{
					cmd.Parameters.Add(CreateParameter(row["PARAMETER_NAME"].ToString(), DBNull.Value));
				}
			}
			((DbDataAdapter)CreateDataAdapter(cmd)).FillSchema(ds, SchemaType.Mapped, tableName);
			return(ds);
		}

		public override DataSet GetEmptyDataSetBySproc(DataSet ds, string tableName, string schema, string sprocName)
		{
			return(GetEmptyDataSetBySproc(ds, tableName, schema, sprocName, null));
		}

		public override DataTable GetListOfDbcTables()
		{
			return(GetSchemaList("SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE <> 'VIEW'"));
		}

		public override DataTable GetListOfDbcViews()
		{
			return(GetSchemaList("SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'VIEW'"));
		}

		/// <summary>
		/// Gets a list of the fields of a physical table, sorted by name
		/// </summary>
		public override DataTable GetListOfTableFields(string tableName)
		{
			CurrentTableName = tableName;
			DataTable dt = GetSchemaList("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @TableName",
				CreateParameter("@TableName", tableName));
			dt.DefaultView.Sort = "COLUMN_NAME ASC";
			return(dt);
		}

		public override DataTable GetStoredProcedureList()
		{
			DataTable dt = GetSchemaList("SELECT ROUTINE_SCHEMA, ROUTINE_NAME, ROUTINE_DEFINITION AS Text FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_TYPE = 'PROCEDURE'");
			dt.TableName = "StoredProcedures";
			return(dt);
		}

		public override DataTable GetStoredProcedureParameters(string schema, string storedProcedure)
		{
			return(GetSchemaList("SELECT * FROM INFORMATION_SCHEMA.PARAMETERS WHERE SPECIFIC_SCHEMA = @Schema AND SPECIFIC_NAME = @Name ORDER BY ORDINAL_POSITION",
				CreateParameter("@Schema", schema), CreateParameter("@Name", storedProcedure)));
		}

		/// <summary>
		/// The shared connection, opened if needed; without one a new open connection that the
		/// caller owns.
		/// </summary>
		protected override IDbConnection OpenConnection()
		{
			DbConnection conn = Connection == null ? CreateSqlConnection() : Connection;
			if(conn.State != ConnectionState.Open) conn.Open();
			return(conn);
		}

		/// <summary>
		/// Commands not supplied on the adapter are generated; all are pointed at the shared
		/// connection and current transaction before Update runs.
		/// </summary>
		public override int SaveDataSet(DataSet ds, string tableName, string primaryKeyName, bool retrieveAutoIncrementPK, IDbDataAdapter dbAdapter)
		{
			CurrentTableName = tableName;
			PrimaryKeyName = primaryKeyName;
			if(Connection == null) Connection = CreateSqlConnection();

			DataAdapter = (dbAdapter == null ? (DbDataAdapter)CreateDataAdapter() : (DbDataAdapter)dbAdapter);
			// The builder derives its SQL from the select command, so that comes first.
			if(DataAdapter.SelectCommand == null) DataAdapter.SelectCommand = (DbCommand)CreateUpdateSelectCommand(ds, tableName);
			DataAdapter.SelectCommand.Connection = Connection;
			DataAdapter.SelectCommand.Transaction = Transaction;
			if(DataAdapter.InsertCommand == null) DataAdapter.InsertCommand = (DbCommand)CreateInsertCommand();
			if(DataAdapter.UpdateCommand == null) DataAdapter.UpdateCommand = (DbCommand)CreateUpdateCommand();
			if(DataAdapter.DeleteCommand == null) DataAdapter.DeleteCommand = (DbCommand)CreateDeleteCommand();

			DbCommand insert = DataAdapter.InsertCommand;
			// An insert set up on an earlier save already returns its key.
			if(retrieveAutoIncrementPK && !mmString.Empty(PrimaryKeyName) && insert.CommandType != CommandType.StoredProcedure
				&& insert.UpdatedRowSource != UpdateRowSource.FirstReturnedRecord)
			{
				// The builder remakes its own commands for every row, which would lose the key
				// select, so the adapter gets a copy.
				insert = (DbCommand)((ICloneable)insert).Clone();
				insert.CommandText = ConfigureInsertForAutoIncrement(insert.CommandText);
				insert.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
				DataAdapter.InsertCommand = insert;
			}
			foreach(DbCommand cmd in new DbCommand[] {DataAdapter.InsertCommand, DataAdapter.UpdateCommand, DataAdapter.DeleteCommand})
			{
				cmd.Connection = Connection;
				cmd.Transaction = Transaction;
			}
			return(DataAdapter.Update(ds, ds.Tables[tableName].TableName));
		}
		#endregion

		#region BeginTransaction, CommitTransaction, RollbackTransaction Methods
		/// <summary>
		/// connOpen tells the caller whether this call opened the connection.
		/// </summary>
		public override void TransactionBegin(out IDbConnection conn, out IDbTransaction trx, out bool connOpen)
		{
			if(Connection == null) Connection = CreateSqlConnection();
			connOpen = Connection.State == ConnectionState.Closed;
			if(connOpen) Connection.Open();
			Transaction = Connection.BeginTransaction();
			conn = Connection;
			trx = Transaction;
		}

		/// <summary>
		/// Joins a transaction started elsewhere.
		/// </summary>
		public override void TransactionBegin(IDbConnection conn, IDbTransaction trx)
		{
			Connection = (DbConnection)conn;
			Transaction = (DbTransaction)trx;
		}

		public override void TransactionClear()
		{
			Transaction = null;
			Connection = null;
		}

		public override void TransactionCommit()
		{
			TransactionEnd(true);
		}

		public override void TransactionRollback()
		{
			TransactionEnd(false);
		}

		/// <summary>
		/// Commits or rolls back, then closes the connection and forgets both; without a
		/// transaction nothing happens.
		/// </summary>
		protected virtual void TransactionEnd(bool commit)
		{
			if(Transaction == null) return;
			if(commit) Transaction.Commit();
			else Transaction.Rollback();
			Connection.Close();
			TransactionClear();
		}
		#endregion

		#region Utility Methods
		/// <summary>
		/// Placeholders written "?Name" become "@Name".
		/// </summary>
		public override void TranslateParameters(IDbCommand cmd)
		{
			if(cmd.Parameters.Count > 0 && cmd.CommandType == CommandType.Text)
			{
				cmd.CommandText = ReplaceParamChar('?', cmd);
			}
		}
		#endregion
	}
}
