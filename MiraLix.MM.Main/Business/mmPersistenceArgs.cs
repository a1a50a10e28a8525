namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Settings from which a persistence manager creates a persistence object.
	/// </summary>
	public class mmPersistenceArgs
	{
		public string PersistenceKey;
		public string MappingFile;
		public mmDataSourceType DataSourceType;
		public string ConnectionString;

		public mmPersistenceArgs()
		{
		}

		public mmPersistenceArgs(string persistenceKey, string mappingFile, mmDataSourceType dataSourceType, string connectionString)
		{
			PersistenceKey = persistenceKey;
			MappingFile = mappingFile;
			DataSourceType = dataSourceType;
			ConnectionString = connectionString;
		}
	}
}
