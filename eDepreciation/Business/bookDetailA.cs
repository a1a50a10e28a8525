namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Book 1 of the asset on the asset form.
	/// </summary>
	public class bookDetailA : bookDetail
	{
		public bookDetailA() : base(1)
		{
		}
	}
}
