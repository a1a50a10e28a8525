using System;
using System.Data;
using ALVERO.Briravel.Business;

namespace MelroLor
{
	/// <summary>
	/// GL export headers: one row per export name; gldef holds each export's fields.
	/// </summary>
	public class exports : ABusinessObject
	{
		public exports()
		{
			TableName = "exports";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
		}

		/// <summary>
		/// Loads every export header, by name.
		/// </summary>
		public void GetAllExports()
		{
			GetDataSet("SELECT * FROM exports ORDER BY ExportName");
		}
	}
}
