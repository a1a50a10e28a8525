/*
 * Supplies the Oracle side of a data access layer on System.Data.OracleClient: it creates
 * commands, adapters, parameters and connections, fills and saves DataSets, and reads schema
 * metadata from Oracle's ALL_ dictionary views. Most operations create the shared Connection on
 * demand when it is null. CreateCommand attaches the current Transaction to each new command, so
 * TransactionBegin has to run before the commands it should cover are built. SaveDataSet keeps its
 * adapter in DataAdapter, and that setter drops the cached command builder so the insert, update
 * and delete commands are regenerated for the new adapter. After an insert, HandleRowUpdated reads
 * the new key from a sequence whose name is built from SequencePrefix, the current table name and
 * SequenceSuffix.
 */
namespace MiraLix.MM.Main.Data
{
	using System;
	using System.Data;
	using System.Data.OracleClient;    using MiraLix.MM.Main.Business;    //*********************************************************
	//
	// mmDataAccessOracle Class
	//
	//	This is the Oracle data access abstraction layer
	//*********************************************************

    [System.ComponentModel.ToolboxItem(false)]
    public class mmDataAccessOracle : mmDataAccessBase
    {
		/// <summary>
		/// Connection shared by fills, saves, schema queries and transactions. Most methods create
		/// it on demand when it is null, and TransactionClear sets it back to null.
		/// </summary>
		protected OracleConnection Connection
		{
			get
			{
				return _connection;
			}
			set
			{
				_connection = value;
			}
        }

		/// <summary>
		/// Transaction in progress. While it is non-null, CreateCommand attaches it to every
		/// command it builds and IsTransactionInProgress returns true.
		/// </summary>
		protected OracleTransaction Transaction
		{
			get
			{
				return _transaction;
			}
			set
			{
				_transaction = value;
			}
		}

        //*********************************
		// Public Properties
		//*********************************		

		public override string ConcatChar
		{
			get { return _concatChar; }
			set { _concatChar = value; }
		}

		public override string DatabaseVersion
		{
			get
			{
				if (_databaseVersion == null)
				{
					// Queried once and cached in _databaseVersion. If the query yields null, the
					// field stays null and the next read queries again.
					_databaseVersion = (string)ExecScalar("select version from v$instance");
				}
				return _databaseVersion;
			}
		}

		public virtual OracleDataAdapter DataAdapter
		{
			set
			{
				_dataAdapter = value;
				// Clearing the builder makes the CommandBuilder getter build a new one from this
				// adapter on its next use. Without this, the generated commands would still come
				// from the previous adapter's select.
				CommandBuilder = null;
			}
			get
			{
				return _dataAdapter;
			}

		}

		protected virtual OracleCommandBuilder CommandBuilder
		{
			set
			{
				_commandBuilder = value;
			}

			get
			{
				// Built lazily from the current DataAdapter. CreateDeleteCommand,
				// CreateInsertCommand and CreateUpdateCommand all go through this getter, so
				// DataAdapter and its SelectCommand must be set before any of them is called.
				if (_commandBuilder == null)
					_commandBuilder = (OracleCommandBuilder)CreateCommandBuilder(DataAdapter);

				return _commandBuilder;
			}
		}

		public override string ParameterPrefixChar
		{
			set
			{
				_parameterPrefixChar = value;
			}
			get
			{
				return _parameterPrefixChar;
			}
		}

		public override bool ParameterNameIncluded
		{
			set
			{
				_parameterNameIncluded = value;
			}
			get
			{
				return _parameterNameIncluded;
			}
		}

		public override DbType PrimaryKeyFieldType
		{
			set
			{
				this._primaryKeyFieldType = value;
			}
			get
			{
				return _primaryKeyFieldType;
			}
		}

		/// <summary>
		/// Together with SequenceSuffix, forms the sequence name that HandleRowUpdated reads. With
		/// the defaults "" and "_SEQUENCE", table ORDERS gives ORDERS_SEQUENCE.CURRVAL.
		/// </summary>
		public string SequencePrefix
		{
			set
			{
				_sequencePrefix = value;
			}
			get
			{
				return _sequencePrefix;
			}
		}

		public string SequenceSuffix
		{
			set
			{
				_sequenceSuffix = value;
			}
			get
			{
				return _sequenceSuffix;
			}
		}

		public override bool SupportsStoredProcedures
		{
			set { _supportsStoredProcedures = value; }
			get { return _supportsStoredProcedures; }
		}

		public override bool SupportsRefreshData
		{
			set { _supportsRefreshData = value; }
			get { return _supportsRefreshData; }
		}

		public override char TableNameDelimitBegin
		{
			get
			{
				return _tableNameDelimitBegin;
			}
			set
			{
				_tableNameDelimitBegin = value;
			}
		}

		public override char TableNameDelimitEnd
		{
			get
			{
				return _tableNameDelimitEnd;
			}
			set
			{
				_tableNameDelimitEnd = value;
			}
		}

		//*********************************
		// Public Methods
		//*********************************

		public override string ConfigureInsertForAutoIncrement(string insertCommand)
		{
			// Returned unchanged, because new keys are read from a sequence after the insert in
			// HandleRowUpdated rather than through the insert text.
			return insertCommand;
		}
		
