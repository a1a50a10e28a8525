using System;
using System.Collections;
using System.Data;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Base of the program's business objects: the members that work the same way on every table.
	/// Values go into the SQL as parameters; the client is the current one in appSettings.
	/// </summary>
	public class ABusinessObject : mmBusinessObject
	{
		/// <summary>
		/// Raised at each step of a long run, such as a mass recalculation.
		/// </summary>
		public event ProgressDelegate Progress;

		/// <summary>
		/// When set and the client audits changes, each changed column is written to the audit
		/// table as the row is saved.
		/// </summary>
		public bool isAudit = false;

		/// <summary>
		/// Column that holds the client number. Most tables call it Client_Id; the book and client
		/// tables call it ClientId, the schedule tables Clientid.
		/// </summary>
		protected string ClientColumn = "Client_Id";

		public ABusinessObject():base()
		{
		}

		protected void OnProgress(int currentValue, int maxValue)
		{
			if (Progress != null)
			{
				Progress(this, new ProgressEventsArgs(currentValue, maxValue));
			}
		}

		/// <summary>
		/// The current client as a parameter named @ClientId.
		/// </summary>
		protected IDbDataParameter ClientParameter()
		{
			return CreateParameter("@ClientId", appSettings.ClientId);
		}

		/// <summary>
		/// The entity kept by a business object, pointed at the current row.
		/// </summary>
		protected TEntity GetEntity<TEntity>(ref TEntity entity) where TEntity : mmBusinessEntity, new()
		{
			if (entity == null)
			{
				entity = new TEntity();
			}
			entity.SetDataRow(DataRow);
			return entity;
		}

		/// <summary>
		/// Adds a new current row holding the values of the source row (all but the key), with the
		/// given column values in their place.
		/// </summary>
		protected DataRow NewRowCopy(DataRow source, IDictionary values)
		{
			Hashtable copy = new Hashtable();
			foreach (DataColumn column in source.Table.Columns)
			{
				if (column.ColumnName != PrimaryKey)
				{
					copy[column.ColumnName] = source[column];
				}
			}
			foreach (DictionaryEntry value in values)
			{
				copy[value.Key] = value.Value;
			}
			return NewRow(TableName, copy);
		}

		/// <summary>
		/// Deletes the rows of the current client.
		/// </summary>
		public virtual void ClearClient()
		{
			ExecNonQuery("DELETE FROM " + PhysicalDbcObjectName + " WHERE " + ClientColumn + " = @ClientId", ClientParameter());
		}

		/// <summary>
		/// Deletes every row of the table, for all clients.
		/// </summary>
		public virtual void ClearAllRecords()
		{
			ExecNonQuery("DELETE FROM " + PhysicalDbcObjectName);
		}

		/// <summary>
		/// Drops the rows held in memory (after they are saved), so the next NewRow starts on an
		/// empty table.
		/// </summary>
		public virtual void ClearDataSet()
		{
			if (DataSet != null && DataSet.Tables[TableName] != null)
			{
				DataSet.Tables[TableName].Clear();
			}
			DataRow = null;
		}

		/// <summary>
		/// All rows of the table.
		/// </summary>
		public virtual mmDataSet GetAllRecs()
		{
			return (mmDataSet)GetDataSet("SELECT * FROM " + PhysicalDbcObjectName + OrderByKey());
		}

		/// <summary>
		/// All rows of one client.
		/// </summary>
		public virtual mmDataSet GetAllRecs(int clientId)
		{
			return (mmDataSet)GetDataSet("SELECT * FROM " + PhysicalDbcObjectName + " WHERE " + ClientColumn + " = @ClientId" + OrderByKey(),
				CreateParameter("@ClientId", clientId));
		}

		private string OrderByKey()
		{
			return PrimaryKey == null || PrimaryKey.Length == 0 ? "" : " ORDER BY " + PrimaryKey;
		}

		/// <summary>
		/// Number of rows of the current client that meet the condition the caller gives.
		/// </summary>
		public virtual int GetCount(string sqlWhere)
		{
			return Convert.ToInt32(ExecScalar("SELECT COUNT(*) FROM " + PhysicalDbcObjectName + ClientWhere(sqlWhere), ClientParameter()));
		}

		/// <summary>
		/// The different values the current client's rows hold in one field, for the master list
		/// of that field.
		/// </summary>
		public virtual DataSet GetMasterList(string sFieldName)
		{
			return GetDataSet("SELECT DISTINCT " + sFieldName + " FROM " + PhysicalDbcObjectName
				+ ClientWhere(sFieldName + " IS NOT NULL") + " ORDER BY " + sFieldName, ClientParameter());
		}

		/// <summary>
		/// WHERE clause on the current client, narrowed by the caller's condition when there is one.
		/// </summary>
		protected string ClientWhere(string sqlWhere)
		{
			string where = " WHERE " + ClientColumn + " = @ClientId";
			if (sqlWhere != null && sqlWhere.Trim().Length > 0)
			{
				where += " AND (" + sqlWhere + ")";
			}
			return where;
		}

		/// <summary>
		/// Once the table is saved, writes an audit row for each column the save changed.
		/// </summary>
		protected override mmSaveDataResult SaveDataSet(DataSet ds, string tableName, DataView dv)
		{
			ArrayList changes = new ArrayList();
			if (isAudit && appSettings.Auditing && ds != null && ds.Tables[tableName] != null)
			{
				foreach (DataRow row in ds.Tables[tableName].Rows)
				{
					if (row.RowState == DataRowState.Modified)
					{
						foreach (DataColumn column in row.Table.Columns)
						{
							string before = row[column, DataRowVersion.Original].ToString();
							string after = row[column, DataRowVersion.Current].ToString();
							if (before != after)
							{
								changes.Add(new string[] {Convert.ToString(GetPrimaryKeyValue(row)), column.ColumnName, before, after});
							}
						}
					}
				}
			}
			mmSaveDataResult result = base.SaveDataSet(ds, tableName, dv);
			if (result != mmSaveDataResult.Exception && result != mmSaveDataResult.RulesBroken)
			{
				foreach (string[] change in changes)
				{
					ExecNonQuery("INSERT INTO audit (Client_Id, tablename, keyvalue, fieldname, oldvalue, newvalue, changedate, userid)"
						+ " VALUES (@ClientId, @Table, @Key, @Field, @Old, @New, @Date, @User)",
						ClientParameter(), CreateParameter("@Table", tableName), CreateParameter("@Key", change[0]),
						CreateParameter("@Field", change[1]), CreateParameter("@Old", change[2]), CreateParameter("@New", change[3]),
						CreateParameter("@Date", DateTime.Now), CreateParameter("@User", appSettings.UserID));
				}
			}
			return result;
		}
	}
}
