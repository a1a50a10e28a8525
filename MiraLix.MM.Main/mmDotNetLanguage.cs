namespace MiraLix.MM.Main
{
	/// 
	/// Lists the supported .NET languages.
	/// 
	public enum mmDotNetLanguage
	{
		/// <summary>
		/// Languages the framework can target or generate for.
		/// </summary>
		CSharp		= 0,
		VB			= 1
	}
}
