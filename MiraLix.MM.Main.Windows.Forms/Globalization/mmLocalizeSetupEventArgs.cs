using System;

namespace MiraLix.MM.Main.Globalization
{
	/// <summary>
	/// Carries the message manager that collects the text to translate, and which part of the
	/// user interface is being collected.
	/// </summary>
	public class mmLocalizeSetupEventArgs : EventArgs
	{
		private mmMessageManager _messageManager;
		private mmLocalizeSetupType _localizeSetupType;

		public mmLocalizeSetupEventArgs(mmMessageManager messageManager, mmLocalizeSetupType localizeSetupType)
		{
			_messageManager = messageManager;
			_localizeSetupType = localizeSetupType;
		}

		/// <summary>
		/// Handlers add their untranslated text to it with AddLocalizeSetupText.
		/// </summary>
		public mmMessageManager MessageManager
		{
			get { return _messageManager; }
		}

		public mmLocalizeSetupType LocalizeSetupType
		{
			get { return _localizeSetupType; }
		}
	}
}