		/// <summary>
		/// Maps an Oracle type name to C# or VB type-name text. For example, "NUMBER" with nullable
		/// true in C# gives "decimal?", or "System.Decimal?" when formalNotation is true. VB
		/// "varchar2" gives "String", with nullable forced off. An unknown name leaves only the ""
		/// or "System." prefix, followed by any nullable marker.
		/// </summary>
		public override string ConvertDbTypeStringToDotNetTypeString(object providerDataType, bool nullable, mmDotNetLanguage language, bool formalNotation)
		{
			string dataType;
			string s	= "";

			if (formalNotation)
				s		+= "System.";

			dataType	= providerDataType.ToString();

			if (dataType != null)
			{
				switch (language)
				{
					case mmDotNetLanguage.CSharp:
					{
						// The type name is lower-cased first, so "VARCHAR2" and "varchar2" match
						// the same case. Array, string and object types set nullable to false, so
						// they never get a nullable marker.
						switch(dataType.ToLower())
						{
							case "binary":
							case "raw":
							case "longraw":
								s	+= "Byte[]";
								nullable	= false;
								break;
							case "byte":
								s	+= "Byte";
								break;
							case "clob":
							case "nclob":
							case "varchar2":
							case "nvarchar2":
							case "nvarchar":
							case "varchar":
							case "char":
							case "nchar":
							case "long":
								// Non-formal C# uses the keyword aliases "string", "decimal",
								// "int" and "object", which replace the prefix. The other cases
								// append to s, so the same line gives "Int16" or "System.Int16".
								s	= formalNotation ? (s + "String") : "string";
								nullable	= false;
								break;
							case "date":
							case "timestamp":
							case "timestampltz":
							case "timestamptz":
								s	+= "DateTime";
								break;
							case "float":
							case "decimal":
							case "number":
								s	= formalNotation ? (s + "Decimal") : "decimal";
								break;
							case "double":
								s	+= "Double";
								break;
							case "int16":
								s	= formalNotation ? (s + "Int16") : "Int16";
								break;
							case "int":
							case "int32":
							case "pls_integer":
							case "binary_integer":
								s	= formalNotation ? (s + "Int32") : "int";
								break;
							case "int64":
								s	= (s + "Int64");
								break;
							case "bfile":
							case "blob":
								s	= formalNotation ? (s + "Object") : "object";
								nullable	= false;
								break;
							case "single":
								s	+= "Single";
								break;
							default:
								break;
						}
						break;
					}
					case mmDotNetLanguage.VB:
					{
						// VB uses "Byte()" for byte arrays and "Integer" for non-formal 32-bit
						// integers. The remaining names are framework type names, prefixed with
						// "System." when formalNotation is true.
						switch(dataType.ToLower())
						{
							case "binary":
							case "raw":
							case "longraw":
								s	+= "Byte()";
								nullable	= false;
								break;
							case "byte":
								s	+= "Byte";
								break;
							case "clob":
							case "nclob":
							case "varchar2":
							case "nvarchar2":
							case "varchar":
							case "char":
							case "nchar":
							case "long":
								s	+= "String";
								nullable	= false;
								break;
							case "date":
							case "timestamp":
							case "timestampltz":
							case "timestamptz":
								s	+= "DateTime";
								break;
							case "float":
							case "decimal":
							case "number":
								s	+= "Decimal";
								break;
							case "double":
								s	+= "Double";
								break;
							case "int16":
								s	+= "Int16";
								break;
							case "int32":
							case "pls_integer":
							case "binary_integer":
								s	= formalNotation ? (s + "Int32") : "Integer";
								break;
							case "int64":
								s	+= "Int64";
								break;
							case "bfile":
							case "blob":
								s	+= "Object";
								nullable	= false;
								break;
							case "single":
								s	+= "Single";
								break;
							default:
								break;
						}
						break;
					}
				}
			}

			// Nullable wrapping is applied last, after the prefix. C# appends "?", for example
			// "System.DateTime?". VB wraps the name, for example "Nullable(Of DateTime)".
			switch (language)
			{
				case mmDotNetLanguage.CSharp:
				{
					if (nullable)
						s	+= "?";
					break;
				}
				case mmDotNetLanguage.VB:
				{
					if (nullable)
						s	= "Nullable(Of " + s + ")";
					break;
				}
			}

			return s;
		}

		/// <summary>
		/// The command is created without a connection. The current Transaction, if there is one,
		/// is attached so the command runs inside it.
		/// </summary>
		public override IDbCommand CreateCommand(string cmdText)
		{
			OracleCommand cmd	= new OracleCommand(cmdText);

			if (Transaction != null)
				cmd.Transaction	= Transaction;

			return cmd;
		}

		public override IDbCommand CreateCommand(string cmdText, IDbConnection connection)
		{
			// Delegates to the one-argument overload so the transaction is attached in one place,
			// then binds the given connection.
			IDbCommand command		= CreateCommand(cmdText);
			command.Connection		= connection;
			return command;
		}

		public override System.Data.Common.DbCommandBuilder CreateCommandBuilder(IDbDataAdapter dataAdapter)
		{
			// The cast requires an OracleDataAdapter; any other adapter type raises
			// InvalidCastException.
			return  new OracleCommandBuilder((OracleDataAdapter)dataAdapter);
		}

		public override IDbConnection CreateConnection()
		{
			return new OracleConnection(ConnectionString);
		}

		public override IDataAdapter CreateDataAdapter()
		{
			return new OracleDataAdapter();
		}

