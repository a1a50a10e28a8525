namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// The master lists as the 4.x conversion fills them: rows are written by position and GL
	/// codes find their list entry by value alone.
	/// </summary>
	public class MlistConvert : mlist
	{
		/// <summary>
		/// Id of the client's list entry holding the value, in whichever list; 0 when none.
		/// </summary>
		public int GetMlistid(string sTest)
		{
			return FindMlistid("mvalue = @Value", CreateParameter("@Value", sTest));
		}
	}
}
