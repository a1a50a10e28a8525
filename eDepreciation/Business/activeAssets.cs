namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Assets in service and depreciating in the current period.
	/// </summary>
	public class activeAssets : DetailBaseObject
	{
		public activeAssets() : base("activeAssets", "Active Assets", ColorStyles.Blue, ColorStyles.White)
		{
		}

		protected override string Condition
		{
			get {return DeprDates.ActiveDetail;}
		}
	}
}
