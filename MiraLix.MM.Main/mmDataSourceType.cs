namespace MiraLix.MM.Main
{
	/// 
	/// Summary description for mmDataSourceType.
	/// 
	public enum mmDataSourceType
	{
		/// <summary>
		/// The kinds of database providers that can be selected.
		/// </summary>
		Access   = 0,
		MsSql    = 1,
		Odbc     = 2,
		OleDb    = 3,
		Oracle   = 4
	}
}
