/*
 * Defines an abstract forward-only reader whose data and paging members come from derived classes.
 * The reader is its own enumerator, so it works in foreach: MoveNext calls Read and Dispose calls
 * Close.
 */
using System;
using System.Collections;

namespace MiraLix.MM.Main.Business {
	/// <summary>
	/// Abstract forward-only, pageable object reader
	/// </summary>
	public abstract class mmObjectReaderBase : IDisposable, IEnumerable, IEnumerator, ImmObjectPage {

	#region Abstract Members

		public abstract object Current {get;}
		public abstract bool HasObjects {get;}
		public abstract bool IsClosed {get;}

		public abstract void	Close();
		public abstract object	ObjectKey();

		public abstract bool	Read();
		public abstract void	SetObjectReader(object objectReader);
		
		public abstract Type ObjectType {get;}
		public abstract int PageIndex {get;}
		public abstract int PageCount {get;}
	#endregion

	#region Dispose, Close, Read

		public void Dispose() {
			this.Close();
		}
	#endregion

	#region IEnumerable Implementation

		/// <summary>
		/// Returns the reader itself, so a second foreach over the same reader carries on from the
		/// current position instead of starting again.
		/// </summary>
		public IEnumerator GetEnumerator() {
			return this;
		}
	#endregion

	#region IEnumerator Implementation

		/// <summary>
		/// Always throws, because a forward-only reader cannot rewind.
		/// </summary>
		public virtual void Reset() {
			throw new InvalidOperationException("mmObjectReader: Enumerator is Forward-Only");
		}

		object IEnumerator.Current {
			 get {
				return this.Current;
			}
		} 

		public virtual bool MoveNext() {
			return this.Read();
		}
	#endregion
	}
}
