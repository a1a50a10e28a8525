using System.IO;
using MiraLix.MM.Main.Managers;
using ALVERO.Briravel.Business;

namespace ALVERO.Briravel.Main
{
	/// <summary>
	/// Connects to the database set the program chose at start (alvero.config, else the
	/// configuration's default), and finds an SQL CE file named without a folder in the user
	/// data path, where the start looked for it.
	/// </summary>
	public class DatabaseManager : mmDatabaseManager
	{
		public DatabaseManager()
		{
			if (appSettings.DatabaseSet.Length > 0)
			{
				DatabaseSetKey = appSettings.DatabaseSet;
			}
		}

		public override string GetConnectionString(string databaseKey)
		{
			string connectStr = base.GetConnectionString(databaseKey);
			string file = GetDbcString(";" + connectStr, ";data source=");
			if (GetDataAccessClassName(databaseKey) == "mmDataAccessSqlCe" && file.Length > 0 && !file.Contains("\\") && !Path.IsPathRooted(file))
			{
				connectStr = connectStr.Replace(file, Path.Combine(appSettings.UserDataPath, file));
			}
			return connectStr;
		}
	}
}