		public override IDataAdapter CreateDataAdapter(IDbCommand command)
		{
			OracleDataAdapter adapter		= (OracleDataAdapter)CreateDataAdapter();
			// The command must be an OracleCommand. Its connection is left as it is; the
			// adapter-based FillDataSet supplies the shared connection when it is missing.
			adapter.SelectCommand			= (OracleCommand)command;
			return adapter;
		}

		public override IDataAdapter CreateDataAdapter(string command, IDbConnection connection)
		{
			OracleDataAdapter adapter		= (OracleDataAdapter)CreateDataAdapter();
			// CreateCommand attaches the current transaction, and the given connection is set on
			// the select afterwards.
			adapter.SelectCommand			= (OracleCommand)CreateCommand(command);
			adapter.SelectCommand.Connection	= (OracleConnection)connection;
			return adapter;
		}

		public override IDbCommand CreateDeleteCommand()
		{
			// Generated by OracleCommandBuilder from the DataAdapter's SelectCommand; the same
			// applies to the insert and update commands.
			return this.CommandBuilder.GetDeleteCommand();
		}

		public override IDbCommand CreateInsertCommand()
		{
			return this.CommandBuilder.GetInsertCommand();
		}

		/// <summary>
		/// Returns an unopened connection; callers that need an open one go through
		/// OpenOracleConnection.
		/// </summary>
		public virtual OracleConnection CreateOracleConnection()
		{
			return new OracleConnection(ConnectionString);
		}

		public override IDbDataParameter CreateParameter()
		{
			return new OracleParameter();
		}

		public override IDbDataParameter CreateParameter(string name, object value)
		{
			return new OracleParameter(name, value);
		}

		public OracleParameter CreateRefCursorParameter(string paramName)
		{
			// Output parameter of cursor type, used for procedures that return a ref cursor.
			OracleParameter param	= new OracleParameter(paramName, OracleType.Cursor);
			param.Direction			= ParameterDirection.Output;
			return param;
		}

		public override IDbCommand CreateUpdateCommand()
		{
			return this.CommandBuilder.GetUpdateCommand();
		}

		public override IDbCommand CreateUpdateSelectCommand()
		{
			OracleCommand cmd			= null;

			// Returns null when UpdateSelectStatement is empty.
			if (UpdateSelectStatement != "")
			{
				cmd	= new OracleCommand(UpdateSelectStatement);
			}

			return cmd;
		}

		public override System.Xml.XmlReader ExecXmlReader(string command)
		{
			return null;
		}

		public override void ExecSqlScript(string script)
		{
		}

		public override void FillDataSet(DataSet ds, IDbDataAdapter dbAdapter, string tableName, bool clearOnFill)
		{
			// Records the table for later members that read CurrentTableName, such as
			// HandleRowUpdated when it builds the sequence name.
			CurrentTableName	= tableName;

			// The shared connection is supplied only when the select has none. DbDataAdapter.Fill
			// opens a closed connection and closes it again afterwards.
			if (dbAdapter.SelectCommand.Connection == null)
			{
				if (Connection == null)
					Connection	= CreateOracleConnection();
				dbAdapter.SelectCommand.Connection	= Connection;
			}
			dbAdapter.SelectCommand.CommandTimeout	= CommandTimeout;
			// AddWithKey brings the primary key into the DataTable, so filled rows can be matched
			// by key.
			dbAdapter.MissingSchemaAction			= MissingSchemaAction.AddWithKey;

			// When ParameterTranslation is set, the '?' and '@' markers are rewritten through
			// TranslateParameters before the command runs.
			if (ParameterTranslation)
				TranslateParameters(dbAdapter.SelectCommand);

			OracleDataAdapter myAdapter	= (OracleDataAdapter)dbAdapter;

			// Only rows of an existing table of that name are cleared. Without clearing, Fill
			// merges new rows into the existing ones by key.
			if (clearOnFill)
			{
				DataTable dt	= ds.Tables[tableName];
				if (dt != null)
					dt.Clear();
			}

			// With an empty table name, Fill uses its default table naming, and the select command
			// is saved under the name of the first table in the DataSet.
			if (!mmString.Empty(tableName))
			{
                myAdapter.Fill(ds, tableName);
				SaveSelectCommand(ds, tableName, dbAdapter);
			}
			else
			{
				myAdapter.Fill(ds);
				SaveSelectCommand(ds, ds.Tables[0].TableName, dbAdapter);
			}
		}

		public override void FillDataSet(DataSet ds, IDbCommand command, string tableName, bool clearOnFill)
		{
			OracleDataAdapter a = (OracleDataAdapter)this.CreateDataAdapter(command);
			this.FillDataSet(ds, a, tableName, clearOnFill);
		}

		public override void FillDataSet(DataSet ds, string command, string tableName, CommandType cmdType, IDbDataParameter[] dataParms, bool clearOnFill)
		{
			// If Connection is still null, the command has no connection, and the adapter-level
			// overload assigns a newly created shared one.
			IDbCommand command1		= this.CreateCommand(command, Connection);
			command1.CommandType	= cmdType;

			if (dataParms != null && dataParms.Length > 0)
			{
				foreach (IDbDataParameter dataParam in dataParms)
				{
					command1.Parameters.Add((object)dataParam);
				}
			}

			this.FillDataSet(ds, command1, tableName, clearOnFill);
		}

		public override IDbConnection GetConnection()
		{
			return Connection;
		}

