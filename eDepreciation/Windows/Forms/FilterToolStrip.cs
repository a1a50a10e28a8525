using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>
	/// Tool buttons of the filter form. New (0) and Delete (1) call the active form's alveroNew
	/// and alveroDelete themselves; Clear (3) and Close (5) do nothing of their own, the form acts
	/// on them in its ItemClicked handler by their index.
	/// </summary>
	public class FilterToolStrip : mmToolStrip
	{
		/// <summary>
		/// The container disposes this strip along with itself.
		/// </summary>
		public FilterToolStrip(IContainer container)
		{
			container.Add(this);
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FilterToolStrip));
			this.SuspendLayout();
			this.Items.AddRange(new ToolStripItem[] {
				AssetToolStrip.ToolButton(new alveroNewButton(), "alveroNewButton", "New", resources),
				AssetToolStrip.ToolButton(new alveroDeleteButton(), "alveroDeleteButton", "Delete", resources),
				new ToolStripSeparator(),
				AssetToolStrip.ToolButton(new mmToolStripButton(), "btnClear", "Clear", resources),
				new ToolStripSeparator(),
				AssetToolStrip.ToolButton(new mmToolStripButton(), "btnClose", "Close", resources)});
			this.ResumeLayout(false);
		}
	}
}
