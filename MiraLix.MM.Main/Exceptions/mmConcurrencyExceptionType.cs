namespace MiraLix.MM.Main.Exceptions
{
  /// 
  /// Lists the kinds of concurrency conflicts.
  /// 
  public enum mmConcurrencyExceptionType
  {
    /// <summary>
    /// Which kinds of concurrent change collided.
    /// </summary>
    MultipleUpdateConflict = 1,
    UpdateOnDeleteConflict = 2,
    DeleteOnUpdateConflict = 3
  }
}
