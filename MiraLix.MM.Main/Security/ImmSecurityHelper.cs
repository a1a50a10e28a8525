using System;

namespace MiraLix.MM.Main.Security
{
	public interface ImmSecurityBase
	{
		Guid ControlID{get;set;}
		mmSecurityAccessLevel AccessLevel{get;set;}
		bool SecuritySetup{get;set;}

		void RegisterSecurity();    
		void SetAccessFull();  
		void SetAccessNone();
		void SetAccessReadOnly();
	}

	public enum mmSecurityAccessLevel
	{
		None = 0,
		ReadOnly = 1,
		Full = 2,
		/// <summary>
		/// Unknown is distinct from None (0), which is the default of an uninitialized field.
		/// </summary>
		Unknown = 3,
		/// <summary>
		/// Shown but not enabled.
		/// </summary>
		Disabled = 4
	}

	/// <summary>
	/// Values are powers of two so Edit, Add and Delete can be combined; None is a form with no
	/// rights.
	/// </summary>
	[Flags]
		public enum mmSecurityAccessFormLevel
	{
		None = 0,
		Edit = 1,
		Add = 2,
		Delete = 4
	}
}
