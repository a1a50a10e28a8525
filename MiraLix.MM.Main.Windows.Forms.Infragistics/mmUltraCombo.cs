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
	/// Drop-down list whose list and selected value can come from two different business objects,
	/// handled by the list binding strategy, with security access levels and tool tip localization.
	/// </summary>
	public class mmUltraCombo : global::Infragistics.Win.UltraWinGrid.UltraCombo, ImmBindingList, ImmUISecurity, ImmLocalizeToolTip, ImmLocalizeable {

		#region Private Variables

		private bool _securitySetup;
		protected mmSecuritySetupIcon SecuritySetupIcon;
		private bool _autoDisabledList;
		private bool _autoDisabledValue;
		private Binding _valueBinding;

		private System.ComponentModel.Container components = null;

		private bool _autoSetEnabled = true;
		private string _bindingSource;
		private string _bindingSourceDisplayMember;
		private string _bindingSourceValueMember;
		private string _bindingValueSource;
		private string _bindingValueSourceMember;

		/// <summary>
		/// Unlike the numeric editor, the access level starts explicitly at full access and the ID
		/// at Guid.Empty.
		/// </summary>
		private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full;
		private Guid _controlID = Guid.Empty;

		private string _originalToolTipText;
		private string _toolTipText;
		private object _currentLanguage;

		private string _selectedValueProperty = "Value";
		private bool _bindingFlag = true;
		private bool _localize = true;
		#endregion

		/// <summary>
		/// Registration happens only at run time with localization on; otherwise CurrentLanguage
		/// stays null until LocalizeHandler sets it.
		/// </summary>
		public mmUltraCombo() {
			InitializeComponent();
			if( mmAppBase.IsRunning && mmAppBase.Localize ) {
				CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl( this );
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
			set {
				_controlID = value;
				RegisterSecurity();
			}
		}

		/// <summary>
		/// Registers the control with the security system.
		/// </summary>
		public virtual void RegisterSecurity() {
			mmUISecurityStrategy.RegisterSecureControl( this );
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
				if( value ) {
					this.SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon( this );
				} else {
					mmUISecurityStrategy.RemoveSecurityIcon( this.SecuritySetupIcon, this );
				}
			}
		}

		/// <summary>
		/// Sets the control to full access.
		/// </summary>
		public virtual void SetAccessFull() {
			Visible = true;
			this.Enabled = true;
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
			Visible = true;
			this.Enabled = false;
		}
		#endregion
		#region ImmBindingList Members

		/// <summary>
		/// When AutoSetEnabled is true, this indicates whether the leftmost control has been automatically disabled.
		/// </summary>
		[Browsable( false )]
		public virtual bool AutoDisabledList {
			get {
				return _autoDisabledList;
			}
			set {
				_autoDisabledList = value;
			}
		}

		/// <summary>
		/// When AutoSetEnabled is true, this indicates whether the rightmost control has been automatically disabled.
		/// </summary>
		[Browsable( false )]
		public virtual bool AutoDisabledValue {
			get {
				return _autoDisabledValue;
			}
			set {
				_autoDisabledValue = value;
			}
		}

		/// <summary>
		/// Returns whether the list binding is case sensitive. Always true.
		/// </summary>
		[Browsable( false )]
		public virtual bool BindingCaseSensitive {
			// Fixed at true and has no setter, so the binding strategy always matches list values
			// case-sensitively.
			get {
				return true;
			}
		}

		/// <summary>
		/// Returns the SelectedValue property name.
		/// </summary>
		public virtual string SelectedValueProperty {
			// There is no setter, so the selected value is always bound through the Value
			// property.
			get {
				return _selectedValueProperty;
			}
		}

		/// <summary>
		/// Returns the bindin associated with the ValueBinding member. Not to be confused with Binding.
		/// </summary>
		[Browsable( false )]
		public virtual Binding ValueBinding {
			// This holds the binding of the selected value to BindingValueSource, separate from
			// the list's DataSource.
			get {
				return _valueBinding;
			}
			set {
				_valueBinding = value;
			}
		}

		#region Binding Specialization Members
		/// <summary>
		/// The name of the source business object to bind this control.
		/// </summary>
		[Description( "The name of the source business object class to bind this control." )]
		[Editor( typeof( mmBindingSourceTypeEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[Browsable( true )]
		[Category( "Data" )]
		public virtual string BindingSource {
			get {
				return _bindingSource;
			}
			set {
				_bindingSource = value;
			}
		}

		/// <summary>
		/// The source display member business object to bind this control to.
		/// </summary>
		[Browsable( true )]
		[DefaultValue( "" )]
		[Description( "The member of the binding source whose contents you want to display." )]
		[Editor( typeof( mmBindingSourceMemberTypeEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[Category( "Data" )]
		public virtual string BindingSourceDisplayMember {
			get {
				return _bindingSourceDisplayMember;
			}
			set {
				_bindingSourceDisplayMember = value;
			}
		}

		/// <summary>
		/// The source value member business object to bind this control to.
		/// </summary>
		[Browsable( true )]
		[DefaultValue( "" )]
		[Description( "The member of the binding source from which to draw the value." )]
		[Editor( typeof( mmBindingSourceMemberTypeEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[Category( "Data" )]
		public virtual string BindingSourceValueMember {
			get {
				return _bindingSourceValueMember;
			}
			// Unregistering depends on the old value member, unlike BindingValueSourceMember,
			// which checks its own old value, so replacing one member can unregister the
			// registration made for the other.
			set {
				if( _bindingSourceValueMember != string.Empty && _bindingSourceValueMember != null ) {
					mmBindingStrategyBase.UnregisterBoundControl( this );
				}
				_bindingSourceValueMember = value;
				// Registration runs on every set, including null or empty values.
				mmBindingStrategyBase.RegisterBoundControl( this );
			}
		}

		/// <summary>
		/// The name of the source business object to bind the selected value of this control.
		/// </summary>
		[Description( "The name of the source business object class to bind the SelectedValue property of this control." )]
		[Editor( typeof( mmBindingSourceTypeEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[DefaultValue( "" )]
		[Browsable( true )]
		[Category( "Data" )]
		public virtual string BindingValueSource {
			get {
				return _bindingValueSource;
			}
			set {
				_bindingValueSource = value;
			}
		}

		/// <summary>
		/// The search field in the the source business object class to filter the control contents with.
		/// </summary>
		[Browsable( true )]
		[DefaultValue( "" )]
		[Description( "The member of the binding value source you want bind to." )]
		[Editor( typeof( mmBindingSourceMemberTypeEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
		[Category( "Data" )]
		public virtual string BindingValueSourceMember {
			get {
				return _bindingValueSourceMember;
			}
			// The old value member is checked before the new one replaces it, so an unregister
			// only happens when a value binding already existed.
			set {
				if( _bindingValueSourceMember != string.Empty && _bindingValueSourceMember != null ) {
					mmBindingStrategyBase.UnregisterBoundControl( this );
				}
				_bindingValueSourceMember = value;
				// This uses RegisterBoundValueControl, while the list member uses
				// RegisterBoundControl, so the two members are registered in different ways.
				mmBindingStrategyBase.RegisterBoundValueControl( this );
			}
		}
		#endregion

		/// <summary>
		/// Specifies if the control is automatically bound.
		/// </summary>
		[Browsable(true)]
		[Category("Data")]
		[DefaultValue( true )]
		[Description( "Specifies if the control is automatically bound." )]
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
		public virtual event mmBindDataDelegate BindData {
			add {
				BindDataDelegate += value;
			}
			remove {
				BindDataDelegate -= value;
			}
		}

		/// <summary>
		/// When BindingFlag is false neither list binding nor the BindData event runs; subscribers
		/// are raised only after list binding finishes.
		/// </summary>
		public virtual void OnBindData( mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e ) {
			if( this.BindingFlag ) {
				mmBindingStrategyList.BindData( this, bindingSource, e );
				if( this.BindDataDelegate != null ) {
					this.BindDataDelegate( this, new mmBindDataEventArgs( bindingSource ) );
				}
			}
		}

		public virtual DataRowView NavigateData( BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition ) {
			return mmBindingStrategyList.NavigateData( bindingContext, this, bizObj, navPosition );
		}

		public virtual void StateChangeHandler( mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e ) {
			mmUIHelper.StateChangeHandlerList( this, bizObj, e );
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
			// The untranslated text is saved first so that later language changes translate from
			// the source text.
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
		/// The language is stored first so that later ToolTipText sets use the same language.
		/// </summary>
		public virtual void LocalizeHandler( object sender, mmLocalizeEventArgs e ) {
			this.CurrentLanguage = e.CurrentLanguage;
			LocalizeToolTipText( this.CurrentLanguage );
		}

		public virtual void LocalizeSetupHandler( object sender, mmLocalizeSetupEventArgs e ) {
			if( e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm ) {
				e.MessageManager.AddLocalizeSetupText( this.OriginalToolTipText );
			}
		}

		#endregion

		/// <summary>
		/// Explicit implementations hand the binding strategy the base grid properties, so
		/// subclasses that hide DataSource, DisplayMember or ValueMember do not change what the
		/// strategy sets.
		/// </summary>
		object ImmBindingList.DataSource {
			get {
				return base.DataSource;
			}
			set {
				base.DataSource = value;
			}
		}

		string ImmBindingList.DisplayMember {
			get {
				return base.DisplayMember;
			}
			set {
				base.DisplayMember = value;
			}
		}

		string ImmBindingList.ValueMember {
			get {
				return base.ValueMember;
			}
			set {
				base.ValueMember = value;
			}
		}
	}
}
