/*
 * Orders Type objects by full name with string CompareTo; both arguments must be Type instances or
 * the casts throw.
 */
using System.Collections;

namespace MiraLix.MM.Main.Collections {
	/// <summary>
	/// Implements the IComparer Interface
	/// </summary>
	public class mmTypeFullNameComparer : IComparer {
		public int Compare(object TypeObjA, object TypeObjB) {
			System.Type typeA = (System.Type)TypeObjA;
			System.Type typeB = (System.Type)TypeObjB;

			return typeA.FullName.CompareTo(typeB.FullName);
		}
	}
}
