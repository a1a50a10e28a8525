namespace MiraLix.MM.Main.Business
{
	/// 
	/// Summary description for ImmObjectSet.
	/// 
	public interface ImmObjectSet : ImmObjectPage, System.Collections.IList 
	{
		/// <summary>
		/// Looks up a member of the set by its key.
		/// </summary>
		object GetObject(object objectKey);
	}
}
