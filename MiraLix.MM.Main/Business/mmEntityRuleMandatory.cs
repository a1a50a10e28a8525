namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Defines a business rule for the members of an entity that must hold a value.
	/// </summary>
	public class mmEntityRuleMandatory : mmEntityRuleBase
	{
		#region Declarations
		/// <summary>
		/// Rule manager that inherits mmEntityRuleManagerBase.
		/// </summary>
		protected mmEntityRuleManagerBase RuleManager;
		#endregion

		#region Constructors
		public mmEntityRuleMandatory(mmEntityRuleManagerBase ruleManager)
		{
			RuleManager = ruleManager;
		}
		#endregion
	}
}
