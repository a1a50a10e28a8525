using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace MiraLix.MM.Main.Builders
{
	/// <summary>
	/// Design-time editor of a security ControlID: gives a control without an ID a new unique one
	/// and keeps an existing ID.
	/// </summary>
	public class mmControlIDTypeEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (value is Guid && (Guid)value != Guid.Empty)
			{
				return value;
			}
			return Guid.NewGuid();
		}
	}
}
