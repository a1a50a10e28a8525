using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Components;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Raised when the current row of the grid changes.
	/// </summary>
	public delegate void mmDataGridRowChangedDelegate(object sender, mmDataGridRowChangedEventArgs e);

	/// <summary>
	/// Raised when the number of selected rows changes.
	/// </summary>
	public delegate void mmSelectedRowCountChangeDelegate(object sender, mmSelectedRowCountChangeEventArgs e);
}
