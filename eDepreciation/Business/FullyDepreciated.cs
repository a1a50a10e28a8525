namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Assets whose depreciation ended before the current period.
	/// </summary>
	public class FullyDepreciated : DetailBaseObject
	{
		public FullyDepreciated() : base("FullyDepreciated", "Fully Depreciated", ColorStyles.Gray, ColorStyles.Black)
		{
		}

		protected override string Condition
		{
			get {return DeprDates.FullyDepreciated;}
		}
	}
}
