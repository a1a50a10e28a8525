/*
 * Declares the contract for localizable controls, which keep their OriginalText and re-localize
 * through LocalizeText or a handler taking mmLocalizeEventArgs.
 */
using MiraLix.MM.Main.Security;

using MiraLix.MM.Main.Globalization;


namespace MiraLix.MM.Main
{
	public interface ImmLocalize
	{
		object CurrentLanguage{get;set;}
		bool Localize{get;set;}
		string OriginalText{get;set;}
		void LocalizeText(object languagePK);
		void LocalizeHandler(object sender,mmLocalizeEventArgs e);
	}

}
