using System;
using System.Collections;
using System.Data;
using MiraLix.MM.Main.Data;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// The client master: one row per client with its name, fiscal year, period dates, base year
	/// and options.
	/// </summary>
	public class cMaster : ABusinessObject
	{
		private cMasterEntity _entity;

		/// <summary>
		/// The client list last read by GetAllClients.
		/// </summary>
		public DataSet dsCmaster;

		public cMaster()
		{
			TableName = "cMaster";
			PrimaryKey = "ClientId";
			ClientColumn = "ClientId";
		}

		public cMasterEntity Entity
		{
			get {return GetEntity(ref _entity);}
		}

		public int GetClientCount()
		{
			return Convert.ToInt32(ExecScalar("SELECT COUNT(*) FROM cMaster"));
		}

		/// <summary>
		/// The names of all clients, in the order they were created, in a table of their own so the
		/// controls bound to cMaster keep their columns.
		/// </summary>
		public mmDataSet GetAllClients()
		{
			dsCmaster = GetDataSet("SELECT ClientName, ClientId FROM cMaster ORDER BY ClientId", "ClientList");
			return (mmDataSet)dsCmaster;
		}

		/// <summary>
		/// Name of the current client; the first client's when the current one does not exist.
		/// </summary>
		public string GetClientName()
		{
			object name = ExecScalar("SELECT ClientName FROM cMaster WHERE ClientId = @ClientId", ClientParameter());
			if (name == null || name == DBNull.Value)
			{
				name = ExecScalar("SELECT ClientName FROM cMaster ORDER BY ClientId");
			}
			return name == null ? "" : name.ToString().Trim();
		}

		/// <summary>
		/// Loads the client of that name as the current row.
		/// </summary>
		public void GetClient(string clientName)
		{
			GetDataSet("SELECT * FROM cMaster WHERE ClientName = @Name", CreateParameter("@Name", clientName));
		}

		/// <summary>
		/// Loads the client with that number as the current row.
		/// </summary>
		public DataSet GetClient2(int thisClient)
		{
			return GetDataSet("SELECT * FROM cMaster WHERE ClientId = @ClientId", CreateParameter("@ClientId", thisClient));
		}

		/// <summary>
		/// Number of clients already named sNewClient.
		/// </summary>
		public int TestClient(string sNewClient)
		{
			return Convert.ToInt32(ExecScalar("SELECT COUNT(*) FROM cMaster WHERE ClientName = @Name",
				CreateParameter("@Name", sNewClient.Trim())));
		}

		/// <summary>
		/// Adds a client with the options and dates of the current client under the new name, and
		/// returns its number.
		/// </summary>
		public int NewClient(string sNewClient)
		{
			int newId = Convert.ToInt32(ExecScalar("SELECT COALESCE(MAX(ClientId), 0) + 1 FROM cMaster"));
			Hashtable values = new Hashtable();
			values["ClientId"] = newId;
			values["ClientName"] = sNewClient.Trim();
			GetClient2(appSettings.ClientId);
			if (DataRow == null)
			{
				NewRow(TableName, values);
			}
			else
			{
				NewRowCopy(DataRow, values);
			}
			SaveRow();
			GetClient2(newId);
			return newId;
		}

		/// <summary>
		/// Stores the base year of the current client.
		/// </summary>
		public void SaveBaseYear(int baseYear)
		{
			ExecNonQuery("UPDATE cMaster SET baseyear = @Year WHERE ClientId = @ClientId",
				CreateParameter("@Year", baseYear), ClientParameter());
		}

		/// <summary>
		/// Removes every user, for all clients.
		/// </summary>
		public void ClearUsers()
		{
			ExecNonQuery("DELETE FROM Users");
		}
	}

	[Serializable]
	public class cMasterEntity : ABusinessEntity
	{
		public string ClientName
		{
			get {return GetString("ClientName");}
			set {SetValue("ClientName", value);}
		}

		public DateTime? PeriodBeg
		{
			get {return GetValue<DateTime>("PeriodBeg");}
			set {SetValue("PeriodBeg", value);}
		}

		public DateTime? PeriodEnd
		{
			get {return GetValue<DateTime>("PeriodEnd");}
			set {SetValue("PeriodEnd", value);}
		}

		public DateTime? FiscalYear
		{
			get {return GetValue<DateTime>("FiscalYear");}
			set {SetValue("FiscalYear", value);}
		}

		public int? baseyear
		{
			get {return GetValue<int>("baseyear");}
			set {SetValue("baseyear", value);}
		}
	}
}
