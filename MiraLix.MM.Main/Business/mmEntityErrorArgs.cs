using System;

namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// A broken rule or warning of an entity business object.
	/// </summary>
	public class mmEntityErrorArgs : EventArgs
	{
		private mmBaseBusinessObject _entityObject;
		private string _errorText;

		public mmEntityErrorArgs(mmBaseBusinessObject entityObject, string errorText)
		{
			_entityObject = entityObject;
			_errorText = errorText;
		}

		/// <summary>
		/// The object whose rule was broken.
		/// </summary>
		public mmBaseBusinessObject EntityObject
		{
			get { return _entityObject; }
		}

		/// <summary>
		/// The text shown to the user.
		/// </summary>
		public string ErrorText
		{
			get { return _errorText; }
		}
	}
}
