using System.Windows.Forms;
using MiraLix.MM.Main;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Application message box service (mmAppDesktop.MessageBox). Shows an mmMessageBoxForm with
	/// the text translated into the given language.
	/// </summary>
	public class mmMessageBox
	{
		/// <summary>
		/// Shows the message in the current language.
		/// </summary>
		public virtual DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(text, caption, buttons, icon, mmAppBase.Localize ? mmAppBase.LanguageMgr.CurrentLanguage : null);
		}

		/// <summary>
		/// A null caption shows the application name. The caption is translated by the form.
		/// </summary>
		public virtual DialogResult Show(string text, string caption, MessageBoxButtons buttons,
			MessageBoxIcon icon, object languagePK)
		{
			if (mmAppBase.Localize)
			{
				text = mmAppBase.MessageMgr.GetMessage(text, languagePK);
			}
			if (caption == null)
			{
				caption = mmString.Empty(mmAppBase.ApplicationName) ? "" : mmAppBase.ApplicationName;
			}
			using (mmMessageBoxForm form = new mmMessageBoxForm(text, caption, buttons, icon, languagePK))
			{
				return form.ShowDialog();
			}
		}
	}

	#region Message box buttons
	/// <summary>
	/// The buttons of mmMessageBoxForm; each shows its caption in the language of the message box.
	/// </summary>
	public class mmMessageBoxAbortButton : mmButton
	{
		public mmMessageBoxAbortButton(object languagePK)
		{
			CurrentLanguage = languagePK;
			Text = "&Abort";
		}
	}

	public class mmMessageBoxCancelButton : mmButton
	{
		public mmMessageBoxCancelButton(object languagePK)
		{
			CurrentLanguage = languagePK;
			Text = "Cancel";
		}
	}

	public class mmMessageBoxIgnoreButton : mmButton
	{
		public mmMessageBoxIgnoreButton(object languagePK)
		{
			CurrentLanguage = languagePK;
			Text = "&Ignore";
		}
	}

	public class mmMessageBoxNoButton : mmButton
	{
		public mmMessageBoxNoButton(object languagePK)
		{
			CurrentLanguage = languagePK;
			Text = "&No";
		}
	}

	public class mmMessageBoxOKButton : mmButton
	{
		public mmMessageBoxOKButton(object languagePK)
		{
			CurrentLanguage = languagePK;
			Text = "OK";
		}
	}

	public class mmMessageBoxRetryButton : mmButton
	{
		public mmMessageBoxRetryButton(object languagePK)
		{
			CurrentLanguage = languagePK;
			Text = "&Retry";
		}
	}

	public class mmMessageBoxYesButton : mmButton
	{
		public mmMessageBoxYesButton(object languagePK)
		{
			CurrentLanguage = languagePK;
			Text = "&Yes";
		}
	}
	#endregion
}
