/*
 * Subclasses the WinForms HelpProvider without changes, showing the base class's toolbox bitmap.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
	[ToolboxBitmapAttribute(typeof(System.Windows.Forms.HelpProvider))]
	public class mmHelpProvider : HelpProvider
	{
		public mmHelpProvider(){}
	}
}
