using System;
using System.Collections;
using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Master lists: the values offered for a field, one row per value, by field (list) number
	/// and client. Lists 201 to 203 are the program's own: filter operators, filter connectors
	/// and field data types; 62 to 64 hold the depreciation methods, first year conventions and
	/// schedule types the calculation knows.
	/// </summary>
	public class mlist : ABusinessObject
	{
		private const int MLIST_OPERATORS = 201;
		private const int MLIST_CONNECTORS = 202;

		private static readonly string[] Operators = {"equals", "does not equal", "is greater than", "is less than",
			"begins with", "contains", "is between", "is one of", "is blank", "is not blank"};
		private static readonly string[] Connectors = {"and", "or"};
		private static readonly string[] DataTypes = {"Character", "Numeric", "Integer", "Date"};
		private static readonly string[] Methods = {"MACRS", "ACRS", "AMACRS", "AACRS", "SL", "SUMY", "D150SL", "D200SL",
			"AMORT", "RLIFE", "LAND", "NONE"};
		private static readonly string[] Conventions = {"HALFYR", "MIDQ", "MIDM", "FULLYR", "FULLMO"};
		private static readonly string[] ScheduleTypes = {"IRS", "BOOK", "STATE", "AMT"};

		public mlist()
		{
			TableName = "mlist";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
		}

		/// <summary>
		/// The values of list iFieldNo into table "user" + iFieldNo of the current DataSet, where
		/// the field combos bind ("user7.mvalue"); the same rows come back alone in a DataSet.
		/// </summary>
		public DataSet GetMlist(int iFieldNo)
		{
			string table = "user" + iFieldNo.ToString();
			FillDataSet(GetCurrentDataSet(), "SELECT mlistid, mvalue, description FROM mlist" + ClientWhere("fieldnum = @Field")
				+ " ORDER BY mvalue", table, ClientParameter(), CreateParameter("@Field", iFieldNo));
			DataSet ds = new DataSet();
			ds.Tables.Add(DataSet.Tables[table].Copy());
			return ds;
		}

		/// <summary>
		/// The whole rows of list fieldNum for maintenance; rows added to them belong to that
		/// list and client.
		/// </summary>
		public DataSet GetMasterList(int fieldNum)
		{
			Hashtable defaults = new Hashtable();
			defaults["fieldnum"] = fieldNum;
			defaults["Client_Id"] = appSettings.ClientId;
			DefaultValues = defaults;
			return GetDataSet("SELECT * FROM mlist" + ClientWhere("fieldnum = @Field") + " ORDER BY mvalue",
				ClientParameter(), CreateParameter("@Field", fieldNum));
		}

		/// <summary>
		/// The values of list fieldNum for a pick list (mvalue is the second column).
		/// </summary>
		public DataSet GetValues(int fieldNum)
		{
			return GetDataSet("SELECT mlistid, mvalue, description FROM mlist" + ClientWhere("fieldnum = @Field")
				+ " ORDER BY mvalue", ClientParameter(), CreateParameter("@Field", fieldNum));
		}

		/// <summary>
		/// Id of the value in list iFieldNo; 0 when the list does not hold it.
		/// </summary>
		public int GetMlistid(int iFieldNo, string sFieldVal)
		{
			return FindMlistid("fieldnum = @Field AND mvalue = @Value",
				CreateParameter("@Field", iFieldNo), CreateParameter("@Value", sFieldVal));
		}

		protected int FindMlistid(string condition, params IDbDataParameter[] parameters)
		{
			IDbDataParameter[] all = new IDbDataParameter[parameters.Length + 1];
			all[0] = ClientParameter();
			parameters.CopyTo(all, 1);
			object id = ExecScalar("SELECT MIN(mlistid) FROM mlist" + ClientWhere(condition), all);
			return id == null || id == DBNull.Value ? 0 : Convert.ToInt32(id);
		}

		/// <summary>
		/// Adds a row for a new list value and returns the list id it was given.
		/// </summary>
		public long? NewMlist()
		{
			return Convert.ToInt64(NewRow()["mlistid"]);
		}

		/// <summary>
		/// Each new row gets the next free list id, counting the rows not saved yet.
		/// </summary>
		protected override void SetDefaultValues(DataRow row, object defaultValues)
		{
			base.SetDefaultValues(row, defaultValues);
			if (row.Table.Columns.Contains("mlistid") && row["mlistid"] == DBNull.Value)
			{
				long next = Convert.ToInt64(ExecScalar("SELECT COALESCE(MAX(mlistid), 0) + 1 FROM mlist"));
				object inMemory = row.Table.Compute("MAX(mlistid)", "");
				if (inMemory != DBNull.Value && Convert.ToInt64(inMemory) >= next)
				{
					next = Convert.ToInt64(inMemory) + 1;
				}
				row["mlistid"] = next;
			}
		}

		/// <summary>
		/// Sets up the program's own lists for the current client (after a new client is made or
		/// its lists are cleared).
		/// </summary>
		public void newClient()
		{
			AddList(62, Methods);
			AddList(63, Conventions);
			AddList(64, ScheduleTypes);
			AddList(203, DataTypes);
			CheckOperators();
		}

		/// <summary>
		/// Makes sure the client has the operator and connector lists the filter conditions use.
		/// </summary>
		public void CheckOperators()
		{
			AddList(MLIST_OPERATORS, Operators);
			AddList(MLIST_CONNECTORS, Connectors);
		}

		/// <summary>
		/// Adds the values as list fieldNum of the client when the client has no such list yet.
		/// </summary>
		private void AddList(int fieldNum, string[] values)
		{
			if (Convert.ToInt32(ExecScalar("SELECT COUNT(*) FROM mlist" + ClientWhere("fieldnum = @Field"),
				ClientParameter(), CreateParameter("@Field", fieldNum))) > 0)
			{
				return;
			}
			foreach (string value in values)
			{
				DataRow row = NewRow(TableName, null);
				row["fieldnum"] = fieldNum;
				row["mvalue"] = value;
				row["description"] = value;
				row["Client_Id"] = appSettings.ClientId;
			}
			SaveRow();
		}

		/// <summary>
		/// The filter pick lists, one table per condition or link row so each combo keeps its own
		/// position: operators "Oper1".."Oper10", condition connectors "Cond1".."Cond10" and link
		/// connectors "Conn1".."Conn10".
		/// </summary>
		public void FilterValues()
		{
			for (int i = 1; i <= 10; i++)
			{
				FillList("Oper" + i.ToString(), MLIST_OPERATORS);
				FillList("Cond" + i.ToString(), MLIST_CONNECTORS);
				FillList("Conn" + i.ToString(), MLIST_CONNECTORS);
			}
		}

		private void FillList(string table, int fieldNum)
		{
			FillDataSet(GetCurrentDataSet(), "SELECT mlistid, mvalue FROM mlist" + ClientWhere("fieldnum = @Field") + " ORDER BY mlistid",
				table, ClientParameter(), CreateParameter("@Field", fieldNum));
		}
	}
}
