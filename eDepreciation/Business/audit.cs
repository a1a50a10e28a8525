using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Changes to the assets and their books, one row per changed column, written as the rows are
	/// saved while the client audits changes (ABusinessObject.SaveDataSet).
	/// </summary>
	public class audit : ABusinessObject
	{
		public audit()
		{
			TableName = "audit";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
		}

		/// <summary>
		/// The client's changes, newest first, each with the system number of the asset it belongs
		/// to (an audit row keeps the key of the asset or book row it changed).
		/// </summary>
		public DataSet GetAudit()
		{
			return GetDataSet("SELECT COALESCE(a.AssetNo, b.assetid) AS AssetNo, u.changedate, u.userid, u.tablename,"
				+ " u.fieldname, u.oldvalue, u.newvalue FROM audit u"
				+ " LEFT JOIN asset a ON u.tablename = 'asset' AND a.iid = u.keyvalue"
				+ " LEFT JOIN bbook b ON u.tablename = 'bbook' AND b.iid = u.keyvalue"
				+ " WHERE u.Client_Id = @ClientId ORDER BY u.changedate DESC, u.iid DESC", ClientParameter());
		}
	}
}
