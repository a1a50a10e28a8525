using MiraLix.MM.Main;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Translates the text and tooltip text of localizable controls through the message manager.
	/// </summary>
	public class mmTextHelper
	{
		private mmTextHelper()
		{
		}

		/// <summary>
		/// Returns the text in the given language when the application is running, localization is
		/// on for the application and for the control, and the text is not empty; otherwise the text
		/// is returned as given.
		/// </summary>
		public static string SetText(ImmLocalizeable control, string text, object languagePK)
		{
			if (mmAppBase.IsRunning && mmAppBase.Localize && control.Localize && !mmString.Empty(text))
			{
				return mmAppBase.MessageMgr.GetMessage(text, languagePK);
			}
			return text;
		}

		/// <summary>
		/// Tooltips are translated the same way as text.
		/// </summary>
		public static string SetToolTipText(ImmLocalizeable control, string text, object languagePK)
		{
			return SetText(control, text, languagePK);
		}
	}
}
