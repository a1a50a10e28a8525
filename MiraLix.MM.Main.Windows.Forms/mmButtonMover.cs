using System.ComponentModel;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms
{
	[ToolboxItem(false)]
	public class mmButtonMover: mmButtonBehavior
	{
		public mmButtonMover(){}

		/// <summary>
		/// Only the no-rows and no-parent-row states change Enabled; every other state leaves the
		/// button as it is.
		/// </summary>
		public override void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
		{
			switch (e.State)
			{
				case mmBusinessState.NoRowsExist:
				case mmBusinessState.NoParentRow:
					Enabled = GetEnabledSetting(bizObj);
					break;
			}
		}
	}
}
