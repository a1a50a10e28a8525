/*
 * Provides the shared base that every data provider derives from. Abstract members supply the
 * provider-specific connections, commands, adapters, delimiters and parameter syntax. The concrete
 * helpers built on them open a new connection through OpenConnection for each call and, when
 * ParameterTranslation is set, rewrite parameter names through TranslateParameters. They apply
 * CommandTimeout, then close the connection unless the command is in a transaction or the shared
 * connection from GetConnection was already open. Stored procedure calls all go through
 * ConfigureSproc. Further helpers build LIKE filters, fallback select commands, entity lists, and
 * column metadata for a stored procedure's result set.
 */
using System;
using System.Reflection;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Xml;
using System.ComponentModel;
using System.Collections.Generic;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Collections;

namespace MiraLix.MM.Main.Data
{
	// Base class for all data providers
	public abstract class mmDataAccessBase : Component
	{
		/// <summary>
		/// When true, ExecNonQuery, ExecReader, ExecScalar and ConfigureSproc pass each command to
		/// TranslateParameters before running it.
		/// </summary>
		public bool ParameterTranslation = true;
		public bool StateChangeAllTables = false;
		/// <summary>
		/// Copied onto every command these helpers run; IDbCommand.CommandTimeout is in seconds.
		/// </summary>
		public int CommandTimeout = 30;

		public abstract string ConcatChar { get; set; }
		public abstract bool SupportsStoredProcedures { get; set; }
		public abstract bool SupportsRefreshData { get; set; }
		/// <summary>
		/// ReplaceParamChar reads this flag and ParameterPrefixChar to decide whether the
		/// provider's SQL keeps named parameters or bare prefix placeholders.
		/// </summary>
		public abstract bool ParameterNameIncluded { get; set; }
		public abstract string ParameterPrefixChar { get; set; }
		public abstract DbType PrimaryKeyFieldType { get; set;}
		/// <summary>
		/// Used by CreateUpdateSelectCommand and GetPrimaryKeyFields to wrap table and schema names
		/// in generated SELECT text.
		/// </summary>
		public abstract char TableNameDelimitBegin { get; set; }
		public abstract char TableNameDelimitEnd { get; set; }

		// Transaction handling methods
		public abstract void TransactionBegin(out IDbConnection conn, out IDbTransaction trx, out bool connOpen);
		public abstract void TransactionBegin(IDbConnection conn, IDbTransaction trx);
		public abstract void TransactionCommit();
		public abstract void TransactionRollback();
		public abstract void TransactionClear();

		public abstract string ConfigureInsertForAutoIncrement(string insertCommand);

		// Abstract Factory Pattern - data object creation methods
		public abstract IDbConnection CreateConnection();
		public abstract IDbCommand CreateCommand(string cmdText, IDbConnection connection);
		public  abstract IDbCommand CreateCommand(string cmdText);
		public abstract DbCommandBuilder CreateCommandBuilder(IDbDataAdapter dataAdapter);
		public abstract IDataAdapter CreateDataAdapter(IDbCommand command);
		public abstract IDataAdapter CreateDataAdapter(String command, IDbConnection connection);
		public abstract IDataAdapter CreateDataAdapter();
		public abstract IDbCommand CreateDeleteCommand();
		public abstract IDbCommand CreateInsertCommand();
		public abstract IDbCommand CreateUpdateCommand();
		public abstract IDbCommand CreateUpdateSelectCommand();
		public abstract IDbDataParameter CreateParameter();
		public abstract IDbDataParameter CreateParameter(string name, object value);
		public abstract XmlReader ExecXmlReader(string command);

