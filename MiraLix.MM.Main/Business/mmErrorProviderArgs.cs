using System;
using System.Data;

namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// A broken rule or warning tied to one column, shown by an error provider next to the control
	/// bound to that column.
	/// </summary>
	public class mmErrorProviderArgs : EventArgs
	{
		private string _columnName;
		private string _errorText;
		private DataSet _errorDataSet;
		private string _tableName;
		private DataView _dataView;

		public mmErrorProviderArgs(string columnName, string errorText, DataSet errorDataSet, string tableName, DataView dataView)
		{
			_columnName = columnName;
			_errorText = errorText;
			_errorDataSet = errorDataSet;
			_tableName = tableName;
			_dataView = dataView;
		}

		public string ColumnName
		{
			get { return _columnName; }
		}

		public string ErrorText
		{
			get { return _errorText; }
		}

		/// <summary>
		/// The DataSet that holds the row in error.
		/// </summary>
		public DataSet ErrorDataSet
		{
			get { return _errorDataSet; }
		}

		public string TableName
		{
			get { return _tableName; }
		}

		/// <summary>
		/// The view the row was edited through; null when the table itself was bound.
		/// </summary>
		public DataView DataView
		{
			get { return _dataView; }
		}
	}
}
