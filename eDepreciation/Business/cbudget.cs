using System;
using System.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// CIP budgets: the amount budgeted for each project of the client.
	/// </summary>
	public class cbudget : ABusinessObject
	{
		private cbudgetEntity _entity;
		private int _cipNumber;

		public cbudget()
		{
			TableName = "cbudget";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
		}

		public cbudgetEntity Entity
		{
			get {return GetEntity(ref _entity);}
		}

		public DataSet dsCbudget
		{
			get {return GetCurrentDataSet();}
		}

		/// <summary>
		/// Number of the budget CipNew created.
		/// </summary>
		public int CipNumber
		{
			get {return _cipNumber;}
		}

		/// <summary>
		/// Loads every budget of the client, in number order.
		/// </summary>
		public void GetAllRows()
		{
			GetDataSet("SELECT * FROM cbudget" + ClientWhere("") + " ORDER BY iid", ClientParameter());
		}

		/// <summary>
		/// Adds and saves a new budget of the client; CipNumber then holds its number.
		/// </summary>
		public void CipNew()
		{
			_cipNumber = cip.NewNumberedRow(this, "ndollars");
		}
	}

	/// <summary>
	/// One project budget: the current row of cbudget.
	/// </summary>
	[Serializable]
	public class cbudgetEntity : cipFieldsEntity
	{
		public string bdescription
		{
			get {return GetString("bdescription");}
			set {SetValue("bdescription", value);}
		}

		public decimal? ndollars
		{
			get {return GetValue<decimal>("ndollars");}
			set {SetValue("ndollars", value);}
		}
	}
}
