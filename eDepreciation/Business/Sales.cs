namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Assets sold in the current period.
	/// </summary>
	public class Sales : DetailBaseObject
	{
		public Sales() : base("Sales", "Sales", ColorStyles.Orange, ColorStyles.Black)
		{
		}

		protected override string Condition
		{
			get {return DeprDates.WhereSales;}
		}
	}
}
