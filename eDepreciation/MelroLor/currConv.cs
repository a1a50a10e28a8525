using System;
using System.Data;
using ALVERO.Briravel.Business;
using MiraLix.MM.Main.Data;

namespace MelroLor
{
	/// <summary>
	/// Currency conversion rates of the client: currency code (mcurr), effective date, rate and
	/// rate type (D daily, N month end, W weekly, M monthly, Q quarterly, Y yearly).
	/// </summary>
	public class currConv : ABusinessObject
	{
		/// <summary>
		/// Number of the master list that holds the currency codes.
		/// </summary>
		public readonly int MLIST_CURRENCY = 204;

		public currConv()
		{
			TableName = "currConv";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
		}

		/// <summary>
		/// The client's rates by currency, latest first.
		/// </summary>
		public override mmDataSet GetAllRecs()
		{
			return (mmDataSet)GetDataSet("SELECT * FROM currConv" + ClientWhere("") + " ORDER BY mcurr, depredate DESC", ClientParameter());
		}
	}
}
