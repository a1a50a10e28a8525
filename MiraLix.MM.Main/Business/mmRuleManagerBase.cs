/*
 * Defines rule managers that gather broken rules and warnings for business objects. The
 * entity-level class keeps two ArrayLists of mmEntityErrorArgs, filled through AddBrokenRule and
 * AddWarning, and exposes their counts and joined texts. It turns the lists into an
 * mmCheckRuleResult. Subclasses supply CheckRules and may override the factories that build the
 * mandatory, value and uniqueness rule objects.
 */
using System.Collections;

namespace MiraLix.MM.Main.Business
{
	public abstract class mmRuleManagerBase
	{
		#region Business Properties
		public abstract int						BrokenRuleCount		{ get;}
		public abstract int						WarningCount		{ get;}
		#endregion
		#region Business Methods
		public abstract void					ClearAll();
		public abstract string					GetAllBrokenRules();
		public abstract string					GetAllWarnings();
		#endregion
		#region Constructors
		protected mmRuleManagerBase() 
		{
		}
		#endregion
	}
	
	public abstract class mmEntityRuleManagerBase : mmRuleManagerBase
	{

		#region Members

		/// <summary>
		/// Both lists only grow through the Add methods, and ClearAll is the only reset here, so
		/// errors from an earlier check stay counted until it runs.
		/// </summary>
		protected ArrayList BrokenRules = new ArrayList();
		protected ArrayList Warnings = new ArrayList();
		protected mmEntityRuleMandatory	MandatoryRule;
		protected mmEntityRuleUniqueness UniquenessRule;
		protected mmEntityRuleValue ValueRule;
		#endregion
		#region Business Properties
		public abstract mmCheckRuleResult		CheckRules(mmEntityBusinessObject bizObj);
		public override int		BrokenRuleCount	
		{ get { return this.BrokenRules.Count;}}
		public override int		WarningCount	
		{ get { return this.Warnings.Count;}}
		#endregion
		#region Business methods

		public virtual void AddBrokenRule(mmEntityErrorArgs arg)
		{
			this.BrokenRules.Add(arg);
		}
		public virtual void AddWarning(mmEntityErrorArgs arg)
		{
			this.Warnings.Add(arg);
		}
		public override	void ClearAll()
		{
			this.BrokenRules.Clear();
			this.Warnings.Clear();	
		}
		/// <summary>
		/// Each factory hands this manager to the new rule object.
		/// </summary>
		protected virtual mmEntityRuleMandatory CreateMandatoryRuleObject()
		{
			return new mmEntityRuleMandatory(this);
		}
		protected virtual mmEntityRuleValue CreateValueRuleObject()
		{
			return new mmEntityRuleValue(this);
		}
		protected virtual mmEntityRuleUniqueness CreateUniquenessRuleObject()
		{
			return new mmEntityRuleUniqueness(this);
		}
		
		
		public override string GetAllBrokenRules()
		{
			string result = "";
			foreach(mmEntityErrorArgs arg in this.BrokenRules)
			{
				// Every text is followed by a blank line: texts A and B give A\r\n\r\nB\r\n\r\n,
				// and an empty list gives an empty string.
				result += arg.ErrorText + "\r\n\r\n";
			}
			return result;
		}
		public override string GetAllWarnings()
		{
			string result = "";
			foreach(mmEntityErrorArgs arg in this.Warnings)
			{
				result += arg.ErrorText + "\r\n\r\n";
			}
			return result;
		}
		public virtual mmEntityErrorArgs GetBrokenRule(int index)
		{
			// Plain ArrayList indexing, so an index outside 0 to BrokenRuleCount-1 throws
			// ArgumentOutOfRangeException.
			return ((mmEntityErrorArgs)(this.BrokenRules[index]));
		}
		public virtual mmEntityErrorArgs GetWarning(int index)
		{
			return ((mmEntityErrorArgs)(this.Warnings[index]));
		}
		protected mmCheckRuleResult GetCheckRuleResult()
		{
			mmCheckRuleResult result = mmCheckRuleResult.RulesPassed;
			// Broken rules take precedence: one broken rule and three warnings yield RulesBroken,
			// while warnings alone yield RuleWarnings.
			if(this.BrokenRules.Count > 0)
				return mmCheckRuleResult.RulesBroken;
			else if(this.Warnings.Count > 0)
				return mmCheckRuleResult.RuleWarnings;
			else
			return result;
		}
		#endregion
	}
}
