namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Used for managing business related settings that are stored in the business.config file
	/// </summary>
	public class mmBusinessSettingsManager
	{
		private mmAppConfiguration AppConfiguration;

		/// <summary>
		/// Default constructor
		/// </summary>
		public mmBusinessSettingsManager()
		{
			AppConfiguration = new mmAppConfiguration(false);
		}

		/// <summary>
		/// Returns a NameValueCollection with all the settings for an entity
		/// </summary>
		/// <param name="section"></param>
		/// <returns></returns>
		public virtual System.Collections.Specialized.NameValueCollection GetSection(string section)
		{			
			// Every call reads the section of business.config that is passed.
			return AppConfiguration.GetAllKeysFromConfigSection(section, "business.config");			
		}

		/// <summary>
		/// Get specific setting for an entity.
		/// <param name="section"></param>
		/// <param name="key"></param>
		/// <param name="defaultValue"></param>
		/// </summary>
		/// <returns></returns>
		public virtual string GetSectionSetting(string section, string key, string defaultValue)
		{
			System.Collections.Specialized.NameValueCollection nvc = this.GetSection(section);
			string value = nvc[key];
			// Only a missing key gives defaultValue. A key that is present with an empty value
			// returns "".
			return value != null ? value : defaultValue;
		}
	}
}