		public override IDbTransaction GetTransaction()
		{
			return Transaction;
		}

		/// <summary>
		/// Builds table structure without rows. The default command is "SELECT * FROM" plus the
		/// object name between the delimiters. With the default space delimiters, "EMP" becomes
		/// "SELECT * FROM  EMP ", an unquoted name.
		/// </summary>
		public override DataSet GetEmptyDataSet(DataSet ds, string tableName, string physicalDbcObjectName, string command)
		{
			if (ds == null)
				ds			= mmAppBase.Factory.CreateDataSet();

			CurrentTableName = tableName;

			if (mmString.Empty(command))
				command	= "SELECT * FROM " + TableNameDelimitBegin + physicalDbcObjectName + TableNameDelimitEnd;

			if (Connection == null)
				Connection	= CreateOracleConnection();

			// Assigning DataAdapter resets the command builder, so commands generated later are
			// derived from this select.
			DataAdapter	= (OracleDataAdapter)CreateDataAdapter(command, Connection);
			DataAdapter.SelectCommand.Transaction	= Transaction;
			// FillSchema with SchemaType.Mapped applies the adapter's table mappings and fetches
			// no rows.
			DataAdapter.FillSchema(ds, SchemaType.Mapped, tableName);

			return ds;
		}

		public override DataSet GetEmptyDataSetBySproc(DataSet ds, string tableName, string schema, string sprocName)
		{
			return GetEmptyDataSetBySproc(ds, tableName, schema, sprocName, null);
		}

        /// <summary>
        /// Builds a stored procedure command from parameter metadata, either passed in or read by
        /// GetStoredProcedureParameters, and loads the schema of the procedure's result into
        /// tableName.
        /// </summary>
        public override DataSet GetEmptyDataSetBySproc(DataSet ds, string tableName, string schema, string sprocName, DataTable sprocParamsTable)
        {
			string dataType;
			string name;
			string isParmOut;
			string parmDefault;
			string dataTypeString;
			decimal dTemp;

			if (ds == null)
				ds	= mmAppBase.Factory.CreateDataSet();

			// When Connection is null, OpenOracleConnection returns a newly opened connection, and
			// this line stores it as the shared one.
			if (Connection == null)
				Connection	= OpenOracleConnection();

			if (sprocParamsTable == null)
				sprocParamsTable	= GetStoredProcedureParameters(schema, sprocName);

			// The command text is the schema, a dot, and the value JustLongObjectName returns for
			// sprocName.
			IDbCommand spCmd	= CreateCommand(schema + "." + JustLongObjectName(sprocName), Connection);
			spCmd.CommandType	= CommandType.StoredProcedure;

			foreach (DataRow row in sprocParamsTable.Rows)
			{
				isParmOut			= row["IN_OUT"].ToString();
				name				= (string)row["Name"];
				dataType			= (string)row["DataType"];
				// ConvertOracleDataType turns dictionary names into OracleType member names; for
				// example, "REF CURSOR" becomes "Cursor" and "VARCHAR2" becomes "varchar", which
				// parses case-insensitively to VarChar. A name that matches no member makes
				// Enum.Parse throw ArgumentException.
				dataType			= ConvertOracleDataType(dataType);

				OracleType pType	= (OracleType)Enum.Parse(typeof(OracleType), dataType, true);
				OracleParameter param	= (OracleParameter)this.CreateParameter(name, null);

				param.OracleType		= pType;
				// Cursor parameters are always output, and they skip the default-value and size
				// handling below.
				if (pType == OracleType.Cursor)
				{
					param.Direction	= ParameterDirection.Output;
				}
				else
				{
					// IN_OUT values other than these three leave the direction at
					// OracleParameter's default, Input.
					switch (isParmOut.ToLower())
					{
						case "in/out": param.Direction = ParameterDirection.InputOutput; break;
						case "in":     param.Direction = ParameterDirection.Input; break;
						case "out":    param.Direction = ParameterDirection.Output; break;
					}

					// A non-empty default is converted to the type named by the formal C# type
					// string after mmString.JustExt. For example, "number" gives "System.Decimal".
					if (!(row["PARAMETER_DEFAULT"] == System.DBNull.Value))
					{
						parmDefault			= row["PARAMETER_DEFAULT"].ToString();
						if (!mmString.Empty(parmDefault))
						{
							dataTypeString		= ConvertDbTypeStringToDotNetTypeString(dataType, false, mmDotNetLanguage.CSharp, true);
							param.Value			= mmString.ConvertToType(parmDefault, mmString.JustExt(dataTypeString));
						}
					}

					if (!(row["LENGTH"] == System.DBNull.Value))
					{
						// The Length value comes back as decimal from the dictionary's NUMBER
						// column, so it is unboxed as decimal and then narrowed to int.
						dTemp			= (decimal)row["Length"];
						param.Size		= (int)dTemp;
					}
				}

				spCmd.Parameters.Add(param);
			}

			OracleDataAdapter adapter	= (OracleDataAdapter)CreateDataAdapter(spCmd);
			// SchemaType.Source keeps the column names exactly as the procedure returns them.
			adapter.FillSchema(ds, SchemaType.Source, tableName);

			return ds;
		}

		public override DataTable GetListOfDbcTables()
		{
			return GetListOfDbcTables(null);
		}

