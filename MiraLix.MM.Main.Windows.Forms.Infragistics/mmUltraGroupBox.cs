using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
	/// <summary>
	/// Infragistics UltraGroupBox control with security infrastructure
	/// and localization.
	/// </summary>
	public class mmUltraGroupBox : UltraGroupBox, ImmUISecurity,
		ImmLocalizeText, ImmLocalizeToolTip, ImmBindingSimple
	{
		#region Private Properties
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Flag specifying if the control is automatically disabled when
		/// bound to an empty table, and enabled when bound to a non-empty
		/// table (within the limits imposed by the security state).
		/// </summary>
		private bool _autoSetEnabled = true;

		/// <summary>
		/// Stored access level (for design-time persistence);
		/// defaulted to 2-Full access.
		/// </summary>
		private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full;

		/// <summary>
		/// Unique security ID.
		/// </summary>
		private Guid _controlID = Guid.Empty;

		/// <summary>
		/// Defaults to binding the caption, which matches DefaultValue("Text") on BindingProperty.
		/// </summary>
		private string _bindingProperty = "Text";
		private bool _bindingFlag = true;

		private string _bindingSourceMember;
		/// <summary>
		/// Backing delegate for the BindData event; the synchronized add and remove accessors lock
		/// on this instance while changing it.
		/// </summary>
		private mmBindDataDelegate _bindData;
		private string _bindingSource;
		private bool _localize = true;

		#endregion

		#region Protected Properties
		/// <summary>
		/// Security setup icon displayed on the control.
		/// </summary>
		protected mmSecuritySetupIcon SecuritySetupIcon = null;

		/// <summary>
		/// Flag specifying whether to set up security for the control
		/// at runtime.
		/// </summary>
		private bool _securitySetup = false;

		/// <summary>
		/// Property to store original localized text.
		/// </summary>
		private string _originalText = null;

		/// <summary>
		/// Property to store original localized tool tip text.
		/// </summary>
		private string _originalToolTipText = null;

		/// <summary>
		/// Stored tool tip text; used by LocalizeToolTipText method
		/// to reset text based on current locale.
		/// </summary>
		private string _toolTipText = null;

		/// <summary>
		/// Stored current language settings; used by LocalizeText
		/// method to reset text based on current locale.
		/// </summary>
		private object _currentLanguage = null;

		#endregion
		#region Constructors
		/// <summary>
		/// mmUltraGroupBox constructor.
		/// </summary>
		public mmUltraGroupBox() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion
		#region Protected Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Specifies if control is automatically disabled when bound
		/// to an empty table.
		/// </summary>
		[Browsable(true),
		Description("Specifies if the control is automatically disabled when bound to an empty " +
			"table, and enabled when bound to a table containing data (while " +
			"respecting security state)."),
		DefaultValue(true),
		Category("Data")]
		public virtual bool AutoSetEnabled
		{
			get { return _autoSetEnabled; }
			set { _autoSetEnabled = value; }
		}
		#endregion
		#region Security

		/// <summary>
		/// Default event handler; just sets SecuritySetup property.
		/// </summary>
		/// <param name="form">Form raising the event.</param>
		/// <param name="e">mmSecuritySetupEventArgs object.</param>
		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
		{
			SecuritySetup = e.SetupFlag;
		}

		/// <summary>
		/// Access level property, manually implemented to addd 
		/// default attributes to keep designer from adding this
		/// to component designer data area.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public virtual mmSecurityAccessLevel AccessLevel
		{
			get { return _accessLevel; }
			set
			{
				_accessLevel = value;
				// The field is set first so that the helper, and any SetAccess* it calls, sees the
				// new level through AccessLevel.
				mmUIHelper.SetSecurityAccessLevel(this, value);
			}
		}

		/// <summary>
		/// Unique security control ID property, marked browsable 
		/// and a property with custom Editor.
		/// </summary>
		[Category("Security"),
		Editor(typeof(mmControlIDTypeEditor), typeof(UITypeEditor)),
		Browsable(true),
		DefaultValue(null),
		Description("Unique security control ID.")]
		public virtual Guid ControlID
		{
			get { return _controlID; }
			set
			{
				_controlID = value;
				// Every assignment registers again, including a designer-time load of a saved ID.
				RegisterSecurity();
			}
		}

		/// <summary>
		/// Specifies if the security setup icon is displayed on the control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public virtual bool SecuritySetup
		{
			get { return _securitySetup; }
			set
			{
				_securitySetup = value;
				if(value)
				{
					SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
				}
				else
				{
					// RemoveSecurityIcon is called even when no icon was ever added, in which case
					// SecuritySetupIcon is still null.
					mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
				}
			}
		}

		/// <summary>
		/// Registers control with security infrastructure using 
		/// the static RegisterSecureControl method on the
		/// mmUISecurityStrategy class.
		/// </summary>
		public virtual void RegisterSecurity()
		{
			mmUISecurityStrategy.RegisterSecureControl(this);
		}

		/// <summary>
		/// Sets control access to full access.
		/// </summary>
		public virtual void SetAccessFull()
		{
			// Full access both shows and enables the control, undoing either a none or a read-only
			// state.
			this.Visible = true;
			this.Enabled = true;
		}

		/// <summary>
		/// Sets control access to no access.
		/// </summary>
		public virtual void SetAccessNone()
		{
			// Enabled is left untouched, so a control hidden after read-only access stays disabled
			// until SetAccessFull is called.
			this.Visible = false;
		}

		/// <summary>
		/// Sets control access to read only access.
		/// </summary>
		public virtual void SetAccessReadOnly()
		{
			// Unlike the tab strip, read-only access here disables the group box and with it every
			// child control.
			this.Visible = true;
			this.Enabled = false;
		}
		#endregion
		#region Data Binding
		/// <summary>
		/// Sets the member of the bound business object to 
		/// bind to the control.
		/// </summary>
		[Browsable(true),
		Description("The source business object member to bind this control."),
		DefaultValue(""),
		Category("Data"),
		Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(UITypeEditor))]
		public virtual string BindingSourceMember
		{
			get{ return _bindingSourceMember; }
			set
			{
				// The unregister check tests BindingSource rather than the member being replaced.
				// On the first assignment during designer load, BindingSource is usually still
				// unset, so only registration happens.
				if(_bindingSource != "" && _bindingSource != null)
				{
					mmBindingStrategyBase.UnregisterBoundControl((ImmBinding)this);
				}
				_bindingSourceMember = value;
				// Registration runs on every assignment, including null or an empty string.
				mmBindingStrategyBase.RegisterBoundControl((ImmBinding)this);
			}
		}

		/// <summary>
		/// Specifies the data bound property of the control.
		/// </summary>
		[Description("The control property to data bind."),
		DefaultValue("Text"),
		Category("Data"),
		Browsable(true)]
		public virtual string BindingProperty
		{
			get { return _bindingProperty; }
			set{ _bindingProperty = value; }
		}

		/// <summary>
		/// Default implementation of binding format-specific 
		/// formatting of data.  Currently not implemented.
		/// </summary>
		/// <param name="b">Binding object to bind control.</param>
		public virtual void RegisterBindingFormatEventHandlers(Binding b)
		{
			// Default implementation doesn't do anything;
			// this override included soley to explain
			// method purpose.
		}

		/// <summary>
		/// Specifies if the control should be bound to a business object on Form_Load time.
		/// </summary>
		[Description("Specifies if the control is automatically bound."),
		Category("Data"),
		Browsable(true),
		DefaultValue(true)]
		public virtual bool BindingFlag
		{
			get { return _bindingFlag; }
			set { _bindingFlag = value; }
		}

		/// <summary>
		/// BindData event.
		/// </summary>
		public event mmBindDataDelegate BindData
		{
			// Synchronized locks on the instance, so adding and removing handlers from different
			// threads cannot lose a delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _bindData +=value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _bindData -= value; }
		}

		/// <summary>
		/// Default OnBindData method
		/// </summary>
		public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
		{
			// With BindingFlag false, neither the strategy binding nor the BindData event runs.
			if(BindingFlag)
			{
				mmBindingStrategySimple.BindData(this, bindingSource, e);
				// A local copy is taken so that a handler removed on another thread between the
				// null check and the call cannot cause a null invocation.
				mmBindDataDelegate temp = _bindData;
				if(temp != null)
				{
					// Handlers run after mmBindingStrategySimple.BindData has finished, so they
					// see the binding already in place.
					temp(this, new mmBindDataEventArgs(bindingSource)); 
				}
			}
		}

		/// <summary>
		/// Passes through call to mmBindingStrategySimple
		/// .NavigateData method.
		/// </summary>
		public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
		{
			return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
		}

		/// <summary>
		/// Passes through call to mmUIHelper.StateEventHandlerSimple.
		/// </summary>
		/// <param name="bizObj">mmBaseBusinessObject object to set
		/// state on.</param>
		/// <param name="e">Event arguments.</param>
		public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
		{
			mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
		}

		/// <summary>
		/// Specifies business object to bind to the control.
		/// </summary>
		[Browsable(true),
		Description("The name of the source business object class to bind this control."),
		DefaultValue(""),
		Category("Data"),
		Editor(typeof(mmBindingSourceTypeEditor), typeof(UITypeEditor))]
		public virtual string BindingSource
		{
			get { return _bindingSource; }
			set { _bindingSource = value; }
		}
		#endregion
		#region Localization
		/// <summary>
		/// Property storing orginal container text value.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public virtual string OriginalText
		{
			get { return _originalText; }
			set { _originalText = value; }
		}

		/// <summary>
		/// General Localize Text method; specifies that text
		/// which is a key in the aMessages[Locale] resource 
		/// table returns the value from that table; if text
		/// is not in the table, the text is unchanged.
		/// </summary>
		/// <param name="languagePK">Language primary key.</param>
		public virtual void LocalizeText(object languagePK)
		{
			// Translates from OriginalText rather than Text. While OriginalText is null, the
			// result depends entirely on how SetText handles a null key.
			this.Text = mmTextHelper.SetText(this, OriginalText, languagePK);
		}

		/// <summary>
		/// Overloaded LocalizeText method; uses CurrentLanguage property value.
		/// </summary>
		public virtual void LocalizeText()
		{
			LocalizeText(CurrentLanguage);
		}

		/// <summary>
		/// Property storing original tool tip text.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public virtual string OriginalToolTipText
		{
			get { return _originalToolTipText; }
			set { _originalToolTipText = value; }
		}

		/// <summary>
		/// Tool tip text property.
		/// </summary>
		[Category("Appearance"),
		Description("Tool tip text"),
		Browsable(true),
		DefaultValue(null)]
		public virtual string ToolTipText
		{
			get { return _toolTipText; }
			set
			{
				// The raw value is stored as OriginalToolTipText before translating, so later
				// language changes always start from the untranslated text.
				OriginalToolTipText = value;
				_toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
			}
		}

		/// <summary>
		/// Localize text contained in ToolTipText method.
		/// </summary>
		/// <param name="languagePK">Language primary key.</param>
		public virtual void LocalizeToolTipText(object languagePK)
		{
			// Only the stored field changes; the getter returns the new translation the next time
			// it is read.
			_toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
		}

		/// <summary>
		/// Current culture language property.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object CurrentLanguage
		{
			get { return _currentLanguage; }
			set { _currentLanguage = value; }
		}

		/// <summary>
		/// Specifies if the control should be localized.
		/// </summary>
		[Category("Appearance"),
		Description("Specifies if the control should be localized"),
		DefaultValue(true),
		Browsable(true)]
		public virtual bool Localize
		{
			get { return _localize; }
			set { _localize = value; }
		}

		/// <summary>
		/// Default localize event handler; just sets CurrentCulture 
		/// and calls LocalizeText.
		/// </summary>
		/// <param name="sender">Localized form.</param>
		/// <param name="e">Localize event arguments.</param>
		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
		{
			// The language is stored before both translations, so the parameterless LocalizeText
			// overload matches it afterwards.
			CurrentLanguage = e.CurrentLanguage;
			LocalizeText(CurrentLanguage);
			LocalizeToolTipText(CurrentLanguage);
		}
		#endregion
		#region Localize Setup
		/// <summary>
		/// When mmLocalizeEventHandler type is Setup, adds control 
		/// text and tool tip text values to mmLocalizeMessageManager
		/// message manager.
		/// </summary>
		/// <param name="sender">Localized form.</param>
		/// <param name="e">Localize even arguments.</param>
		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
		{
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
			{
				// Null values of OriginalText or OriginalToolTipText are passed straight to the
				// message manager.
				e.MessageManager.AddLocalizeSetupText(OriginalText);
				e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
			}
		}
		#endregion
	}
}
