using System;
using System.Windows.Forms;
using MiraLix.MM.Main;

namespace MiraLix.MM.Main.Windows.Forms
{
	public interface ImmBindingSimple : ImmBinding
	{
		String BindingSourceMember { get; set; }
		String BindingProperty { get; set; }
		/// <summary>
		/// Lets the control attach its own Format and Parse handlers to a binding it has created.
		/// </summary>
		void RegisterBindingFormatEventHandlers(Binding b);
	}
}
