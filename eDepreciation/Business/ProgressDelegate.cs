namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Handler of a business object's Progress event.
	/// </summary>
	public delegate void ProgressDelegate(ABusinessObject sender, ProgressEventsArgs e);
}
