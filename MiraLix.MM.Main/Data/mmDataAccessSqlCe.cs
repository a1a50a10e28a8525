using System;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Xml;

namespace MiraLix.MM.Main.Data
{
	/// <summary>
	/// SQL Server Compact data access: the SQL Server logic of mmDataAccessSql on the Compact
	/// provider's objects. Compact has no stored procedures and no FOR XML.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class mmDataAccessSqlCe : mmDataAccessSql
	{
		public mmDataAccessSqlCe()
		{
			SupportsStoredProcedures = false;
		}

		protected override DbProviderFactory ProviderFactory
		{
			get{return(SqlCeProviderFactory.Instance);}
		}

		public override XmlReader ExecXmlReader(string command)
		{
			throw new NotSupportedException("SQL Server Compact has no XML queries.");
		}
	}
}
