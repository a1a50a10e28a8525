using System.Windows.Forms;

using Microsoft.VisualBasic;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Globalization;


namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Gets the page that is being reset.
	/// </summary>
	public delegate void mmWizardFormResetDelegate(mmWizardPage page, mmWizardFormResetEventArgs e);
}
