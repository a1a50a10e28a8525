/*
 * A Windows Forms timer that adds nothing to the base class except the timer's toolbox bitmap.
 */
using System.Drawing;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms
{
	[ToolboxBitmap(typeof(System.Windows.Forms.Timer))]
	public class mmTimer : System.Windows.Forms.Timer
	{
		public mmTimer() : base()
		{
		}
	}
}
