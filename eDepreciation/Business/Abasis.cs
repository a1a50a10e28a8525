using System;
using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Adjustments to the basis of an asset's book: one row per adjustment, with its date and amount.
	/// </summary>
	public class Abasis : ABusinessObject
	{
		public Abasis()
		{
			TableName = "Abasis";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
		}

		/// <summary>
		/// The adjustments of the asset for one book type, oldest first.
		/// </summary>
		public DataSet GetBasis(double assetid, string sBookType)
		{
			return GetDataSet("SELECT * FROM Abasis" + ClientWhere("assetid = @Asset AND booktype = @Book") + " ORDER BY basisdate",
				ClientParameter(), CreateParameter("@Asset", assetid), CreateParameter("@Book", sBookType));
		}

		/// <summary>
		/// Sum of the asset's basis adjustments for one book type; 0 when there are none.
		/// </summary>
		public decimal GetTotal(double assetid, string sType)
		{
			object total = ExecScalar("SELECT SUM(basisamt) FROM Abasis" + ClientWhere("assetid = @Asset AND booktype = @Book"),
				ClientParameter(), CreateParameter("@Asset", assetid), CreateParameter("@Book", sType));
			return total == null || total == DBNull.Value ? 0 : Convert.ToDecimal(total);
		}
	}
}
