/*
 * Main menu that translates its items when the application localizes. LocalizeHandler stores the
 * new language and passes the item tree, with the menu extender that keeps original captions, to
 * mmLocalizeMenuHelper. LocalizeSetupHandler adds the captions to the setup text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Main menu whose items are translated through its menu extender, which keeps their original
	/// captions.
	/// </summary>
	[ToolboxBitmap(typeof(MainMenu))]
	public class mmMainMenu : MainMenu, ImmLocalizeMenu, ImmLocalizeable
	{
		private mmMenuExtenderBase _menuExtender;
		private object _currentLanguage;
		private bool _localize = true;

		public mmMainMenu()
		{
			// Registration with the parent form is skipped in the designer and when the
			// application does not localize.
			if (mmAppBase.IsRunning && mmAppBase.Localize)
				this.RegisterMenuWithParentForm();
		}

		public mmMenuExtenderBase MenuExtender
		{
			get { return _menuExtender; }
			set { _menuExtender = value; }
		}

		public virtual void LocalizeMenu(object languagePK)
		{
			mmLocalizeMenuHelper.LocalizeMenuCollection(this.MenuItems, languagePK, this.MenuExtender);
		}

		public void RegisterMenuWithParentForm()
		{
			mmLocalizeMenuHelper.RegisterMenuWithParentForm(this);
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object CurrentLanguage
		{
			get { return _currentLanguage; }
			set { _currentLanguage = value; }
		}

		[Browsable(true), DefaultValue(true), Category("Appearance")]
		[Description("Specifies if the control should be localized")]
		public virtual bool Localize
		{
			get { return _localize; }
			set { _localize = value; }
		}

		public void LocalizeHandler(object sender, mmLocalizeEventArgs e)
		{
			// The language is stored before the items are translated, so CurrentLanguage already
			// names the new language during translation.
			this.CurrentLanguage = e.CurrentLanguage;
			this.LocalizeMenu(e.CurrentLanguage);
		}

		public void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
		{
			// Only a menu setup request adds the captions; form, toolbar and message setups leave
			// the menu alone.
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeMenu)
				mmLocalizeMenuHelper.LocalizeSetupMenuCollection(this.MenuItems, e.MessageManager, this.MenuExtender);
		}
	}
}
