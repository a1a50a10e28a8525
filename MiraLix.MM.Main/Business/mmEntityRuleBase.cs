using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Managers;

namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Summary description for mmEntityRuleBase.
	/// </summary>
	public abstract class mmEntityRuleBase
	{
		#region Constructor

		/// <summary>
		/// Protected constructor: only derived rules can be created.
		/// </summary>
		protected mmEntityRuleBase()
		{}

		#endregion
	}
}
