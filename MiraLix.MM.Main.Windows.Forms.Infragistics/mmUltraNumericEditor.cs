namespace MiraLix.MM.Main.Windows.Forms.Infragistics {
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;

	using MiraLix.MM.Main;
	using MiraLix.MM.Main.Builders;
	using MiraLix.MM.Main.Data;
	using MiraLix.MM.Main.Business;
	using MiraLix.MM.Main.Globalization;
	using MiraLix.MM.Main.Security;
	using MiraLix.MM.Main.Windows;
	using MiraLix.MM.Main.Windows.Forms;

	/// <summary>
	/// Numeric editor that binds one business object member through the simple binding strategy,
	/// applies security access levels and localizes its tool tip.
	/// </summary>
	public class mmUltraNumericEditor : global::Infragistics.Win.UltraWinEditors.UltraNumericEditor, ImmBindingSimple, ImmUISecurity, ImmLocalizeToolTip, ImmLocalizeable {

		#region Private Variables

		private mmSecurityAccessLevel _accessLevel;
		private Guid _controlID;
		protected mmSecuritySetupIcon SecuritySetupIcon;
		private bool _securitySetup;

		private string _bindingSourceMember;

		private System.ComponentModel.Container components = null;

		private bool _autoSetEnabled = true;
		private string _bindingProperty = "Text";
		private bool _bindingFlag = true;
		private string _bindingSource;

		private string _originalToolTipText;
		private string _toolTipText;
		private object _currentLanguage;
		private bool _localize = true;
		#endregion

		/// <summary>
		/// Registration happens only at run time with localization on, so in the designer or with
		/// localization off CurrentLanguage stays null until a LocalizeHandler call sets it.
		/// </summary>
		public mmUltraNumericEditor() {
			InitializeComponent();
			if( mmAppBase.IsRunning && mmAppBase.Localize ) {
				CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
			}
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		/// <summary>
		/// Specifies if the control is automatically disabled
		/// when bound to an empty table, and enabled when bound to a table containing data (while respecting
		/// security state).
		/// </summary>
		[Category( "Data" )]
		[DefaultValue( true )]
		[Description( "Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state)." )]
		[Browsable( true )]
		public virtual bool AutoSetEnabled {
			get {
				return _autoSetEnabled;
			}
			set {
				_autoSetEnabled = value;
			}
		}

		#region ImmUISecurity Members

		public virtual void SecuritySetupHandler( ImmForm form, mmSecuritySetupEventArgs e ) {
			SecuritySetup = e.SetupFlag;
		}

		/// <summary>
		/// The current access level.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual mmSecurityAccessLevel AccessLevel {
			get {
				return _accessLevel;
			}
			// The level is stored before mmUIHelper applies it, so callbacks from the helper read
			// the new value through the getter.
			set {
				_accessLevel = value;
				mmUIHelper.SetSecurityAccessLevel( this, value );
			}
		}

		/// <summary>
		/// Unique security control ID.
		/// </summary>
		[Category( "Security" )]
		[DefaultValue( null )]
		[Description( "Unique security control ID." )]
		[Editor( typeof( mmControlIDTypeEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[Browsable( true )]
		public virtual Guid ControlID {
			get {
				return _controlID;
			}
			// Every assignment registers again, including Guid.Empty and repeated sets of the same
			// value.
			set {
				_controlID = value;
				RegisterSecurity();
			}
		}

		/// <summary>
		/// Identifies if the control will be automatically setup by the security subsystem.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual bool SecuritySetup {
			get {
				return _securitySetup;
			}
			set {
				_securitySetup = value;
				// The icon returned here is kept so that the false branch can hand the same
				// instance back for removal; setting false without an earlier true passes a null
				// icon.
				if( value ) {
					this.SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon( this );
				} else {
					mmUISecurityStrategy.RemoveSecurityIcon( this.SecuritySetupIcon, this );
				}
			}
		}

		/// <summary>
		/// Registers the control with the security system.
		/// </summary>
		public virtual void RegisterSecurity() {
			mmUISecurityStrategy.RegisterSecureControl( this );
		}

		/// <summary>
		/// Sets the control to full access.
		/// </summary>
		public virtual void SetAccessFull() {
			Enabled = true;
			Visible = true;
			this.ReadOnly = false;
		}

		/// <summary>
		/// Sets the control to no access.
		/// </summary>
		public virtual void SetAccessNone() {
			this.Visible = false;
		}

		/// <summary>
		/// Sets the control to read only.
		/// </summary>
		public virtual void SetAccessReadOnly() {
			Enabled = true;
			Visible = true;
			this.ReadOnly = true;
		}

		#endregion		

		#region ImmBindingSimple Members

		/// <summary>
		/// The name of the source business object to bind this control.
		/// </summary>
		[Editor( typeof( mmBindingSourceTypeEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( null )]
		[Browsable( true )]
		[Category( "Data" )]
		[Description( "The name of the source business object class to bind this control." )]
		public virtual string BindingSource {
			get {
				return _bindingSource;
			}
			set {
				_bindingSource = value;
			}
		}

		/// <summary>
		/// The source member business object member to bind this control to.
		/// </summary>
		[Browsable( true )]
		[DefaultValue( "" )]
		[Description( "The source business object member to bind this control to." )]
		[Editor( typeof( mmBindingSourceMemberTypeEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[Category( "Data" )]
		public virtual string BindingSourceMember {
			get {
				return _bindingSourceMember;
			}
			set {
				// The old registration is dropped only when a binding source name is set, so
				// changing the member before BindingSource is filled registers again without
				// unregistering first.
				if( _bindingSource != string.Empty && _bindingSource != null ) {
					mmBindingStrategyBase.UnregisterBoundControl( this );
				}
				_bindingSourceMember = value;
				// Registration runs on every set, including null or empty values, so the member
				// must be assigned after BindingSource for the registration to see the source.
				mmBindingStrategyBase.RegisterBoundControl( this );
			}
		}

		/// <summary>
		/// The property of the the control to data bind.
		/// </summary>
		[Browsable(true)]
		[Category("Data")]
		[DefaultValue ("Text")]
		[Description ("The control property to data bind.")]
		public virtual string BindingProperty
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

		/// <summary>
		/// Left empty because this control has no Format or Parse handling to attach to its
		/// binding.
		/// </summary>
		public virtual void RegisterBindingFormatEventHandlers(Binding b) {
			// nothing to do in this control
		}

		[Browsable(true)]
		[Category("Data")]
		[Description("Specifies if the control is automatically bound.")]
		[DefaultValue(true)]
		public virtual bool BindingFlag
		{
			get
			{
				return this._bindingFlag;
			}
			set
			{
				this._bindingFlag = value;
			}
		}

		private mmBindDataDelegate BindDataDelegate;
		/// <summary>
		/// This event fires after the bind data event of the Text property.
		/// </summary>
		public virtual event mmBindDataDelegate BindData {
			add {
				BindDataDelegate += value;
			}
			remove {
				BindDataDelegate -= value;
			}
		}

		/// <summary>
		/// When BindingFlag is false neither the binding strategy nor the BindData event runs;
		/// subscribers are raised only after BindData finishes.
		/// </summary>
		public virtual void OnBindData( mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e ) {
			if( this.BindingFlag ) {
				mmBindingStrategySimple.BindData( this, bindingSource, e );
				if( this.BindDataDelegate != null ) {
					this.BindDataDelegate( this, new mmBindDataEventArgs( bindingSource ) );
				}
			}
		}

		public virtual DataRowView NavigateData( BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition ) {
			return mmBindingStrategySimple.NavigateData( bindingContext, this, bizObj, navPosition );
		}

		public virtual void StateChangeHandler( mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e ) {
			mmUIHelper.StateChangeHandlerSimple( this, bizObj, e );
		}

		#endregion

		#region ImmLocalizeToolTip Members

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual string OriginalToolTipText {
			get {
				return _originalToolTipText;
			}
			set {
				_originalToolTipText = value;
			}
		}

		/// <summary>
		/// Gets and sets the ToolTipText. Setting the tool tip text will set the original tool tip text as well.
		/// </summary>
		[Browsable( true )]
		[Category( "Appearance" )]
		[DefaultValue( null )]
		[Description( "Tool tip text" )]
		public virtual string ToolTipText {
			get {
				return _toolTipText;
			}
			// The untranslated text is saved first so that LocalizeToolTipText can translate it
			// again later for another language.
			set {
				this.OriginalToolTipText = value;
				_toolTipText = mmTextHelper.SetToolTipText( this, value, CurrentLanguage );
			}
		}

		/// <summary>
		/// Called to localize the tool tip text.
		/// </summary>
		/// <param name="languagePK"></param>
		public virtual void LocalizeToolTipText( object languagePK ) {
			_toolTipText = mmTextHelper.SetToolTipText( this, this.OriginalToolTipText, languagePK );
		}

		#endregion

		#region ImmLocalizeable Members

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual object CurrentLanguage {
			get {
				return _currentLanguage;
			}
			set {
				_currentLanguage = value;
			}
		}

		[Browsable( true )]
		[Category( "Appearance" )]
		[DefaultValue( true )]
		[Description( "Specifies if the control should be localized" )]
		public virtual bool Localize {
			get {
				return _localize;
			}
			set {
				_localize = value;
			}
		}

		/// <summary>
		/// The language is stored before translating so that later ToolTipText sets use the same
		/// language.
		/// </summary>
		public virtual void LocalizeHandler( object sender, mmLocalizeEventArgs e ) {
			this.CurrentLanguage = e.CurrentLanguage;
			LocalizeToolTipText( this.CurrentLanguage );
		}

		/// <summary>
		/// Only the Setup pass sends the untranslated tool tip to the message manager; other setup
		/// types are ignored.
		/// </summary>
		public virtual void LocalizeSetupHandler( object sender, mmLocalizeSetupEventArgs e ) {
			if( e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm ) {
				e.MessageManager.AddLocalizeSetupText( this.OriginalToolTipText );
			}
		}

		#endregion
	}
}
