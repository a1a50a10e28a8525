using System.Windows.Forms;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms
{
	// for localization support
	public interface ImmLocalizeable
	{
		/// <summary>
		/// Holds a language key that the localize handlers pass on, such as the languagePK for the
		/// tooltip.
		/// </summary>
		object CurrentLanguage { get; set; }
		bool Localize { get; set; }
		void LocalizeHandler(object sender, mmLocalizeEventArgs e);
		void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e);
	}

	// for localization of tooltips
	public interface ImmLocalizeToolTip : ImmLocalizeable
	{
		string ToolTipText { get; set; }
		string OriginalToolTipText { get; set; }
		/// <summary>
		/// Translates from OriginalToolTipText into the given language.
		/// </summary>
		void LocalizeToolTipText(object languagePK);
	}

	// for standard localizable controls
	public interface ImmLocalizeText : ImmLocalizeToolTip, ImmLocalizeable
	{
		/// <summary>
		/// The untranslated text, kept so the control can be translated again later.
		/// </summary>
		string OriginalText { get; set; }
		void LocalizeText(object languagePK);
		void LocalizeText();
	}


	// support for localized menus
	public interface ImmLocalizeMenu : ImmLocalizeable
	{
		mmMenuExtenderBase MenuExtender { get; set; }
		void LocalizeMenu(object languagePK);
		void RegisterMenuWithParentForm();
	}

	// support for localized toolbars
	public interface ImmLocalizeToolbar : ImmLocalizeable
	{
		void LocalizeToolBar(object languagePK);
		void RegisterToolbarWithParentForm();
	}
}
