using System.Collections.Specialized;

namespace MiraLix.MM.Main.Collections {
	/// <summary>
	/// Implements NameObjectCollectionBase;
	/// </summary>
	public class mmNameObjectCollectionBase : NameObjectCollectionBase {
	}
}
