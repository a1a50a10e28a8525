namespace MiraLix.MM.Main
{
	/// <summary>
	/// Summary description for BusinessProcess.
	/// </summary>
	public class mmEntityBusinessProcess
	{
		#region Constructors

		/// <summary>
		/// Takes no arguments and sets no state, so derived processes can be created without any
		/// setup.
		/// </summary>
		public mmEntityBusinessProcess()
		{
		}
		#endregion
	}
}
