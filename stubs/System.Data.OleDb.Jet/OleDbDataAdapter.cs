// Stand-in for System.Data.OleDb's data adapter over the Jet 4.0 / ACE 12.0 providers: fills from
// a whole sheet or text file.
using System.Text.RegularExpressions;

namespace System.Data.OleDb.Jet
{
	/// <summary>
	/// Takes the "SELECT * FROM [table]" that reads a whole sheet ("Sheet1$") or text file
	/// ("assets.csv") of the connection; each Fill reads it anew.
	/// </summary>
	public class OleDbDataAdapter
	{
		private readonly string table;
		private readonly OleDbConnection connection;

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			Match from = Regex.Match(selectCommandText, @"^\s*SELECT\s+\*\s+FROM\s+\[(.+)\]\s*$", RegexOptions.IgnoreCase);
			if (!from.Success)
				throw new NotSupportedException("Only SELECT * FROM [table] is read: " + selectCommandText);
			table = from.Groups[1].Value;
			connection = selectConnection;
		}

		/// <summary>
		/// Adds the rows read as a table named "Table".
		/// </summary>
		public int Fill(DataSet dataSet)
		{
			DataTable read = connection.Select(table);
			dataSet.Tables.Add(read);
			return read.Rows.Count;
		}

		/// <summary>
		/// Adds the rows read to a table, into its columns of the same names, converted to their types.
		/// </summary>
		public int Fill(DataTable dataTable)
		{
			DataTable read = connection.Select(table);
			dataTable.Load(read.CreateDataReader());
			return read.Rows.Count;
		}
	}
}
