using System;

namespace MiraLix.MM.Main.Security
{
	/// <summary>
	/// Rules of the users table: a user needs a user id.
	/// </summary>
	[CLSCompliant(false)]
	public class mmUserRules : MiraLix.MM.Main.Business.mmBusinessRule
	{
		public mmUserRules(MiraLix.MM.Main.Business.ImmBusinessRuleHost hostObject) : base(hostObject)
		{
			AddRequiredField(((mmUser)hostObject).UserIDField);
		}
	}
}
