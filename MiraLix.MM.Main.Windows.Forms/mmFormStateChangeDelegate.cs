using System.Windows.Forms;

using Microsoft.VisualBasic;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Business;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Raised as the form moves through the states in mmFormState.
	/// </summary>
	public delegate void mmFormStateChangeDelegate(object sender, mmFormStateChangeEventArgs e);
}
