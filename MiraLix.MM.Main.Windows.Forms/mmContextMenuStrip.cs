/*
 * Context menu strip that takes part in menu localization. When the application is running with
 * localization on, the constructor registers the strip with its parent form. After that, every
 * localize request sends the top-level Items collection, the target language and MenuExtender to
 * mmLocalizeMenuStripHelper. A setup request of the menu type hands the same items to the helper
 * together with the event's message manager. The component container is created in
 * InitializeComponent and released in Dispose.
 */
using System.Windows.Forms;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Builders;
using Generic = System.Collections.Generic;
using System.ComponentModel;

using MiraLix.MM.Main;

namespace MiraLix.MM.Main.Windows.Forms
{
	#region mmToolStripMenuItem

	[System.Drawing.ToolboxBitmap(typeof(ContextMenuStrip))]
	public class mmContextMenuStrip : ContextMenuStrip, ImmLocalizeMenu
	{
		#region Constructors

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Handed unchanged to every helper call that localizes or sets up items, so the helper
		/// receives null until one is assigned.
		/// </summary>
		private mmMenuExtenderBase _menuStripExtender;

		public mmMenuExtenderBase MenuExtender
		{
			get { return _menuStripExtender; }
			set { _menuStripExtender = value; }
		}

		public mmContextMenuStrip()
		{
			InitializeComponent();

			// Register the control for localization if localization is
			// initialized.
			if (mmAppBase.IsRunning && mmAppBase.Localize)
				this.RegisterMenuWithParentForm();
		}

		#endregion

		#region ImmLocalizeMenu Members

		/// <summary>
		/// Translates only through the top-level Items collection handed to the helper.
		/// CurrentLanguage is not updated here.
		/// </summary>
		public virtual void LocalizeMenu(object languagePK)
		{
			this.LocalizeMenuCollection(this.Items, languagePK);
		}

		protected virtual void LocalizeMenuCollection(ToolStripItemCollection menuItems, object languagePK)
		{
			mmLocalizeMenuStripHelper.LocalizeMenuCollection(menuItems, languagePK, this.MenuExtender);
		}

		public virtual void RegisterMenuWithParentForm()
		{
			mmLocalizeMenuHelper.RegisterMenuWithParentForm(this);
		}

		/// <summary>
		/// Only stored here. None of this class's localization methods reads it, because each one
		/// receives the language as an argument.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public virtual object CurrentLanguage
		{
			get { return _currentLanguage; }
			set
			{
				_currentLanguage = value;
			}
		}
		private object _currentLanguage;

		/// <summary>
		/// Stored only. The methods of this class do not check it before localizing.
		/// </summary>
		[Browsable(true), Category("Appearance"), DefaultValue(true), Description("Specifies if the control should be localized")]
		public virtual bool Localize
		{
			get
			{
				return _localize;
			}
			set
			{
				_localize = value;
			}
		}
		private bool _localize = true;

		/// <summary>
		/// Uses the language carried by the event, not CurrentLanguage, and leaves CurrentLanguage
		/// unchanged.
		/// </summary>
		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
		{
			this.LocalizeMenuCollection(this.Items, e.CurrentLanguage);
		}

		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
		{
			// Only menu-type setup requests are handled. A form-type request leaves this strip
			// untouched.
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeMenu)
				mmLocalizeMenuStripHelper.LocalizeSetupMenuCollection(this.Items, e.MessageManager, this.MenuExtender);
		}
		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
	#endregion
}
