using System.Collections;

namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Collects the broken rules and warnings of a business object: plain messages, and messages
	/// tied to a column that an error provider shows beside the bound control.
	/// </summary>
	public abstract class mmBusinessRuleBase : mmRuleManagerBase
	{
		protected ArrayList BrokenRules = new ArrayList();
		protected ArrayList Warnings = new ArrayList();
		protected ArrayList ErrorProviderBrokenRules = new ArrayList();
		protected ArrayList ErrorProviderWarnings = new ArrayList();

		public override int BrokenRuleCount
		{
			get { return BrokenRules.Count; }
		}

		public override int WarningCount
		{
			get { return Warnings.Count; }
		}

		public virtual int ErrorProviderBrokenRuleCount
		{
			get { return ErrorProviderBrokenRules.Count; }
		}

		public virtual int ErrorProviderWarningCount
		{
			get { return ErrorProviderWarnings.Count; }
		}

		public virtual mmErrorProviderArgs GetErrorProviderRule(int index)
		{
			return (mmErrorProviderArgs)ErrorProviderBrokenRules[index];
		}

		public virtual mmErrorProviderArgs GetErrorProviderWarning(int index)
		{
			return (mmErrorProviderArgs)ErrorProviderWarnings[index];
		}

		public override void ClearAll()
		{
			BrokenRules.Clear();
			Warnings.Clear();
			ErrorProviderBrokenRules.Clear();
			ErrorProviderWarnings.Clear();
		}

		/// <summary>
		/// Every broken rule, column rules included, each followed by a blank line.
		/// </summary>
		public override string GetAllBrokenRules()
		{
			return JoinMessages(BrokenRules, ErrorProviderBrokenRules);
		}

		public override string GetAllWarnings()
		{
			return JoinMessages(Warnings, ErrorProviderWarnings);
		}

		private static string JoinMessages(ArrayList messages, ArrayList errorProviderArgs)
		{
			string result = "";
			foreach (string message in messages)
				result += message + "\r\n\r\n";
			foreach (mmErrorProviderArgs arg in errorProviderArgs)
				result += arg.ErrorText + "\r\n\r\n";
			return result;
		}
	}
}
