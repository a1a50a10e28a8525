using System;
using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Conditions of a filter: one row per filter (FilterHeaderNum) with up to ten conditions,
	/// each a field (cField), operator (cOper), value (cValue) and connector to the previous one
	/// (cConn), and the number in use (DetailCount).
	/// </summary>
	public class FilterDetail : ABusinessObject
	{
		private static readonly string[] Slots = {"cField", "cOper", "cValue", "cConn"};

		private FilterDetailEntity _entity;

		public FilterDetail()
		{
			TableName = "FilterDetail";
			PrimaryKey = "FilterHeaderNum";
		}

		public FilterDetailEntity Entity
		{
			get {return GetEntity(ref _entity);}
		}

		public int DetailCount
		{
			get {return DataRow == null ? 0 : Entity.DetailCount ?? 0;}
		}

		/// <summary>
		/// Adds and saves the empty condition row of filter retVal.
		/// </summary>
		public void NewFilter(int retVal)
		{
			FilterLink.NewFilterRow(this, retVal, "DetailCount", Slots);
		}

		public DataSet GetFilterDetail(int headerNumber)
		{
			return FilterLink.LoadFilterRow(this, headerNumber);
		}

		public string GetField(int ii)
		{
			return Slot("cField", ii);
		}

		public string GetConn(int ii)
		{
			return Slot("cConn", ii);
		}

		public string GetOper(int ii)
		{
			return Slot("cOper", ii);
		}

		public string GetValue(int ii)
		{
			return Slot("cValue", ii);
		}

		private string Slot(string prefix, int ii)
		{
			return DataRow[prefix + ii.ToString()].ToString().Trim();
		}

		/// <summary>
		/// The SQL operator of an operator as the filter form shows it, with a blank on each side.
		/// </summary>
		public string ConvertOperator(string sOper)
		{
			switch (sOper)
			{
				case "equals":
				case "is blank":
					return " = ";
				case "does not equal":
				case "is not blank":
					return " <> ";
				case "is greater than":
					return " > ";
				case "is less than":
					return " < ";
				case "begins with":
				case "contains":
					return " LIKE ";
				case "is between":
					return " BETWEEN ";
				case "is one of":
					return " IN ";
			}
			return " " + sOper + " ";
		}

		/// <summary>
		/// Removes every condition of the loaded filter.
		/// </summary>
		public void ClearFilter()
		{
			if (DataRow == null)
			{
				return;
			}
			FilterLink.ClearSlots(DataRow, Slots, 1);
			DataRow["DetailCount"] = 0;
		}

		/// <summary>
		/// Removes condition number conditions.
		/// </summary>
		public void ClearDetail(int conditions)
		{
			FilterLink.ClearSlots(DataRow, Slots, conditions, conditions);
		}
	}

	/// <summary>
	/// The condition row of a filter: the current row of FilterDetail.
	/// </summary>
	[Serializable]
	public class FilterDetailEntity : ABusinessEntity
	{
		public int? DetailCount
		{
			get {return GetValue<int>("DetailCount");}
		}
	}
}
