namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Allocation of asset amounts to accounts, read by the reports.
	/// </summary>
	public class Allocate : ABusinessObject
	{
		public Allocate()
		{
			TableName = "Allocate";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
		}
	}
}
