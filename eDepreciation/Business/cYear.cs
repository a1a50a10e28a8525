namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Short tax years of a client, each with its start and end date.
	/// </summary>
	public class cYear : ABusinessObject
	{
		public cYear()
		{
			TableName = "cYear";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
			ClientColumn = "Clientid";
		}
	}
}
