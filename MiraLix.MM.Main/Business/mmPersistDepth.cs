namespace MiraLix.MM.Main.Business
{
  /// 
  /// Lists how deep an object is persisted.
  /// 
  public enum mmPersistDepth
  {
    /// <summary>
    /// Whether only the object itself is persisted, or the whole graph of related objects.
    /// </summary>
    SingleObject = 0,
    ObjectGraph  = 1
  }
}
