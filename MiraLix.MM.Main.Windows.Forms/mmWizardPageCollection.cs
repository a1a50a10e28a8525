using System.Collections;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// The pages of a wizard form, in step order.
	/// </summary>
	public class mmWizardPageCollection : CollectionBase
	{
		public virtual void Add(mmWizardPage page)
		{
			List.Add(page);
		}

		public virtual mmWizardPage this[int index]
		{
			get { return (mmWizardPage)List[index]; }
		}
	}
}
