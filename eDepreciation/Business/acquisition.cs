namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Assets acquired in the current period. The table is named Acquisitions, the mapping name
	/// of the detail grid's style for them.
	/// </summary>
	public class acquisition : DetailBaseObject
	{
		public acquisition() : base("Acquisitions", "Acquisitions", ColorStyles.Yellow, ColorStyles.Black)
		{
		}

		protected override string Condition
		{
			get {return DeprDates.WhereAcquisitions;}
		}
	}
}