		public abstract string DatabaseVersion{ get; }
		public abstract DataTable GetListOfDbcTables();
		public abstract DataTable GetListOfDbcViews();
		public abstract DataTable GetListOfTableFields(string tableName);
		public abstract void FillDataSet(DataSet ds, IDbCommand command, string tableName, bool clearOnFill);
		public abstract void FillDataSet(DataSet ds, IDbDataAdapter dbAdapter, string tableName, bool clearOnFill);
		public abstract void FillDataSet(DataSet ds, string command, string tableName, CommandType cmdType, IDbDataParameter[] dataParms, bool clearOnFill);
		public abstract DataSet GetEmptyDataSet(DataSet ds, string tableName, string physicalDbcObjectName, string command);
		public abstract DataSet GetEmptyDataSetBySproc(DataSet ds, string tableName, string schema, string sprocName);
		public abstract DataSet GetEmptyDataSetBySproc(DataSet ds, string tableName, string schema, string sprocName, DataTable sprocParamsTable);
		public abstract DataTable GetStoredProcedureList();
		public abstract DataTable GetStoredProcedureParameters(string schema, string storedProcedure);
		public abstract IDbConnection GetConnection();
		public abstract IDbTransaction GetTransaction();
		public abstract bool IsTransactionInProgress();
		public abstract int SaveDataSet(DataSet ds, string tableName, string primaryKeyName, bool retrieveAutoIncrementPK, IDbDataAdapter dbAdapter);
		public abstract void TranslateParameters(IDbCommand cmd);
		public abstract void ExecSqlScript(string script);
		public abstract string ConvertDbTypeStringToDotNetTypeString(object providerDataType, bool nullable, mmDotNetLanguage language, bool formalNotation);

		protected virtual string ReplaceParamChar(char paramChar, IDbCommand cmd)
		{
			if (cmd.CommandText.IndexOf(paramChar) > -1)
			{
				int paramPos = -1;
				int parameterPos = -1;
				bool hasChar = false;

				// Parameters are paired with placeholders by position: each pass takes the first
				// placeholder not yet replaced, so parameters must be added in the order they
				// appear in the text. If there are more parameters than placeholders, the extra
				// ones are left untouched.
				foreach (IDbDataParameter parameter in cmd.Parameters)
				{
					paramPos = cmd.CommandText.IndexOf(paramChar);
					if (paramPos >= 0)
					{
						// Only a name that itself starts with paramChar gets its first character
						// swapped for the provider prefix; other names stay unchanged.
						hasChar = parameter.ParameterName.Substring(0, 1) == paramChar.ToString();
						if (hasChar)
						{
							parameter.ParameterName = parameter.ParameterName.Remove(0, 1);
							parameter.ParameterName = parameter.ParameterName.Insert(0, ParameterPrefixChar.ToString());
						}
						// The placeholder is replaced before the search below, so that search can
						// find the prefixed name in the text.
						cmd.CommandText = cmd.CommandText.Remove(paramPos, 1);
						cmd.CommandText = cmd.CommandText.Insert(paramPos, ParameterPrefixChar.ToString());
						// A renamed parameter already carries the prefix, while an unprefixed name
						// must be searched with the prefix in front.
						if (hasChar)
							parameterPos = cmd.CommandText.IndexOf(parameter.ParameterName);
						else
							parameterPos = cmd.CommandText.IndexOf(ParameterPrefixChar + parameter.ParameterName);

						if (parameterPos >= 0)
						{
							// Removes only the name characters and keeps the prefix character at
							// parameterPos, leaving a bare placeholder for providers that do not
							// want names.
							if (!ParameterNameIncluded)
								cmd.CommandText = cmd.CommandText.Remove(parameterPos + 1, hasChar ? parameter.ParameterName.Length-1 : parameter.ParameterName.Length);
						}
						else
						{
							// A bare placeholder, now the prefix, gets the parameter name inserted
							// after it when the provider wants names.
							if (ParameterNameIncluded)
								cmd.CommandText = cmd.CommandText.Insert(paramPos+1, hasChar ? parameter.ParameterName.Substring(1) : parameter.ParameterName);
						}
					}
				}
			}
			return cmd.CommandText;
		}

		public virtual IDbCommand SelectCommand
		{
			get { return _selectComamnd; }
			set { _selectComamnd = value; }
		}

		public virtual IDbCommand InsertCommand
		{
			get { return _insertCommand; }
			set { _insertCommand = value; }
		}

		public virtual IDbCommand UpdateCommand
		{
			get { return _updateCommand; }
			set { _updateCommand = value; }
		}

		public virtual IDbCommand DeleteCommand
		{
			get { return _deleteCommand; }
			set { _deleteCommand = value; }
		}

		public virtual IDbCommand SelectByPkCommand
		{
			get { return _selectByPkComamnd; }
			set { _selectByPkComamnd = value; }
		}

		public mmBusinessObject BusinessObject
		{
			get { return _businessObject; }
			set { _businessObject = value; }
		}

		public virtual string CurrentTableName
		{
			get { return _currentTableName; }
			set { _currentTableName = value; }
		}

