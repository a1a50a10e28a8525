using System;
using System.Data;
using MiraLix.MM.Main.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Field dictionary of the asset or the cip table (labels, types, lengths, master list and
	/// permission flags), kept in table mfields. The data sets are named after the table the
	/// fields describe, which is this object's TableName. Clients after the first keep their
	/// fields under number + ClientId * 1000; cip fields are numbers 80 to 93, 151 and 152.
	/// </summary>
	public class mfields : ABusinessObject
	{
		private const string CipRange = "(fieldnum % 1000 BETWEEN 80 AND 93 OR fieldnum % 1000 IN (151, 152))";

		public mfields(string sTable)
		{
			TableName = sTable;
			PhysicalDbcObjectName = "mfields";
			PrimaryKey = "fieldnum";
		}

		/// <summary>
		/// Stored number of field iFieldNo for the current client.
		/// </summary>
		private static int FieldKey(int iFieldNo)
		{
			return appSettings.ClientId > 1 ? iFieldNo + appSettings.ClientId * 1000 : iFieldNo;
		}

		private static string OfTable(string sType)
		{
			return sType == "cip" ? CipRange : "NOT " + CipRange;
		}

		/// <summary>
		/// The row of field iFieldNo, which becomes the current row.
		/// </summary>
		public DataSet GetMfields(int iFieldNo)
		{
			return GetDataSet("SELECT * FROM mfields WHERE fieldnum = @Field", CreateParameter("@Field", FieldKey(iFieldNo)));
		}

		/// <summary>
		/// 1 when a field is stored under the number (already shifted for the client), else 0.
		/// </summary>
		public int GetField(int fieldNum)
		{
			return Convert.ToInt32(ExecScalar("SELECT COUNT(*) FROM mfields WHERE fieldnum = @Field", CreateParameter("@Field", fieldNum)));
		}

		/// <summary>
		/// The client's fields of this object's table.
		/// </summary>
		public override mmDataSet GetAllRecs()
		{
			return (mmDataSet)Fields(OfTable(TableName), "fieldnum");
		}

		public DataSet GetCipFields()
		{
			return Fields(CipRange, "fieldnum");
		}

		/// <summary>
		/// The asset fields an import can fill: every labelled field but NONE.
		/// </summary>
		public DataSet GetImportFields()
		{
			return Fields(OfTable("asset") + " AND fieldname <> 'NONE' AND LTRIM(RTRIM(fieldlabel)) <> ''", "fieldnum");
		}

		/// <summary>
		/// The fields a GL export can hold, in their export order.
		/// </summary>
		public DataSet GetGlDefFields()
		{
			return Fields("gldef_order > 0", "gldef_order");
		}

		/// <summary>
		/// The fields a GL account can be glued from.
		/// </summary>
		public DataSet GetGlueFields()
		{
			return Fields("glue_field = 1", "fieldnum");
		}

		private DataSet Fields(string condition, string orderBy)
		{
			return GetDataSet("SELECT * FROM mfields" + ClientWhere(condition) + " ORDER BY " + orderBy, ClientParameter());
		}

		/// <summary>
		/// The filterable fields of table sType, in filter order, once per condition row:
		/// tables "Field1".."Field10", so each field combo keeps its own position.
		/// </summary>
		public void FilterValues(string sType)
		{
			for (int i = 1; i <= 10; i++)
			{
				FillDataSet(GetCurrentDataSet(), "SELECT fieldnum, fieldname, fieldlabel, field_type FROM mfields"
					+ ClientWhere("filter_order > 0 AND " + OfTable(sType)) + " ORDER BY filter_order",
					"Field" + i.ToString(), ClientParameter());
			}
		}

		/// <summary>
		/// Number (as the master lists know it) of the field at row iRow of condition iCond's list.
		/// </summary>
		public int GetFieldNo(int iRow, int iCond)
		{
			return Convert.ToInt32(DataSet.Tables["Field" + iCond.ToString()].Rows[iRow]["fieldnum"]) % 1000;
		}

		public string GetFieldLabel(string sFieldName)
		{
			return Lookup("fieldlabel", "fieldname", sFieldName);
		}

		public string GetFieldType(string sField)
		{
			return Lookup("field_type", "fieldname", sField);
		}

		public string GetFieldName(string cGlFieldDisplayName)
		{
			return Lookup("fieldname", "fieldlabel", cGlFieldDisplayName);
		}

		/// <summary>
		/// The column of the client's field whose key column holds the value (any case); "" when
		/// there is none.
		/// </summary>
		private string Lookup(string column, string keyColumn, string value)
		{
			object result = ExecScalar("SELECT " + column + " FROM mfields" + ClientWhere("UPPER(" + keyColumn + ") = UPPER(@Value)"),
				ClientParameter(), CreateParameter("@Value", value));
			return result == null || result == DBNull.Value ? "" : result.ToString();
		}

		/// <summary>
		/// Gives the current client a copy of the first client's fields, under its own numbers.
		/// </summary>
		public void newClient()
		{
			DataTable source = GetDataSet("SELECT * FROM mfields WHERE Client_Id = 1 AND fieldnum < 1000").Tables[TableName];
			foreach (DataRow field in source.Select())
			{
				DataRow row = NewRow();
				// The copy keeps the new row's own key (iid); a null leaves a column as it is.
				object[] values = field.ItemArray;
				values[source.Columns["iid"].Ordinal] = null;
				row.ItemArray = values;
				row["fieldnum"] = FieldKey(Convert.ToInt32(field["fieldnum"]));
				row["Client_Id"] = appSettings.ClientId;
			}
			SaveDataSet();
		}

		public override void ClearClient()
		{
			ExecNonQuery("DELETE FROM mfields WHERE Client_Id = @ClientId", ClientParameter());
		}

		public override void ClearAllRecords()
		{
			ExecNonQuery("DELETE FROM mfields");
		}
	}
}
