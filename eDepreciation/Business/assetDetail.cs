using System;
using System.Collections;
using System.Data;
using MiraLix.MM.Main.Business;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// The asset edited on the asset form, with its activities: new, copy, transfer, disposal and
	/// deletion. Changes are audited.
	/// </summary>
	public class assetDetail : asset
	{
		private assetDetailEntity _entity;
		private bookDetailB _bookB;

		public assetDetail()
		{
			isAudit = true;
		}

		public assetDetailEntity Entity
		{
			get {return GetEntity(ref _entity);}
		}

		/// <summary>
		/// System number of the current asset; 0 when none is loaded.
		/// </summary>
		public double AssetNumber
		{
			get {return DataRow == null || DataRow["AssetNo"] == DBNull.Value ? 0 : Convert.ToDouble(DataRow["AssetNo"]);}
		}

		/// <summary>
		/// Book B (the book schedule) of the asset form.
		/// </summary>
		public void RegisterBook(bookDetailB oBookDetailB)
		{
			_bookB = oBookDetailB;
		}

		/// <summary>
		/// The client's assets that meet the condition, with a blank active_status column that an
		/// audit marks for each asset it finds.
		/// </summary>
		public DataSet GetAssetSet(string sAdditionalCriteria)
		{
			DataSet ds = GetDataSet("SELECT * FROM asset" + ClientWhere(sAdditionalCriteria) + " ORDER BY AssetNo", ClientParameter());
			if (!ds.Tables[0].Columns.Contains("active_status"))
			{
				ds.Tables[0].Columns.Add("active_status", typeof(string));
			}
			return ds;
		}

		/// <summary>
		/// Creates and saves an asset under the next system number, with blank text and zero amounts.
		/// </summary>
		public void AssetNew()
		{
			double number = LastAssetNumber() + 1;
			Hashtable values = new Hashtable();
			values["AssetNo"] = number;
			values["Client_Id"] = appSettings.ClientId;
			values["description"] = "";
			values["purchase_amt"] = 0;
			values["disposamt"] = 0;
			values["dispos_from"] = 0;
			values["dispos_to"] = 0;
			values["transamt"] = 0;
			values["trans_orig"] = 0;
			values["trans_new"] = 0;
			values["trans_remain"] = 0;
			values["propertype"] = "P";
			values["listprop"] = "N";
			NewRow(TableName, values);
			SaveRow();
		}

		/// <summary>
		/// Saves a copy of the current asset under the next system number and returns that number.
		/// </summary>
		public double AssetCopy()
		{
			double number = LastAssetNumber() + 1;
			Hashtable values = new Hashtable();
			values["AssetNo"] = number;
			NewRowCopy(DataRow, values);
			SaveRow();
			return number;
		}

		/// <summary>
		/// Takes the asset and its books out of the client by negating their client number; the
		/// deleted assets list reads them back from there.
		/// </summary>
		public void MarkAssetAsDeleted(double assetid)
		{
			ExecNonQuery("UPDATE bbook SET ClientId = -ClientId WHERE assetid = @Asset AND ClientId = @ClientId",
				CreateParameter("@Asset", assetid), ClientParameter());
			ExecNonQuery("UPDATE asset SET Client_Id = -Client_Id" + ClientWhere("AssetNo = @Asset"),
				ClientParameter(), CreateParameter("@Asset", assetid));
		}

		/// <summary>
		/// Records a transfer on the three assets: the original is transferred out to the new asset
		/// (and the remainder asset, when only part is moved), the new and remainder assets are
		/// transferred in from the original. Returns the new asset's number.
		/// </summary>
		public double AssetTransfer(DateTime dTransferDate, decimal dTransferAmount, decimal dCurrentCostNew,
			double dTransferAssetFrom, double dTransferAssetTo, double dTransferAssetOut)
		{
			string code = dTransferAssetOut == 0 ? "Complete" : "Partial";
			SetFields(dTransferAssetFrom, new string[] {"t_date_out", "transamt", "trans_new", "trans_remain"},
				new object[] {dTransferDate, dTransferAmount, dTransferAssetTo, dTransferAssetOut});
			SetFields(dTransferAssetTo, new string[] {"t_date_in", "transamt", "trans_orig", "trans_remain", "transcode", "t_date_out", "purchase_amt"},
				new object[] {dTransferDate, dTransferAmount, dTransferAssetFrom, dTransferAssetOut, code, DBNull.Value, dTransferAmount});
			if (dTransferAssetOut != 0)
			{
				SetFields(dTransferAssetOut, new string[] {"t_date_in", "transamt", "trans_orig", "trans_remain", "transcode", "t_date_out", "purchase_amt"},
					new object[] {dTransferDate, dCurrentCostNew, dTransferAssetFrom, 0, code, DBNull.Value, dCurrentCostNew});
			}
			return dTransferAssetTo;
		}

		/// <summary>
		/// Records the disposal on the current asset. When only part was disposed of, the current
		/// asset is the copy holding that part (cost dDispAsset): it points back to the original
		/// (dDispAsset2), and the original points to it and keeps the rest of the cost.
		/// </summary>
		public void AssetDispose(double dDispAsset2, DateTime dDisposeDate, decimal dDispAmount, decimal dDispAsset, string sDisposeStatus)
		{
			Entity.disposdate = dDisposeDate;
			Entity.disposamt = dDispAmount;
			Entity.disposmthd = sDisposeStatus;
			Entity.dispos_from = (int)dDispAsset2;
			if (dDispAsset2 != 0)
			{
				SetFields(dDispAsset2, new string[] {"dispos_to", "purchase_amt"}, new object[] {AssetNumber, Entity.purchase_amt - dDispAsset});
				Entity.purchase_amt = dDispAsset;
			}
			SaveRow();
		}

		/// <summary>
		/// Sets columns of an asset: on the current row when it is that asset (so a later save keeps
		/// them), else in the database.
		/// </summary>
		private void SetFields(double assetNo, string[] columns, object[] values)
		{
			if (DataRow != null && AssetNumber == assetNo)
			{
				for (int i = 0; i < columns.Length; i++)
				{
					DataRow[columns[i]] = values[i];
				}
				SaveRow();
				return;
			}
			string set = "";
			IDbDataParameter[] parameters = new IDbDataParameter[columns.Length + 2];
			for (int i = 0; i < columns.Length; i++)
			{
				set += (i == 0 ? "" : ", ") + columns[i] + " = @p" + i;
				parameters[i] = CreateParameter("@p" + i, values[i]);
			}
			parameters[columns.Length] = ClientParameter();
			parameters[columns.Length + 1] = CreateParameter("@Asset", assetNo);
			ExecNonQuery("UPDATE asset SET " + set + ClientWhere("AssetNo = @Asset"), parameters);
		}
	}

	[Serializable]
	public class assetDetailEntity : ABusinessEntity
	{
		public string description
		{
			get {return GetString("description");}
			set {SetValue("description", value);}
		}

		public string classcode
		{
			get {return GetString("classcode");}
			set {SetValue("classcode", value);}
		}

		public string asset_gl
		{
			get {return GetString("asset_gl");}
			set {SetValue("asset_gl", value);}
		}

		public string accum_gl
		{
			get {return GetString("accum_gl");}
			set {SetValue("accum_gl", value);}
		}

		public string expense_gl
		{
			get {return GetString("expense_gl");}
			set {SetValue("expense_gl", value);}
		}

		public string propertype
		{
			get {return GetString("propertype");}
			set {SetValue("propertype", value);}
		}

		public string listprop
		{
			get {return GetString("listprop");}
			set {SetValue("listprop", value);}
		}

		public string itcoption
		{
			get {return GetString("itcoption");}
			set {SetValue("itcoption", value);}
		}

		public string disposmthd
		{
			get {return GetString("disposmthd");}
			set {SetValue("disposmthd", value);}
		}

		public string transcode
		{
			get {return GetString("transcode");}
			set {SetValue("transcode", value);}
		}

		public string user1
		{
			get {return GetString("user1");}
			set {SetValue("user1", value);}
		}

		public string user2
		{
			get {return GetString("user2");}
			set {SetValue("user2", value);}
		}

		public string user3
		{
			get {return GetString("user3");}
			set {SetValue("user3", value);}
		}

		public string user4
		{
			get {return GetString("user4");}
			set {SetValue("user4", value);}
		}

		public string user5
		{
			get {return GetString("user5");}
			set {SetValue("user5", value);}
		}

		public string user6
		{
			get {return GetString("user6");}
			set {SetValue("user6", value);}
		}

		public string user7
		{
			get {return GetString("user7");}
			set {SetValue("user7", value);}
		}

		public string user8
		{
			get {return GetString("user8");}
			set {SetValue("user8", value);}
		}

		public string user9
		{
			get {return GetString("user9");}
			set {SetValue("user9", value);}
		}

		public string user10
		{
			get {return GetString("user10");}
			set {SetValue("user10", value);}
		}

		public string user11
		{
			get {return GetString("user11");}
			set {SetValue("user11", value);}
		}

		public string user12
		{
			get {return GetString("user12");}
			set {SetValue("user12", value);}
		}

		public string user13
		{
			get {return GetString("user13");}
			set {SetValue("user13", value);}
		}

		public string user14
		{
			get {return GetString("user14");}
			set {SetValue("user14", value);}
		}

		public string user15
		{
			get {return GetString("user15");}
			set {SetValue("user15", value);}
		}

		public string user16
		{
			get {return GetString("user16");}
			set {SetValue("user16", value);}
		}

		public string user17
		{
			get {return GetString("user17");}
			set {SetValue("user17", value);}
		}

		public string user18
		{
			get {return GetString("user18");}
			set {SetValue("user18", value);}
		}

		public string user19
		{
			get {return GetString("user19");}
			set {SetValue("user19", value);}
		}

		public string user20
		{
			get {return GetString("user20");}
			set {SetValue("user20", value);}
		}

		public string user21
		{
			get {return GetString("user21");}
			set {SetValue("user21", value);}
		}

		public string user22
		{
			get {return GetString("user22");}
			set {SetValue("user22", value);}
		}

		public decimal? purchase_amt
		{
			get {return GetValue<decimal>("purchase_amt");}
			set {SetValue("purchase_amt", value);}
		}

		public decimal? transamt
		{
			get {return GetValue<decimal>("transamt");}
			set {SetValue("transamt", value);}
		}

		public decimal? disposamt
		{
			get {return GetValue<decimal>("disposamt");}
			set {SetValue("disposamt", value);}
		}

		public DateTime? acqdate
		{
			get {return GetValue<DateTime>("acqdate");}
			set {SetValue("acqdate", value);}
		}

		public DateTime? servdate
		{
			get {return GetValue<DateTime>("servdate");}
			set {SetValue("servdate", value);}
		}

		public DateTime? t_date_in
		{
			get {return GetValue<DateTime>("t_date_in");}
			set {SetValue("t_date_in", value);}
		}

		public DateTime? t_date_out
		{
			get {return GetValue<DateTime>("t_date_out");}
			set {SetValue("t_date_out", value);}
		}

		public DateTime? disposdate
		{
			get {return GetValue<DateTime>("disposdate");}
			set {SetValue("disposdate", value);}
		}

		public int? trans_orig
		{
			get {return GetValue<int>("trans_orig");}
			set {SetValue("trans_orig", value);}
		}

		public int? trans_new
		{
			get {return GetValue<int>("trans_new");}
			set {SetValue("trans_new", value);}
		}

		public int? trans_remain
		{
			get {return GetValue<int>("trans_remain");}
			set {SetValue("trans_remain", value);}
		}

		public int? dispos_from
		{
			get {return GetValue<int>("dispos_from");}
			set {SetValue("dispos_from", value);}
		}

		public int? dispos_to
		{
			get {return GetValue<int>("dispos_to");}
			set {SetValue("dispos_to", value);}
		}
	}
}
