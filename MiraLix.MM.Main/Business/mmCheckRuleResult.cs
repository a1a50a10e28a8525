namespace MiraLix.MM.Main.Business
{
  /// 
  /// Lists the possible results of checking business rules.
  /// 
  public enum mmCheckRuleResult
  {
    /// <summary>
    /// The outcome of checking rules. Numbering starts at 1.
    /// </summary>
    RulesBroken  = 1,
    RulesPassed  = 2,
    RuleWarnings = 3
  }
}