		/// <summary>
		/// Builds an IN list from owners: owners " hr" and "Scott" give 'HR','SCOTT' once the
		/// trailing comma is removed. Returned table names take the form OWNER.TABLE.
		/// </summary>
		public virtual DataTable GetListOfDbcTables(System.Collections.Generic.List<string> owners)
		{
			if (Connection == null)
				Connection	= CreateOracleConnection();

            System.Text.StringBuilder ownerStatement = new System.Text.StringBuilder();
            if (owners != null)
            {
                foreach (string o in owners)
                {
                    // EscapeLiteral doubles any apostrophe, so an owner name stays inside its SQL
                    // literal.
                    ownerStatement.Append("'" + EscapeLiteral(o.Trim().ToUpper()) + "',");
                }
                ownerStatement.Remove(ownerStatement.Length - 1, 1);
            }

			// Without owners, every table visible to the session through ALL_TABLES is listed.
			OracleDataAdapter adapter	= (OracleDataAdapter)CreateDataAdapter("SELECT owner as table_Schema, owner || '.' || Table_name As Table_name FROM ALL_tables  " +
				(ownerStatement.Length > 0 ? ("where trim(UPPER(owner)) IN (" + ownerStatement.ToString() + ") ") : "") + "ORDER BY table_name", Connection);

			DataTable dt				= new DataTable();
			adapter.Fill(dt);

			return dt;
		}

		public override DataTable GetListOfDbcViews()
		{
			return GetListOfDbcViews(null);
		}

		public virtual DataTable GetListOfDbcViews(System.Collections.Generic.List<string> owners)
		{
			if (Connection == null)
				Connection	= CreateOracleConnection();

            System.Text.StringBuilder ownerStatement = new System.Text.StringBuilder();
            if (owners != null)
            {
                foreach (string o in owners)
                {
                    ownerStatement.Append("'" + EscapeLiteral(o.Trim().ToUpper()) + "',");
                }
                ownerStatement.Remove(ownerStatement.Length - 1, 1);
            }

            // Works like the table list, and also returns each view's defining query in the Text
            // column.
            OracleDataAdapter adapter	= (OracleDataAdapter)CreateDataAdapter("SELECT OWNER as table_Schema, OWNER || '.' || VIEW_NAME As Table_name, Text FROM ALL_VIEWS  " +
				(ownerStatement.Length > 0 ? ("WHERE trim(UPPER(owner)) IN (" + ownerStatement.ToString() + ") ") : "") + "ORDER BY table_name", Connection);

			DataTable dt				= new DataTable();
			adapter.Fill(dt);

			return dt;
		}

		public virtual DataTable GetListOfOwners()
		{
			if (Connection == null)
				Connection	= CreateOracleConnection();

			// Lists distinct owners that have at least one table, leaving out SYS and SYSTEM.
			OracleDataAdapter adapter	= (OracleDataAdapter)CreateDataAdapter("SELECT DISTINCT OWNER FROM ALL_TABLES WHERE OWNER NOT IN ('SYS','SYSTEM')", Connection);

			DataTable dt				= new DataTable();
			adapter.Fill(dt);

			return dt;
		}

		public override DataTable GetListOfTableFields(string tableName)
		{
			CurrentTableName = tableName;

			if (Connection == null)
                Connection = CreateOracleConnection();

            // Expects tableName in the form SCHEMA.TABLE. The owner part is upper-cased and
            // compared against the trimmed, upper-cased owner, while the table part is compared
            // exactly. The dictionary columns are renamed to the names callers read, such as
            // IS_NULLABLE and COLUMN_DEFAULT.
            OracleDataAdapter adapter = (OracleDataAdapter)this.CreateDataAdapter("SELECT OWNER AS TABLE_CATALOG, COLUMN_NAME, NULLABLE AS IS_NULLABLE, DATA_TYPE_OWNER AS CHARACTER_SET_CATALOG, USER_STATS AS CHARACTER_SET_SCHEMA, CHARACTER_SET_NAME, DATA_TYPE_MOD AS COLLATION_CATALOG, DATA_DEFAULT AS COLUMN_DEFAULT, DATA_TYPE, GLOBAL_STATS AS COLLATION_SCHEMA from ALL_tab_columns where TABLE_NAME = '" + EscapeLiteral(JustLongObjectName(tableName)) + "' AND trim(UPPER(owner)) = '" + EscapeLiteral(JustSchema(tableName).ToUpper()) + "'", Connection);

			DataTable dt				= new DataTable();
			adapter.Fill(dt);
            return dt;
		}

		/// <summary>
		/// Uses its own new connection rather than the shared one, and FillSchema opens and closes
		/// it. The returned table holds every column of the table, with the key in its PrimaryKey
		/// property.
		/// </summary>
		public override DataTable GetPrimaryKeyFields(string tableName)
		{
			DataSet ds			= new DataSet();
			IDbConnection cn	= CreateConnection();
			IDataAdapter da		= this.CreateDataAdapter("SELECT * FROM " + TableNameDelimitBegin + tableName + TableNameDelimitEnd, cn);
			da.FillSchema(ds, SchemaType.Source);

			return ds.Tables[0];
		}

		public override DataTable GetStoredProcedureList()
		{
			return GetStoredProcedureList(null);
		}

