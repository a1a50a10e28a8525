using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using MiraLix.MM.Main.Business;

namespace MiraLix.MM.Main.Builders
{
	/// <summary>
	/// Design-time editor of a BindingSource: picks the class name of a business object from the
	/// business object classes the project can see.
	/// </summary>
	public class mmBindingSourceTypeEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			ArrayList names = new ArrayList();
			foreach (Type type in GetBusinessObjectTypes(provider))
			{
				names.Add(type.Name);
			}
			return SelectFromList(provider, names, value);
		}

		/// <summary>
		/// The non-abstract business object classes found by the designer's type discovery.
		/// </summary>
		protected static ArrayList GetBusinessObjectTypes(IServiceProvider provider)
		{
			ArrayList types = new ArrayList();
			ITypeDiscoveryService discovery = provider == null ? null
				: (ITypeDiscoveryService)provider.GetService(typeof(ITypeDiscoveryService));
			if (discovery != null)
			{
				foreach (Type type in discovery.GetTypes(typeof(mmBaseBusinessObject), false))
				{
					if (!type.IsAbstract)
						types.Add(type);
				}
			}
			return types;
		}

		/// <summary>
		/// Drops down a sorted list of the items under the property; returns the chosen item, or the
		/// old value when nothing is chosen.
		/// </summary>
		protected static object SelectFromList(IServiceProvider provider, ArrayList items, object value)
		{
			IWindowsFormsEditorService editorService = provider == null ? null
				: (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (editorService == null)
				return value;

			items.Sort();
			ListBox list = new ListBox();
			list.BorderStyle = BorderStyle.None;
			list.Items.AddRange(items.ToArray());
			list.SelectedItem = value;
			list.Click += delegate { editorService.CloseDropDown(); };
			editorService.DropDownControl(list);
			return list.SelectedItem != null ? list.SelectedItem : value;
		}
	}
}
