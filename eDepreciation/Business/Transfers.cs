namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Assets transferred in or out in the current period.
	/// </summary>
	public class Transfers : DetailBaseObject
	{
		public Transfers() : base("Transfers", "Transfers", ColorStyles.Purple, ColorStyles.White)
		{
		}

		protected override string Condition
		{
			get {return DeprDates.WhereTransfers;}
		}
	}
}
