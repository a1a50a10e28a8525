using System;
using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Saved import maps: one row per map with its name and what it imports ("asset" or "cip");
	/// mapdetail holds the map's fields under the same mapNumber.
	/// </summary>
	public class mapheader : ABusinessObject
	{
		private long _mapNumber = -1;

		public mapheader():base()
		{
			this.TableName = "mapheader";
			this.PrimaryKey = "mapNumber";
			this.RetrieveAutoIncrementPK = true;
		}

		/// <summary>
		/// Number of the map last created or opened; -1 when none was found.
		/// </summary>
		public long mapNumber
		{
			get {return _mapNumber;}
		}

		/// <summary>
		/// The client's saved maps for "asset" or "cip", by name (the first column).
		/// </summary>
		public DataSet getSavedMaps(string sMapFor)
		{
			return GetDataSet("SELECT MapName, mapNumber FROM mapheader" + ClientWhere("MapFor = @For") + " ORDER BY MapName",
				ClientParameter(), CreateParameter("@For", sMapFor));
		}

		/// <summary>
		/// Adds and saves a map header and returns its number. The row goes into a data set of its
		/// own, as the current one may hold getSavedMaps' names only.
		/// </summary>
		public long NewMap(string text, string mAPFOR)
		{
			DataRow row = NewRow(new DataSet(), TableName);
			row["MapName"] = text;
			row["MapFor"] = mAPFOR;
			row["Client_Id"] = appSettings.ClientId;
			SaveRow();
			_mapNumber = Convert.ToInt64(row["mapNumber"]);
			return _mapNumber;
		}

		/// <summary>
		/// Open the selected map from the drop down: the client's map named sMap becomes current.
		/// </summary>
		public void openSavedMap(string sMap)
		{
			GetDataSet("SELECT * FROM mapheader" + ClientWhere("MapName = @Name"), ClientParameter(), CreateParameter("@Name", sMap));
			_mapNumber = DataRow == null ? -1 : Convert.ToInt64(DataRow["mapNumber"]);
		}

		/// <summary>
		/// Deletes the header of the map; its fields go through mapdetail.clearSavedFields.
		/// </summary>
		public void clearSavedFields(long mapNumber)
		{
			ExecNonQuery("DELETE FROM mapheader WHERE mapNumber = @Map", CreateParameter("@Map", mapNumber));
		}
	}
}
