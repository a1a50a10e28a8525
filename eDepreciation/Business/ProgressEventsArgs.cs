using System;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Step reached by a long run: CurrentValue of MaxValue. A CurrentValue of 1 starts a run.
	/// </summary>
	public class ProgressEventsArgs : EventArgs
	{
		private int _currentValue;
		private int _maxValue;

		public ProgressEventsArgs(int currentValue, int maxValue)
		{
			_currentValue = currentValue;
			_maxValue = maxValue;
		}

		public int CurrentValue
		{
			get {return _currentValue;}
		}

		public int MaxValue
		{
			get {return _maxValue;}
		}
	}
}
