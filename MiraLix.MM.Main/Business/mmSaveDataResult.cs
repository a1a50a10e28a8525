using System;

namespace MiraLix.MM.Main.Business
{
  /// 
  /// Lists the possible results of saving data.
  /// 
  public enum mmSaveDataResult
  {
    /// <summary>
    /// Adds a cancelled save and an exception to the rule-check outcomes.
    /// </summary>
    RulesBroken  = 1,
    RulesPassed  = 2,
    RuleWarnings = 3,
    SaveCanceled = 4,
    Exception    = 5
  }
}
