using System;
using System.Collections;
using MiraLix.MM.Main.Exceptions;

namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Base class to create a object set in Mere Mortals.
	/// Session management code must be added by an application developer. Set method enables 
	/// an existing objectset to be assigned to property of the derived class.
	/// </summary>
	[Serializable]
	public abstract class mmObjectSetBase : CollectionBase, ImmObjectSet, ImmObjectPage
	{
		#region Constructors

		public mmObjectSetBase()
		{
		}

		#endregion
		#region IList Members
		/// <summary>
		/// IList members that each derived set must supply.
		/// </summary>
		public abstract bool IsFixedSize{get;}
		public abstract bool IsReadOnly{get;}
		/// <summary>
		/// Lets an existing object set be assigned to a property of the derived class.
		/// </summary>
		public abstract void SetObjectSet(object objectSet);
		
		#endregion
		#region ImmObjectSet Members
		public abstract object GetObject(object objectKey);
		public abstract Type ObjectType{get;}
		
		#endregion
		#region ImmObjectPage Members

		public abstract int PageIndex
		{
			get;
		}
		public abstract int PageCount
		{
			get;
		}
		#endregion
		/// <summary>
		/// "new" hides the non-virtual CollectionBase members, so a caller holding a CollectionBase
		/// reference still reaches the base versions, not these.
		/// </summary>
		public abstract new void RemoveAt(int index);
		public abstract new void Clear();
        public abstract new int Count { get;}

        public abstract new IEnumerator GetEnumerator();

	}
}
