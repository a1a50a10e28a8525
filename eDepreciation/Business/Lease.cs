/*
 * Reads and edits the lease terms of assets. Lease binds the Lease table with iid as its key, and
 * LeaseEntity shows one lease row as typed properties named like its columns. GetAssetLease
 * fetches an asset's row within the current client, and Entity gives access to a row's values.
 */
using System;
using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Lease terms of an asset: one row per leased asset.
	/// </summary>
	public class Lease : ABusinessObject
	{
		private LeaseEntity _entity;

		public Lease()
		{
			TableName = "Lease";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
		}

		public LeaseEntity Entity
		{
			// _entity is passed by reference so that GetEntity can assign it.
			get {return GetEntity(ref _entity);}
		}

		/// <summary>
		/// The lease row of the asset; the table is empty when the asset has no lease yet.
		/// </summary>
		public DataSet GetAssetLease(double assetid)
		{
			// ClientWhere joins the client condition to the asset condition, and ClientParameter
			// supplies the client's value for it. The asset id goes in as the @Asset parameter and
			// is not pasted into the SQL.
			return GetDataSet("SELECT * FROM Lease" + ClientWhere("assetid = @Asset"),
				ClientParameter(), CreateParameter("@Asset", assetid));
		}
	}

	/// <summary>
	/// Each property reads and writes the column of the same name. Value types are nullable so that
	/// a value that is not set can be held.
	/// </summary>
	[Serializable]
	public class LeaseEntity : ABusinessEntity
	{
		/// <summary>
		/// Links the lease to the asset that GetAssetLease searches by.
		/// </summary>
		public long? assetid
		{
			get {return GetValue<long>("assetid");}
			set {SetValue("assetid", value);}
		}

		public int? Client_Id
		{
			get {return GetValue<int>("Client_Id");}
			set {SetValue("Client_Id", value);}
		}

		public string leasetype
		{
			get {return GetString("leasetype");}
			set {SetValue("leasetype", value);}
		}

		public string opncldend
		{
			get {return GetString("opncldend");}
			set {SetValue("opncldend", value);}
		}

		public string lessee
		{
			get {return GetString("lessee");}
			set {SetValue("lessee", value);}
		}

		public string frequency
		{
			get {return GetString("frequency");}
			set {SetValue("frequency", value);}
		}

		public DateTime? contract
		{
			get {return GetValue<DateTime>("contract");}
			set {SetValue("contract", value);}
		}

		public DateTime? expiration
		{
			get {return GetValue<DateTime>("expiration");}
			set {SetValue("expiration", value);}
		}

		public DateTime? optiondate
		{
			get {return GetValue<DateTime>("optiondate");}
			set {SetValue("optiondate", value);}
		}

		public int? trmmonths
		{
			get {return GetValue<int>("trmmonths");}
			set {SetValue("trmmonths", value);}
		}

		public decimal? monthlyfee
		{
			get {return GetValue<decimal>("monthlyfee");}
			set {SetValue("monthlyfee", value);}
		}

		public decimal? purchase
		{
			get {return GetValue<decimal>("purchase");}
			set {SetValue("purchase", value);}
		}

		public decimal? cntrctint
		{
			get {return GetValue<decimal>("cntrctint");}
			set {SetValue("cntrctint", value);}
		}

		public decimal? maintenanc
		{
			get {return GetValue<decimal>("maintenanc");}
			set {SetValue("maintenanc", value);}
		}

		public decimal? totalcontr
		{
			get {return GetValue<decimal>("totalcontr");}
			set {SetValue("totalcontr", value);}
		}
	}
}
