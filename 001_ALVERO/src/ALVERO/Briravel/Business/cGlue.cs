namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Segments of a client's G/L account number: which field fills each segment, its length and
	/// separator.
	/// </summary>
	public class cGlue : ABusinessObject
	{
		public cGlue()
		{
			TableName = "cGlue";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
			ClientColumn = "Clientid";
		}
	}
}