		public virtual DataTable GetStoredProcedureList(System.Collections.Generic.List<string> owners)
		{
			if (Connection == null)
				Connection	= OpenOracleConnection();

            System.Text.StringBuilder ownerStatement = new System.Text.StringBuilder();
            if (owners != null)
            {
                foreach (string o in owners)
                {
                    ownerStatement.Append("'" + EscapeLiteral(o.Trim().ToUpper()) + "',");
                }
                ownerStatement.Remove(ownerStatement.Length - 1, 1);
            }

			// The query is a union of standalone procedures, named OWNER.NAME with a single-space
			// PACKAGE, and packaged ones, named OWNER.PACKAGE.PROC. DISTINCT is needed because
			// ALL_SOURCE holds one row per source line. An empty Text column is appended
			// afterwards.
			OracleDataAdapter adapter	= (OracleDataAdapter)CreateDataAdapter("SELECT DISTINCT ' ' AS PACKAGE, OWNER as SCHEMA, OWNER || '.' || NAME as NAME FROM ALL_SOURCE " + "WHERE " +
				(ownerStatement.Length > 0 ? ("trim(UPPER(owner)) IN (" + ownerStatement.ToString() + ") AND ") : "") + "TYPE = 'PROCEDURE' " +
				"UNION " +
				"SELECT uo.OBJECT_NAME AS PACKAGE, up.OWNER AS SCHEMA, up.OWNER || '.' || up.OBJECT_NAME || '.' || up.PROCEDURE_NAME AS NAME " +
				"FROM ALL_objects uo, ALL_PROCEDURES up where " +
				(ownerStatement.Length > 0 ? ("trim(UPPER(up.owner)) IN (" + ownerStatement.ToString() + ") AND ") : "") +
				"uo.object_type = 'PACKAGE' AND uo.object_name = up.object_name " +
				"ORDER BY PACKAGE, NAME", Connection);

			DataTable dt				= new DataTable();
			adapter.Fill(dt);
			dt.Columns.Add("Text", typeof(string));
			return dt;
		}

		public string GetStoredProcedureText(string owner, string sproc)
		{
			IDbConnection icn;
			System.Text.StringBuilder sb	= new System.Text.StringBuilder();
			sproc							= JustLongObjectName(sproc);

            // A dotted name means PACKAGE.PROC. For example, "PKG.GET_EMP" reads PKG's package
            // body from USER_SOURCE, so the owner is not used on this path, and keeps lines from
            // the one starting "procedure get_emp" to the one starting "end get_emp", compared
            // case-insensitively.
            if (sproc.Contains("."))
            {
                if (Connection == null)
                    Connection = OpenOracleConnection();

                OracleDataAdapter adapter = (OracleDataAdapter)this.CreateDataAdapter("SELECT *FROM USER_SOURCE WHERE TYPE = 'PACKAGE BODY' AND NAME = '" + EscapeLiteral(mmString.JustStem(sproc)) + "'", Connection);

                DataTable dt = new DataTable();
                adapter.Fill(dt);

                string line;
                string temp	= mmString.JustExt(sproc);
                bool appending = false;
                foreach (DataRow row in dt.Rows)
                {
                    line = row["Text"].ToString();
                    if (appending)
                    {
                        sb.Append(line);
                        // The end line is appended before this check, so it is part of the
                        // returned text.
                        if (line.Trim().ToLower().StartsWith("end " + temp.ToLower()))
                            break;
                    }
                    else
                    {
                        if (line.Trim().ToLower().StartsWith("procedure " + temp.ToLower()))
                        {
                            appending = true;
                            sb.Append(line);
                        }
                    }
                }
            }
            else
            {
                // For a standalone procedure, all ALL_SOURCE lines for the owner and name are
                // concatenated as they come back.
                string query = "SELECT TEXT FROM ALL_SOURCE WHERE OWNER = '" + EscapeLiteral(owner) + "' AND NAME = '" + EscapeLiteral(sproc) + "'";
                IDataReader reader = ExecReader(query, out icn, null);
                while (reader.Read())
                    sb.Append(reader["Text"]);
                reader.Close();
            }

            sb.Replace("\n", "\r\n");	// Normalize line breaks
			return sb.ToString();
		}
		
