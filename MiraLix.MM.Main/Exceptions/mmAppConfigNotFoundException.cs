using System;

namespace MiraLix.MM.Main.Exceptions
{
	/// <summary>
	/// Thrown when the application configuration file cannot be found.
	/// </summary>
	public class mmAppConfigNotFoundException : Exception
	{
		public mmAppConfigNotFoundException(string message) : base(message)
		{
		}
	}
}
