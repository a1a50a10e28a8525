using System.Collections.Specialized;
using ALVERO.Briravel.Business;

namespace ALVERO.Briravel.Main
{
	/// <summary>
	/// The connection of one database set as the connection dialog saves it: the set's entry in
	/// the databaseSets section, and the data access class and connection string of its
	/// BriravelData database in the databases section. The set is the current one unless given.
	/// </summary>
	public class AppConfigDatabase
	{
		public string DatabaseSet = appSettings.DatabaseSet;
		public string DatabaseName = "";
		public string DataAccessClass = "";
		public string Connection = "";

		public void WriteKeysToConfig(string sAppConfigPath)
		{
			NameValueCollection keys = new NameValueCollection();
			keys[DatabaseSet] = DatabaseName;
			AppConfig.WriteKeys(sAppConfigPath, "databaseSets", keys);
			keys = new NameValueCollection();
			keys[DatabaseSet + "\\BriravelData\\DataAccessClass"] = DataAccessClass;
			keys[DatabaseSet + "\\BriravelData\\Connection"] = Connection;
			AppConfig.WriteKeys(sAppConfigPath, "databases", keys);
		}
	}
}
