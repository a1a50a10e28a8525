namespace MiraLix.MM.Main.Business
{
  /// 
  /// Lists the valid states of a business entity.
  /// 
  public enum mmEntityBusinessState
  {
    /// <summary>
    /// The change state of a single entity. Unknown is the last value.
    /// </summary>
    Inserted  = 0,
    Unchanged = 1,
    Updated   = 2,
    Deleted   = 3,
    Unknown   = 4
  }
}
