using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms
{
	// This interface is used by bindable list controls (e.g., combo boxes).
	//
	public interface ImmBindingList : ImmBinding, ImmBindingListCommon, ImmBindingListBase
	{
		bool AutoDisabledList { get; set; }
		bool AutoDisabledValue { get; set; }
		Binding ValueBinding { get; set; }
		/// <summary>
		/// Matches Control.DataBindings, so any control implementing this interface already
		/// supplies it.
		/// </summary>
		ControlBindingsCollection DataBindings { get; }

		// Gets or sets the data source for this System.Windows.Forms.ListControl.
		object DataSource { get; set; }

		string DisplayMember { get; set; }
		string ValueMember { get; set; }

		// required for binding of "SelectedValue" in list controls
		string SelectedValueProperty { get; }
		/// <summary>
		/// Tells the binding strategy whether value matching is case sensitive.
		/// </summary>
		bool BindingCaseSensitive { get; }
	}
}
