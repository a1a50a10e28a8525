using System.ComponentModel;

namespace MiraLix.MM.Main.Windows.Forms
{
	#region - interface ImmNavigationToolBar -
	public interface ImmNavigationToolBar
	{
		void FormActivatedHandler(object sender, System.EventArgs e);
		void FormDeactivateHandler(object sender, System.EventArgs e);
		void FormClosingHandler(object sender, CancelEventArgs e);
		void RegisterForm(ImmBusinessForm form);
		/// <summary>
		/// Sets the buttons from the current position and the row count.
		/// </summary>
		void SetNavButtonsEnabled(int position, int count);
		void SetNavButtonsEnabled(bool enabled);
	}
	#endregion

	public enum mmNavigationToolBars
	{
		/// <summary>
		/// NoToolBar = 0 means no navigation toolbar is used.
		/// </summary>
		NoToolBar = 0,
		ToolBarOnMainForm = 1,
		ToolBarOnActiveForm = 2
	}
}
