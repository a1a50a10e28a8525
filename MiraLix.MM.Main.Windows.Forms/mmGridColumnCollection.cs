using System.Collections;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// The column definitions of a pick list grid, in display order.
	/// </summary>
	public class mmGridColumnCollection : CollectionBase
	{
		public virtual void Add(mmGridColumnDefinition column)
		{
			List.Add(column);
		}

		public virtual mmGridColumnDefinition this[int index]
		{
			get { return (mmGridColumnDefinition)List[index]; }
		}
	}
}
