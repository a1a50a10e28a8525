using System;
using System.Data;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Data;

namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Serializable abstract class that can be used for 
	/// passing value objects between application layers
	/// </summary>
	[Serializable]
	public abstract class mmBusinessEntity
	{
		/// <summary>
		/// Holds the row the values come from. HasValues is true only after SetDataRow receives a
		/// non-null row.
		/// </summary>
		private DataRow _row;

		///<summary>Default constructor</summary>			
		public mmBusinessEntity()
		{
		}

		///<summary>Bindable false</summary>			
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Bindable(false)]
		public bool HasValues
		{
			get {return Row != null;}	
		}

		///<summary> 
		///Datarow that stores the values for this BusinessEntity
		///</summary>	
		protected virtual DataRow Row
		{
			get{return this._row;}
			set{this._row = value;}
		}

		public virtual void SetDataRow(DataRow dr)
		{
			// This goes through the virtual Row setter, so subclasses that override Row see the
			// assignment.
			Row = dr;
		}
	}
}
