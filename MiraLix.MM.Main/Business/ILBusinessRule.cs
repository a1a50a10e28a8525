using MiraLix.MM.Main.Business;
namespace MiraLix.MM.Main.Business
{
  /// Concrete business rule class that is attached to
  /// an ImmBusinessRuleHost.
  public class ILBusinessRule : mmBusinessRule
  {

    #region Constructor
    
    /// <summary>
    /// Passes the host to the base rule, which reports broken rules and warnings to it.
    /// </summary>
    public ILBusinessRule(ImmBusinessRuleHost hostObject) : base(hostObject) {}
    
    #endregion Constructor

  }
}
