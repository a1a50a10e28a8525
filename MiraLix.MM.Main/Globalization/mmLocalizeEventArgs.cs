/*
 * Holds the language key given to ImmLocalize.LocalizeHandler implementations as CurrentLanguage.
 */
using System;

namespace MiraLix.MM.Main.Globalization
{
	#region Event Arguments
	public class mmLocalizeEventArgs : System.EventArgs 
	{
		public Object CurrentLanguage;
		public mmLocalizeEventArgs(Object currentLanguagePK)
		{
			CurrentLanguage = currentLanguagePK;
		}
	
	}
	#endregion
}
