/*
 * Carries two row indexes for a grid row-change event: the row left and the row now current. The
 * constructor sets both, and both can still be changed afterwards.
 */
using System;

namespace MiraLix.MM.Main.Windows.Forms
{
	public class mmDataGridRowChangedEventArgs : System.EventArgs
	{
		private int _lastRow;
		public int LastRow
		{
			get
			{ 
				return this._lastRow; 
			}
			set
			{ 	
				this._lastRow = value; 
			}
		}

		private int _currentRow;
		public int CurrentRow
		{
			get
			{ 
				return this._currentRow; 
			}
			set
			{ 	
				this._currentRow = value; 
			}
		}

		public mmDataGridRowChangedEventArgs(int lastRow, int currentRow)
		{
			this.LastRow = lastRow;
			this.CurrentRow = currentRow;
		}
	}
}
