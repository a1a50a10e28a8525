using System;

namespace MiraLix.MM.Main.Windows.Forms
{
	public delegate void mmPickerSetParametersDelegate(object sender, mmPickerSetParametersEventArgs e);

	public delegate void mmPickerItemSelectedDelegate(object sender, mmPickerItemSelectedEventArgs e);

	public delegate void mmPickerClearEntryDelegate(object sender, EventArgs e);

	/// <summary>
	/// ItemSelected = 0 is the only result in which a value was chosen.
	/// </summary>
	public enum mmPickerSearchResult
	{
		ItemSelected = 0,
		ItemNotFound = 1,
		SearchCanceled = 2
	}

	/// <summary>
	/// The AutoFill modes skip the form when the search returns exactly one result; the Exact mode
	/// also requires that result to match exactly.
	/// </summary>
	public enum mmPickListFormDisplayMode
	{
		AlwaysDisplayForm = 0,
		AutoFillOnSingleResult = 1,
		AutoFillOnSingleResultExact = 2
	}
}
