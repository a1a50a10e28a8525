namespace MiraLix.MM.Main
{
	/// 
	/// Lists the valid states of the application.
	/// 
	public enum mmApplicationState
	{
		/// <summary>
		/// The overall lifecycle of the application, including how a shutdown ended.
		/// </summary>
		Stopped				= 0,
		Running				= 1,
		Shutdown			= 2,
		ShutdownCanceled	= 3,
		ShutdownForced		= 4,
	}
}
