/*
 * Lets a TrackBar take part in the framework's data binding, UI security and tooltip localization,
 * mostly by handing each job to a shared strategy or helper with itself as the argument. At run
 * time with localization on, the constructor registers the control and keeps the language it
 * returns. OnBindData acts only while BindingFlag is true: it binds through the simple strategy,
 * then raises BindData. ControlID, AccessLevel and SecuritySetup forward each assignment to the
 * security helpers. The tooltip is kept twice: once as assigned and once as localized.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
	[ToolboxBitmap(typeof(System.Windows.Forms.TrackBar))]
	public class mmTrackBar : System.Windows.Forms.TrackBar, ImmBindingSimple, ImmUISecurity, ImmLocalizeToolTip, ImmLocalizeable
	{
		#region Event Handlers

		#region Data Bindng EventHandler

		/// <summary>
		/// Raised only after mmBindingStrategySimple has bound the control, with event arguments
		/// built from the business object that started the binding.
		/// </summary>
		public event mmBindDataDelegate BindData;

		/// <summary>
		/// Data binding event dispatcher.
		/// </summary>
		/// <param name="bindingSource">Business object that sourced the onBindData event.</param>
		/// <param name="e">Argument containing the mmBusinessStateChange enumeration value as its Data member.</param>
		public virtual void 
			OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
		{
			// When BindingFlag is false, neither the strategy binding nor the BindData event runs,
			// so the control ignores the business object entirely.
			if((this.BindingFlag))
			{
				mmBindingStrategySimple.BindData(this, bindingSource, e);

				// The event is copied to a local before the null check, so a handler removed
				// between the check and the call cannot cause a null invocation.
				mmBindDataDelegate bindData = BindData;

				if(bindData != null)
				{
					bindData(this, new mmBindDataEventArgs(bindingSource));
				}
			}
		}

		/// <summary>
		/// Navigation is handed to the simple binding strategy together with this control, and the
		/// row view that the strategy returns is passed straight back.
		/// </summary>
		public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
		{
			return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
		}


		public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
		{
			mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
		}

		#endregion

		#region Localize EventHandler

		/// <summary>
		/// The new language is stored first so that later ToolTipText assignments use it. The
		/// tooltip is rebuilt from OriginalToolTipText, not from the already localized text.
		/// </summary>
		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
		{
			CurrentLanguage = e.CurrentLanguage;
			LocalizeToolTipText(CurrentLanguage);
		}

		public virtual void LocalizeSetupHandler(
			object sender, mmLocalizeSetupEventArgs e)
		{
			// Only form-level setup contributes text, and what it contributes is the untranslated
			// tooltip, not the localized one.
			if(e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
			{
				e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
			}
		}

		#endregion

		#endregion

		#region Declarations

		private mmSecurityAccessLevel _accessLevel;

		/// <summary>
		/// Holds the icon returned by AddSecurityIcon, so that RemoveSecurityIcon can later be
		/// given that same instance.
		/// </summary>
		protected mmSecuritySetupIcon SecuritySetupIcon;
		private bool _securitySetup;
		private string _bindingSource;
		private string _bindingSourceMember;
		/// <summary>
		/// The tooltip exactly as assigned. Localization always starts from this value.
		/// </summary>
		private string _originalToolTipText;
		/// <summary>
		/// The tooltip as returned by mmTextHelper for the current language. This is what the
		/// ToolTipText getter reports.
		/// </summary>
		private string _toolTipText;
		private object _currentLanguage;

		#endregion

		#region Constructors and Infrastructure

		public mmTrackBar() : base()
		{
			// Handle Localization
			if((mmAppBase.IsRunning && mmAppBase.Localize))
			{
				CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
			}
		}
		#endregion

		#region Public Methods

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);
		}

		#endregion

		#region Public Properties

		private bool _autoSetEnabled = true;

		[DefaultValue(true),
			Description(
				"Specifies if the control is automatically " +
				"disabled when bound to an empty table, " +
				"and enabled when bound to a table containing data " +
				"(while respecting security state)."
			),
		Browsable(true),
		Category("Data")]
		public virtual bool AutoSetEnabled 
		{
			get
			{
				return _autoSetEnabled;
			}
			set
			{
				_autoSetEnabled = value;
			}
		}

		#endregion

		#region Security Interface

		#region Security EventHandler

		/// <summary>
		/// Routes the form's setup flag through the SecuritySetup property, so true adds a setup
		/// icon and false removes it.
		/// </summary>
		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
		{
			this.SecuritySetup = e.SetupFlag;
		}

		#endregion

		#region AccessLevel Property

		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual mmSecurityAccessLevel AccessLevel
		{
			get
			{
				return this._accessLevel;
			}
			set
			{
				// The field is stored first. Then every assignment, even of an unchanged value, is
				// passed to mmUIHelper together with this control.
				this._accessLevel = value;
				mmUIHelper.SetSecurityAccessLevel(this, value);
			}
		}
		#endregion

		private System.Guid _controlID = System.Guid.Empty;
		/// <summary>
		/// Control ID for user security.
		/// </summary>
		[Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
		DefaultValue(null),
		Category("Security"),
		Description("Unique security control ID."),
		Browsable(true)]
		public virtual Guid ControlID
		{
			get
			{
				return this._controlID;
			}
			set
			{
				// Each assignment re-registers the control with the security strategy, even when
				// the ID has not changed.
				this._controlID = value;
				this.RegisterSecurity();
			}
		}

		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool SecuritySetup
		{
			get
			{
				return this._securitySetup;
			}
			set
			{
				this._securitySetup = value;
				// True stores the newly added icon. False hands the stored reference to
				// RemoveSecurityIcon; that reference has never been set by this class unless setup
				// was turned on earlier.
				if(value)
				{
					this.SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
				}
				else
				{
					mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
				}
			}
		}

		public virtual void RegisterSecurity()
		{
			mmUISecurityStrategy.RegisterSecureControl(this);
		}

		public virtual void SetAccessFull()
		{
			this.Enabled = true;
			this.Visible = true;
		}

		/// <summary>
		/// Only hides the control and leaves Enabled as it was. SetAccessFull enables and shows it,
		/// and SetAccessReadOnly shows it but disables it.
		/// </summary>
		public virtual void SetAccessNone()
		{
			this.Visible = false;
		}

		public virtual void SetAccessReadOnly()
		{
			this.Enabled = false;
			this.Visible = true;
		}

		#endregion

		#region ImmBindingSimple Members
		/// <summary>
		/// By default the binding targets the TrackBar's Value property, its current slider
		/// position.
		/// </summary>
		private string _bindingProperty = "Value";
		#endregion

		#region ImmBinding Members


		#region BindingFlag Property
		/// <summary>
		/// Defaults to true, so a new control takes part in OnBindData unless this is turned off.
		/// </summary>
		private bool _bindingFlag = true;
		/// <summary>
		/// Enables control binding to business objects.
		/// </summary>
		[Browsable(true),
		Category("Data"),
		Description("Specifies if the control is automatically bound."),
		DefaultValue(true)]
		public bool BindingFlag
		{
			get
			{
				return _bindingFlag;
			}
			set
			{
				this._bindingFlag = value;
			}
		}

		#endregion

		#region BindingSource Property
		/// <summary>
		/// The source business object class name to bind to this control.
		/// </summary>
		[Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
		Browsable(true),
		Category("Data"),
		Description("The name of the source business object class to bind this control."),
		DefaultValue("")]
		public virtual string BindingSource
		{
			get
			{
				return this._bindingSource;
			}
			set
			{
				this._bindingSource = value;
			}
		}
		#endregion

		#region BindingSourceMember Property

		/// <summary>
		/// The source business object member (primary table column) to bind to this control.
		/// </summary>
		[Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
		Browsable(true),
		Category("Data"),
		Description("The source business object member to bind this control."),
		DefaultValue("")]
		public string BindingSourceMember
		{
			get
			{
				return this._bindingSourceMember;
			}
			set
			{
				// When a non-empty BindingSource name is set, the control is unregistered before
				// the member changes. It is then registered again in every case, even if no source
				// is set.
				if((this._bindingSource != "") && (this._bindingSource != null))
				{
					mmBindingStrategyBase.UnregisterBoundControl(this);
				}
				this._bindingSourceMember = value;
				mmBindingStrategyBase.RegisterBoundControl(this);
			}
		}

		#endregion
		
		#region BindingProperty Property
		/// <summary>
		/// The control property to bind (typically Text).
		/// </summary>
		[Browsable(true),
		Category("Data"),
		Description("The control property to data bind."),
		DefaultValue("Value")]
		public string BindingProperty
		{
			get
			{
				return this._bindingProperty;
			}
			set
			{
				this._bindingProperty = value;
			}
		}

		#endregion

		public void RegisterBindingFormatEventHandlers(System.Windows.Forms.Binding b)
		{
		}
		
		#endregion


		#region ImmLocalizeStrings and ImmLocalizeToolTip interface

		
		public virtual void LocalizeToolTipText(object languagePK)
		{
			// The text is derived from OriginalToolTipText and the given language, and only the
			// localized field changes. For example, an original of "Speed" stays "Speed" whatever
			// language is passed.
			this._toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
		}

		#endregion

		#region ImmLocalizeStrings and ImmLocalizeToolTip Properties

		#region OriginalToolTipText Property
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string OriginalToolTipText
		{
			get
			{
				return _originalToolTipText;
			}
			set
			{
				_originalToolTipText = value;
			}
		}

		#endregion

		#region ToolTipText Property

		[DefaultValue(null),
		Category("Appearance"),
		Description("Tool tip text"),
		Browsable(true)]
		public virtual string ToolTipText
		{
			get
			{
				return _toolTipText;
			}
			set
			{
				// The untranslated value is saved before localizing, so a later LocalizeHandler
				// call starts again from it. For example, after setting "Speed",
				// OriginalToolTipText is "Speed" while ToolTipText holds whatever mmTextHelper
				// returned for CurrentLanguage.
				this.OriginalToolTipText = value;
				this._toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);
			}
		}

		#endregion

		#region CurrentLanguage Property

		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object CurrentLanguage
		{
			get 
			{ 
				return this._currentLanguage; 
			}
			set 
			{
				this._currentLanguage = value; 
			}
		}

		#endregion

		#region Localize Property

		private bool _localize = true;

		[Browsable(true),
		DefaultValue(true),
		Category("Appearance"),
		Description("Specifies if the control should be localized")]
		public virtual bool Localize
		{
			get
			{
				return this._localize;
			}
			set
			{
				this._localize = value;
			}
		}

		#endregion

		#endregion
	}
}
