namespace MiraLix.MM.Main.Data
{
  /// 
  /// Lists the kinds of database objects.
  /// 
  public enum mmDatabaseObjectKind
  {
    /// <summary>
    /// The kinds of database objects a command can target.
    /// </summary>
    Table           = 0,
    View            = 1,
    StoredProcedure = 2
  }
}
