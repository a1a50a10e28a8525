using System;
using System.Collections;
using System.Data;

using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Exceptions;

namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// DataSet-based business object. It holds the DataSet of its last retrieval (the current
	/// DataSet), the current DataRow, and reaches its database through the data access object
	/// configured for its DatabaseKey.
	/// </summary>
	public class mmBusinessObject : mmAbstractBusinessObject, ImmBusinessRuleHost
	{
		#region Declarations

		private string _tableName = "";
		private string _physicalDbcObjectName = "";
		private string _databaseKey = "";
		private string _currentTableName = "";
		private string _updateSelectStatement = "";
		private bool _retrieveAutoIncrementPK = false;
		private bool _cacheDataAccessObjects = true;
		private bool _setRequiredFieldsFromDataSet = true;
		private bool _immediateDelete = true;
		private DataSet _dataSet = null;
		private DataRow _dataRow = null;
		private object _defaultValues = null;
		private mmBusinessRule _businessRuleObj = null;
		private mmConcurrencyExceptionMessage _concurrencyExceptionMsg = null;
		private Hashtable _dataAccessObjects = new Hashtable();
		private ArrayList _childBizObjs = new ArrayList();
		// The table that the controls of each table name were last told to bind to.
		private Hashtable _boundTables = new Hashtable();

		/// <summary>
		/// Raised on each change of state: retrieving, adding, saving, deleting, navigating...
		/// </summary>
		public event mmBusinessStateChangeDelegate StateChange;

		#endregion

		#region Properties

		/// <summary>
		/// Name of the table in the DataSet, and by default in the database.
		/// </summary>
		public virtual string TableName
		{
			get { return _tableName; }
			set { _tableName = value; }
		}

		/// <summary>
		/// Name of the table in the database; TableName when not set.
		/// </summary>
		public virtual string PhysicalDbcObjectName
		{
			get { return mmString.Empty(_physicalDbcObjectName) ? TableName : _physicalDbcObjectName; }
			set { _physicalDbcObjectName = value; }
		}

		/// <summary>
		/// Key of the database (in the "databases" configuration section) this object works on.
		/// When not set, the only database that the configuration names.
		/// </summary>
		public virtual string DatabaseKey
		{
			get
			{
				if (mmString.Empty(_databaseKey) && mmAppBase.IsRunning)
				{
					ArrayList names = mmAppBase.DatabaseMgr.GetUniqueDatabaseNames();
					if (names.Count > 0)
						_databaseKey = names[0].ToString();
				}
				return _databaseKey;
			}
			set { _databaseKey = value; }
		}

		/// <summary>
		/// Table of the last retrieval or save.
		/// </summary>
		public virtual string CurrentTableName
		{
			get { return mmString.Empty(_currentTableName) ? TableName : _currentTableName; }
		}

		/// <summary>
		/// Select statement from which the insert, update and delete commands are generated when
		/// the object's own table is saved; "SELECT * FROM " + PhysicalDbcObjectName when not set.
		/// </summary>
		public virtual string UpdateSelectStatement
		{
			get { return _updateSelectStatement; }
			set { _updateSelectStatement = value; }
		}

		/// <summary>
		/// Reads back the key that the database gives a new row.
		/// </summary>
		public virtual bool RetrieveAutoIncrementPK
		{
			get { return _retrieveAutoIncrementPK; }
			set { _retrieveAutoIncrementPK = value; }
		}

		/// <summary>
		/// Keeps one data access object per database key instead of creating one per call.
		/// </summary>
		public virtual bool CacheDataAccessObjects
		{
			get { return _cacheDataAccessObjects; }
			set { _cacheDataAccessObjects = value; }
		}

		/// <summary>
		/// Makes the columns that the database declares NOT NULL required fields of the rules.
		/// </summary>
		public virtual bool SetRequiredFieldsFromDataSet
		{
			get { return _setRequiredFieldsFromDataSet; }
			set { _setRequiredFieldsFromDataSet = value; }
		}

		/// <summary>
		/// Delete(DataRowView) saves the deletion at once; otherwise it waits for the next save.
		/// </summary>
		public virtual bool ImmediateDelete
		{
			get { return _immediateDelete; }
			set { _immediateDelete = value; }
		}

		/// <summary>
		/// The current DataSet.
		/// </summary>
		public virtual DataSet DataSet
		{
			get { return _dataSet; }
			set { _dataSet = value; }
		}

		/// <summary>
		/// The current row: the first row retrieved, the new row, or the row navigated to.
		/// </summary>
		public virtual DataRow DataRow
		{
			get { return _dataRow; }
			set { _dataRow = value; }
		}

		/// <summary>
		/// Column values given to each new row: an IDictionary of column name and value.
		/// </summary>
		public virtual object DefaultValues
		{
			get { return _defaultValues; }
			set { _defaultValues = value; }
		}

		/// <summary>
		/// The business rule object, created on first use through CreateBusinessRuleObject.
		/// </summary>
		public virtual mmBusinessRule BusinessRuleObj
		{
			get
			{
				if (_businessRuleObj == null)
					_businessRuleObj = CreateBusinessRuleObject();
				return _businessRuleObj;
			}
		}

		public virtual mmConcurrencyExceptionMessage ConcurrencyExceptionMsg
		{
			get
			{
				if (_concurrencyExceptionMsg == null)
					_concurrencyExceptionMsg = mmAppBase.Factory.CreateConcurrencyExceptionMsg();
				return _concurrencyExceptionMsg;
			}
		}

		#endregion

		#region Data access

		public virtual mmDataAccessBase GetDataAccessObject()
		{
			return GetDataAccessObject(DatabaseKey);
		}

		/// <summary>
		/// The data access object of the class and connection configured for the database key.
		/// </summary>
		public virtual mmDataAccessBase GetDataAccessObject(string databaseKey)
		{
			if (mmString.Empty(databaseKey))
				databaseKey = DatabaseKey;
			mmDataAccessBase da = CacheDataAccessObjects ? (mmDataAccessBase)_dataAccessObjects[databaseKey] : null;
			if (da == null)
			{
				da = mmAppBase.Factory.CreateDataAccessObject(mmAppBase.DatabaseMgr.GetDataAccessClassName(databaseKey));
				da.DatabaseKey = databaseKey;
				da.DatabaseSetKey = mmAppBase.DatabaseMgr.DatabaseSetKey;
				da.ConnectionString = mmAppBase.DatabaseMgr.GetConnectionString(databaseKey);
				da.BusinessObject = this;
				if (CacheDataAccessObjects)
					_dataAccessObjects[databaseKey] = da;
			}
			return da;
		}

		public virtual IDbDataParameter CreateParameter(string name, object value)
		{
			return GetDataAccessObject().CreateParameter(name, value);
		}

		/// <summary>
		/// The current DataSet; null until data is retrieved or a row is added.
		/// </summary>
		public virtual DataSet GetCurrentDataSet()
		{
			return DataSet;
		}

		/// <summary>
		/// The current DataSet, created when there is none.
		/// </summary>
		protected virtual DataSet GetOrCreateDataSet()
		{
			if (DataSet == null)
				DataSet = mmAppBase.Factory.CreateDataSet();
			return DataSet;
		}

		public virtual DataSet GetDataSet(string command, params IDbDataParameter[] parameters)
		{
			return GetDataSet(command, TableName, parameters);
		}

		public virtual DataSet GetDataSet(string command, string tableName, params IDbDataParameter[] parameters)
		{
			return GetDataSet(command, tableName, DatabaseKey, parameters);
		}

		/// <summary>
		/// Runs the query into a new DataSet, which becomes the current DataSet, and makes its
		/// first row the current DataRow.
		/// </summary>
		public virtual DataSet GetDataSet(string command, string tableName, string databaseKey, params IDbDataParameter[] parameters)
		{
			DataSet ds = mmAppBase.Factory.CreateDataSet();
			FillDataSet(ds, command, tableName, databaseKey, parameters);
			return ds;
		}

		public virtual void FillDataSet(DataSet ds, string command, params IDbDataParameter[] parameters)
		{
			FillDataSet(ds, command, TableName, parameters);
		}

		public virtual void FillDataSet(DataSet ds, string command, string tableName, params IDbDataParameter[] parameters)
		{
			FillDataSet(ds, command, tableName, DatabaseKey, parameters);
		}

		/// <summary>
		/// Runs the query into the table of the given DataSet (a new one when null), replacing its
		/// rows. The DataSet becomes the current DataSet and its first row the current DataRow.
		/// </summary>
		public virtual void FillDataSet(DataSet ds, string command, string tableName, string databaseKey, params IDbDataParameter[] parameters)
		{
			CallStateChange(mmBusinessState.Retrieving, tableName, null);
			if (ds == null)
				ds = mmAppBase.Factory.CreateDataSet();
			mmDataAccessBase da = GetDataAccessObject(databaseKey);
			da.FillDataSet(ds, command, tableName, CommandType.Text, parameters, true);
			_currentTableName = tableName;
			DataSet = ds;
			DataTable dt = ds.Tables[tableName];
			DataRow = (dt != null && dt.Rows.Count > 0) ? dt.Rows[0] : null;
			HookPostGetData();
			CallStateChange(mmBusinessState.Retrieved, tableName, DataRow);
		}

		/// <summary>
		/// Runs after each retrieval, with CurrentTableName set to the table filled.
		/// </summary>
		protected virtual void HookPostGetData()
		{
		}

		public virtual object ExecScalar(string command, params IDbDataParameter[] parameters)
		{
			return GetDataAccessObject().ExecScalar(command, parameters);
		}

		public virtual int ExecNonQuery(string command, params IDbDataParameter[] parameters)
		{
			return GetDataAccessObject().ExecNonQuery(command, parameters);
		}

		/// <summary>
		/// Loads the row with the primary key value; false when there is none.
		/// </summary>
		public virtual bool LoadRow(object pk)
		{
			mmDataAccessBase da = GetDataAccessObject();
			string paramName = da.ParameterPrefixChar + (da.ParameterNameIncluded ? PrimaryKey : "");
			GetDataSet("SELECT * FROM " + da.TableNameDelimitBegin + PhysicalDbcObjectName + da.TableNameDelimitEnd +
				" WHERE " + PrimaryKey + " = " + paramName, TableName, da.CreateParameter(paramName, pk));
			return DataRow != null;
		}

		/// <summary>
		/// Makes the first row of the DataSet's first table the current DataRow; false when it
		/// has none.
		/// </summary>
		public virtual bool StoreDataRow(DataSet ds)
		{
			DataSet = ds;
			DataRow = (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) ? ds.Tables[0].Rows[0] : null;
			return DataRow != null;
		}

		/// <summary>
		/// Rows in the table of the current DataSet; 0 when there is no such table.
		/// </summary>
		public virtual int GetRowCount(string tableName)
		{
			if (DataSet == null || DataSet.Tables[tableName] == null)
				return 0;
			return DataSet.Tables[tableName].Rows.Count;
		}

		public virtual int GetRowCount(DataView dv)
		{
			return dv == null ? 0 : dv.Count;
		}

		#endregion

		#region Adding, saving, deleting and cancelling

		public virtual DataRow NewRow()
		{
			return NewRow(GetOrCreateDataSet(), TableName);
		}

		public virtual DataRow NewRow(string tableName, object defaultValues)
		{
			return NewRow(GetOrCreateDataSet(), tableName, defaultValues);
		}

		public virtual DataRow NewRow(DataSet ds, string tableName)
		{
			return NewRow(ds, tableName, DefaultValues);
		}

		/// <summary>
		/// Adds a row to the table of the DataSet, reading the table's layout from the database
		/// when the DataSet does not hold it yet. The row becomes the current DataRow.
		/// </summary>
		public virtual DataRow NewRow(DataSet ds, string tableName, object defaultValues)
		{
			CallStateChange(mmBusinessState.Adding, tableName, null);
			if (ds.Tables[tableName] == null)
				GetDataAccessObject().GetEmptyDataSet(ds, tableName, tableName == TableName ? PhysicalDbcObjectName : tableName, null);
			DataTable dt = ds.Tables[tableName];
			DataRow row = dt.NewRow();
			SetDefaultValues(row, defaultValues);
			dt.Rows.Add(row);
			DataSet = ds;
			DataRow = row;
			CallStateChange(mmBusinessState.Added, tableName, row);
			return row;
		}

		/// <summary>
		/// Adds a row through the view, so that the view's filter and sort apply to it.
		/// </summary>
		public virtual DataRow NewRow(DataView dv, object defaultValues)
		{
			CallStateChange(mmBusinessState.Adding, dv.Table.TableName, null);
			// A bound grid turns AllowNew off for its own new-row line only; the row is added all the same.
			bool allowNew = dv.AllowNew;
			dv.AllowNew = true;
			DataRowView drv = dv.AddNew();
			SetDefaultValues(drv.Row, defaultValues);
			drv.EndEdit();
			dv.AllowNew = allowNew;
			DataRow = drv.Row;
			CallStateChange(mmBusinessState.Added, dv.Table.TableName, drv.Row);
			return drv.Row;
		}

		/// <summary>
		/// Sets the default values on a new row; override to set defaults that need code.
		/// </summary>
		protected virtual void SetDefaultValues(DataRow row, object defaultValues)
		{
			IDictionary values = defaultValues as IDictionary;
			if (values != null)
			{
				foreach (DictionaryEntry value in values)
				{
					if (row.Table.Columns.Contains(value.Key.ToString()))
						row[value.Key.ToString()] = value.Value;
				}
			}
		}

		/// <summary>
		/// Saves the table of the current DataRow.
		/// </summary>
		public virtual mmSaveDataResult SaveRow()
		{
			string tableName = DataRow != null ? DataRow.Table.TableName : TableName;
			return SaveDataSet(GetCurrentDataSet(), tableName);
		}

		public virtual mmSaveDataResult SaveDataSet()
		{
			return SaveDataSet(GetCurrentDataSet(), TableName);
		}

		/// <summary>
		/// Saves the table of the current DataSet; position is the row the user is on, whose
		/// rules are checked.
		/// </summary>
		public virtual mmSaveDataResult SaveDataSet(string tableName, int position)
		{
			DataSet ds = GetCurrentDataSet();
			DataTable dt = ds == null ? null : ds.Tables[tableName];
			if (dt != null && position >= 0 && position < dt.DefaultView.Count)
				DataRow = dt.DefaultView[position].Row;
			return SaveDataSet(ds, tableName);
		}

		public virtual mmSaveDataResult SaveDataView(DataView dv, int position)
		{
			if (position >= 0 && position < dv.Count)
				DataRow = dv[position].Row;
			return SaveDataSet(dv.Table.DataSet, dv.Table.TableName, dv);
		}

		public virtual mmSaveDataResult SaveDataSet(DataSet ds, string tableName)
		{
			return SaveDataSet(ds, tableName, null);
		}

		/// <summary>
		/// Checks the rules (when AutoCheckRules is on), then writes the table's added, changed and
		/// deleted rows to the database. A broken rule stops the save; an exception is kept in
		/// Exception and reported as mmSaveDataResult.Exception.
		/// </summary>
		protected virtual mmSaveDataResult SaveDataSet(DataSet ds, string tableName, DataView dv)
		{
			if (ds == null || ds.Tables[tableName] == null)
				return mmSaveDataResult.SaveCanceled;
			// What a bound control wrote stays a proposed value until its row's edit ends.
			foreach (DataRow editing in ds.Tables[tableName].Rows)
			{
				if (editing.HasVersion(DataRowVersion.Proposed))
					editing.EndEdit();
			}
			CallStateChange(mmBusinessState.PreSaving, tableName, DataRow);
			mmSaveDataResult result = mmSaveDataResult.RulesPassed;
			if (AutoCheckRules)
			{
				DataRow row = (DataRow != null && DataRow.Table == ds.Tables[tableName]) ? DataRow : null;
				mmCheckRuleResult check = CheckRules(ds, tableName, dv, row);
				if (check == mmCheckRuleResult.RulesBroken)
				{
					CallStateChange(mmBusinessState.BrokenRulesWarnings, tableName, row);
					return mmSaveDataResult.RulesBroken;
				}
				if (check == mmCheckRuleResult.RuleWarnings)
					result = mmSaveDataResult.RuleWarnings;
			}
			CallStateChange(mmBusinessState.Saving, tableName, DataRow);
			try
			{
				mmDataAccessBase da = GetDataAccessObject();
				string selectStatement = da.UpdateSelectStatement;
				if (tableName == TableName)
					da.UpdateSelectStatement = mmString.Empty(UpdateSelectStatement) ? "SELECT * FROM " + da.TableNameDelimitBegin + PhysicalDbcObjectName + da.TableNameDelimitEnd : UpdateSelectStatement;
				try
				{
					da.SaveDataSet(ds, tableName, tableName == TableName ? PrimaryKey : null, RetrieveAutoIncrementPK, null);
				}
				finally
				{
					da.UpdateSelectStatement = selectStatement;
				}
				Exception = null;
			}
			catch (Exception e)
			{
				Exception = e;
				ExceptionObject = this;
				// The text the form shows when it offers to overwrite the other change.
				if (e is DBConcurrencyException)
					ConcurrencyExceptionMsg.CompleteMessage = ConcurrencyExceptionMsg.PrefaceMessage + " " + tableName + ".\n" + ConcurrencyExceptionMsg.PromptMessage;
				HandleException(e);
				return mmSaveDataResult.Exception;
			}
			CallStateChange(mmBusinessState.Saved, tableName, DataRow);
			return result;
		}

		/// <summary>
		/// Checks the business rules on a row before it is saved.
		/// </summary>
		public virtual mmCheckRuleResult CheckRules(DataSet ds, string tableName, DataView dv, DataRow row)
		{
			mmBusinessRule rules = BusinessRuleObj;
			if (SetRequiredFieldsFromDataSet && tableName == TableName && row != null)
			{
				foreach (DataColumn column in ds.Tables[tableName].Columns)
				{
					if (!column.AllowDBNull && !column.AutoIncrement && column.ColumnName != PrimaryKey)
						rules.AddRequiredField(column.ColumnName);
				}
			}
			return rules.CheckRules(ds, tableName, dv, row);
		}

		public virtual mmBusinessRule GetBusinessRuleObject()
		{
			return BusinessRuleObj;
		}

		/// <summary>
		/// Creates the rule object of this business object; override to give it its own rules.
		/// </summary>
		protected virtual mmBusinessRule CreateBusinessRuleObject()
		{
			return mmAppBase.IsRunning ? mmAppBase.Factory.CreateBusinessRule(this) : new mmBusinessRule(this);
		}

		/// <summary>
		/// Deletes the row with the primary key value from the object's table.
		/// </summary>
		public virtual bool Delete(object primaryKeyValue)
		{
			return Delete(primaryKeyValue, TableName);
		}

		/// <summary>
		/// Deletes the row with the key value from the table: from the current DataSet when it
		/// holds the row (saved at once), else straight from the database.
		/// </summary>
		public virtual bool Delete(object primaryKeyValue, string tableName)
		{
			DataTable dt = DataSet == null ? null : DataSet.Tables[tableName];
			if (dt != null && dt.PrimaryKey.Length == 1)
			{
				DataRow row = dt.Rows.Find(primaryKeyValue);
				if (row != null)
					return Delete(row);
			}
			string keyField = tableName == TableName ? PrimaryKey : dt.PrimaryKey[0].ColumnName;
			string physicalName = tableName == TableName ? PhysicalDbcObjectName : tableName;
			mmDataAccessBase da = GetDataAccessObject();
			string paramName = da.ParameterPrefixChar + (da.ParameterNameIncluded ? keyField : "");
			CallStateChange(mmBusinessState.Deleting, tableName, null);
			ExecNonQuery("DELETE FROM " + da.TableNameDelimitBegin + physicalName + da.TableNameDelimitEnd +
				" WHERE " + keyField + " = " + paramName, da.CreateParameter(paramName, primaryKeyValue));
			CallStateChange(mmBusinessState.Deleted, tableName, null);
			return true;
		}

		public virtual bool Delete(DataRowView drView)
		{
			if (ImmediateDelete)
				return Delete(drView.Row);
			drView.Delete();
			return true;
		}

		/// <summary>
		/// Deletes the row and saves its table.
		/// </summary>
		public virtual bool Delete(DataRow row)
		{
			DataTable dt = row.Table;
			CallStateChange(mmBusinessState.Deleting, dt.TableName, row);
			row.Delete();
			// A deleted row can no longer be read, so it stops being the current row before the save.
			bool current = DataRow == row;
			if (current)
				DataRow = null;
			bool autoCheckRules = AutoCheckRules;
			AutoCheckRules = false;
			mmSaveDataResult result = SaveDataSet(dt.DataSet, dt.TableName);
			AutoCheckRules = autoCheckRules;
			if (current)
				DataRow = dt.Rows.Count > 0 ? dt.Rows[0] : null;
			CallStateChange(mmBusinessState.Deleted, dt.TableName, null);
			return result != mmSaveDataResult.Exception;
		}

		/// <summary>
		/// Deletes the current DataRow.
		/// </summary>
		public override bool Delete()
		{
			return DataRow != null && Delete(DataRow);
		}

		public override void Cancel()
		{
			Cancel(GetCurrentDataSet(), TableName);
		}

		/// <summary>
		/// Throws away the unsaved changes of the table.
		/// </summary>
		public virtual void Cancel(DataSet ds, string tableName)
		{
			CallStateChange(mmBusinessState.Canceling, tableName, DataRow);
			if (ds != null && ds.Tables[tableName] != null)
				ds.Tables[tableName].RejectChanges();
			CallStateChange(mmBusinessState.Canceled, tableName, null);
		}

		public virtual void Cancel(DataView dv)
		{
			Cancel(dv.Table.DataSet, dv.Table.TableName);
		}

		/// <summary>
		/// True when the current DataSet holds unsaved changes: an added or deleted row, or a
		/// value that differs from the one read (a bound control that writes back the same value
		/// changes nothing).
		/// </summary>
		public override bool IsChanged()
		{
			if (DataSet == null || !DataSet.HasChanges())
				return false;
			foreach (DataTable dt in DataSet.Tables)
			{
				foreach (DataRow row in dt.Rows)
				{
					if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Deleted)
						return true;
					if (row.RowState == DataRowState.Modified)
					{
						foreach (DataColumn column in dt.Columns)
						{
							if (!object.Equals(row[column, DataRowVersion.Original], row[column, DataRowVersion.Current]))
								return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// After a concurrency conflict, takes the row as the database holds it now, so the
		/// user's next save overwrites it.
		/// </summary>
		public virtual void ResolveConcurrency()
		{
			DataRow row = DataRow;
			if (row == null || mmString.Empty(PrimaryKey))
				return;
			DataSet current = DataSet;
			mmBusinessObject fresh = (mmBusinessObject)Activator.CreateInstance(GetType());
			fresh.DatabaseKey = DatabaseKey;
			if (fresh.LoadRow(row[PrimaryKey, DataRowVersion.Original]))
				row.Table.Merge(fresh.DataRow.Table, true);
			DataSet = current;
			DataRow = row;
		}

		#endregion

		#region Keys, descriptions, navigation and state

		public override object GetPrimaryKeyValue()
		{
			return GetPrimaryKeyValue(DataRow);
		}

		public virtual object GetPrimaryKeyValue(DataRow row)
		{
			if (row == null || mmString.Empty(PrimaryKey) || !row.Table.Columns.Contains(PrimaryKey))
				return null;
			return row[PrimaryKey];
		}

		/// <summary>
		/// The primary key value of the first row of the table in the current DataSet.
		/// </summary>
		public virtual object GetPrimaryKeyValue(string tableName)
		{
			DataTable dt = DataSet == null ? null : DataSet.Tables[tableName];
			return (dt == null || dt.Rows.Count == 0) ? null : GetPrimaryKeyValue(dt.Rows[0]);
		}

		public override object[] GetPrimaryKeyValues()
		{
			if (DataRow == null || PrimaryKeys == null)
				return null;
			object[] values = new object[PrimaryKeys.Length];
			for (int i = 0; i < PrimaryKeys.Length; i++)
				values[i] = DataRow[PrimaryKeys[i]];
			return values;
		}

		public override string GetDescription()
		{
			return GetDescription(DataRow);
		}

		public virtual string GetDescription(DataRowView drView)
		{
			return drView == null ? null : GetDescription(drView.Row);
		}

		/// <summary>
		/// The DescriptionField of the row, or its DescriptionFields joined by blanks.
		/// </summary>
		public virtual string GetDescription(DataRow row)
		{
			if (row == null)
				return null;
			if (!mmString.Empty(DescriptionField))
				return row[DescriptionField].ToString();
			if (DescriptionFields == null)
				return null;
			string description = "";
			foreach (string field in DescriptionFields)
				description += row[field].ToString().Trim() + " ";
			return description.Trim();
		}

		public virtual void NavigatingData(DataRowView drView)
		{
			CallStateChange(mmBusinessState.Navigating, drView == null ? TableName : drView.Row.Table.TableName, drView == null ? null : drView.Row);
		}

		/// <summary>
		/// Makes the row navigated to the current DataRow.
		/// </summary>
		public virtual void NavigatedData(DataRowView drView)
		{
			DataRow = drView == null ? null : drView.Row;
			CallStateChange(mmBusinessState.Navigated, DataRow == null ? TableName : DataRow.Table.TableName, DataRow);
		}

		/// <summary>
		/// Raises the state for the current table; Bind (from the form) binds the controls of
		/// every table of the current DataSet.
		/// </summary>
		public virtual void CallStateChange(mmBusinessState state)
		{
			if (state != mmBusinessState.Bind)
				CallStateChange(state, CurrentTableName, DataRow);
			else if (DataSet != null)
			{
				foreach (DataTable dt in DataSet.Tables)
					CallStateChange(state, dt.TableName, dt == DataRow?.Table ? DataRow : null);
			}
		}

		/// <summary>
		/// Raises StateChange for the table, with the key values of the row. When the form binds
		/// its controls, or the table's data has changed (retrieved, added, deleted, cancelled),
		/// the controls bound to the table (when the current DataSet holds it) are then told so:
		/// UnboundBound when the table is not the one they were last bound to (all controls bind
		/// to it), else BoundPartial when it holds rows and BoundEmpty when not.
		/// </summary>
		public virtual void CallStateChange(mmBusinessState state, string tableName, DataRow row)
		{
			if (StateChange != null)
			{
				object[] keyValues = null;
				if (row != null && PrimaryKeys != null)
				{
					keyValues = new object[PrimaryKeys.Length];
					for (int i = 0; i < PrimaryKeys.Length; i++)
						keyValues[i] = row[PrimaryKeys[i]];
				}
				StateChange(this, new mmBusinessStateChangeEventArgs(state, tableName, GetPrimaryKeyValue(row), keyValues));
				if ((state == mmBusinessState.Bind || state == mmBusinessState.Retrieved || state == mmBusinessState.Added
					|| state == mmBusinessState.Deleted || state == mmBusinessState.Canceled) && DataSet != null && DataSet.Tables[tableName] != null)
				{
					DataTable dt = DataSet.Tables[tableName];
					mmBusinessState bindState = GetRowCount(tableName) > 0 ? mmBusinessState.BoundPartial : mmBusinessState.BoundEmpty;
					if (state == mmBusinessState.Bind || _boundTables[tableName] != dt)
					{
						bindState = mmBusinessState.UnboundBound;
						_boundTables[tableName] = dt;
					}
					StateChange(this, new mmBusinessStateChangeEventArgs(bindState, tableName, GetPrimaryKeyValue(row), keyValues));
				}
			}
		}

		/// <summary>
		/// Registers a business object whose data belongs to this one's rows.
		/// </summary>
		public virtual void RegisterChildBizObj(mmBusinessObject childBizObj)
		{
			if (!_childBizObjs.Contains(childBizObj))
				_childBizObjs.Add(childBizObj);
		}

		#endregion

		#region ImmBusinessRuleHost

		public virtual void OnBrokenRuleAdd(string brokenRule)
		{
		}

		public virtual void OnBrokenRuleClear(string brokenRule)
		{
		}

		public virtual void OnWarningAdd(string warning)
		{
		}

		public virtual void OnWarningClear(string warning)
		{
		}

		public virtual void OnErrorProviderBrokenRuleAdd(mmErrorProviderArgs arg)
		{
		}

		public virtual void OnErrorProviderWarningAdd(mmErrorProviderArgs arg)
		{
		}

		#endregion
	}
}
