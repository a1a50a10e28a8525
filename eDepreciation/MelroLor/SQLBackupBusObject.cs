// SECTION 1. USING DIRECTIVES
using System;
using System.Data;
using System.Data.SqlClient;
using ALVERO.Briravel.Business;
using MiraLix.MM.Main.Data;

// SECTION 2. NAMESPACE

namespace ALVERO.Briravel.MelroLor
{
	// SECTION 3. CODE
	public class SQLBackupBusObject : ABusinessObject
	{
		// SECTION  SQL
		// ------------
		// Select all tables in database
		private string queryAllTables = "SELECT table_name FROM information_schema.tables;";

		// Select columns for table
		private string queryTableColumns = "SELECT Column_Name, Data_Type FROM information_schema.columns " +
			"WHERE table_name = ";

		// Select all records from table
		private string queryAllData = "SELECT * FROM ";

		// Class constructor
		public SQLBackupBusObject()
		{
			// Required base-class settings; queries here pass full SQL rather than using this
			// table.
			this.TableName = "audit";
			this.PrimaryKey = "";
		}

		// Rerieve datasets
		public DataSet getAllTables()
		{
			return this.GetDataSet(queryAllTables);
		}

		public DataSet getTableColumns(string table)
		{
			string safeTable = (table ?? "").Replace("'", "''");
			// Single quotes are doubled so the name stays inside the string literal, and null
			// becomes an empty name. Ordinal_Position keeps columns in table order, so they line
			// up with the fields returned by getTableData.
			return this.GetDataSet(queryTableColumns + "'" + safeTable + "' ORDER BY Ordinal_Position;");
		}

		public DataSet getTableData(string table)
		{
			// The table name is appended to the query as given, without quoting.
			return this.GetDataSet(queryAllData + table);
		}

		public object execScalar(string sql)
		{
			return this.ExecScalar(sql);
		}

	}

}