		/// <summary>
		/// Builds a literal filter for stored procedure use. Single quotes are doubled, so O'Brien
		/// gives Name LIKE 'O''Brien%'. A null search string gives Name LIKE '%'.
		/// </summary>
		public string BuildSearchFilterSproc(string searchField, string searchString)
		{
			string escapedSearchString = searchString == null ? null : searchString.Replace("'", "''");
			return searchField + " LIKE '" + escapedSearchString + "%'";
		}

		/// <summary>
		/// Appends the filter to dataCommand through the ref argument and returns a parameter the
		/// caller must add to the command. The value gets a trailing % for a starts-with match.
		/// </summary>
		public IDbDataParameter BuildSearchFilterSql(ref string dataCommand, string searchField, string searchString, string parameterName)
		{
			// Looks for " where " in lowercase, so "SELECT * FROM Orders" becomes "SELECT * FROM
			// Orders WHERE Name LIKE @p", while text that already has a WHERE clause gets " AND
			// Name LIKE @p".
			string junct = dataCommand.ToLower().Contains(" where ") ? " AND " : " WHERE ";
			dataCommand += junct + searchField + " LIKE "+ parameterName;
			return CreateParameter(parameterName, searchString + "%");
		}

		/// <summary>
		/// Returns null here; a provider that builds this command must override it.
		/// </summary>
		public virtual IDbCommand CreateSelectByPkCommand()
		{
			return null;
		}

		/// <summary>
		/// Returns null here; a provider that builds this command must override it.
		/// </summary>
		public virtual IDbCommand CreateSelectCommand()
		{
			return null;
		}

		/// <summary>
		/// Tries three sources in order: the provider's parameterless CreateUpdateSelectCommand,
		/// then a command stored on the table by SaveSelectCommand, then generated SELECT * text.
		/// The table must exist in ds, or the property lookups throw.
		/// </summary>
		public virtual IDbCommand CreateUpdateSelectCommand(DataSet ds, string tableName)
		{
			IDbCommand command = CreateUpdateSelectCommand();
			if (command == null)
			{
				if (ds.Tables[tableName].ExtendedProperties.Contains("SelectCommand"))
				{
					command = ds.Tables[tableName].ExtendedProperties["SelectCommand"] as IDbCommand;
				}
				if (command == null)
				{
					// With '[' and ']' as delimiters and a table named Customer, this yields
					// SELECT * FROM [Customer].
					string commandText = "SELECT * FROM " + TableNameDelimitBegin + ds.Tables[tableName].ToString() + TableNameDelimitEnd;
					command = CreateCommand(commandText);
				}
			}
			return command;
		}

		/// <summary>
		/// Creates one entity per row in row order and hands each its DataRow through SetDataRow.
		/// An empty table gives an empty list.
		/// </summary>
		public virtual mmBindingList<T> CreateEntityList<T>(DataTable table) where T: mmBusinessEntity, new()
		{
			mmBindingList<T> entityList = new mmBindingList<T>();
			T entity;
			foreach (DataRow dataRow in table.Rows)
			{
				entity = new T();
				entity.SetDataRow(dataRow);
				entityList.Add(entity);
			}
			return entityList;
		}

		/// <summary>
		/// Fills entities by reflection instead of data rows. Every writable public property of T
		/// is set from the reader column with the same name.
		/// </summary>
		public virtual mmBindingList<T> CreateEntityList<T>(IDataReader dataReader) where T : mmBusinessEntity, new()
		{
			mmBindingList<T> entityList = new mmBindingList<T>();
			T entity;
			PropertyInfo[] entityProperties = typeof(T).GetProperties();
			while (dataReader.Read())
			{
				entity = new T();
				foreach (PropertyInfo p in entityProperties)
				{
					if (p.CanWrite)
					{
						// The column is looked up by property name, so each writable property
						// needs a matching column in the result set.
						p.SetValue(entity, dataReader[(string)p.Name], null);
					}
				}
				entityList.Add(entity);
			}
			// Closes the reader after a full read. For a reader from ExecReader, which uses
			// CommandBehavior.CloseConnection, this also closes its connection.
			dataReader.Close();
			return entityList;
		}

