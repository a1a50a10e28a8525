namespace MiraLix.MM.Main.Business
{
  /// 
  /// Lists the valid initial states of a business entity.
  /// 
  public enum mmEntityInitialState
  {
    /// <summary>
    /// An entity starts out either new (Inserted) or loaded (Unchanged).
    /// </summary>
    Inserted  = 0,
    Unchanged = 1
  }
}
