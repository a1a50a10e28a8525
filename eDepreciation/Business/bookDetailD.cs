namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Book 4 of the asset on the asset form.
	/// </summary>
	public class bookDetailD : bookDetail
	{
		public bookDetailD() : base(4)
		{
		}
	}
}