		/// <summary>
		/// Returns the source schema of the whole table, not only the key columns. The key columns
		/// are found in the returned table's PrimaryKey. No rows are loaded.
		/// </summary>
		public virtual DataTable GetPrimaryKeyFields(string tableName)
		{
			DataSet ds = new DataSet();
			IDbConnection connection = this.CreateConnection();
			// For "dbo.Customer" with '[' and ']' this gives [dbo]. and [Customer], so the query
			// reads SELECT * FROM [dbo].[Customer]. A name without a dot is used as given, without
			// delimiters.
			string schemaName = tableName.Contains(".") ? TableNameDelimitBegin + JustSchema(tableName) + TableNameDelimitEnd + "." : "";
			tableName = tableName.Contains(".") ? TableNameDelimitBegin + JustLongObjectName(tableName) + TableNameDelimitEnd : tableName;
			IDataAdapter adapter = this.CreateDataAdapter("SELECT * FROM " + schemaName + tableName, connection);
			// SchemaType.Source keeps the database's own column names and key information, and no
			// rows are read.
			adapter.FillSchema(ds, SchemaType.Source);
			return ds.Tables[0];
		}

		/// <summary>
		/// Runs plain text with no parameters and clears the target table before filling.
		/// </summary>
		public virtual void FillDataSet(DataSet ds, string command, string tableName)
		{
			FillDataSet(ds, command, tableName, CommandType.Text, null, true);
		}

