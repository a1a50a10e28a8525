namespace MiraLix.MM.Main.Business
{
  /// 
  /// Lists the kinds of values an entity rule checks against.
  /// 
  public enum mmEntityRuleValueType
  {
    /// <summary>
    /// The kinds of value checks an entity rule can perform.
    /// </summary>
    Between = 1,
    From    = 3,
    UpTo    = 2,
    List    = 4
  }
}
