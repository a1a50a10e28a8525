/*
 * Reads appSettings keys and named configuration sections through ConfigurationManager. If a key
 * or section is absent, it returns the caller's default, which is an empty string when none is
 * given. While mmAppBase.IsRunning is false, nothing is read and the default is returned.
 */
using System;
using System.Collections.Specialized;
using System.Threading;
using System.IO;
using System.Configuration;

namespace MiraLix.MM.Main.Managers {
	/// <summary>
	/// Manages the retrieval of Configuration Section Settings
	/// </summary>
	public class mmAppSettingsManager {
		public static bool ConfigFileExists {
			get {
				AppDomain appDomain = Thread.GetDomain();
				// Each read of this property overwrites the public static ConfigFileName, so that
				// field holds the path only after this property has been read.
				ConfigFileName = appDomain.SetupInformation.ConfigurationFile;
				
				FileInfo config = new FileInfo(ConfigFileName);
				_configFileExists = config.Exists;

				return _configFileExists;
			}
		}

		#region Fields
		
		private static bool _configFileExists = false;

		public static string ConfigFileName = "";

		#endregion

		#region Settings

		public virtual string GetSetting(string key, string defaultValue) {
			string setting = null;
			if(mmAppBase.IsRunning) {
				setting = ConfigurationManager.AppSettings[key];
			}

			return setting != null ? setting : defaultValue;
		}

		public virtual string GetSetting(string key) {
			return this.GetSetting(key, "");
		}

		public virtual string GetSectionSetting(string section, string key, string defaultValue) {
			NameValueCollection settings = this.GetSectionSettings(section);
			if (settings != null) {
				string setting = settings.Get(key);
				return setting != null ? setting : defaultValue;
			}
			else {
				return defaultValue;
			}
		}

		public virtual string GetSectionSetting(string section, string key) {
			return this.GetSectionSetting(section, key, "");
		}

		public virtual System.Collections.Specialized.NameValueCollection GetSectionSettings(string section) {
			System.Collections.Specialized.NameValueCollection settings = null;
			if(mmAppBase.IsRunning) {
				// The cast assumes the section handler yields a NameValueCollection; a section of
				// any other type makes it throw.
				settings = (System.Collections.Specialized.NameValueCollection)ConfigurationManager.GetSection(section);
			}

			return settings;
		}

		#endregion
	}
}
