/*
 * An XmlTextReader subclass that adds only a parameterless constructor.
 */
using System.Xml;

namespace MiraLix.MM.Main.Data
{
	public class mmXmlMyReader : System.Xml.XmlTextReader
	{
		public mmXmlMyReader() : base()
		{
		}
	}
}
