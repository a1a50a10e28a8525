using System;
using System.Collections;
using System.Data;

namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Business rules of a business object (the host). CheckRules checks the required fields of
	/// the row being saved; subclasses add their own checks in HookCheckRules. Each broken rule is
	/// also reported to the host.
	/// </summary>
	public class mmBusinessRule : mmBusinessRuleBase
	{
		protected ImmBusinessRuleHost HostObject;
		protected ArrayList RequiredFields = new ArrayList();

		/// <summary>
		/// The DataSet and table being checked, set by CheckRules; null before the first check.
		/// </summary>
		public DataSet DataSet;
		public string TableName;
		public DataView DataView;

		public mmBusinessRule(ImmBusinessRuleHost hostObject)
		{
			HostObject = hostObject;
		}

		public virtual void AddRequiredField(string fieldName)
		{
			if (!RequiredFields.Contains(fieldName))
				RequiredFields.Add(fieldName);
		}

		public virtual void AddBrokenRule(string brokenRule)
		{
			BrokenRules.Add(brokenRule);
			HostObject.OnBrokenRuleAdd(brokenRule);
		}

		public virtual void AddWarning(string warning)
		{
			Warnings.Add(warning);
			HostObject.OnWarningAdd(warning);
		}

		public virtual void AddErrorProviderBrokenRule(string columnName, string errorText)
		{
			mmErrorProviderArgs arg = new mmErrorProviderArgs(columnName, errorText, DataSet, TableName, DataView);
			ErrorProviderBrokenRules.Add(arg);
			HostObject.OnErrorProviderBrokenRuleAdd(arg);
		}

		public virtual void AddErrorProviderWarning(string columnName, string warningText)
		{
			mmErrorProviderArgs arg = new mmErrorProviderArgs(columnName, warningText, DataSet, TableName, DataView);
			ErrorProviderWarnings.Add(arg);
			HostObject.OnErrorProviderWarningAdd(arg);
		}

		/// <summary>
		/// Clears the earlier results, then checks the row: each required field that is empty
		/// breaks a rule.
		/// </summary>
		public virtual mmCheckRuleResult CheckRules(DataSet ds, string tableName, DataView dv, DataRow row)
		{
			ClearAll();
			DataSet = ds;
			TableName = tableName;
			DataView = dv;
			if (row != null && row.RowState != DataRowState.Deleted)
			{
				foreach (string field in RequiredFields)
				{
					if (row.Table.Columns.Contains(field) && mmString.Empty(row[field]))
						AddErrorProviderBrokenRule(field, (mmAppBase.Localize ? mmAppBase.MessageMgr.GetMessage("Required field") : "Required field") + ": " + field);
				}
				HookCheckRules(row);
			}
			if (BrokenRuleCount > 0 || ErrorProviderBrokenRuleCount > 0)
				return mmCheckRuleResult.RulesBroken;
			if (WarningCount > 0 || ErrorProviderWarningCount > 0)
				return mmCheckRuleResult.RuleWarnings;
			return mmCheckRuleResult.RulesPassed;
		}

		/// <summary>
		/// Override to check the row's own rules with AddBrokenRule and the like.
		/// </summary>
		protected virtual void HookCheckRules(DataRow row)
		{
		}
	}
}
