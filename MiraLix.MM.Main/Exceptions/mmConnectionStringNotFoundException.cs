using System;

namespace MiraLix.MM.Main.Exceptions
{
	/// <summary>
	/// Thrown when no connection string is configured for a database key.
	/// </summary>
	public class mmConnectionStringNotFoundException : Exception
	{
		public mmConnectionStringNotFoundException(string message) : base(message)
		{
		}
	}
}
