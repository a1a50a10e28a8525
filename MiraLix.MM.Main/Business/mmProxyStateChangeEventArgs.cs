/*
 * Carries a business state, a proxy context and a primary key, given as one value or as an array,
 * as read-only values that the constructor fixes.
 */
using System;

namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Details of a state change passed between business proxies of one proxy context.
	/// </summary>
	public class mmProxyStateChangeEventArgs : EventArgs
	{
		private mmBusinessState _state;
		private object _proxyContext;
		private object _primaryKeyValue;
		private object[] _primaryKeyValues;

		/// <summary>
		/// Stores all four arguments as passed, with no null checks, so either form of the key may
		/// be null.
		/// </summary>
		public mmProxyStateChangeEventArgs(mmBusinessState state, object proxyContext, object primaryKeyValue, object[] primaryKeyValues)
		{
			_state = state;
			_proxyContext = proxyContext;
			_primaryKeyValue = primaryKeyValue;
			_primaryKeyValues = primaryKeyValues;
		}

		public mmBusinessState State
		{
			get { return _state; }
		}

		public object ProxyContext
		{
			get { return _proxyContext; }
		}

		public object PrimaryKeyValue
		{
			get { return _primaryKeyValue; }
		}

		public object[] PrimaryKeyValues
		{
			get { return _primaryKeyValues; }
		}
	}
}
