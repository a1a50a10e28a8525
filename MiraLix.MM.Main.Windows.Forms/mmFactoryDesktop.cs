/*
 * Extends the framework factory with methods that build the desktop forms, tool strips, message
 * box and security icons. Each method returns a new object on every call and keeps no reference,
 * so callers own what they get.
 */
using System;
using System.Windows.Forms;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Patterns;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Factory of a desktop application: adds the Windows Forms objects of the framework. Every
	/// create method is virtual, so an application factory can return its own derived types.
	/// </summary>
	public class mmFactoryDesktop : mmFactory
	{
		public virtual ErrorProvider CreateErrorProvider()
			{return new ErrorProvider();}

		/// <summary>
		/// A new manager on each call; the caller must keep the one instance that forms register
		/// with.
		/// </summary>
		public virtual mmFormManager CreateFormManager()
			{return new mmFormManager();}

		/// <summary>
		/// The control ID is passed straight through, so the setup form works on the secured item
		/// with that ID.
		/// </summary>
		public virtual mmFormSecuritySetupForm CreateFormSecuritySetupForm(Guid controlID)
			{return new mmFormSecuritySetupForm(controlID);}

		public virtual mmLocalizeForm CreateLocalizeForm(mmLocalizeSetupType localizeSetupType)
			{return new mmLocalizeForm(localizeSetupType);}

		public virtual mmLocalizeToolStrip CreateLocalizeToolStrip()
			{return new mmLocalizeToolStrip();}

		public virtual mmMessageBox CreateMessageBox()
			{return new mmMessageBox();}

		public virtual mmNavigationToolStrip CreateNavigationToolStrip()
			{return new mmNavigationToolStrip();}

		public virtual mmPickListForm CreatePickListForm(mmPickListParameters pickListParams)
			{return new mmPickListForm(pickListParams);}

		public virtual mmPickListSearch CreatePickListSearch()
			{return new mmPickListSearch();}

		public virtual mmSecuritySetupForm CreateSecuritySetupForm(ImmUISecurity secureControl)
			{return new mmSecuritySetupForm(secureControl);}

		/// <summary>
		/// Declared as the general icon type, so an override may return any icon class derived from
		/// it.
		/// </summary>
		public virtual mmSecuritySetupIcon CreateSecuritySetupFormIcon(Guid controlID)
			{return new mmSecuritySetupFormIcon(controlID);}

		/// <summary>
		/// The icon gets both the secured control and the alignment to place itself against it.
		/// </summary>
		public virtual mmSecuritySetupIcon CreateSecuritySetupIcon(ImmUISecurity secureControl, mmSecurityIconAlign iconAlign)
			{return new mmSecuritySetupIcon(secureControl, iconAlign);}
	}
}
