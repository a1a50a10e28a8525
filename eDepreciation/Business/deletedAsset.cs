using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// The client's deleted assets: assetDetail.MarkAssetAsDeleted negates the client number of an
	/// asset and its books, and RestoreAsset turns it back.
	/// </summary>
	public class deletedAsset : asset
	{
		/// <summary>
		/// The deleted assets of the current client, by system number.
		/// </summary>
		public DataSet GetDeletedAssets()
		{
			return GetDataSet("SELECT * FROM asset WHERE Client_Id = -@ClientId ORDER BY AssetNo", ClientParameter());
		}

		/// <summary>
		/// Brings the deleted asset and its books back into the current client.
		/// </summary>
		public void RestoreAsset(double assetid)
		{
			ExecNonQuery("UPDATE bbook SET ClientId = -ClientId WHERE assetid = @Asset AND ClientId = -@ClientId",
				CreateParameter("@Asset", assetid), ClientParameter());
			ExecNonQuery("UPDATE asset SET Client_Id = -Client_Id WHERE AssetNo = @Asset AND Client_Id = -@ClientId",
				CreateParameter("@Asset", assetid), ClientParameter());
		}
	}
}
