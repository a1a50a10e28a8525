using System;
using System.Data;

namespace MiraLix.MM.Main.Security
{
	[CLSCompliant(false)]
	public class mmRoleRules : MiraLix.MM.Main.Business.mmBusinessRule
	{
		public mmRoleRules(MiraLix.MM.Main.Business.ImmBusinessRuleHost hostObject): base(hostObject)
		{
			// Add required fields
			mmRole bizObject = (mmRole) hostObject;

			// Same precedence as the view sort in mmRole: the single description field, else every
			// field in DescriptionFields.
			if (!mmString.Empty(bizObject.DescriptionField))
				AddRequiredField(bizObject.DescriptionField);
			else if(bizObject.DescriptionFields != null && bizObject.DescriptionFields.Length > 0)
			{
				foreach(string field in bizObject.DescriptionFields)
					AddRequiredField(field);
			}
		}

		public string ValidateDescription(string desc)
		{
			// Note: required field validation is done in mmBusinessRule
			// Custom field validation is not tied to a form - 
			//		use this method to validate business rules

			string error = null;

			// Nothing is checked until a DataSet exists. Only an empty string is flagged, so null
			// passes.
			if(DataSet != null)
			{
				if(desc == "")
				{
					error = mmAppBase.Localize ? mmAppBase.MessageMgr.GetMessage("Must specify a description") : "Must specify a description";
					AddErrorProviderBrokenRule("Description", error);
				}
			}

			return error;
		}
	}
}
