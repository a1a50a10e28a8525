namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Every asset of the current selection.
	/// </summary>
	public class AllAssets : DetailBaseObject
	{
		public AllAssets() : base("AllAssets", "All Assets", ColorStyles.Green, ColorStyles.White)
		{
		}

		protected override string Condition
		{
			get {return DeprDates.AllAssets;}
		}
	}
}
