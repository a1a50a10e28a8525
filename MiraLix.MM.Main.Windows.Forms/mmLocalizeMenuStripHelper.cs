using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Localizes the items of menu strips and context menu strips, the tool strip counterpart of
	/// mmLocalizeMenuHelper.
	/// </summary>
	public class mmLocalizeMenuStripHelper
	{
		private mmLocalizeMenuStripHelper()
		{
		}

		/// <summary>
		/// Translates every item and its drop-down items. The caption is taken from the extender when
		/// it holds the item's original caption, so a menu can be translated again; otherwise from the
		/// item's current text.
		/// </summary>
		public static void LocalizeMenuCollection(ToolStripItemCollection menuItems, object languagePK,
			mmMenuExtenderBase menuExtender)
		{
			foreach (ToolStripItem item in menuItems)
			{
				if (item is ToolStripSeparator)
					continue;
				string caption = GetOriginalCaption(item, menuExtender);
				if (!mmString.Empty(caption))
					item.Text = mmAppBase.MessageMgr.GetMessage(caption, languagePK);
				ToolStripMenuItem menuItem = item as ToolStripMenuItem;
				if (menuItem != null && menuItem.DropDownItems.Count > 0)
					LocalizeMenuCollection(menuItem.DropDownItems, languagePK, menuExtender);
			}
		}

		/// <summary>
		/// Adds the original caption of every item and its drop-down items to the text to translate.
		/// </summary>
		public static void LocalizeSetupMenuCollection(ToolStripItemCollection menuItems, mmMessageManager messageMgr,
			mmMenuExtenderBase menuExtender)
		{
			foreach (ToolStripItem item in menuItems)
			{
				if (!(item is ToolStripSeparator))
					messageMgr.AddLocalizeSetupText(GetOriginalCaption(item, menuExtender));
				ToolStripMenuItem menuItem = item as ToolStripMenuItem;
				if (menuItem != null && menuItem.DropDownItems.Count > 0)
					LocalizeSetupMenuCollection(menuItem.DropDownItems, messageMgr, menuExtender);
			}
		}

		private static string GetOriginalCaption(ToolStripItem item, mmMenuExtenderBase menuExtender)
		{
			string caption = menuExtender != null ? menuExtender.GetTextOriginal(item) : null;
			return mmString.Empty(caption) ? item.Text : caption;
		}
	}
}