		public override DataTable GetStoredProcedureParameters(string schema, string storedProcedure)
		{
			DataSet ds			= new DataSet();
			string tableName	= "StoredProcedureParams";
			storedProcedure		= JustLongObjectName(storedProcedure);

            // "PKG.PROC" filters OBJECT_NAME = 'PROC' and PACKAGE_NAME = 'PKG', while a plain
            // "PROC" requires PACKAGE_NAME IS NULL. The aliases Name, DataType, IN_OUT,
            // PARAMETER_DEFAULT and Length are the columns that GetEmptyDataSetBySproc reads.
            FillDataSet(ds, "SELECT OWNER AS StoredProcedure_Schema, PACKAGE_NAME, OBJECT_NAME AS StoredProcedure_Name, ARGUMENT_NAME AS Name, OBJECT_ID AS ID, DATA_TYPE AS DataType, IN_OUT, DEFAULT_VALUE AS PARAMETER_DEFAULT, DATA_LENGTH AS Length, DATA_PRECISION AS NumericPrecision, DATA_SCALE AS NumericScale FROM ALL_ARGUMENTS WHERE OWNER = '" +
                EscapeLiteral(schema) + "' AND OBJECT_NAME = '" + EscapeLiteral(storedProcedure.Contains(".") ? mmString.JustExt(storedProcedure) : storedProcedure) + "' AND PACKAGE_NAME " + 
					(storedProcedure.Contains(".") ? (" = '" + EscapeLiteral(mmString.JustStem(storedProcedure)) + "'") : " IS NULL"),
					tableName);

			// Create mapping and set output parameter indicator
			ds.Tables[tableName].Columns.Add("IsOutputParameter", typeof(string));
			foreach (DataRow row in ds.Tables[tableName].Rows)
			{
				// Both OUT and IN/OUT contain "out", so both are flagged "True".
				row["IsOutputParameter"]	= row["IN_OUT"].ToString().ToLower().Contains("out") ? "True" : "False";

				// Rewrites DataType to OracleType member names. The "DATATYPE" lookup finds the
				// DataType column because DataTable falls back to a case-insensitive match.
				switch (row["DATATYPE"].ToString().ToLower())
				{
					case "date":            row["DATATYPE"] = "datetime";     break;
					case "decimal":         row["DATATYPE"] = "number";       break;
					case "ref cursor":      row["DATATYPE"] = "cursor";       break;
					case "varchar2":        row["DATATYPE"] = "varchar";	  break;
					case "nvarchar2":       row["DATATYPE"] = "nvarchar";     break;
					case "pls_integer":     row["DATATYPE"] = "int32";        break;
					case "binary_integer":  row["DATATYPE"] = "int32";        break;
				}

				// Parsed case-insensitively. A type that is neither mapped above nor an OracleType
				// member makes Enum.Parse throw ArgumentException.
				OracleType type	= (OracleType)Enum.Parse(typeof(OracleType), row["DATATYPE"].ToString(), true);
				if (type == OracleType.VarChar || type == OracleType.NVarChar || type == OracleType.LongVarChar)
				{
					// String parameters with no DATA_LENGTH get 256, so GetEmptyDataSetBySproc
					// always has a size to apply.
					if (row["Length"] == DBNull.Value)
						row["Length"]	= 256;
				}
			}

			return ds.Tables[tableName];
		}

		/// <summary>
		/// Maps only three names; any other name, such as "NUMBER", is returned unchanged.
		/// </summary>
		public string ConvertOracleDataType(string dataType)
		{
			string newDataType			= dataType;
			switch (dataType.ToLower())
			{
				case "ref cursor":      newDataType = "Cursor";   break;
				case "date":			newDataType = "datetime"; break;
				case "varchar2":		newDataType = "varchar";  break;
			}

			return newDataType;
		}

		private static string EscapeLiteral(string value)
		{
			// Doubles single quotes, so O'Brien becomes O''Brien. Null stays null and concatenates
			// as an empty string.
			return value == null ? null : value.Replace("'", "''");
		}

		public override bool IsTransactionInProgress()
		{
			return !(Transaction == null);
		}

		protected override IDbConnection OpenConnection()
		{
			return OpenOracleConnection();
		}

		/// <summary>
		/// An existing shared connection is opened if it is not already open, and then returned.
		/// Otherwise a new connection is opened and returned without being stored, so callers that
		/// want it shared assign it themselves.
		/// </summary>
		public virtual OracleConnection OpenOracleConnection()
		{
			if (Connection != null)
			{
				if (Connection.State != ConnectionState.Open)
					Connection.Open();
				
				return Connection;
			}
			else
			{
				OracleConnection connection	= CreateOracleConnection();
				connection.Open();
				return connection;
			}
		}

		public override Int32 SaveDataSet(DataSet ds, string tableName, string primaryKeyName, bool retrieveAutoIncrementPK, IDbDataAdapter dbAdapter)
		{
			CurrentTableName		= tableName;
			PrimaryKeyName			= primaryKeyName;
			Int32 rowsAffected	= 0;

			if (Connection == null)
				Connection	= CreateOracleConnection();

			// DataAdapter is assigned first, which resets the command builder. The select command
			// is then set before the insert, update and delete commands are generated, because the
			// builder derives them from it.
			DataAdapter	= (dbAdapter == null) ? (OracleDataAdapter)CreateDataAdapter() : (OracleDataAdapter)dbAdapter;

			if (DataAdapter.SelectCommand == null)
				DataAdapter.SelectCommand			= (OracleCommand)CreateUpdateSelectCommand(ds, tableName);

			// All four commands are bound to the shared connection and transaction.
			// DbDataAdapter.Update opens a closed connection itself and closes it afterwards.
			DataAdapter.SelectCommand.Connection	= Connection;
			DataAdapter.SelectCommand.Transaction	= Transaction;

			if (DataAdapter.InsertCommand == null)
				DataAdapter.InsertCommand			= (OracleCommand)CreateInsertCommand();

			DataAdapter.InsertCommand.Connection	= Connection;
			DataAdapter.InsertCommand.Transaction	= Transaction;

			if (DataAdapter.UpdateCommand == null)
				DataAdapter.UpdateCommand			= (OracleCommand)CreateUpdateCommand();

			DataAdapter.UpdateCommand.Connection	= Connection;
			DataAdapter.UpdateCommand.Transaction	= Transaction;

			if (DataAdapter.DeleteCommand == null)
				DataAdapter.DeleteCommand			= (OracleCommand)CreateDeleteCommand();

			DataAdapter.DeleteCommand.Connection	= Connection;
			DataAdapter.DeleteCommand.Transaction	= Transaction;

			if (retrieveAutoIncrementPK && PrimaryKeyName != null)
			{
				// Removing the handler before adding it keeps repeated saves through the same
				// adapter from attaching it twice. Removing a handler that is not attached has no
				// effect.
				DataAdapter.RowUpdated -= new OracleRowUpdatedEventHandler(this.HandleRowUpdated);
				DataAdapter.RowUpdated += new OracleRowUpdatedEventHandler(this.HandleRowUpdated);
			}

			// Returns the number of rows the adapter changed across inserts, updates and deletes.
			rowsAffected	= DataAdapter.Update(ds, ds.Tables[tableName].ToString());

			return rowsAffected;
		}
		
