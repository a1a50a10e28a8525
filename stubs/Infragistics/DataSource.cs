// Stand-in for Infragistics (Infragistics.Win.UltraWinDataSource): a design-time table for a grid.
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
	/// <summary>A table laid out at design time: its band's columns are those of a DataTable the grid binds to.</summary>
	public class UltraDataSource : Component, IListSource, ISupportInitialize
	{
		private readonly DataTable table = new DataTable();

		public UltraDataSource(IContainer container)
		{
			container.Add(this);
			Band = new UltraDataBand(table);
		}

		public UltraDataBand Band { get; private set; }

		bool IListSource.ContainsListCollection { get { return false; } }

		IList IListSource.GetList()
		{
			return table.DefaultView;
		}

		public void BeginInit()
		{
			table.BeginInit();
		}

		public void EndInit()
		{
			table.EndInit();
		}
	}

	public class UltraDataBand
	{
		internal UltraDataBand(DataTable table)
		{
			Columns = new UltraDataColumnsCollection(table);
		}

		public UltraDataColumnsCollection Columns { get; private set; }
	}

	public class UltraDataColumnsCollection
	{
		private readonly DataTable table;

		internal UltraDataColumnsCollection(DataTable table)
		{
			this.table = table;
		}

		public void AddRange(object[] columns)
		{
			foreach (UltraDataColumn column in columns)
			{
				DataColumn added = table.Columns.Add(column.Key);
				added.ReadOnly = column.ReadOnly == DefaultableBoolean.True;
			}
		}
	}

	public class UltraDataColumn
	{
		public UltraDataColumn(string key)
		{
			Key = key;
		}

		public string Key { get; private set; }
		public DefaultableBoolean ReadOnly { get; set; }
	}
}
