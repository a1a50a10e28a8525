using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Changes of an asset's remaining recovery life (method RLIFE): from rdate on, the book is
	/// depreciated over rlifeyear years and rlifemonth months with method rorigmetho.
	/// </summary>
	public class arlife : ABusinessObject
	{
		public arlife()
		{
			TableName = "arlife";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
		}

		/// <summary>
		/// The asset's life changes in order. The rows carry no book type, so every book of the
		/// asset whose method is RLIFE uses them.
		/// </summary>
		public DataSet GetRlife(double assetid, string sBookType)
		{
			return GetDataSet("SELECT * FROM arlife" + ClientWhere("assetid = @Asset") + " ORDER BY rlife, rdate",
				ClientParameter(), CreateParameter("@Asset", assetid));
		}
	}
}
