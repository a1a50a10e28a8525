using System;
using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// GL and class codes: for a master list entry (mlistid) its asset, accumulated and expense
	/// accounts, property type, listed property flag and the default lives of the four books. A
	/// code belongs to the client of its list entry.
	/// </summary>
	public class mglcode : ABusinessObject
	{
		private const string OfClient = "mlistid IN (SELECT mlistid FROM mlist WHERE Client_Id = @ClientId)";

		private static readonly string[] Lives = {"irs_years", "irs_months", "book_years", "book_months",
			"state_years", "state_months", "amt_years", "amt_months"};

		private mglcodeEntity _entity;

		public mglcode()
		{
			TableName = "mglcode";
			PrimaryKey = "mlistid";
		}

		public mglcodeEntity Entity
		{
			get {return GetEntity(ref _entity);}
		}

		/// <summary>
		/// The code row of list entry imlistid; the table is empty when it has none.
		/// </summary>
		public DataSet GetMlist(int imlistid)
		{
			return GetDataSet("SELECT * FROM mglcode WHERE mlistid = @Id", CreateParameter("@Id", imlistid));
		}

		/// <summary>
		/// Adds the code row of list entry imlistid, with zero lives, for the caller to fill.
		/// </summary>
		public void NewMglcode(int imlistid)
		{
			DataRow row = NewRow();
			row["mlistid"] = imlistid;
			foreach (string column in Lives)
			{
				row[column] = 0;
			}
		}

		/// <summary>
		/// Makes the client's row of the code the current row (Entity.HasValues is false when the
		/// code is unknown).
		/// </summary>
		public void GetMglcode(string sCode)
		{
			GetDataSet("SELECT * FROM mglcode WHERE asset_gl_code = @Code AND " + OfClient,
				ClientParameter(), CreateParameter("@Code", sCode));
		}

		/// <summary>
		/// The client's codes of master list fieldNum (41 classes, 42 GL codes), for the code combos.
		/// </summary>
		public void GetList(int fieldNum)
		{
			GetDataSet("SELECT g.* FROM mglcode g INNER JOIN mlist m ON m.mlistid = g.mlistid"
				+ " WHERE m.Client_Id = @ClientId AND m.fieldnum = @Field ORDER BY g.asset_gl_code",
				ClientParameter(), CreateParameter("@Field", fieldNum));
		}

		/// <summary>
		/// Deletes the client's codes, and any code whose list entry is gone (the lists are often
		/// cleared first).
		/// </summary>
		public override void ClearClient()
		{
			ExecNonQuery("DELETE FROM mglcode WHERE mlistid NOT IN (SELECT mlistid FROM mlist WHERE Client_Id <> @ClientId)",
				ClientParameter());
		}
	}

	/// <summary>
	/// One GL or class code: the current row of mglcode.
	/// </summary>
	[Serializable]
	public class mglcodeEntity : ABusinessEntity
	{
		public string accum_gl_code
		{
			get {return GetString("accum_gl_code");}
		}

		public string exp_gl_code
		{
			get {return GetString("exp_gl_code");}
		}

		public string proper_type
		{
			get {return GetString("proper_type");}
		}

		public string listprop
		{
			get {return GetString("listprop");}
		}

		public int irs_years
		{
			get {return GetValue<int>("irs_years") ?? 0;}
		}

		public int irs_months
		{
			get {return GetValue<int>("irs_months") ?? 0;}
		}

		public int book_years
		{
			get {return GetValue<int>("book_years") ?? 0;}
		}

		public int book_months
		{
			get {return GetValue<int>("book_months") ?? 0;}
		}

		public int state_years
		{
			get {return GetValue<int>("state_years") ?? 0;}
		}

		public int state_months
		{
			get {return GetValue<int>("state_months") ?? 0;}
		}

		public int amt_years
		{
			get {return GetValue<int>("amt_years") ?? 0;}
		}

		public int amt_months
		{
			get {return GetValue<int>("amt_months") ?? 0;}
		}
	}
}
