using System;
using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Figures of the 4.x "I1" report, loaded by the import so reports can be compared with
	/// the 4.x results.
	/// </summary>
	public class Report4xI1 : ABusinessObject
	{
		public Report4xI1()
		{
			TableName = "Report4xI1";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
		}

		/// <summary>
		/// Empties the table, in the database and in memory.
		/// </summary>
		public void ClearAll()
		{
			ClearAllRecords();
			ClearDataSet();
		}

		public bool AnyRecords()
		{
			return Convert.ToInt32(ExecScalar("SELECT COUNT(*) FROM Report4xI1")) > 0;
		}
	}
}
