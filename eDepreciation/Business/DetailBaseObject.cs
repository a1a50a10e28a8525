using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Base of the activity views of the detail and asset forms: the assets of one category for
	/// the current period, read over DeprDates.SelJoin (book joined to asset) with the user's
	/// filter and sort. TableName names the result table the grid binds to.
	/// </summary>
	public abstract class DetailBaseObject : ABusinessObject
	{
		/// <summary>
		/// Columns shown when no column layout is chosen.
		/// </summary>
		private const string DefaultColumns = "description, acqdate, acqvalue, asset_gl, depremetho, estlifeyea, estlifemon, firstyearc";

		private string _description;
		private ColorStyles _backColor;
		private ColorStyles _foreColor;

		protected DetailBaseObject(string tableName, string description, ColorStyles backColor, ColorStyles foreColor)
		{
			TableName = tableName;
			_description = description;
			_backColor = backColor;
			_foreColor = foreColor;
		}

		/// <summary>
		/// Category shown in the grid caption, before the period range.
		/// </summary>
		public string Description
		{
			get {return _description;}
		}

		/// <summary>
		/// Colours of the grid caption.
		/// </summary>
		public ColorStyles BackColor
		{
			get {return _backColor;}
		}

		public ColorStyles ForeColor
		{
			get {return _foreColor;}
		}

		/// <summary>
		/// Condition (" AND ...") that picks the category's assets for the period; empty for every
		/// asset.
		/// </summary>
		protected abstract string Condition { get; }

		/// <summary>
		/// Reads the category into the table named TableName. The asset number comes first, since
		/// the forms take it from the first cell of a row, as a whole number (the asset form reads
		/// it as Int64).
		/// </summary>
		public DataSet GetDetail()
		{
			string columns = DeprDates.SelColumns;
			if (columns == null || columns.Trim().Length == 0)
			{
				columns = DefaultColumns;
			}
			return GetDataSet("SELECT CAST(asset.AssetNo AS INTEGER) AS AssetNo, " + columns + " " + DeprDates.SelJoin + Condition
				+ DeprDates.SelFilter + DeprDates.SelSort);
		}

		/// <summary>
		/// The result gets a view "dv" + TableName, to which the asset form's grid binds. An empty
		/// result leaves AssetNo untyped, so it is made Int64, as a read with rows gives it.
		/// </summary>
		protected override void HookPostGetData()
		{
			MiraLix.MM.Main.Data.mmDataSet ds = (MiraLix.MM.Main.Data.mmDataSet)GetCurrentDataSet();
			if (ds.Tables[TableName].Rows.Count == 0)
			{
				ds.Tables[TableName].Columns["AssetNo"].DataType = typeof(long);
			}
			if (ds.GetDataView("dv" + TableName, TableName) == null)
			{
				ds.AddDataView(new DataView(ds.Tables[TableName]), "dv" + TableName, TableName);
			}
		}
	}
}
