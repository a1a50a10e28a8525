using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Globalization;
using Microsoft.VisualBasic;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Left = 0 is the default value of the enum.
	/// </summary>
	public enum mmLabelJustification
	{
		Left = 0,
		Right = 1
	}
}
