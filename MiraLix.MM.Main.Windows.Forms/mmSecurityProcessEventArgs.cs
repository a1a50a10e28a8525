using System;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Carries the access level that a secure control is to apply.
	/// </summary>
	public class mmSecurityProcessEventArgs : EventArgs
	{
		private mmSecurityAccessLevel _accessLevel;

		public mmSecurityProcessEventArgs(mmSecurityAccessLevel accessLevel)
		{
			_accessLevel = accessLevel;
		}

		public mmSecurityAccessLevel AccessLevel
		{
			get { return _accessLevel; }
		}
	}
}
