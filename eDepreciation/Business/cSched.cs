namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// The four depreciation schedules (books) of a client and their default method and
	/// convention.
	/// </summary>
	public class cSched : ABusinessObject
	{
		public cSched()
		{
			TableName = "cSched";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
			ClientColumn = "Clientid";
		}

		/// <summary>
		/// Adds one schedule of a new client: IRS, Book, State or AMT, with the usual method of
		/// that kind of book, the half-year convention and all options off.
		/// </summary>
		public void NewClient(int retVal, string sSchedName)
		{
			string sType = sSchedName.ToUpper();
			string sMethod;
			switch (sType)
			{
				case "BOOK":
					sMethod = "SL";
					break;
				case "AMT":
					sMethod = "AMACRS";
					break;
				default:
					sMethod = "MACRS";
					break;
			}
			NewRow();
			DataRow["Clientid"] = retVal;
			DataRow["SchedName"] = sSchedName;
			DataRow["SchedType"] = sType;
			DataRow["DeprMethod"] = sMethod;
			DataRow["FirstYear"] = "HALFYR";
			DataRow["SchedInactive"] = false;
			DataRow["FourFourFive"] = false;
			DataRow["ThirteenPeriod"] = false;
			DataRow["LuxuryAuto"] = false;
			DataRow["UnitsProduction"] = false;
			DataRow["MfgMining"] = false;
			SaveRow();
		}
	}
}
