using System;

using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Managers;

namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Summary description for mmEntityRuleValue.
	/// </summary>
	public class mmEntityRuleValue : mmEntityRuleBase
	{
		#region Fields

		/// <summary>
		/// Rule Manager associated with this Rule Object.  It is passed in as a parameter in the
		/// constructor call.
		/// </summary>
		protected mmEntityRuleManagerBase RuleManager;

		#endregion

		#region Constructors

		/// <summary>
		/// Create new Rule Object passing a reference to the Rule Manager.
		/// </summary>
		public mmEntityRuleValue(mmEntityRuleManagerBase ruleManager)
		{
			RuleManager = ruleManager;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Test a single value against any conditions set in the rule object.
		/// </summary>
		public virtual bool CheckRule(mmEntityBusinessObject bizObj, object memberValue, 
			mmEntityRuleValueType testType, params object[] testValues)
		{
			bool rc = true;
			return(rc);
		}

		#endregion
	}
}
