using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel
{
	/// <summary>
	/// The asset form's tool buttons, as CipToolStrip is for the CIP form. AssetForm moves the
	/// fourteen items, in this order, onto its navigation toolbar after the four move buttons, so
	/// there New is item 5, Copy 6, Delete 7, Transfer 9 and Dispose 10. Each button calls the
	/// matching alvero method of the active form.
	/// </summary>
	public class AssetToolStrip : mmToolStrip
	{
		public AssetToolStrip()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AssetToolStrip));
			this.SuspendLayout();
			this.Items.AddRange(new ToolStripItem[] {
				new ToolStripSeparator(),
				ToolButton(new alveroNewButton(), "alveroNewButton", "New", resources),
				ToolButton(new alveroCopyButton(), "alveroCopyButton", "Copy", resources),
				ToolButton(new alveroDeleteButton(), "alveroDeleteButton", "Delete", resources),
				new ToolStripSeparator(),
				ToolButton(new alveroTransferButton(), "alveroTransferButton", "Transfer", resources),
				ToolButton(new alveroDisposeButton(), "alveroDisposeButton", "Dispose", resources),
				ToolButton(new alveroRecalculateButton(), "alveroRecalculateButton", "Recalculate", resources),
				new ToolStripSeparator(),
				ToolButton(new alveroRefreshButton(), "alveroRefreshButton", "Refresh", resources),
				ToolButton(new alveroSearchButton(), "alveroSearchButton", "Search", resources),
				ToolButton(new alveroPrintButton(), "alveroPrintButton", "Print", resources),
				new ToolStripSeparator(),
				ToolButton(new alveroCloseButton(), "alveroCloseButton", "Close", resources)});
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Sets up a tool button as the designer does for CipToolStrip: image only, its image read
		/// from the strip's resources as name + ".Image", and the text also as tool tip.
		/// </summary>
		internal static ToolStripItem ToolButton(mmToolStripButton button, string name, string text, ComponentResourceManager resources)
		{
			button.DisplayStyle = ToolStripItemDisplayStyle.Image;
			button.Image = (Image)resources.GetObject(name + ".Image");
			button.ImageTransparentColor = Color.Magenta;
			button.Name = name;
			button.Size = new Size(23, 22);
			button.Text = text;
			button.ToolTipText = text;
			return button;
		}
	}
}
