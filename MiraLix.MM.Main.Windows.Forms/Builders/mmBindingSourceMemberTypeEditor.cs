/*
 * Reads the component's BindingSource property and finds the discovered business object class
 * whose simple name matches it. It then offers that class's public instance property names in the
 * drop-down list it inherits.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace MiraLix.MM.Main.Builders
{
	/// <summary>
	/// Design-time editor of a BindingSourceMember: picks a public property of the business object
	/// named by the component's BindingSource.
	/// </summary>
	public class mmBindingSourceMemberTypeEditor : mmBindingSourceTypeEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			string bindingSource = null;
			if (context != null && context.Instance != null)
			{
				// The BindingSource value is read through the type descriptor as a string, so a
				// null or non-string value leaves bindingSource null and nothing matches.
				PropertyDescriptor property = TypeDescriptor.GetProperties(context.Instance)["BindingSource"];
				if (property != null)
					bindingSource = property.GetValue(context.Instance) as string;
			}

			ArrayList names = new ArrayList();
			foreach (Type type in GetBusinessObjectTypes(provider))
			{
				// Only the first class with that name is used, and the loop stops there. With no
				// match the list is empty, and the old value comes back.
				if (type.Name == bindingSource)
				{
					foreach (PropertyInfo member in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
						names.Add(member.Name);
					break;
				}
			}
			return SelectFromList(provider, names, value);
		}
	}
}
