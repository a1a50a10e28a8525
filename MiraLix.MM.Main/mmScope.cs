namespace MiraLix.MM.Main
{
  /// 
  /// Summary description for mmScope.
  /// 
  public enum mmScope
  {
    /// <summary>
    /// Numbering starts at 1, so a default of 0 matches none of the values.
    /// </summary>
    First = 1, 
    Last = 2, 
    Next1 = 3, 
    All = 4
  }
}
