namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Book 2 of the asset on the asset form.
	/// </summary>
	public class bookDetailB : bookDetail
	{
		public bookDetailB() : base(2)
		{
		}
	}
}
