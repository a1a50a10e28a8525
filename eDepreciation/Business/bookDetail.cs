using System;
using System.Collections;
using System.Data;
using ALVERO.Briravel.Main;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// The books of the assets (table bbook): one row per asset and book number 1 to 4, with the
	/// depreciation inputs and the stored depreciation that DeprObj calculates. The suspension,
	/// remaining life, basis and 4-4-5 objects given to it feed the calculation.
	/// </summary>
	public class bookDetail : ABusinessObject
	{
		private Depr _deprObj = new Depr();
		private bookDetailEntity _entity;
		private int _bookNumber;
		private decimal _calcedPrior;
		private decimal _calcedCurrent;
		private assetDetail _asset;
		private asuspend _suspend;
		private arlife _rlife;
		private Abasis _basis;
		private period445 _period;
		private DateTime _macrsStart;
		private DateTime _macrsEnd;

		/// <summary>
		/// Set by the import: the book then reads the asset's suspensions, life changes and basis
		/// adjustments itself, as no objects are given for them.
		/// </summary>
		public bool DataImport;

		public bookDetail()
		{
			TableName = "bbook";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
			ClientColumn = "ClientId";
			isAudit = true;
		}

		/// <summary>
		/// A book of the asset form: always the given book number.
		/// </summary>
		protected bookDetail(int bookNumber) : this()
		{
			_bookNumber = bookNumber;
		}

		public bookDetailEntity Entity
		{
			get {return GetEntity(ref _entity);}
		}

		/// <summary>
		/// The depreciation calculator of this book.
		/// </summary>
		public Depr DeprObj
		{
			get {return _deprObj;}
		}

		/// <summary>
		/// Stored depreciation before the current period, as of the last GetBookById.
		/// </summary>
		public decimal CalcedPrior
		{
			get {return _calcedPrior;}
		}

		/// <summary>
		/// Stored depreciation of the current period, as of the last GetBookById.
		/// </summary>
		public decimal CalcedCurrent
		{
			get {return _calcedCurrent;}
		}

		/// <summary>
		/// Cost of the current book; 0 when none is loaded.
		/// </summary>
		public decimal PurchasePrice
		{
			get {return DataRow == null || DataRow["acqvalue"] == DBNull.Value ? 0 : Convert.ToDecimal(DataRow["acqvalue"]);}
		}

		public void SetAsset(assetDetail oAssetDetail)
		{
			_asset = oAssetDetail;
		}

		public void SetSuspend(asuspend oSuspend)
		{
			_suspend = oSuspend;
		}

		public void SetRlife(arlife oRlife)
		{
			_rlife = oRlife;
		}

		public void SetBasis(Abasis oAbasis)
		{
			_basis = oAbasis;
		}

		public void Set445(period445 oPeriod)
		{
			_period = oPeriod;
		}

		/// <summary>
		/// Loads the book of the asset as the current row, with its stored prior and current
		/// depreciation of the period.
		/// </summary>
		public DataSet GetBookById(double dAssetId, int bookType)
		{
			_bookNumber = bookType;
			DataSet ds = GetDataSet("SELECT * FROM bbook WHERE assetid = @Asset AND booknumber = @Book AND ClientId = @ClientId",
				CreateParameter("@Asset", dAssetId), CreateParameter("@Book", bookType), ClientParameter());
			_calcedPrior = DataRow == null ? 0 : StoredAmount(DeprDates.PriorCalc, dAssetId, bookType);
			_calcedCurrent = DataRow == null ? 0 : StoredAmount(DeprDates.CurrentCalc, dAssetId, bookType);
			return ds;
		}

		/// <summary>
		/// Value of a depreciation expression over the stored columns of the asset's book.
		/// </summary>
		private decimal StoredAmount(string expression, double dAssetId, int bookType)
		{
			object value = ExecScalar("SELECT " + expression + " FROM bbook, asset WHERE bbook.assetid = asset.AssetNo"
				+ " AND bbook.ClientId = asset.Client_Id AND assetid = @Asset AND booknumber = @Book AND ClientId = @ClientId",
				CreateParameter("@Asset", dAssetId), CreateParameter("@Book", bookType), ClientParameter());
			return value == null || value == DBNull.Value ? 0 : Convert.ToDecimal(value);
		}

		/// <summary>
		/// Number of asset records of the client, the steps of a mass recalculation.
		/// </summary>
		public int NumberOfRecords()
		{
			return Convert.ToInt32(ExecScalar("SELECT COUNT(*) FROM asset WHERE Client_Id = @ClientId", ClientParameter()));
		}

		/// <summary>
		/// Adds a book row for the current asset (appSettings.Assetid) and the book number last
		/// asked for, with zero amounts and full business use.
		/// </summary>
		public void BookNew2()
		{
			Hashtable values = new Hashtable();
			values["assetid"] = appSettings.Assetid;
			values["ClientId"] = appSettings.ClientId;
			values["booknumber"] = _bookNumber;
			values["booktype"] = SchedType(_bookNumber);
			values["acqvalue"] = 0;
			values["amount179"] = 0;
			values["salvageval"] = 0;
			values["adjusttoba"] = 0;
			values["adjusttode"] = 0;
			values["percentall"] = 100;
			NewRow(TableName, values);
		}

		/// <summary>
		/// Creates and saves this book for the new asset.
		/// </summary>
		public void BookNew()
		{
			BookNew2();
			SaveRow();
		}

		/// <summary>
		/// Saves a copy of the current book for the asset just copied (appSettings.Assetid).
		/// </summary>
		public void BookCopy()
		{
			if (DataRow != null)
			{
				Hashtable values = new Hashtable();
				values["assetid"] = appSettings.Assetid;
				NewRowCopy(DataRow, values);
				SaveRow();
			}
		}

		/// <summary>
		/// Fills the current book of a new asset with the schedule's defaults: the purchase amount,
		/// depreciation date, method, convention and life of the asset form.
		/// </summary>
		public void SetDefaults()
		{
			if (DataRow == null)
			{
				return;
			}
			DataRow["acqvalue"] = appSettings.PurchaseAmt;
			DataRow["depredate"] = appSettings.DepreDate;
			switch (_bookNumber)
			{
				case 1:
					SetDefaults(appSettings.DeprMethod1, appSettings.FirstYear1, appSettings.IrsYears, appSettings.IrsMonths);
					break;
				case 2:
					SetDefaults(appSettings.DeprMethod2, appSettings.FirstYear2, appSettings.BookYears, appSettings.BookMonths);
					break;
				case 3:
					SetDefaults(appSettings.DeprMethod3, appSettings.FirstYear3, appSettings.StateYears, appSettings.StateMonths);
					break;
				case 4:
					SetDefaults(appSettings.DeprMethod4, appSettings.FirstYear4, appSettings.AmtYears, appSettings.AmtMonths);
					break;
			}
		}

		private void SetDefaults(string method, string convention, int years, int months)
		{
			DataRow["depremetho"] = method;
			DataRow["firstyearc"] = convention;
			DataRow["estlifeyea"] = years;
			DataRow["estlifemon"] = months;
		}

		/// <summary>
		/// The schedule type (booktype) of book 1 to 4.
		/// </summary>
		public static string SchedType(int bookNumber)
		{
			switch (bookNumber)
			{
				case 1: return appSettings.SchedType1;
				case 2: return appSettings.SchedType2;
				case 3: return appSettings.SchedType3;
				default: return appSettings.SchedType4;
			}
		}

		/// <summary>
		/// Recalculates the current book over the current period, with the asset DeprObj was given
		/// and the asset's suspensions, life changes and basis adjustments, and stores the
		/// depreciation in the book row (the caller saves it).
		/// </summary>
		public void SingleReclaculate()
		{
			if (DataRow == null)
			{
				return;
			}
			if (DataImport && _basis == null)
			{
				_suspend = new asuspend();
				_rlife = new arlife();
				_basis = new Abasis();
			}
			double assetId = Convert.ToDouble(DataRow["assetid"]);
			string bookType = DataRow["booktype"].ToString();
			DeprObj.Calculate(DataRow,
				_rlife == null ? null : _rlife.GetRlife(assetId, bookType).Tables[0].Select(),
				_basis == null ? null : _basis.GetBasis(assetId, bookType).Tables[0].Select(),
				_suspend == null ? null : _suspend.GetSuspend(assetId));
		}

		/// <summary>
		/// Recalculates every book of the client's assets over the current period and saves them,
		/// reporting each asset done through Progress.
		/// </summary>
		public void MassReclaculate()
		{
			int max = NumberOfRecords();
			DataTable assets = _asset.GetDataSet("SELECT * FROM asset WHERE Client_Id = @ClientId ORDER BY AssetNo", ClientParameter()).Tables[0];
			DataSet books = GetDataSet("SELECT * FROM bbook WHERE ClientId = @ClientId ORDER BY assetid, booknumber", ClientParameter());
			int count = 0;
			Depr mass = _deprObj;
			foreach (DataRow asset in assets.Rows)
			{
				// Book 4 takes the ACE value and life that book 1 of the same asset calculated.
				Depr tax = new Depr();
				foreach (DataRow book in books.Tables[0].Select("assetid = " + Convert.ToDouble(asset["AssetNo"]), "booknumber"))
				{
					int bookNumber = Convert.ToInt32(book["booknumber"]);
					_deprObj = bookNumber == 1 ? tax : mass;
					DataRow = book;
					DeprObj.SetAsset(asset);
					DeprObj.Set445(_period != null && Follows445(bookNumber) ? Dates445(asset, book) : null);
					if (bookNumber == 4)
					{
						DeprObj.AceValue = tax.AceValue;
						DeprObj.AceLife = tax.AceLife;
					}
					SingleReclaculate();
				}
				count++;
				OnProgress(count, max);
			}
			_deprObj = mass;
			SaveDataSet(books, TableName);
		}

		private DateTime[,] Dates445(DataRow asset, DataRow book)
		{
			_period.SetAssetDates(asset);
			_period.SetBookDates(book);
			return _period.periodDate;
		}

		private static bool Follows445(int bookNumber)
		{
			switch (bookNumber)
			{
				case 1: return appSettings.FourFourFive1;
				case 2: return appSettings.FourFourFive2;
				case 3: return appSettings.FourFourFive3;
				default: return appSettings.FourFourFive4;
			}
		}

		/// <summary>
		/// Adds an AMT book (number 4) to every asset of the client that has none, copied from its
		/// tax book (number 1) with the AMT method: 150% declining balance for personal property
		/// under MACRS, straight line for real property and the older ACRS methods.
		/// </summary>
		public void CreateAMT()
		{
			DataTable assets = _asset.GetDataSet("SELECT AssetNo, propertype FROM asset WHERE Client_Id = @ClientId", ClientParameter()).Tables[0];
			Hashtable realProperty = new Hashtable();
			foreach (DataRow asset in assets.Rows)
			{
				realProperty[Convert.ToDouble(asset["AssetNo"])] = asset["propertype"].ToString() == "R";
			}
			DataSet books = GetDataSet("SELECT * FROM bbook WHERE ClientId = @ClientId AND booknumber = 1"
				+ " AND assetid NOT IN (SELECT assetid FROM bbook WHERE ClientId = @ClientId AND booknumber = 4)", ClientParameter());
			Hashtable values = new Hashtable();
			values["booknumber"] = 4;
			values["booktype"] = appSettings.SchedType4;
			foreach (DataRow tax in books.Tables[0].Select())
			{
				DataRow amt = NewRowCopy(tax, values);
				bool real = realProperty[Convert.ToDouble(tax["assetid"])] as bool? ?? false;
				switch (tax["depremetho"].ToString())
				{
					case "MACRS":
						amt["depremetho"] = real ? "SL" : "D150SL";
						break;
					case "ACRS":
					case "AACRS":
						amt["depremetho"] = "SL";
						amt["firstyearc"] = "HALFYR";
						break;
				}
			}
			SaveDataSet(books, TableName);
		}

		/// <summary>
		/// Percentage of the year's MACRS basis (tax book) placed in service in its last quarter,
		/// for the 40% mid-quarter rule.
		/// </summary>
		public double Macrs40(DateTime startDate, DateTime endDate)
		{
			_macrsStart = startDate;
			_macrsEnd = endDate;
			DataTable books = GetDataSet("SELECT bbook.*, asset.disposdate FROM bbook, asset WHERE bbook.assetid = asset.AssetNo"
				+ " AND bbook.ClientId = asset.Client_Id AND booknumber = 1 AND bbook.ClientId = @ClientId", ClientParameter()).Tables[0];
			return DeprObj.Macrs40(books, startDate, endDate);
		}

		/// <summary>
		/// Switches the half-year MACRS books (tax and AMT) placed in service in the year last
		/// tested by Macrs40 to the mid-quarter convention.
		/// </summary>
		public void Update40()
		{
			ExecNonQuery("UPDATE bbook SET firstyearc = 'MIDQ' WHERE ClientId = @ClientId AND booknumber IN (1, 4)"
				+ " AND firstyearc = 'HALFYR' AND depremetho LIKE '%MACRS' AND depredate >= @Start AND depredate <= @End",
				ClientParameter(), CreateParameter("@Start", _macrsStart), CreateParameter("@End", _macrsEnd));
		}
	}

	[Serializable]
	public class bookDetailEntity : ABusinessEntity
	{
		public decimal? acqvalue
		{
			get {return GetValue<decimal>("acqvalue");}
			set {SetValue("acqvalue", value);}
		}
	}
}
