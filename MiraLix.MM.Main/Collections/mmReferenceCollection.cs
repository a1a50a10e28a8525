/*
 * Holds object references in a list and finds them by position, by runtime type name or by direct
 * base type name. Each name lookup returns the first match, or null when nothing matches.
 */
using System;
using System.Collections;

namespace MiraLix.MM.Main.Collections {
	public class mmReferenceCollection : CollectionBase	{
		public virtual object Add(object ObjRef) {
			this.List.Add(ObjRef);
			return ObjRef;
		}

		public virtual object Get(string ObjClass) {
			object returnValue = null;
			string objClass;

			bool isClass = false;
			// A name containing a dot is compared with the full type name. Otherwise only the text
			// after the last dot is compared, so "Foo" matches both A.Foo and B.Foo.
			if (ObjClass.LastIndexOf(".") != -1) {
				isClass = true;
			}

			foreach (object o in this) {
				objClass = o.GetType().ToString();

				if (!isClass) {
					objClass = objClass.Substring(objClass.LastIndexOf(".") + 1);
				}

				if (objClass == ObjClass) {
					returnValue = o;
					break;
				}
			}

			return returnValue;
		}

		public virtual object GetBase(string baseClass) {
			object returnValue = null;
			string objClass;

			bool isClass = false;
			if (baseClass.LastIndexOf(".") != -1) {
				isClass = true;
			}

			foreach (object o in this) {
				// Only the immediate base type is checked, not further ancestors.
				objClass = o.GetType().BaseType.ToString();

				if (!isClass) {
					objClass = objClass.Substring(objClass.LastIndexOf(".") + 1);
				}

				if (objClass == baseClass) {
					returnValue = o;
					break;
				}
			}

			return returnValue;
		}

		public virtual object Get(int objNumber) {
			object returnValue = null;
			int n = 0;

			// Positions are zero-based. An index equal to Count, or a negative one, passes this
			// check but matches nothing, so null is returned.
			if (objNumber <= this.Count) {
				foreach (object o in this) {
					if (objNumber == n) {
						returnValue = o;
						break;
					}
					n++;
				}
			}

			return returnValue;
		}

		public virtual object Get(Type objType) {
			return this.Get(objType.ToString());
		}

		public virtual void Remove(object objRef) {
			if (this.List.Contains(objRef)) {
				this.List.Remove(objRef);
			}
		}
	}
}
