using System;
using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Filters joined into a filter: one row per filter (FilterHeaderNum) with up to ten joined
	/// filter numbers (HeaderNum1..10, 0 for none) and their connectors (Link1..10).
	/// </summary>
	public class FilterLink : ABusinessObject
	{
		private static readonly string[] Slots = {"HeaderNum", "Link"};

		private FilterLinkEntity _entity;

		public FilterLink()
		{
			TableName = "FilterLink";
			PrimaryKey = "FilterHeaderNum";
		}

		public FilterLinkEntity Entity
		{
			get {return GetEntity(ref _entity);}
		}

		public int LinkCount
		{
			get {return DataRow == null ? 0 : Convert.ToInt32(DataRow["LinkCount"]);}
		}

		/// <summary>
		/// Adds and saves the empty link row of filter retVal.
		/// </summary>
		public void NewFilter(int retVal)
		{
			NewFilterRow(this, retVal, "LinkCount", Slots);
		}

		public DataSet GetFilterLink(int headerNumber)
		{
			return LoadFilterRow(this, headerNumber);
		}

		/// <summary>
		/// Connector of joined filter i, with a blank on each side.
		/// </summary>
		public string GetLink(int i)
		{
			return " " + DataRow["Link" + i.ToString()].ToString().Trim() + " ";
		}

		/// <summary>
		/// Number of filters that join filter headerNumber.
		/// </summary>
		public int GetAllLinks(int headerNumber)
		{
			return Convert.ToInt32(ExecScalar("SELECT COUNT(*) FROM FilterLink WHERE " + JoinsHeader(), CreateParameter("@Header", headerNumber)));
		}

		/// <summary>
		/// The first filter that joins filter headerNumber; 0 when none does.
		/// </summary>
		public int GetPrimary(int headerNumber)
		{
			object primary = ExecScalar("SELECT MIN(FilterHeaderNum) FROM FilterLink WHERE " + JoinsHeader(),
				CreateParameter("@Header", headerNumber));
			return primary == null || primary == DBNull.Value ? 0 : Convert.ToInt32(primary);
		}

		private static string JoinsHeader()
		{
			string condition = "HeaderNum1 = @Header";
			for (int i = 2; i <= 10; i++)
			{
				condition += " OR HeaderNum" + i.ToString() + " = @Header";
			}
			return "(" + condition + ") AND FilterHeaderNum <> @Header";
		}

		/// <summary>
		/// Removes every joined filter of the loaded filter.
		/// </summary>
		public void ClearFilter()
		{
			if (DataRow == null)
			{
				return;
			}
			ClearSlots(DataRow, Slots, 1);
			DataRow["LinkCount"] = 0;
		}

		/// <summary>
		/// Removes joined filter number links.
		/// </summary>
		public void ClearLink(int links)
		{
			ClearSlots(DataRow, Slots, links, links);
		}

		/// <summary>
		/// Adds and saves the row of filter header in the business object's table: count 0 and
		/// the ten slots empty.
		/// </summary>
		internal static void NewFilterRow(ABusinessObject bizObj, int header, string countColumn, string[] slots)
		{
			DataRow row = bizObj.NewRow();
			row["FilterHeaderNum"] = header;
			row["Client_Id"] = appSettings.ClientId;
			row[countColumn] = 0;
			ClearSlots(row, slots, 1);
			bizObj.SaveRow();
		}

		/// <summary>
		/// Loads the row of filter header into the business object's table and returns the DataSet.
		/// </summary>
		internal static DataSet LoadFilterRow(ABusinessObject bizObj, int header)
		{
			bizObj.FillDataSet(bizObj.GetCurrentDataSet(), "SELECT * FROM " + bizObj.TableName + " WHERE FilterHeaderNum = @Header",
				bizObj.TableName, bizObj.CreateParameter("@Header", header));
			return bizObj.DataSet;
		}

		/// <summary>
		/// Empties slots first to last (10 when not given): text columns to "", numbers to 0.
		/// </summary>
		internal static void ClearSlots(DataRow row, string[] slots, int first, int last = 10)
		{
			for (int i = Math.Max(first, 1); row != null && i <= Math.Min(last, 10); i++)
			{
				foreach (string slot in slots)
				{
					DataColumn column = row.Table.Columns[slot + i.ToString()];
					row[column] = column.DataType == typeof(string) ? (object)"" : 0;
				}
			}
		}
	}

	/// <summary>
	/// The link row of a filter: the current row of FilterLink.
	/// </summary>
	[Serializable]
	public class FilterLinkEntity : ABusinessEntity
	{
		public int? HeaderNum1
		{
			get {return GetValue<int>("HeaderNum1");}
		}

		public int? HeaderNum2
		{
			get {return GetValue<int>("HeaderNum2");}
		}

		public int? HeaderNum3
		{
			get {return GetValue<int>("HeaderNum3");}
		}

		public int? HeaderNum4
		{
			get {return GetValue<int>("HeaderNum4");}
		}

		public int? HeaderNum5
		{
			get {return GetValue<int>("HeaderNum5");}
		}

		public int? HeaderNum6
		{
			get {return GetValue<int>("HeaderNum6");}
		}

		public int? HeaderNum7
		{
			get {return GetValue<int>("HeaderNum7");}
		}

		public int? HeaderNum8
		{
			get {return GetValue<int>("HeaderNum8");}
		}

		public int? HeaderNum9
		{
			get {return GetValue<int>("HeaderNum9");}
		}

		public int? HeaderNum10
		{
			get {return GetValue<int>("HeaderNum10");}
		}
	}
}
