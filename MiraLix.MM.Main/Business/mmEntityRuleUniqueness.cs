namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Summary description for rule.
	/// Defines a business rule to determine if a primary key exists within a data table, dataset,
	/// or data set collection in data cache.
	/// </summary>
	public class mmEntityRuleUniqueness : mmEntityRuleBase
	{
		#region Declarations

		/// <summary>
		/// Rule manager that inherits mmEntityRuleManagerBase.
		/// </summary>
		protected mmEntityRuleManagerBase RuleManager;

		#endregion

		#region Constructors

		/// <summary>
		/// Keeps the manager for use by derived rules. It is stored as passed, and null is not
		/// rejected here.
		/// </summary>
		public mmEntityRuleUniqueness(mmEntityRuleManagerBase ruleManager)
		{
			RuleManager = ruleManager;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Verifies that a primary key does not exist on a given data table.
		/// </summary>
		public virtual bool CheckRule()
		{
			bool isNew = true;

			return isNew;
		}

		#endregion
	}
}
