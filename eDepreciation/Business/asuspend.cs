using System;
using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Periods in which an asset's depreciation is suspended.
	/// </summary>
	public class asuspend : ABusinessObject
	{
		public asuspend()
		{
			TableName = "asuspend";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
		}

		/// <summary>
		/// The suspensions of the asset, for its depreciation.
		/// </summary>
		public DataRow[] GetSuspend(double assetid)
		{
			return GetDataSet("SELECT * FROM asuspend" + ClientWhere("assetid = @Asset") + " ORDER BY startdate",
				ClientParameter(), CreateParameter("@Asset", assetid)).Tables[0].Select();
		}

		/// <summary>
		/// Opens a suspension of the current asset from the given date, with no end yet, and saves it.
		/// </summary>
		public void NewSuspend(DateTime dDisposeDate)
		{
			NewRow();
			DataRow["assetid"] = appSettings.Assetid;
			DataRow["startdate"] = dDisposeDate;
			DataRow["Client_Id"] = appSettings.ClientId;
			SaveRow();
		}
	}
}
