using System;
using MiraLix.MM.Main.Business;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Passed with the BindData event of a control that has just been bound to a business object.
	/// </summary>
	public class mmBindDataEventArgs : EventArgs
	{
		private mmBaseBusinessObject _bizObj;

		public mmBindDataEventArgs(mmBaseBusinessObject bizObj)
		{
			_bizObj = bizObj;
		}

		/// <summary>
		/// The business object the control was bound to.
		/// </summary>
		public mmBaseBusinessObject BizObj
		{
			get { return _bizObj; }
		}
	}
}
