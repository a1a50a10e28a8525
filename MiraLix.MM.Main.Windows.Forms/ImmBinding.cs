using System.Data;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms
{
	public delegate void mmBindDataDelegate(ImmBinding control, mmBindDataEventArgs e);

	/// <summary>
	/// Update and Refresh are negative so they stay apart from the four position moves, which run
	/// from 0 to 3.
	/// </summary>
	public enum mmNavigate
	{
		Update = -2,
		Refresh = -1,
		First = 0,
		Prior = 1,
		Next = 2,
		Last = 3
	}

	public interface ImmBinding : ImmBindingBase
	{
		bool BindingFlag { get; set; }
		event mmBindDataDelegate BindData;
		void OnBindData(mmBaseBusinessObject bindingObject, mmBusinessStateChangeEventArgs e);
		/// <summary>
		/// Returns the row that the control is positioned on after the move.
		/// </summary>
		DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navDirection);
		void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e);
	}

	public interface ImmBindingDataGrid : ImmBinding
	{
		string BindingSourceMember { get; set; }
		bool EndEdit();
	}
}
