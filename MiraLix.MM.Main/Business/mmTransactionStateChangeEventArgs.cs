using System;

namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Details of a transaction state change.
	/// </summary>
	public class mmTransactionStateChangeEventArgs : EventArgs
	{
		private mmTransactionState _state;

		public mmTransactionStateChangeEventArgs(mmTransactionState state)
		{
			_state = state;
		}

		public mmTransactionState State
		{
			get { return _state; }
		}
	}
}
