namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Book 3 of the asset on the asset form.
	/// </summary>
	public class bookDetailC : bookDetail
	{
		public bookDetailC() : base(3)
		{
		}
	}
}
