using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
	/// <summary>
	/// Summary description for mmUltraButton.
	/// </summary>
	[ToolboxBitmap(typeof(System.Windows.Forms.Button))]
	public class mmUltraButton : global::Infragistics.Win.Misc.UltraButton, ImmUISecurity, ImmLocalizeText, ImmLocalizeToolTip, ImmBindingSimple
	{
		#region Constructor
		
		/// <summary>
		/// Constructor for mmUltraButton
		/// </summary>
		public mmUltraButton()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			//
			// Localization
			//
			if (mmAppBase.IsRunning && mmAppBase.Localize)
			{
				// Registration happens only at run time with localization on, so in the designer
				// CurrentLanguage is null and Text is passed to the helper with a null language.
				this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);

			}//if(mmAppBase.IsRunning && mmAppBase.Localize)

		}//public mmUltraButton()

		#endregion Constructor
		#region Overridden Behavior

		/// <summary>
		/// Control text, localized on assignment
		/// </summary>
		public override string Text
		{
			get { return base.Text; }

			set
			{
				// The untranslated text is stored before translation so LocalizeText can
				// re-translate from it when the language changes; the getter returns the
				// translated text.
				this.OriginalText = value;
				base.Text = mmTextHelper.SetText(this, value, this.CurrentLanguage);

			}//set

		}//public override string Text

		#endregion Overridden Behavior
		#region Component Designer generated code

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed</param>
		protected override void Dispose(bool disposing)
		{
			// Managed children are released only on an explicit dispose; finalizer runs skip them.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();

				}//if(components != null)

			}//if(disposing)

			base.Dispose(disposing);

		}//protected override void Dispose(bool disposing)

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();

		}//private void InitializeComponent()

		#endregion Component Designer generated code
		#region ImmUISecurity

		/// <summary>
		/// Associated security manager
		/// </summary>
		protected mmSecuritySetupIcon SecuritySetupIcon;

		bool _autoSetEnabled = true;

		/// <summary>
		/// Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).
		/// 
		/// Governming data - mmUIHelper.EnableControl(ImmBinding control, bool arg)
		/// </summary>
		[Browsable(true)]
		[DefaultValue(true)]
		[Category("Data")]
		[Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
		public virtual bool AutoSetEnabled
		{
			get { return _autoSetEnabled; }
			set { _autoSetEnabled = value; }

		}//public virtual bool AutoSetEnabled

		/// <summary>
		/// Called only during setup and when any condition of the selection tree involving this control changes (usually as a result of user input)
		/// </summary>
		/// <param name="form">Form housing this control</param>
		/// <param name="e">Event arguments passed to the exposed event</param>
		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
		{
			// Routes through the SecuritySetup setter so the design-time icon follows the flag.
			SecuritySetup = e.SetupFlag;

		}//public virtual void SecuritySetupHandler(ImmForm form, EventArgs e)

		mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.None;

		/// <summary>
		/// How this control's premissions will be setup and how its behavior will govern within an app
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual mmSecurityAccessLevel AccessLevel
		{
			get { return _accessLevel; }

			set
			{
				_accessLevel = value;
				// The field is stored first so the helper sees the new level if it reads it back.
				mmUIHelper.SetSecurityAccessLevel(this, value);

			}//set

		}//public virtual mmSecurityAccessLevel AccessLevel

		Guid _controlID = Guid.Empty;

		/// <summary>
		/// Unique security control ID
		/// </summary>
		[Description("Unique security control ID.")]
		[Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(null)]
		[Category("Security")]
		[Browsable(true)]
		public virtual Guid ControlID
		{
			set
			{
				_controlID = value;
				// Every assignment re-registers, including Guid.Empty set during designer
				// deserialization.
				this.RegisterSecurity();

			}//set

			get { return _controlID; }

		}//ControlID

		bool _securitySetup = false;

		/// <summary>
		/// Indicates a security by showing an icon set at the lower left in forms design mode
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool SecuritySetup
		{
			get { return _securitySetup; }

			set
			{
				_securitySetup = value;

				if (value)
				{
					// The returned icon is kept so the false branch can pass the same instance
					// back for removal.
					this.SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
				}
				else
				{
					mmUISecurityStrategy.RemoveSecurityIcon(this.SecuritySetupIcon, this);

				}//else

			}//set

		}//public virtual bool SecuritySetup

		/// <summary>
		/// Registers this control with the security manager
		/// </summary>
		public virtual void RegisterSecurity()
		{
			mmUISecurityStrategy.RegisterSecureControl(this);

		}//public virtual void RegisterSecurity()

		/// <summary>
		/// User has been given full access
		/// </summary>
		public virtual void SetAccessFull()
		{
			this.Visible = true;
			this.Enabled = true;

		}//public virtual void SetAccessFull()

		/// <summary>
		/// User has been given no access to this control
		/// </summary>
		public virtual void SetAccessNone()
		{
			// Enabled is left untouched; only visibility changes for no access.
			this.Visible = false;

		}//public virtual void SetAccessNone()

		/// <summary>
		/// User has been given read-only access
		/// </summary>
		public virtual void SetAccessReadOnly()
		{
			this.Visible = true;
			// Read-only keeps the button visible but unclickable.
			this.Enabled = false;

		}//public virtual void SetAccessReadOnly()

		#endregion ImmUISecurity
		#region ImmBindingSimple

		private string _bindingSourceMember = "";
		private mmBindDataDelegate _bindData;

		/// <summary>
		/// The source business object member to bind this control
		/// </summary>
		[Description("The source business object member to bind this control.")]
		[Category("Data")]
		[Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[DefaultValue("")]
		public virtual string BindingSourceMember
		{
			set
			{
				//unregister control from previous source if warranted
				if (_bindingSource != "" && _bindingSource != null)
				{
					// Unregistration keys on BindingSource, not the old member; with no source
					// name set, registration happens without prior unregistration.
					mmBindingStrategyBase.UnregisterBoundControl(this);
				}

				// The member must be stored before registering because registration reads it from
				// this control.
				_bindingSourceMember = value;

				//register control for new source if warranted
				mmBindingStrategyBase.RegisterBoundControl(this);

			}//set

			get { return(_bindingSourceMember); }

		}//public virtual string BindingSourceMember

		string _bindingProperty = "Text";

		/// <summary>
		/// Property to data bind
		/// </summary>
		[Description("The control property to data bind.")]
		[DefaultValue("Text")]
		[Browsable(true)]
		[Category("Data")]
		public virtual string BindingProperty
		{
			set { this._bindingProperty = value; }
			get { return(this._bindingProperty); }

		}//public virtual string BindingProperty

		/// <summary>
		/// Post Binding Event handlers registration
		/// </summary>
		/// <param name="p_binding">Binding being setup</param>
		/// <remarks>
		/// Handlers can be added here after each control is bound; see reference documentation
		/// </remarks>
		public virtual void RegisterBindingFormatEventHandlers(Binding p_binding)
		{

		}//public virtual void RegisterBindingFormatEventHandlers(Binding p_binding)

		bool _bindingFlag = true;

		/// <summary>
		/// Specifies if the control is automatically bound
		/// </summary>
		[Description("Specifies if the control is automatically bound.")]
		[Category("Data")]
		[DefaultValue(true)]
		[Browsable(true)]
		public virtual bool BindingFlag
		{
			get { return _bindingFlag; }
			set { _bindingFlag = value; }
	
		}//public virtual bool BindFlag

		/// <summary>
		/// Event delegate called by the binding strategy after every successful data binding
		/// </summary>
		public event mmBindDataDelegate BindData
		{
			// Synchronized accessors lock on the instance so concurrent subscribers cannot lose
			// handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_bindData += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_bindData -= value;

			}//remove

		}//event mmBindDataDelegate BindData

		/// <summary>
		/// Interface method called by binding strategy to setup simple data bindings
		/// </summary>
		/// <param name="bindingSource">Business object to bind</param>
		/// <param name="e">State change event args</param>
		public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
		{
			mmBindDataDelegate bindData;

			//only run if binding is enabled, anything but 'mmBindState.Disabled'
			if (this.BindingFlag)
			{
				//handle saves; binding will succeed if bizObj is non-null (we are not on a '(New)' record)
				mmBindingStrategySimple.BindData(this, bindingSource, e);

				//raise our event if we have a listener
				bindData = this._bindData;
				// The local copy guards against the last handler being removed between the check
				// and the call.
				if (bindData != null)
				{
					bindData(this, new mmBindDataEventArgs(bindingSource));

				}//if(bindData != null)
				
			}//if(this.BindingFlag)

		}//public virtual void OnBindData()

		/// <summary>
		/// Handles navigational request via business objects, allowing control to redirect to business object's collection
		/// </summary>
		/// <param name="bindingContext">The binding context via which to locate the bound property</param>
		/// <param name="bizObj">Business object requested of</param>
		/// <param name="navPosition">Postion from which to navigate</param>
		/// <returns>Navigated-to DataRowView</returns>
		public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
		{
			return(mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition));

		}//public virtual DataRowView NavigateData(mmBaseBusinessObject bizObj, mmNavigate navPosition)
		
		/// <summary>
		/// Interface method used by business objects to notify the UI controls of changes made via the state-change API
		/// </summary>
		/// <param name="bizObj">Business object whose state has changed</param>
		/// <param name="e">State change event arguments</param>
		public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
		{
			mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);

		}//public virtual void StateChangeHandler()

		#endregion ImmBindingSimple
		#region ImmBindingBase

		string _bindingSource = "";

		/// <summary>
		/// The name of the source business object class to bind this control
		/// </summary>
		[Description("The name of the source business object class to bind this control.")]
		[Category("Data")]
		[Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[DefaultValue("")]
		public virtual string BindingSource
		{
			get { return(_bindingSource); }

			set
			{
				// Setting the source does not re-register; set it before BindingSourceMember.
				_bindingSource = value;

			}//set

		}//public virtual string BindingSource
			
		#endregion ImmBindingBase
		#region ImmLocalizeText

		private string _originalText = null;

		/// <summary>
		/// Context-dependent mapping of the control's original text to localized text
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string OriginalText
		{
			set { _originalText = value; }

			get { return(_originalText); }

		}//OriginalText

		/// <summary>
		/// Sets the control text to the localized version of the original text
		/// </summary>
		/// <param name="languagePK">Current language</param>
		public virtual void LocalizeText(object languagePK)
		{
			// Writes base.Text directly; going through this.Text would overwrite OriginalText with
			// the translated string.
			base.Text = mmTextHelper.SetText(this, this.OriginalText, languagePK);

		}//public virtual void LocalizeText(object languagePK)

		/// <summary>
		/// Sets the control text to the localized version of the original text based upon the current language
		/// </summary>
		public virtual void LocalizeText()
		{
			// Uses the stored language, which is null until registration or a LocalizeHandler call
			// supplies one.
			this.LocalizeText(this.CurrentLanguage);

		}//public virtual void LocalizeText()

		#endregion ImmLocalizeText
		#region ImmLocalizeToolTip

		private string _originalToolTipText = null;
		private string _toolTipText = null;

		/// <summary>
		/// Context-dependent mapping of the control's original tooltip text to a localized tooltip text
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string OriginalToolTipText
		{
			set { _originalToolTipText = value; }

			get { return(_originalToolTipText); }

		}//OriginalToolTipText

		/// <summary>
		/// Overridden in order to allow specifying the control's tooltip text from the designer
		/// </summary>
		[Category("Appearance")]
		[Description("Tool tip text")]
		[DefaultValue(null)]
		[Browsable(true)]
		public virtual string ToolTipText
		{
			set
			{
				this.OriginalToolTipText = value;
				// The original is stored before translating so later language switches start from
				// the untranslated value.
				_toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);

			}//set

			get { return(_toolTipText); }

		}//ToolTipText

		/// <summary>
		/// Sets the tooltip text to the localized version of the original tooltip text
		/// </summary>
		/// <param name="languagePK">Current language</param>
		public virtual void LocalizeToolTipText(object languagePK)
		{
			_toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText, languagePK);

		}//public virtual void LocalizeToolTipText(object languagePK)

		#endregion ImmLocalizeToolTip
		#region ImmLocalizeable

		object _currentLanguage = null;

		/// <summary>
		/// Keeps track of the currently selected language
		/// </summary>
		[BrowsableAttribute(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object CurrentLanguage
		{
			set { this._currentLanguage = value; }
			get { return(this._currentLanguage); }

		}//public virtual object CurrentLanguage

		bool _localize = true;

		/// <summary>
		/// Should the control be localized
		/// </summary>
		[DefaultValue(true)]
		[Description("Specifies if the control should be localized")]
		[Category("Appearance")]
		[Browsable(true)]
		public virtual bool Localize
		{
			get { return(this._localize); }
			set { this._localize = value; }

		}//public virtual bool Localize

		/// <summary>
		/// Localization event handler
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event args</param>
		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
		{
			// The language is stored before both localize calls so text and tooltip use the same
			// value.
			this.CurrentLanguage = e.CurrentLanguage;

			//update on-screen text
			this.LocalizeText(this.CurrentLanguage);
			this.LocalizeToolTipText(this.CurrentLanguage);

		}//public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)

		/// <summary>
		/// Called to register localizable text for lookup
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event args</param>
		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
		{
			switch (e.LocalizeSetupType)
			{
				// Only the Current setup type contributes; both caption and tooltip originals are
				// added, possibly null.
				case mmLocalizeSetupType.LocalizeForm:

					//add to list
					e.MessageManager.AddLocalizeSetupText(this.OriginalText);

					//add to list
					e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);

					break;
		
			}//switch(e.LocalizeSetupType)

		}//public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)

		#endregion ImmLocalizeable
	}//public class mmUltraButton : Infragistics.Win.Misc.UltraButton
}//namespace MiraLix.MM.Main.Windows.Forms.Infragistics
