using System.Collections.Specialized;

namespace MiraLix.MM.Main.Collections
{
	/// <summary>
	/// Collection derived from NameObjectCollectionBase.
	/// Allows retrieval via index or name.
	/// </summary>
	public class mmNameObjectCollection : NameObjectCollectionBase
	{
		#region Constructor

		/// <summary>
		/// Default constructor
		/// </summary>
		public mmNameObjectCollection() 
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns the value so the call can be chained. BaseAdd adds even when the name already
		/// exists, and a lookup by that name then returns the first match.
		/// </summary>
		public virtual object Add(string name, object value)
		{
			this.BaseAdd(name, value);
			
			return value;
		}

		/// <summary>
		/// Clears the objects in the collection.
		/// </summary>
		public virtual void Clear()
		{
			this.BaseClear();
		}

		/// <summary>
		/// Gets the object at the specified index
		/// </summary>
		/// <param name="index">The specified index</param>
		public virtual object Get(int index)
		{
			// An index outside 0..Count-1 throws ArgumentOutOfRangeException.
			return this.BaseGet(index);
		}

		/// <summary>
		/// Gets the object with the specified name
		/// </summary>
		/// <param name="name">Name of the object</param>
		public virtual object Get(string name)
		{
			// Returns null both when the name is absent and when the stored value is null.
			return BaseGet(name);
		}

		/// <summary>
		/// Returns an array of all the object names in the collection
		/// </summary>
		public virtual string[] GetAllKeys()
		{
			return this.BaseGetAllKeys();
		}

		/// <summary>
		/// Returns an array of all objects in the collection
		/// </summary>
		public virtual object[] GetAllKeyValues()
		{
			return this.BaseGetAllValues();
		}

		/// <summary>
		/// Returns the name of an object in the list at a specified index
		/// </summary>
		/// <param name="index">The specified index</param>
		public virtual string GetKey(int index)
		{
			return this.BaseGetKey(index);
		}

		/// <summary>
		/// Returns true if the collection contains objects
		/// </summary>
		public virtual bool HasKeys()
		{
			// True only when some entry has a non-null name; entries added only under null names
			// give false.
			return this.BaseHasKeys();
		}

		/// <summary>
		/// Removes an object with the specified name from the collection
		/// </summary>
		/// <param name="name">Name of the object</param>
		public virtual void Remove(string name)
		{
			// Removes every entry with this name; an absent name does nothing.
			this.BaseRemove(name);
		}

		/// <summary>
		/// Removes an object at the specified index from the collection
		/// </summary>
		/// <param name="index">The specified index</param>
		public virtual void RemoveAt(int index)
		{
			this.BaseRemoveAt(index);
		}

		#endregion
	}
}
