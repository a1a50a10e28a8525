/*
 * Extends the Infragistics date-time editor so it can be bound to a business object, secured by a
 * control ID and access level, and have its tooltip localized. Binding, security and localization
 * work are passed to the mmBindingStrategyBase, mmBindingStrategySimple, mmUISecurityStrategy,
 * mmUIHelper, mmLocalizeStrategy and mmTextHelper helpers, each called with this control. The
 * constructor registers the control for localization only when the application is running with
 * localization on. Tooltip text is stored twice: once as entered and once as translated, so it can
 * be translated again for another language.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
	/// <summary>
	/// mmUltraDateTimeEditor is a wrapper for Infragistics UltraDateTimeEditor
	/// </summary>
	public class mmUltraDateTimeEditor : UltraDateTimeEditor, ImmBindingSimple, ImmUISecurity, ImmLocalizeToolTip
	{
		#region windows contorls variables
		/// <summary>
		/// Holds the icon returned when SecuritySetup is turned on; the same reference is passed
		/// back to remove it when SecuritySetup is turned off.
		/// </summary>
		protected mmSecuritySetupIcon SecuritySetupIcon;
		#endregion
		/// <summary>
		/// Created in InitializeComponent and released in Dispose.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region constructors and destructors
		/// <summary>
		/// A constructor initializes the control and registers it for localization
		/// </summary>
		public mmUltraDateTimeEditor()
		{	    
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// IMPORTANT need to come after InitializeComponent()
			if (mmAppBase.IsRunning && mmAppBase.Localize) 
			{
				// Outside a running, localized application CurrentLanguage stays null, and that
				// null is what the ToolTipText setter passes on for translation.
				this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
			}
		}

		/// <summary>
		/// Component disposing code handles freeing up the resources
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Only the container is disposed here; releasing the editor's own resources is
				// left to the base call below.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the Infragistics base class still gets its
			// cleanup on the finalizer path.
			base.Dispose( disposing );
		}

		#endregion
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#region Properties
		
		/// <summary>
		/// Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a 
		/// table containing data (while respecting security state).
		/// </summary>
		private bool _autoSetEnabled = true;
		[BrowsableAttribute(true)]
		[DefaultValueAttribute(true)]
		[CategoryAttribute("Data")]
		[Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
		public virtual bool AutoSetEnabled 
		{
			get { return _autoSetEnabled; }
			set { _autoSetEnabled = value; }
		}

		/// <summary>
		/// SecuritySetupHandler sets the security setup state from the event arguments.
		/// </summary>
		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
		{
			// Goes through the SecuritySetup property rather than the field, so the security icon
			// is added or removed as a side effect.
			this.SecuritySetup = e.SetupFlag;
		}

		#endregion
		#region mmUISecurity interface implementation

		///<inheritdoc />
		private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full;
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual mmSecurityAccessLevel AccessLevel 
		{
			get { return _accessLevel; } 
			set 
			{ 
				_accessLevel = value;
				// The field is stored first, then mmUIHelper.SetSecurityAccessLevel is called with
				// this control, so each assignment does more than record the level.
				mmUIHelper.SetSecurityAccessLevel(this, value);
			}
		}
		
		///<inheritdoc />
		private Guid _controlID = Guid.Empty;
		[Category("Security")]
		[Description("Unique security control ID.")]
		[Editor(typeof(MiraLix.MM.Main.Builders.mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(null)]
		[Browsable(true)]
		public virtual Guid ControlID 
		{
			get { return _controlID; }
			set 
			{
				_controlID = value;
				// Each assignment re-registers with mmUISecurityStrategy, after the field is
				// updated so the new ID is already in place when registration runs.
				RegisterSecurity();
			}
		}

		///<inheritdoc />
		private bool _securitySetup = false;
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		virtual public bool SecuritySetup 
		{
			get { return _securitySetup; } 
			set 
			{ 
				_securitySetup = value;
				// True keeps the icon that AddSecurityIcon returns; false hands that stored icon
				// back to RemoveSecurityIcon.
				if (value) 
					SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
				else 
					mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
			}
		}

		///<inheritdoc />
		public virtual void RegisterSecurity()
		{
			mmUISecurityStrategy.RegisterSecureControl(this);
		}

		///<inheritdoc />
		virtual public void SetAccessFull()
		{				
			// Sets both flags, so it undoes the disabled state left by SetAccessReadOnly.
			this.Visible = true;
			this.Enabled= true;
		}

		///<inheritdoc />
		virtual public void SetAccessNone()
		{								   
			// Only hides the control; Enabled keeps whatever value it had.
			this.Visible = false;
		}

		///<inheritdoc />
		virtual public void SetAccessReadOnly()
		{		
			this.Visible = true;						   
			this.Enabled = false;
		}
		#endregion		
		#region ImmBinding changes
		private string _bindingSourceMember;
		[BrowsableAttribute(true)]
		[CategoryAttribute("Data")]
		[EditorAttribute(typeof(MiraLix.MM.Main.Builders.mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DescriptionAttribute("The source business object member to bind this control.")]
		[DefaultValue("")]
		virtual public string BindingSourceMember 
		{
			get { return _bindingSourceMember; }
			set 
			{
				// The old registration is dropped only when BindingSource holds a non-empty name;
				// the control is then registered again with the new member in place.
				if (_bindingSource != "" && _bindingSource != null)
					mmBindingStrategyBase.UnregisterBoundControl(this);
				this._bindingSourceMember = value;
				mmBindingStrategyBase.RegisterBoundControl(this);
			}
		}
		
		/// <summary>
		/// Defaults to the editor's Value property as the bound property.
		/// </summary>
		private string _bindingProperty = "Value";
		[BrowsableAttribute(true)]
		[CategoryAttribute("Data")]
		[DescriptionAttribute("The control property to data bind.")]
		[DefaultValueAttribute("Value")]
		virtual public string BindingProperty 
		{
			get { return _bindingProperty; }
			set { _bindingProperty = value; }
		}

		///<inheritdoc />
		virtual public void RegisterBindingFormatEventHandlers(System.Windows.Forms.Binding b)
		{
			// Leave as a placeholder
		}

		private bool _bindingFlag = true;
		[BrowsableAttribute(true)]
		[CategoryAttribute("Data")]
		[DescriptionAttribute("Specifies if the control is automatically bound.")]
		[DefaultValueAttribute(true)]
		virtual public bool BindingFlag 
		{
			get { return _bindingFlag; }
			set { _bindingFlag = value; }
		}

		/// <summary>
		/// Occurs after the control has been bound to its business object.
		/// </summary>
		public event mmBindDataDelegate BindData;

		///<inheritdoc />
		virtual public void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs  e)
		{
			// When BindingFlag is false nothing is bound and BindData is not raised.
			if (BindingFlag)
			{
				mmBindingStrategySimple.BindData(this, bindingSource, e);
				// The delegate is copied to a local first, so a handler removed between the null
				// test and the call cannot leave the call on a null reference.
				mmBindDataDelegate bindData = BindData;
				if (bindData != null)
				{
					bindData(this, new mmBindDataEventArgs(bindingSource));
				}
			}
		}

		///<inheritdoc />
		virtual public DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
		{
			return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
		} 
		#endregion	
				
		///<inheritdoc />
		public virtual void StateChangeHandler(mmBaseBusinessObject bizObj,  mmBusinessStateChangeEventArgs  e)
		{
			mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
		}
		
		///<inheritdoc />
		private string _bindingSource;
		[BrowsableAttribute(true)]
		[CategoryAttribute("Data")]
		[DescriptionAttribute("The name of the source business object class to bind this control.")]
		[DefaultValue("")]
		[EditorAttribute(typeof(MiraLix.MM.Main.Builders.mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		virtual public string BindingSource 
		{
			get { return _bindingSource; }
			set 
			{ 
				// Setting the source name alone does not register the control; registration
				// happens in the BindingSourceMember setter.
				_bindingSource = value; 
			}
		}
		#region ImmLocalizeToolTip interface implementation
		///<inheritdoc />		
		private string _originalToolTipText;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		virtual public string OriginalToolTipText
		{
			get { return _originalToolTipText; }
			set { _originalToolTipText = value; }
		}

		///<inheritdoc />
		private string _toolTipText;
		[DefaultValue(null)]
		[Browsable(true)]
		[Category("Appearance")]
		[Description("Tool tip text")]
		virtual public string ToolTipText
		{
			get { return _toolTipText; }
			set 
			{ 
				// The untranslated text is kept before translating, so LocalizeToolTipText and
				// LocalizeSetupHandler always start from the source text, never from a
				// translation.
				this.OriginalToolTipText = value;
				_toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage); 
			}
		}

		///<inheritdoc />
		virtual public void LocalizeToolTipText(object languagePK)
		{
			_toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText, languagePK);
		}

		#endregion
		#region ImmLocalizeText interface implementation

		/// <summary>
		/// Language key passed to the text helpers; it is set by constructor registration or by
		/// LocalizeHandler.
		/// </summary>
		private object _currentLanguage;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		virtual public object CurrentLanguage
		{
			get { return _currentLanguage; }
			set { _currentLanguage = value; }
		}

		private bool _localize = true;
		[DefaultValue(true)]
		[Category("Appearance")]
		[Browsable(true)]
		[Description("Specifies if the control should be localized")]
		virtual public bool Localize
		{
			get { return _localize; }
			set { _localize = value; }
		}

		///<inheritdoc />
		virtual public void LocalizeHandler(object sender,  MiraLix.MM.Main.Globalization.mmLocalizeEventArgs e)
		{
			// The language is stored before the tooltip is translated, so later ToolTipText
			// assignments also use the new language.
			this.CurrentLanguage = e.CurrentLanguage;
			LocalizeToolTipText(this.CurrentLanguage);
		}

		///<inheritdoc />
		virtual public void LocalizeSetupHandler(object sender,  MiraLix.MM.Main.Globalization.mmLocalizeSetupEventArgs e)
		{
			// Only a LocalizeForm setup collects text, and it is the untranslated tooltip that
			// goes to the message manager.
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm) 
			{
				e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
			}
		}
		#endregion
	}
}
