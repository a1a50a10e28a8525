using System.ComponentModel;

namespace MiraLix.MM.Main.Collections
{
	/// <summary>
	/// Bindable list of entities, as created by mmDataAccessBase.CreateEntityList.
	/// </summary>
	public class mmBindingList<T> : BindingList<T>
	{
	}
}
