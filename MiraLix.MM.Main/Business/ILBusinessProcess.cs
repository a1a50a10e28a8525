using System.Diagnostics;

using MiraLix.MM.Main.Security;


namespace MiraLix.MM.Main.Business
{
	/// <summary>
	///		Main Business Process
	/// </summary>
	public class ILBusinessProcess : mmBusinessProcess
	{
		/// <summary>
		/// The constructor adds no state of its own; all behaviour comes from mmBusinessProcess.
		/// </summary>
		public ILBusinessProcess()
		{
		}
	}
}
