/*
 * Implements the data-access layer for OLE DB providers. It sets provider defaults (positional "?"
 * parameters, "+" concatenation, [ ] table delimiters), builds commands and adapters, fills and
 * saves DataSets, reads schema tables, and manages transactions. All operations share one
 * Connection and one Transaction field. Commands made through CreateCommand pick up the current
 * Transaction, and every adapter command in SaveDataSet gets both fields, so work done between
 * TransactionBegin and TransactionCommit or TransactionRollback runs in one transaction. Schema
 * methods open the shared connection only when it is closed and close it again only in that case.
 * The CommandBuilder is derived lazily from whichever DataAdapter is currently assigned.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Xml;

using MiraLix.MM.Main.Data;

namespace MiraLix.MM.Main.Data
{
	/// <summary>
	/// Summary description for mmDataAccessOleDb.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class mmDataAccessOleDb : mmDataAccessBase
	{
		#region Abstract & Virtual Property Implementations
		private string _concatChar = "+";
		public override string ConcatChar
		{
			get{return(_concatChar);}
			set{_concatChar = value;}
		}

		private string _parameterPrefixChar = "?";
		public override string ParameterPrefixChar
		{
			get{return(_parameterPrefixChar);}
			set{_parameterPrefixChar = value;}
		}

		private bool _parameterNameIncluded = false;
		public override bool ParameterNameIncluded
		{
			get{return(_parameterNameIncluded);}
			set{_parameterNameIncluded = value;}
		}

		private DbType _primaryKeyFieldType = DbType.Int32;
		public override DbType PrimaryKeyFieldType
		{
			get{return _primaryKeyFieldType;}
			set{_primaryKeyFieldType = value;}
		}

		private char _tableNameDelimitBegin = '[';
		public override char TableNameDelimitBegin
		{
			get{return(_tableNameDelimitBegin);}
			set{_tableNameDelimitBegin = value;}
		}

		private char _tableNameDelimitEnd = ']';
		public override char TableNameDelimitEnd
		{
			get{return(_tableNameDelimitEnd);}
			set{_tableNameDelimitEnd = value;}
		}
		
		#endregion

		#region Class Fields & Accessor Properties
		private OleDbConnection _connection;
		/// <summary>
		/// ADO.NET Data Connection class
		/// </summary>
		protected OleDbConnection Connection
		{
			get{return _connection;}
			set{_connection = value;}
		}

		protected string PrimaryKeyName = "";

		private bool _supportsStoredProcedures = false;
		public override bool SupportsStoredProcedures
		{
			get{return(_supportsStoredProcedures);}
			set{_supportsStoredProcedures = value;}
		}

        private bool _supportsRefreshData = false;
        public override bool SupportsRefreshData
        {
            get { return (_supportsRefreshData); }
            set { _supportsRefreshData = value; }
        }

        /// <summary>
		/// ADO.NET Transaction class -- client passes in from AppLogic, if the calling
		/// code instantiated an ADO.NET Transaction class
		/// </summary>
		private OleDbTransaction _transaction;
		protected OleDbTransaction Transaction
		{
			get{return _transaction;}
			set{_transaction = value;}
		}

		private OleDbDataAdapter _dataAdapter = null;
		public virtual OleDbDataAdapter DataAdapter
		{
			get{return _dataAdapter;}
			set
			{
				_dataAdapter = value;
				// Clearing the builder makes the next CommandBuilder read rebuild from this
				// adapter, so the generated insert, update and delete statements follow its
				// SelectCommand and not a previous adapter's.
				CommandBuilder = null;  //wasn't set, otherwise the update select command
										//doesn't get changed as systemically as this one
			}
		}

		private string _databaseVersion = null;
		public override string DatabaseVersion
		{
			get{return(_databaseVersion);}
		}
		
		/// <summary>
		/// My CommandBuilder for SaveDataSet and later custom Insert, Update, Delete commands
		/// </summary>
		private OleDbCommandBuilder _commandBuilder = null;
		/// <summary>
		/// DataAdapter must be assigned before the first read, since the builder is created from it
		/// and then cached until DataAdapter changes.
		/// </summary>
		protected virtual OleDbCommandBuilder CommandBuilder
		{
			get
			{
				if(_commandBuilder == null)
				{
					_commandBuilder = (OleDbCommandBuilder)CreateCommandBuilder(DataAdapter);
				}
				return(_commandBuilder);
			}
			set
			{
				_commandBuilder = value;
			}
		}

		private DataTable _providerDataTypes;
		public DataTable ProviderDataTypes
		{
			get
			{
				// The provider type table is fetched once per instance and cached; the first read
				// may open a database connection.
				if(_providerDataTypes == null) _providerDataTypes = GetProviderDataTypes();
				return(_providerDataTypes);
			}
			set
			{
				_providerDataTypes = value;
			}
		}

		#endregion

		#region Download Methods

		public override string ConfigureInsertForAutoIncrement(string insertCommand)
		{
			return(insertCommand);
		}
			
		#endregion
		
		#region Miscellaneous Methods

		/// <summary>
		/// Finds the provider type row whose data_type equals providerDataType and maps its
		/// local_type_name, compared case-insensitively, to a C# or VB type name. Only the first
		/// matching row is used. Example: "int" in C#, nullable, not formal gives "int?"; "integer"
		/// in VB, nullable, formal gives "Nullable(Of System.Int32)". With no matching row or an
		/// unlisted name, the result is just the prefix plus any nullable decoration.
		/// </summary>
		public override string ConvertDbTypeStringToDotNetTypeString(object providerDataType, bool nullable,
			mmDotNetLanguage language, bool formalNotation)
		{
			string dbType = (formalNotation ? "System." : "");
			// The value is put into a DataTable filter expression unquoted, so it must format as a
			// value the filter syntax accepts, such as a numeric type code.
			DataRow[] rows = this.ProviderDataTypes.Select("data_type = " + providerDataType.ToString());

			if(rows != null && rows.Length > 0)
			{
				string localType = rows[0]["local_type_name"].ToString();

				switch(language)
				{
					case (mmDotNetLanguage.CSharp):
					{
						switch(localType.ToLower())
						{
							case("bit"):
							case ("logical"):
							{
								dbType += (formalNotation ? "Boolean" : "bool");
								break;
							}
							case ("binary"):
							case ("general"):
							case ("image"):
							case ("timestamp"):
							case ("varbinary"):
							{
								dbType += "Byte[]";

								//0.8.12: OleDb doesn't support nullable arrays
								nullable = false;
								break;
							}
							case ("bigint"):
							{
								dbType += "Int64";
								break;
							}

							case ("char"):
							case ("character"):
							case ("memo"):
							case ("nchar"):
							case ("ntext"):
							case ("nvarchar"):
							case ("text"):
							case ("varchar"):
							{
								dbType += (formalNotation ? "String" : "string");

								//0.8.12: strings handled internally in this Baseclass aren't nullable
								nullable = false;
								break;
							}
							case ("date"):
							case ("datetime"):
							case ("smalldatetime"):
							{
								//0.8.7: per the OleDB spec, this comes back as a DateTime for all date types... 
								dbType += "DateTime";
								break;
							}
							case ("currency"):
							case ("decimal"):
							case ("float"):
							case ("numeric"):
							case ("smallmoney"):
							case ("money"):
							{
								dbType += (formalNotation ? "Decimal" : "decimal");
								break;
							}
							case ("double"):
							{
								dbType += (formalNotation ? "Double" : "double");
								break;
							}
							case ("int"):
							case ("integer"):
							{
								dbType += (formalNotation ? "Int32" : "int");
								break;
							}
							case ("real"):
							{
								dbType += "Single";
								break;
							}
							case ("smallint"):
							{
								dbType += "Int16";
								break;
							}
							case ("sql_variant"):
							{
								dbType += (formalNotation ? "Object" : "object");

								//0.8.12: Object is always nullable
								nullable = false;
								break;
							}
							case ("tinyint"):
							{
								dbType += (formalNotation ? "Byte" : "byte");
								break;
							}
							case ("uniqueidentifier"):
							{
								dbType += "Guid";
								break;
							}
							case ("xml"):
							{
								dbType += "Xml";
								break;
							}
						}
						break;
					}
					case (mmDotNetLanguage.VB):
					{
						switch(localType.ToLower())
						{
							case("bit"):
							case ("logical"):
							{
								dbType += "Boolean";
								break;
							}
							case ("binary"):
							case ("general"):
							case ("image"):
							case ("timestamp"):
							case ("varbinary"):
							{
								dbType += "Byte()";

								//0.8.12: OleDb doesn't support nullable arrays
								nullable = false;
								break;
							}
							case ("bigint"):
							{
								dbType += "Int64";
								break;
							}

							case ("char"):
							case ("character"):
							case ("memo"):
							case ("nchar"):
							case ("ntext"):
							case ("nvarchar"):
							case ("text"):
							case ("varchar"):
							{
								dbType += "String";

								//0.8.12: strings handled internally in this Baseclass aren't nullable
								nullable = false;
								break;
							}
							case ("date"):
							case ("datetime"):
							case ("smalldatetime"):
							{
								dbType += "DateTime";
								break;
							}
							case ("currency"):
							case ("decimal"):
							case ("float"):
							case ("numeric"):
							case ("smallmoney"):
							case ("money"):
							{
								dbType += "Decimal";
								break;
							}
							case ("double"):
							{
								dbType += (formalNotation ? "Double" : "double");
								break;
							}
							case ("int"):
							case ("integer"):
							{
								dbType += (formalNotation ? "Int32" : "Integer");
								break;
							}
							case ("real"):
							{
								dbType += "Single";
								break;
							}
							case ("smallint"):
							{
								dbType += "Int16";
								break;
							}
							case ("sql_variant"):
							{
								dbType += "Object";

								//0.8.12: Object is always nullable
								nullable = false;
								break;
							}
							case ("tinyint"):
							{
								dbType += "Byte";
								break;
							}
							case ("uniqueidentifier"):
							{
								dbType += "Guid";
								break;
							}
							case ("xml"):
							{
								dbType += "Xml";
								break;
							}
						}
						break;
					}
				}
			}	
			// Nullability is applied only after the base name is settled: C# appends "?", while VB
			// wraps the whole name, including any "System." prefix.
			switch(language)
			{
				case(mmDotNetLanguage.CSharp):
				{
					if(nullable) dbType += "?";
					break;
				}
				case(mmDotNetLanguage.VB):
				{
					if(nullable) dbType = ("Nullable(Of " + dbType + ")");
					break;
				}
			}
			return(dbType);
		}

		protected DataTable GetProviderDataTypes()
		{
			// Tracks whether this call opened the connection, so one already open, for example
			// inside a transaction, is left open.
			bool ConnectionClose = true;

			if(Connection == null) Connection = CreateOleDbConnection();
			if(Connection.State != ConnectionState.Open) Connection.Open();
			else ConnectionClose = false;
			DataTable dt = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Provider_Types, null);
			if(ConnectionClose) Connection.Close();
			return(dt);			
		}

		#endregion

		#region Create Methods
		
		/// <summary>
		/// Create OleDb statement object
		/// </summary>		
		public override IDbCommand CreateCommand(string cmdText)
		{
			// No connection is set here; callers attach one, and the current transaction, if any,
			// is carried onto every command made this way.
			OleDbCommand cmd = new OleDbCommand(cmdText);
			
			//If transaction was set by client, pass it along
			if(Transaction != null) cmd.Transaction = Transaction;
			return(cmd);
		}

		/// <summary>
		/// Create OleDb statement object
		/// </summary>		
		public override IDbCommand CreateCommand(string cmdText, IDbConnection connection)
		{
			IDbCommand cmd = CreateCommand(cmdText);
			cmd.Connection = connection;
			return(cmd);
		}

		/// <summary>
		/// Create OleDb command builder object used for updating DataSets
		/// </summary>		
		public override DbCommandBuilder CreateCommandBuilder(IDbDataAdapter dataAdapter)
		{
			// The explicit cast requires an OleDbDataAdapter; any other adapter type throws
			// InvalidCastException.
			return(new OleDbCommandBuilder((OleDbDataAdapter)dataAdapter));
		}

		/// <summary>
		/// Create OleDb connection object
		/// </summary>		
		public override IDbConnection CreateConnection()
		{
			return(new OleDbConnection(ConnectionString));
		}

		/// <summary>
		/// Create OleDb DataAdapter object
		/// </summary>		
		public override IDataAdapter CreateDataAdapter()
		{
			return(new OleDbDataAdapter());
		}

		/// <summary>
		/// Create OleDb DataAdapter object
		/// </summary>
		public override IDataAdapter CreateDataAdapter(IDbCommand command)
		{
			OleDbDataAdapter dataAdapter = (OleDbDataAdapter)CreateDataAdapter();
			dataAdapter.SelectCommand = (OleDbCommand)command;
			return(dataAdapter);
		}

		/// <summary>
		/// Create OleDb DataAdapter object
		/// </summary>
		public override IDataAdapter CreateDataAdapter(string command, IDbConnection connection)
		{
			OleDbDataAdapter dataAdapter = (OleDbDataAdapter)CreateDataAdapter();
			dataAdapter.SelectCommand = (OleDbCommand)CreateCommand(command);
			dataAdapter.SelectCommand.Connection = (OleDbConnection)connection;
			return(dataAdapter);
		}

		public override IDbCommand CreateDeleteCommand()
		{
			// The builder derives its SQL from DataAdapter.SelectCommand, so a select command must
			// exist before any of these three are requested.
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
		
		/// <summary>
		/// Create OleDb connection object
		/// </summary>		
		public virtual OleDbConnection CreateOleDbConnection()
		{
			return(new OleDbConnection(ConnectionString));
		}

		public override IDbDataParameter CreateParameter()
		{
			return(new OleDbParameter());
		}

		public override IDbDataParameter CreateParameter(string name, object value)
		{
			return(new OleDbParameter(name, value));
		}

		public override IDbCommand CreateUpdateSelectCommand()
		{
			OleDbCommand cmd = null;
			// Returns null when UpdateSelectStatement is empty, leaving the caller to supply a
			// select command another way.
			if(UpdateSelectStatement != "") cmd = new OleDbCommand(UpdateSelectStatement);
			return(cmd);
		}

		#endregion

		#region Execute Methods
		
		public override XmlReader ExecXmlReader(string command)
		{
			IDbCommand cmd;
			XmlReader xr;
			bool ConnectionClose = true;

			if(Connection == null) Connection = CreateOleDbConnection();
			if(Connection.State != ConnectionState.Open) Connection.Open();
			else ConnectionClose = false;
			cmd = (OleDbCommand)CreateCommand(command, Connection);
			xr = new mmXmlMyReader();
			if(ConnectionClose) Connection.Close();
			return(xr);
		}

		#endregion

		#region Fill, Get, GetList Methods
		public override void ExecSqlScript(string script)
		{
			//provider doesn't require
		}

		public override void FillDataSet(DataSet ds, IDbDataAdapter dbAdapter, string tableName, bool clearOnFill)
		{
			CurrentTableName = tableName;

			// A command that already has a connection keeps it; only a command without one gets
			// the shared connection, which is created on demand.
			if(dbAdapter.SelectCommand.Connection == null)
			{				
				if(Connection == null)	Connection = CreateOleDbConnection();
				dbAdapter.SelectCommand.Connection = Connection;
			}

			dbAdapter.SelectCommand.CommandTimeout = CommandTimeout;
		
			// AddWithKey loads primary key information along with the rows, which the command
			// builder needs later to generate update and delete statements.
			dbAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			if(ParameterTranslation) TranslateParameters(dbAdapter.SelectCommand);
			
			OleDbDataAdapter oleDbAdapter = (OleDbDataAdapter)dbAdapter;

			// Without clearing, Fill adds new rows and, where the loaded key matches, refreshes
			// existing ones instead of replacing the table.
			if(clearOnFill)
			{
				DataTable dt = ds.Tables[tableName];
				if(dt != null) dt.Clear();
			}
			if(!mmString.Empty(tableName))
			{
				oleDbAdapter.Fill(ds, tableName);
				SaveSelectCommand(ds, tableName, dbAdapter);
			}
			else
			{
				oleDbAdapter.Fill(ds);
				// With no table name, the adapter fills its default table, and the select command
				// is recorded under the name of the DataSet's first table.
				SaveSelectCommand(ds, ds.Tables[0].TableName, dbAdapter);
			}
		}
		
		public override void FillDataSet(DataSet ds, IDbCommand command, string tableName, bool clearOnFill)
		{
			OleDbDataAdapter dbAdapter = (OleDbDataAdapter)CreateDataAdapter(command);
			FillDataSet(ds, dbAdapter, tableName, clearOnFill);
		}

		/// <summary>
		/// Fill a DataSet with data using a query statement or a stored procedure
		/// and the passed parameters.
		/// </summary>
		public override void FillDataSet(DataSet ds, string command, string tableName, CommandType cmdType, 
			IDbDataParameter[] dataParms, bool clearOnFill)
		{
			// Connection may still be null here; the adapter overload then assigns the shared
			// connection, creating it if needed.
			IDbCommand cmd = CreateCommand(command, Connection);
			cmd.CommandType = cmdType;
			if(dataParms != null && dataParms.Length > 0)
			{
				foreach(IDbDataParameter p in dataParms) 
				{
					cmd.Parameters.Add(p);
				}			
			}
			FillDataSet(ds, cmd, tableName, clearOnFill);		
		}
		
		public override IDbConnection GetConnection()
		{
			return(Connection);
		}

		public override DataSet GetEmptyDataSet(DataSet ds, string tableName, string physicalDbcObjectName, string command)
		{
			if(ds == null) ds = mmAppBase.Factory.CreateDataSet();
			CurrentTableName = tableName;

			// Without an explicit query, the schema comes from selecting every column of the
			// delimited object name, for example "SELECT * FROM [Orders]".
			if(mmString.Empty(command)) command = "SELECT * FROM " + TableNameDelimitBegin + physicalDbcObjectName + TableNameDelimitEnd;

			if(Connection == null) Connection = CreateOleDbConnection();
			// Replacing DataAdapter also clears the cached CommandBuilder. FillSchema loads only
			// columns and keys, not rows.
			DataAdapter = (OleDbDataAdapter)CreateDataAdapter(command, Connection);
            DataAdapter.SelectCommand.Transaction = Transaction;
			DataAdapter.FillSchema(ds, SchemaType.Mapped, tableName);
			return(ds);
		}

		public override DataSet GetEmptyDataSetBySproc(DataSet ds, string sprocName, string schema, string tableName, DataTable sprocParamsTable)
		{
			if(ds == null) ds = mmAppBase.Factory.CreateDataSet();
			return(null);
		}

		public override DataSet GetEmptyDataSetBySproc(DataSet ds, string sprocName, string schema, string tableName)
		{
			return(GetEmptyDataSetBySproc(ds, sprocName, schema, tableName, null));
		}

		public override DataTable GetListOfDbcTables()
		{
			bool ConnectionClose = true;

			if(Connection == null) Connection = CreateOleDbConnection();
			if(Connection.State != ConnectionState.Open) Connection.Open();
			else ConnectionClose = false;
			// The restriction array follows the OLE DB Tables order (catalog, schema, name, type),
			// so only the type is filtered, to base tables.
			DataTable dt = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] {null, null, null, "TABLE"});
			if(ConnectionClose) Connection.Close();
			return(dt);
		}

		public override DataTable GetListOfDbcViews()
		{
			bool ConnectionClose = true;

			if(Connection == null) Connection = CreateOleDbConnection();
			if(Connection.State != ConnectionState.Open) Connection.Open();
			else ConnectionClose = false;
			DataTable dt = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] {null, null, null, "VIEW"});
			if(ConnectionClose) Connection.Close();

			//append a column to the DataSet for storing the view definition text
			dt.Columns.Add("Text", typeof(System.String));

			return(dt);
		}

		/// <summary>
		/// Gets a list of the fields of a physical table
		/// </summary>
		public override DataTable GetListOfTableFields(string tableName)
		{
			CurrentTableName = tableName;

			bool ConnectionClose = true;

			if(Connection == null) Connection = CreateOleDbConnection();
			if(Connection.State != ConnectionState.Open) Connection.Open();
			else ConnectionClose = false;
			DataTable dt = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] {null, null, tableName});
			if(ConnectionClose) Connection.Close();

			//sort alphabetically by name instead of ordinal position
			dt.DefaultView.Sort = "COLUMN_NAME ASC";

			return(dt);
		}

		public override DataTable GetStoredProcedureList()
		{
			// Decided before any opening, so the connection is closed at the end only if it was
			// missing or closed on entry.
			bool connectionClose = (Connection == null || Connection.State == ConnectionState.Closed);
			if(Connection == null) Connection = OpenOleDbConnection();
			
			OleDbConnection cn;
			if((cn = Connection).State == ConnectionState.Closed)
			{
				cn.Open();
			}
			DataTable dt = cn.GetOleDbSchemaTable(OleDbSchemaGuid.Procedures, null);
			dt.TableName = "StoredProcedures";
			if(connectionClose) cn.Close();

			//add column to DataSet
			dt.Columns.Add("Text", typeof(System.String));

			return(dt);
		}

		public override DataTable GetStoredProcedureParameters(string schema, string storedProcedure)
		{
			return(null);
		}

		public override DataTable GetStoredProcedureRowSetColumns(string schema, string storedProcedure)
		{
			return(null);
		}

		public override IDbTransaction GetTransaction()
		{
			return(Transaction);
		}

		public override bool IsTransactionInProgress()
		{
			return(Transaction != null);
		}

		protected override IDbConnection OpenConnection()
		{
			return(OpenOleDbConnection());
		}

		/// <summary>
		/// An existing shared connection is opened and returned. Otherwise a new connection is
		/// opened and returned without being stored, so the caller owns it.
		/// </summary>
		public OleDbConnection OpenOleDbConnection()
		{
			if(Connection != null)
			{
				if(Connection.State != System.Data.ConnectionState.Open) Connection.Open();
				return(Connection);
			}
			else
			{
				OleDbConnection conn = CreateOleDbConnection();
				conn.Open();
				return(conn);
			}
		}
		
		public override int SaveDataSet(DataSet ds, string tableName, string primaryKeyName, bool retrieveAutoIncrementPK, IDbDataAdapter dbAdapter)		
		{
			CurrentTableName = tableName;
			PrimaryKeyName = primaryKeyName;
			int rc = 0;

			if(Connection == null)
			{
				Connection = CreateOleDbConnection();
			}
			
			// Assigning DataAdapter resets the command builder, so the commands generated below
			// come from this adapter. Commands that a passed adapter already has are kept, and
			// only missing ones are generated.
			DataAdapter = (dbAdapter == null ? (OleDbDataAdapter)CreateDataAdapter() : (OleDbDataAdapter)dbAdapter);
			if(DataAdapter.SelectCommand == null)
			{
				// The select command must be in place first, because the insert, update and delete
				// commands below are generated from it.
				DataAdapter.SelectCommand = (OleDbCommand)CreateUpdateSelectCommand(ds, tableName);
			}
			DataAdapter.SelectCommand.Connection = Connection;
			DataAdapter.SelectCommand.Transaction = Transaction;
			
			//Added 6/22/03 to custom insert statement
			if(DataAdapter.InsertCommand == null)
			{
				DataAdapter.InsertCommand = (OleDbCommand)CreateInsertCommand();
			}

			//set command's Connection if empty, used if not passed as an arg
			//in the call to SaveDataSet()
			DataAdapter.InsertCommand.Connection = Connection;
			DataAdapter.InsertCommand.Transaction = Transaction;
			
			//Added 6/22/03 to custom UPDATE statement
			if(DataAdapter.UpdateCommand == null)
			{
				DataAdapter.UpdateCommand = (OleDbCommand)CreateUpdateCommand();
			}

			//0.7.7: added to allow for compatibility with the new TableBuilder object
			DataAdapter.UpdateCommand.Connection = Connection;
			DataAdapter.UpdateCommand.Transaction = Transaction;

			//Added 6/29/03 to custom DELETE statement
			if(DataAdapter.DeleteCommand == null)
			{
				DataAdapter.DeleteCommand = (OleDbCommand)CreateDeleteCommand();
			}			
			// Every adapter command is tied to the shared connection and transaction, so all
			// changes from one Update call share them.
			DataAdapter.DeleteCommand.Connection = Connection;
			DataAdapter.DeleteCommand.Transaction = Transaction;

			if(retrieveAutoIncrementPK && PrimaryKeyName != null)
			{				
				if(DataAdapter.InsertCommand.CommandType != CommandType.StoredProcedure)
				{
					OleDbCommand command = DataAdapter.InsertCommand;
					// The base OLE DB version of ConfigureInsertForAutoIncrement returns the text
					// unchanged, so this has an effect only in a subclass that overrides it.
					command.CommandText = ConfigureInsertForAutoIncrement(command.CommandText);
				}
			}
			// Returns the count that DataAdapter.Update reports for the rows it processed from the
			// named table.
			rc = DataAdapter.Update(ds, ds.Tables[tableName].ToString());
			return(rc);
		}

		#endregion

		#region BeginTransaction, CommitTransaction, RollbackTransaction Methods

		public override void TransactionBegin(out IDbConnection conn, out IDbTransaction trx, out bool connOpen)		
		{
			// connOpen is true only when this call opened the connection, which tells the caller
			// whether it is responsible for that open state.
			connOpen = false;
			if(Connection == null) Connection = CreateOleDbConnection();
			
			if(Connection.State == ConnectionState.Closed)
			{
				Connection.Open();
				connOpen = true;
			}
			// Stored in the shared field, so every command created afterward through CreateCommand
			// joins this transaction.
			Transaction = Connection.BeginTransaction();
			conn = Connection;
			trx = Transaction;
		}

		public override void TransactionBegin(IDbConnection conn, IDbTransaction trx)
		{
			// Adopts a connection and transaction started elsewhere, so this object's later
			// commands join them.
			Connection = (OleDbConnection)conn;
			Transaction = (OleDbTransaction)trx;
		}

		public override void TransactionClear()
		{
			// Only drops the references; it neither closes the connection nor ends the
			// transaction.
			Transaction = null;
			Connection = null;
		}

		public override void TransactionCommit()
		{
			if(Transaction != null)
			{
				Transaction.Commit();
				// The connection is closed even if it was already open before TransactionBegin.
				// After clearing, the next operation creates a fresh connection.
				Connection.Close();
				TransactionClear();
			}
		}

		public override void TransactionRollback()
		{
			if(Transaction != null)
			{
				Transaction.Rollback();
				Connection.Close();
				TransactionClear();
			}
		}

		#endregion

		#region Utility Methods

		public override void TranslateParameters(IDbCommand cmd)
		{
			// Only text commands that have parameters are rewritten. Each ReplaceParamChar call
			// reads the command, so CommandText is reassigned before the next marker character is
			// processed.
			if(cmd.Parameters.Count > 0 && cmd.CommandType == CommandType.Text)
			{
				cmd.CommandText = ReplaceParamChar('?', cmd);
				cmd.CommandText = ReplaceParamChar('@', cmd);
				cmd.CommandText = ReplaceParamChar(':', cmd);
			}
		}
		#endregion
	}
}