		/// <summary>
		/// Produces a small XML document with the command text, its CommandType name and one
		/// parameter element per parameter, built by string concatenation.
		/// </summary>
		public virtual string GetSerializedCommand(IDbCommand command)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n<command>\r\n  <text>" + command.CommandText +
				"</text>\r\n  <type>" + ((CommandType)command.CommandType).ToString() + "</type>\r\n  <parameters>\r\n");
			foreach (IDbDataParameter p in command.Parameters)
			{
				// Each parameter contributes its name, DbType, Direction and the ToString of its
				// Value.
				sb.Append("    <parameter name=\"" + p.ParameterName + "\" datatype=\"" + p.DbType + "\" direction=\"" + p.Direction + "\">" + p.Value.ToString() + "</parameter>\r\n");
			}
			sb.Append("  </parameters>\r\n");
			sb.Append("</command>\r\n");
			return sb.ToString();
		}

		// Method to construct a table containing metadata about the columns in a RowSet returned by a stored procedure
		public virtual DataTable GetStoredProcedureRowSetColumns(string schema, string sprocName, DataTable sprocParamsTable)
		{
			// Uses the application factory's DataSet while mmAppBase.IsRunning, and a plain
			// DataSet otherwise.
			DataSet dataSet;
			if (mmAppBase.IsRunning)
				dataSet = mmAppBase.Factory.CreateDataSet();
			else
				dataSet = new DataSet();
			// Only the result-set schema is loaded, into a table named RowSetIndex. The metadata
			// rows below are built from that table's columns.
			this.GetEmptyDataSetBySproc(dataSet, "RowSetIndex", schema, sprocName, sprocParamsTable);
			DataTable columns = new DataTable();
			// If the procedure yields no table, the result is an empty DataTable with no columns
			// and no PrimaryKeys property.
			if (dataSet.Tables.Count > 0)
			{
				columns.Columns.Add("table_catalog", typeof(string));				// Added different of metadata columns to the return table
				columns.Columns.Add("column_name", typeof(string));
				columns.Columns.Add("is_nullable", typeof(string));
				columns.Columns.Add("character_set_catalog", typeof(string));
				columns.Columns.Add("character_set_schema", typeof(string));
				columns.Columns.Add("character_set_name", typeof(string));
				columns.Columns.Add("collation_catalog", typeof(string));
				columns.Columns.Add("column_default", typeof(string));
				columns.Columns.Add("data_type", typeof(string));
				columns.Columns.Add("primary_keys", typeof(string));
				columns.Columns.Add("collation_schema", typeof(string));

				// Populate the columns of the return table
				DataTable table = dataSet.Tables["RowSetIndex"];
				DataRow drCol;
				foreach (DataColumn col in table.Columns)
				{
					// Produces one metadata row per result column, in column order. primary_keys
					// and collation_schema are left unset.
					drCol = columns.NewRow();
					columns.Rows.Add(drCol);
					drCol["table_catalog"] = "false";								// Dummy value needed to make return value compatible with System.Data.SqlClient.SqlConnection.GetSchema("Columns")
					drCol["column_name"] = col.ColumnName;
					drCol["is_nullable"] = col.AllowDBNull ? "yes" : "no";
					// character_set_catalog repeats the column name, and character_set_schema
					// holds a spaced form, e.g. CustomerName becomes the output of
					// InsertSpacesInPascalCasedString.
					drCol["character_set_catalog"] = col.ColumnName;
					drCol["character_set_schema"] = mmString.InsertSpacesInPascalCasedString(col.ColumnName);
					// Read-only columns are marked "readonly". Otherwise the value is "yes" for
					// columns that disallow nulls and "no" for nullable ones, the opposite of
					// is_nullable.
					if (col.ReadOnly)
						drCol["character_set_name"] = "readonly";
					else
						drCol["character_set_name"] = col.AllowDBNull ? "no" : "yes";
					drCol["collation_catalog"] = "no";
					drCol["column_default"] = col.DefaultValue;
					drCol["data_type"] = col.DataType;
				}

				// Constuct the primary keys table
				DataTable dataTablePrimaryKeys = new DataTable();
				DataColumn[] dcPrimaryKeys;
				// The PrimaryKeys table copies only each key column's name and type. When the
				// result set has no key, it stays empty with no columns.
				if (table.PrimaryKey.Length > 0)
				{
					dcPrimaryKeys = new DataColumn[table.PrimaryKey.Length];
					for (int i = 0; i < table.PrimaryKey.Length; i++)
					{
						DataColumn dataColumn = new DataColumn(table.PrimaryKey[i].ColumnName, table.PrimaryKey[i].DataType);
						dcPrimaryKeys[i] = dataColumn;
						dataTablePrimaryKeys.Columns.Add(dataColumn);
					}
					dataTablePrimaryKeys.PrimaryKey = dcPrimaryKeys;
				}
				// Add the primary keys table to the return table as extended properties
				columns.ExtendedProperties.Add("PrimaryKeys", dataTablePrimaryKeys);
			}
			return columns;
		}

		/// <summary>
		/// Same as the full overload, with no parameter table passed on to GetEmptyDataSetBySproc.
		/// </summary>
		public virtual DataTable GetStoredProcedureRowSetColumns(string schema, string sprocName)
		{
			return this.GetStoredProcedureRowSetColumns(schema, sprocName, null);
		}

		#region Functions
		// Service trivia and utility functions
		// For dbcObjectName (schema.spname)
		public static string JustSchema(string dbcObjectName)
		{
			// "dbo.Customer" gives "dbo" and "Customer" gives an empty string. With several dots,
			// as in "a.b.c", only the text before the first dot is returned, here "a".
			return dbcObjectName.Contains(".") ? dbcObjectName.Substring(0, dbcObjectName.IndexOf(".")) : "";
		}

		// Get's spname from dbcObjectName (schema.spname)
		public static string JustLongObjectName(string dbcObjectName)
		{
			// Keeps everything after the first dot, so "a.b.c" gives "b.c" and "dbo.Customer"
			// gives "Customer". A name without a dot is returned unchanged.
			return dbcObjectName.Contains(".") ? dbcObjectName.Substring(dbcObjectName.IndexOf(".") + 1) : dbcObjectName;
		}

		// Get's short object name (just between the '.' and the end of the string)
		public static string JustShortObjectName(string dbcObjectName)
		{
			// For dotted names the result comes from mmString.JustExt. Names without a dot are
			// returned as they are.
			return dbcObjectName.Contains(".") ? mmString.JustExt(dbcObjectName) : dbcObjectName;
		}

		/// <summary>
		/// Stores the adapter's SelectCommand on the table under "SelectCommand", replacing any
		/// earlier one, so CreateUpdateSelectCommand can reuse it. A table missing from ds is
		/// ignored.
		/// </summary>
		public virtual void SaveSelectCommand(DataSet ds, string tableName, IDbDataAdapter dbAdapter)
		{
			if (ds.Tables[tableName] != null)
				if (ds.Tables[tableName].ExtendedProperties.Contains("SelectCommand"))
				{
					ds.Tables[tableName].ExtendedProperties["SelectCommand"] = dbAdapter.SelectCommand;
				}
				else
				{
					ds.Tables[tableName].ExtendedProperties.Add("SelectCommand", dbAdapter.SelectCommand);
				}
		}
		#endregion

		#region Properties
		//******************** Connection string **********************
		public virtual string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value; }
		}

		#endregion

		#region Non-query Methods

		// Execute a non-query command, overloaded version accepts a IDbCommand object
		public virtual int ExecNonQuery(IDbCommand command)
		{
			// Create connection
			bool inUse = InUse();
			// InUse is read before OpenConnection so it reflects the state of the shared
			// connection as the caller left it.
			command.Connection = OpenConnection();
			// Translation runs after all parameters are on the command, since ReplaceParamChar
			// renames them and edits the text together.
			if (ParameterTranslation)
			{
				// Substitute the parameter symbol specified by the current object with the database provider's parameter symbol
				TranslateParameters(command);
			}
			command.CommandTimeout = CommandTimeout;
			// Execute the command
			int affectedRows = command.ExecuteNonQuery();
			// A command enlisted in a transaction keeps its connection open, so later statements
			// in that transaction can still run, and so does a shared connection that was open
			// already (a fill still reading it). Any other command closes its connection here. An
			// exception before this line leaves the connection open.
			if (command.Transaction == null && !inUse)
			{
				command.Connection.Close();
			}
			// Return the number of rows affected
			return affectedRows;
		}

		// Execute a non-query command
		public virtual int ExecNonQuery(string command, params IDbDataParameter[] dataParams)
		{
			// A command created from text, parameters added in the given order, then run by the
			// IDbCommand overload with its connection and closing rules.
			IDbCommand dbCommand = CreateCommand(command);
			if (dataParams != null)
			{
				foreach (IDbDataParameter parameter in dataParams)
				{
					dbCommand.Parameters.Add(parameter);
				}
			}
			return ExecNonQuery(dbCommand);
		}

		// Execute a non-query command without params
		public virtual int ExecNonQuery(string command)
		{
			// A literal null binds to the params array itself, not to a one-element array, so the
			// null check in the overload above skips the parameter loop.
			return ExecNonQuery(command, null);
		}

		#endregion

		#region Datareader Methods

		// Process a command and retrieve a lightweight DataReader to enumerate through resulting resultsets
		public virtual IDataReader ExecReader(string command, out IDbConnection connection, IDbDataParameter[] dataParams)
		{
			// The connection is returned through the out argument so the caller can reach it while
			// the reader is open.
			connection = OpenConnection();
			// Create the command
			IDbCommand dbCommand = CreateCommand(command, connection);
			// Parameters are added before translation for the same reason as in ExecNonQuery.
			if (dataParams != null)
			{
				foreach (IDbDataParameter parameter in dataParams)
				{
					dbCommand.Parameters.Add(parameter);
				}
			}
			if (ParameterTranslation)
			{
				TranslateParameters(dbCommand);
			}
			dbCommand.CommandTimeout = CommandTimeout;
			// Create the DataReader
			IDataReader dataReader = dbCommand.ExecuteReader(CommandBehavior.CloseConnection);
			// The connection stays open until the caller closes the returned reader, which closes
			// the connection with it.
			return dataReader;
		}

		#endregion

		#region Scalar Methods

		// Execute a command to retrieve a single scalar object as a result
		public virtual object ExecScalar(IDbCommand command)
		{
			// Same closing rule as ExecNonQuery, but here translation runs before the connection
			// is assigned.
			command.CommandTimeout = CommandTimeout;
			if (ParameterTranslation)
			{
				TranslateParameters(command);
			}
			bool inUse = InUse();
			command.Connection = OpenConnection();
			object scalar = command.ExecuteScalar();
			if (command.Transaction == null && !inUse)
			{
				command.Connection.Close();
			}
			return scalar;
		}

		// Execute a command to retrieve a single scalar object as a result
		public virtual object ExecScalar(string command, IDbDataParameter[] dataParams)
		{
			// Adds any given parameters in order and delegates to the IDbCommand overload. A null
			// array adds none.
			IDbCommand dbCommand = CreateCommand(command);
			if (dataParams != null)
			{
				foreach (IDbDataParameter parameter in dataParams)
				{
					dbCommand.Parameters.Add(parameter);
				}
			}
			return ExecScalar(dbCommand);
		}

		// Execute a command to retrieve a single scalar object as a result
		public virtual object ExecScalar(string command)
		{
			return ExecScalar(command, null);
		}

		#endregion

		#region Sproc Methods

		// Execute Sproc to return a Command
		public virtual IDbCommand ExecSproc(string sprocName, IDbDataParameter[] dataParams)
		{
			// Runs the procedure and returns the executed command, so the caller can read output
			// and return-value parameters after the connection is closed.
			IDbCommand dbCommand = ConfigureSproc(sprocName, dataParams);
			try
			{
				dbCommand.ExecuteNonQuery();
			}
			finally
			{
				// also when the procedure raises an error
				if (dbCommand.Transaction == null)
					dbCommand.Connection.Close();
			}
			return dbCommand;
		}


		// Execute Sproc to return a DataReader
		public virtual IDataReader ExecSprocReader(string sprocName, IDbDataParameter[] dataParams)
		{
			// On success the connection remains open and is owned by the returned reader.
			IDbCommand dbCommand = ConfigureSproc(sprocName, dataParams);
			try
			{
				return dbCommand.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				// the reader closes the connection; without one it is closed here, as in the
				// other sproc methods
				if (dbCommand.Transaction == null)
					dbCommand.Connection.Close();
				throw;
			}
		}

		// Execute Sproc to return a scalar
		public virtual object ExecSprocScalar(string sprocName, out IDbCommand cmd, IDbDataParameter[] dataParams)
		{
			// The configured command is handed out so output parameters can be read after the
			// scalar is returned.
			cmd = ConfigureSproc(sprocName, dataParams);
			try
			{
				return cmd.ExecuteScalar();
			}
			finally
			{
				if (cmd.Transaction == null)
					cmd.Connection.Close();
			}
		}

		// Execute Sproc to return a scalar
		public virtual object ExecSprocScalar(string sprocName, IDbDataParameter[] dataParams)
		{
			// Same as the overload above, without exposing the command.
			IDbCommand dbCommand = ConfigureSproc(sprocName, dataParams);
			try
			{
				return dbCommand.ExecuteScalar();
			}
			finally
			{
				if (dbCommand.Transaction == null)
					dbCommand.Connection.Close();
			}
		}

		/// <summary>
		/// Opens a new connection for each call and returns a ready stored-procedure command. The
		/// calling Exec method owns that connection and must close it.
		/// </summary>
		protected virtual IDbCommand ConfigureSproc(string sprocName, IDbDataParameter[] dataParams)
		{
			// Configure the connection
			IDbConnection connection = OpenConnection();
			// Create the command
			IDbCommand dbCommand = CreateCommand(sprocName);
			dbCommand.Connection = connection;
			// The command text is the procedure name itself, so CommandType must be
			// StoredProcedure for the provider to call it.
			dbCommand.CommandType = CommandType.StoredProcedure;
			dbCommand.CommandTimeout = CommandTimeout;
			if (dataParams != null)
			{
				foreach (IDbDataParameter parameter in dataParams)
				{
					dbCommand.Parameters.Add(parameter);
				}
			}
			if (ParameterTranslation)
			{
				TranslateParameters(dbCommand);
			}
			return dbCommand;
		}

		#endregion

		/// <summary>
		/// Whether the shared connection is open already, so a command run on it leaves it open.
		/// </summary>
		private bool InUse()
		{
			// A provider whose GetConnection returns null never counts as in use, so each helper
			// closes its own connection.
			IDbConnection shared = GetConnection();
			return shared != null && shared.State == ConnectionState.Open;
		}

		// Open a connection to the database
		protected virtual IDbConnection OpenConnection()
		{
			// Each call creates and opens a connection through the provider's CreateConnection.
			// Callers decide when to close it.
			IDbConnection dbConnection = CreateConnection();
			// Open connection to the database
			dbConnection.Open();
			return dbConnection;
		}

		#region Instance Variables

		/// <summary>
		/// Backing fields for the public command properties. Nothing in this class builds them.
		/// </summary>
		private IDbCommand _selectComamnd;
		private IDbCommand _insertCommand;
		private IDbCommand _updateCommand;
		private IDbCommand _deleteCommand;
		private IDbCommand _selectByPkComamnd;

		public string DatabaseKey;
		public string DatabaseSetKey = "";
		public string UpdateSelectStatement = "";

		private string connectionString;

		private mmBusinessObject _businessObject;
		private string _currentTableName;

		#endregion IV's Section
	}
}
