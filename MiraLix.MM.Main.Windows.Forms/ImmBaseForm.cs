using System;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms
{
	public interface ImmBaseForm : ImmForm
	{
		/// <summary>
		/// A count of form activations, kept on the form.
		/// </summary>
		int ActivateCounter { get; set; }
	}

	public interface ImmBusinessForm
	{
		/// <summary>
		/// Moves every bound control on the form to the given position.
		/// </summary>
		void NavigateData(mmNavigate navPosition);

		event EventHandler Activated;
		event System.EventHandler Deactivate;
		event System.ComponentModel.CancelEventHandler Closing;
	}

	/// <summary>
	/// Values run from Closing = 1 upward: SecuritySetup = 2, Localize = 3, LocalizeSetup = 4.
	/// </summary>
	public enum mmFormState
	{
		Closing = 1,
		SecuritySetup,
		Localize,
		LocalizeSetup
	}
}
