using System;
using System.Collections.Specialized;
using System.IO;
using System.Xml;

using MiraLix.MM.Main.Exceptions;

namespace MiraLix.MM.Main
{
	/// <summary>
	/// Reads the &lt;add key="" value=""/&gt; entries of a section of a configuration file that
	/// stands beside the application, e.g. "eDepreciation.exe.config" or "business.config".
	/// </summary>
	public class mmAppConfiguration
	{
		private bool _raiseNotFound;

		public mmAppConfiguration() : this(true)
		{
		}

		/// <summary>
		/// With raiseNotFound false a missing file reads as an empty section.
		/// </summary>
		public mmAppConfiguration(bool raiseNotFound)
		{
			_raiseNotFound = raiseNotFound;
		}

		/// <summary>
		/// Returns the value of the key in the section, or null when it is not there.
		/// </summary>
		public virtual string GetKeyFromConfigSection(string key, string section, string fileName)
		{
			return GetAllKeysFromConfigSection(section, fileName)[key];
		}

		/// <summary>
		/// Returns every key of the section; empty when the section is not there.
		/// </summary>
		public virtual NameValueCollection GetAllKeysFromConfigSection(string section, string fileName)
		{
			NameValueCollection keys = new NameValueCollection();
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
			if (!File.Exists(path))
			{
				if (_raiseNotFound)
					throw new mmAppConfigNotFoundException("The configuration file '" + path + "' could not be found.");
				return keys;
			}
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			foreach (XmlElement add in doc.SelectNodes("//" + section + "/add"))
			{
				keys[add.GetAttribute("key")] = add.GetAttribute("value");
			}
			return keys;
		}
	}
}
