using System;

namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Details of a business object state change: new state, affected table and primary key values.
	/// </summary>
	public class mmBusinessStateChangeEventArgs : EventArgs
	{
		private mmBusinessState _state;

		/// <summary>
		/// Gets or sets the business object's state.
		/// </summary>
		public mmBusinessState State
		{
			get
			{
				return _state;
			}
			set
			{
				_state = value;
			}
		}

		private Object _primaryKeyValue = null;

		/// <summary>
		/// Gets or sets the primary key value of the currently changed data row in the DataSet.
		/// </summary>
		/// <remarks>
		/// <para>Primary key values are only supplied when the business object is in
		/// the EditMode state.</para>
		/// </remarks>
		public Object PrimaryKeyValue
		{
			get
			{
				return _primaryKeyValue;
			}
			set
			{
				_primaryKeyValue = value;
			}
		}

		/// <summary>
		/// Array positions line up with the DataSet's table indexes. This class creates no array,
		/// so the value is whatever the constructor received.
		/// </summary>
		private Object[] _primaryKeyValues;

		/// <summary>
		/// Gets or sets an array of primary key values of the currently changed data rows in the DataSet.
		/// </summary>
		/// <remarks>
		/// <para>An array index reference the table index of the DataSet.</para>
		/// <para>A primary key value is supplied only when the business object is in
		/// the EditMode state. Otherwise, a zero-length array is returned.</para>
		/// </remarks>
		public Object[] PrimaryKeyValues
		{
			get
			{
				return _primaryKeyValues;
			}
			set
			{
				_primaryKeyValues = value;
			}
		}

		private string _tableName;

		/// <summary>
		/// Gets or sets the table name of the currently changed table in the DataSet.
		/// </summary>
		public string TableName
		{
			get
			{
				return _tableName;
			}
			set
			{
				_tableName = value;
			}
		}

		// Constructor
		public mmBusinessStateChangeEventArgs(mmBusinessState bizState, string tableName, Object pkValue, Object[] pkValues)
		{
			// Values are stored as given. The caller's pkValues array is shared, not copied.
			this.State = bizState;
			this.TableName = tableName;
			this.PrimaryKeyValue = pkValue;
			this.PrimaryKeyValues = pkValues;
		}
	}
}
