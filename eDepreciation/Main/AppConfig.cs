using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Xml;
using MiraLix.MM.Main;

namespace ALVERO.Briravel.Main
{
	/// <summary>
	/// The program's keys in the appSettings section of eDepreciation.exe.config. A file name
	/// without a folder stands beside the program; a missing file or key reads as empty.
	/// </summary>
	public class AppConfig : mmAppConfiguration
	{
		// A key left null (not read, not set) is not written, so a caller that sets only some
		// keys leaves the others in the file as they are.
		public string DataPath;
		public string DebugMode;
		public string ProductID;
		public string ImportReplace;
		public int BaseYear = 0;
		public string OrganizationName;
		public decimal CurrFieldNumber = 0;

		public AppConfig() : base(false)
		{
		}

		public void ReadAllKeys()
		{
			NameValueCollection keys = GetAllKeysFromConfigSection("appSettings", AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
			DataPath = keys["DataPath"] ?? "";
			DebugMode = keys["DebugMode"] ?? "";
			ProductID = keys["ProductID"] ?? "";
			ImportReplace = keys["ImportReplace"] ?? "";
			OrganizationName = keys["OrganizationName"] ?? "";
			int.TryParse(keys["BaseYear"], NumberStyles.Integer, CultureInfo.InvariantCulture, out BaseYear);
			decimal.TryParse(keys["CurrFieldNumber"], NumberStyles.Number, CultureInfo.InvariantCulture, out CurrFieldNumber);
		}

		public void WriteKeysToConfig(string fileName)
		{
			NameValueCollection keys = new NameValueCollection();
			keys["DataPath"] = DataPath;
			keys["DebugMode"] = DebugMode;
			keys["ProductID"] = ProductID;
			keys["ImportReplace"] = ImportReplace;
			keys["BaseYear"] = BaseYear.ToString(CultureInfo.InvariantCulture);
			keys["OrganizationName"] = OrganizationName;
			keys["CurrFieldNumber"] = CurrFieldNumber.ToString(CultureInfo.InvariantCulture);
			foreach (string key in keys.AllKeys)
			{
				if (keys[key] == null)
					keys.Remove(key);
			}
			WriteKeys(fileName, "appSettings", keys);
		}

		/// <summary>
		/// Sets the keys in the section of the file, adding the file, the section or a key where
		/// they are missing; other keys stay as they are. The framework's cached copy of the
		/// section is dropped, so it reads the new values.
		/// </summary>
		internal static void WriteKeys(string fileName, string section, NameValueCollection keys)
		{
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
			XmlDocument doc = new XmlDocument();
			if (File.Exists(path))
			{
				doc.Load(path);
			}
			else
			{
				doc.AppendChild(doc.CreateElement("configuration"));
			}
			XmlElement sectionElement = (XmlElement)doc.DocumentElement.SelectSingleNode(section);
			if (sectionElement == null)
			{
				sectionElement = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement(section));
			}
			foreach (string key in keys.AllKeys)
			{
				XmlElement add = null;
				foreach (XmlElement element in sectionElement.SelectNodes("add"))
				{
					if (element.GetAttribute("key") == key)
					{
						add = element;
					}
				}
				if (add == null)
				{
					add = (XmlElement)sectionElement.AppendChild(doc.CreateElement("add"));
					add.SetAttribute("key", key);
				}
				add.SetAttribute("value", keys[key]);
			}
			doc.Save(path);
			ConfigurationManager.RefreshSection(section);
		}
	}
}