		public override void TransactionBegin(out IDbConnection conn, out IDbTransaction trx, out bool connOpen)
		{
			// connOpen is true only when this call opened the connection. A connection that is
			// already open is used as it is.
			connOpen		= false;
			if (Connection == null)
				Connection	= CreateOracleConnection();

			if (Connection.State == ConnectionState.Closed)
			{
				Connection.Open();
				connOpen	= true;
			}

			Transaction		= Connection.BeginTransaction();

			conn			= Connection;
			trx				= Transaction;
		}

		public override void TransactionBegin(IDbConnection conn, IDbTransaction trx)
		{
			// Adopts an external connection and transaction without opening or checking either.
			Connection		= (OracleConnection)conn;
			Transaction		= (OracleTransaction)trx;
		}

		public override void TransactionClear()
		{
			// Only drops the references; it does not close or dispose anything. Commit and
			// rollback close the connection before calling this.
			Transaction		= null;
			Connection		= null;
		}

		public override void TransactionCommit()
		{
			// Does nothing when no transaction is active. Afterwards the connection is closed and
			// both references are cleared, so the next operation creates a fresh connection.
			if (Transaction != null)
			{
				Transaction.Commit();
				Connection.Close();
				TransactionClear();
			}
		}

		public override void TransactionRollback()
		{
			if (Transaction != null)
			{
				Transaction.Rollback();
				Connection.Close();
				TransactionClear();
			}
		}

		public override void TranslateParameters(IDbCommand cmd)
		{
			// Only text commands with parameters are rewritten: first the '?' markers, then the
			// '@' markers. Stored procedure commands are left untouched.
			if (cmd.Parameters.Count > 0 && cmd.CommandType == CommandType.Text)
			{
				cmd.CommandText		= ReplaceParamChar('?', cmd);
				cmd.CommandText		= ReplaceParamChar('@', cmd);
			}
		}

		/// <summary>
		/// Runs after each row update, but acts only on inserts that succeeded. It reads the key
		/// from the table's sequence on the shared connection. For example, with CurrentTableName
		/// ORDERS it runs "SELECT ORDERS_SEQUENCE.CURRVAL FROM DUAL". CURRVAL is per session, so
		/// the insert must have drawn from that sequence on the same connection.
		/// </summary>
		protected virtual void HandleRowUpdated(object sender, OracleRowUpdatedEventArgs e)
		{
			if (e.Status == UpdateStatus.Continue && e.StatementType == StatementType.Insert)
			{
				if (BusinessObject != null)
					BusinessObject.CallStateChange(mmBusinessState.UpdatingPKValue, e.Row.Table.TableName, e.Row);

				// The command is built through CreateCommand, so it runs inside the current
				// Transaction.
				IDbCommand cmd			= CreateCommand("SELECT " + SequencePrefix + CurrentTableName + SequenceSuffix + ".CURRVAL FROM DUAL", Connection);
				e.Row[PrimaryKeyName]	= cmd.ExecuteScalar();
				// AcceptChanges leaves the row Unchanged, so the key written here is not left as a
				// pending change.
				e.Row.AcceptChanges();
				
				if (BusinessObject != null)
					BusinessObject.CallStateChange(mmBusinessState.UpdatedPKValue, e.Row.Table.TableName, e.Row);
			}
		}

		//*********************************
		// Private member variables
		//*********************************	

		private string _databaseVersion;
		private OracleConnection _connection;
		private OracleTransaction _transaction;
		/// <summary>
		/// "||" is Oracle's string concatenation operator.
		/// </summary>
		private string _concatChar					= "||";
		/// <summary>
		/// ":" is Oracle's bind variable prefix.
		/// </summary>
		private string	_parameterPrefixChar		= ":";
		private bool	_parameterNameIncluded		= true;
		/// <summary>
		/// Decimal, because Oracle NUMBER key values come back as decimal, as CURRVAL does in
		/// HandleRowUpdated.
		/// </summary>
		private DbType	_primaryKeyFieldType		= DbType.Decimal;
		private string	_sequencePrefix				= "";
		private string	_sequenceSuffix				= "_SEQUENCE";
		private bool	_supportsStoredProcedures	= true;
		private bool	_supportsRefreshData		= false;
		/// <summary>
		/// Space delimiters leave object names unquoted, so Oracle resolves them
		/// case-insensitively.
		/// </summary>
		private char	_tableNameDelimitBegin      = ' ';
		private char    _tableNameDelimitEnd        = ' ';
		/// <summary>
		/// Overwritten by SaveDataSet. HandleRowUpdated writes the sequence value into this column.
		/// </summary>
		protected string PrimaryKeyName				= "";

		private OracleDataAdapter _dataAdapter					= null;
		private OracleCommandBuilder _commandBuilder			= null;
	}
}
