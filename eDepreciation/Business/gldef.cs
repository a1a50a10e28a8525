using System;
using System.Collections;
using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// GL export definitions: the fields of each export (ExportName) in output order, with
	/// their length, decimals and default value.
	/// </summary>
	public class gldef : ABusinessObject
	{
		public gldef()
		{
			TableName = "gldef";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
		}

		/// <summary>
		/// The exports defined (their headers are kept by MelroLor.exports).
		/// </summary>
		public DataSet GetExportList()
		{
			return GetDataSet("SELECT ExportName FROM exports ORDER BY ExportName", "exports");
		}

		/// <summary>
		/// The fields of export cExportName in output order; fields added to them belong to it.
		/// </summary>
		public DataSet GetGlDef(string cExportName)
		{
			Hashtable defaults = new Hashtable();
			defaults["ExportName"] = cExportName;
			DefaultValues = defaults;
			return GetDataSet("SELECT * FROM gldef WHERE ExportName = @Name ORDER BY iid", CreateParameter("@Name", cExportName));
		}
	}
}
