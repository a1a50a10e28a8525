namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Assets disposed of in the current period.
	/// </summary>
	public class Disposals : DetailBaseObject
	{
		public Disposals() : base("Disposals", "Disposals", ColorStyles.Red, ColorStyles.White)
		{
		}

		protected override string Condition
		{
			get {return DeprDates.WhereDisposals;}
		}
	}
}
