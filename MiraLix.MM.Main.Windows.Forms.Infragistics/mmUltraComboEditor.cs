/*
 * Extends the Infragistics combo editor with the application's security, localization and
 * list-binding schemes. Bindings are described by name. BindingSource with its display and value
 * members fills the list, and BindingValueSource with its member supplies the selected value.
 * Setting either member registers the control with mmBindingStrategyBase. When data arrives,
 * OnBindData lets mmBindingStrategyList do the binding and then raises BindData to subscribers;
 * NavigateData and StateChangeHandler likewise pass straight to the shared strategies and helpers.
 * Security and tool tip localization work through setters that hand changes to the strategies, and
 * the untranslated tool tip is kept for re-translation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
	/// <summary>
	/// Combinds the functionality of the UltraDropDown and MaskedEdit controls into a single control.
	/// </summary>
	public class mmUltraComboEditor : global::Infragistics.Win.UltraWinEditors.UltraComboEditor, ImmUISecurity, ImmLocalizeToolTip, ImmBindingList
	{
		#region Control Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="mmUltraComboEditor"/> class.
		/// </summary>
		public mmUltraComboEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Registration happens only at run time with application-wide localization on;
			// otherwise CurrentLanguage stays null. The instance Localize property is not
			// consulted here.
			if (mmAppBase.IsRunning && mmAppBase.Localize)
			{
				this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is freed only on an explicit Dispose; the base class is
			// disposed in both cases.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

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

		#endregion

		#region Control Variables

		private System.ComponentModel.Container components = null;
		private bool _autoSetEnabled = true;
		/// <summary>
		/// Backing delegate for the BindData event; it is null while no handler is attached.
		/// </summary>
		private mmBindDataDelegate BindData_delegate;
		private Binding _valueBinding;
		private bool _autoDisabledList;
		private bool _autoDisabledValue;
		/// <summary>
		/// True by default, so the control takes part in OnBindData unless this is turned off.
		/// </summary>
		private bool _bindingFlag = true;
		private string _bindingSource;
		private string _bindingSourceDisplayMember;
		private string _bindingSourceValueMember;
		private string _bindingValueSource;
		private string _bindingValueSourceMember;
		/// <summary>
		/// Starts at Full and changes only through the AccessLevel setter.
		/// </summary>
		private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full;
		private Guid _controlID = Guid.Empty;
		private bool _localize = true;
		private object _currentLanguage;
		private bool _securitySetup;
		/// <summary>
		/// Keeps the icon returned when SecuritySetup turns on, so it can be handed back for
		/// removal. It is null before that.
		/// </summary>
		protected mmSecuritySetupIcon SecuritySetupIcon;
		/// <summary>
		/// Untranslated tool tip; _toolTipText holds the version for CurrentLanguage.
		/// </summary>
		private string _originalToolTipText;
		private string _toolTipText;
		/// <summary>
		/// Exposed read-only through SelectedValueProperty for the ImmBindingList contract; no
		/// member of this class changes it.
		/// </summary>
		private string _selectedValueProperty = "Value";


		#endregion

		#region Control Properties

		[
		DefaultValue(true),
		Browsable(true),
		Category("Data"),
		Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")
		]
		public virtual bool AutoSetEnabled
		{
			get {return this._autoSetEnabled;}
			set {this._autoSetEnabled = value;}
		}

		#region Security Properties

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public virtual mmSecurityAccessLevel AccessLevel
		{
			get {return this._accessLevel;}
			set 
			{
				this._accessLevel = value;
				// The field is stored before the helper runs, so the getter already returns the
				// new level during that call.
				mmUIHelper.SetSecurityAccessLevel(this, value);
			}
		}
		
		[
		DefaultValue(null),
		Browsable(true),
		Category("Security"),
		Description("Unique security control ID."),
		Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public virtual Guid ControlID
		{
			get {return this._controlID;}
			set 
			{
				this._controlID = value;
				// Every assignment re-registers, even with an unchanged Guid.
				this.RegisterSecurity();
			}
		}
		
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public virtual bool SecuritySetup
		{
			get {return this._securitySetup;}
			set 
			{
				this._securitySetup = value;
				// Turning off passes the stored icon, which is still null if setup was never
				// turned on. Turning on twice overwrites the stored reference with the second
				// icon.
				if (value == true)
				{
					this.SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
				}
				else
				{
					mmUISecurityStrategy.RemoveSecurityIcon(this.SecuritySetupIcon, this);
				}
			}
		}

		#endregion

		#region ToolTip Properties

		[
		DefaultValue(null),
		Browsable(true),
		Category("Appearance"),
		Description("Tool tip text")
		]
		public virtual string ToolTipText
		{
			get {return this._toolTipText;}
			set
			{
				// The raw text is kept so later language changes can re-translate it. The getter
				// returns only the translated result.
				this.OriginalToolTipText = value;
				this._toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);
			}
		}

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public virtual string OriginalToolTipText
		{
			get {return this._originalToolTipText;}
			set {this._originalToolTipText = value;}
		}


		#endregion

		#region Localization Properties

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public virtual object CurrentLanguage
		{
			get {return this._currentLanguage;}
			set {this._currentLanguage = value;}
		}

		[
		DefaultValue(true),
		Browsable(true),
		Category("Appearance"),
		Description("Specifies if the control should be localized")
		]
		public virtual bool Localize
		{
			get {return this._localize;}
			set {this._localize = value;}
		}
		#endregion
		#endregion

		#region Control Methods

		#region Security Methods

		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
		{
			this.SecuritySetup = e.SetupFlag;
		}

		public virtual void SecurityProcessHandler(object sender, mmSecurityProcessEventArgs e)
		{
			this.AccessLevel = e.AccessLevel;
		}

		public virtual void RegisterSecurity()
		{
			mmUISecurityStrategy.RegisterSecureControl(this);
		}

		public virtual void SetAccessFull()
		{
			this.Visible = true;
			this.Enabled = true;
		}
		public virtual void SetAccessNone()
		{
			// Only hides the control; Enabled keeps whatever value it had.
			this.Visible = false;
		}
		public virtual void SetAccessReadOnly()
		{
			this.Visible = true;
			this.Enabled = false;
		}
		#endregion

		#region ToolTip Methods

		public virtual void LocalizeToolTipText(object languagePK)
		{
			// Re-translates from the original text, so repeated language switches never translate
			// an already translated string.
			this._toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText, languagePK);
		}
		#endregion

		#region Localization Methods

		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
		{
			// CurrentLanguage is updated first, so the translation and the stored language match
			// afterwards.
			this.CurrentLanguage = e.CurrentLanguage;
			LocalizeToolTipText(this.CurrentLanguage);
		}

		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
		{
			// Only form-level setup collects the untranslated tool tip; other setup types add
			// nothing.
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
			{
				e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
			}
		}
		#endregion

		#region Binding Methods


		[
		Browsable(false)
		]
		public virtual bool AutoDisabledList
		{
			// Hidden from the property grid; this class itself only stores these two flags.
			get {return this._autoDisabledList;}
			set {this._autoDisabledList = value;}
		}

		[
		Browsable(false)
		]
		public virtual bool AutoDisabledValue
		{
			get {return this._autoDisabledValue;}
			set {this._autoDisabledValue = value;}
		}

		#region ImmBindingList members
		
		[
		Browsable(false)
		]
		public virtual bool BindingCaseSensitive
		{
			// Fixed at true with no setter, so only an override can change it.
			get {return true;}
		}

		public virtual string SelectedValueProperty
		{
			get {return this._selectedValueProperty;}
		}

		#endregion

		#region ImmBinding members

		[
		Browsable(false)
		]
		public virtual Binding ValueBinding
		{
			get 
			{
				return this._valueBinding;
			}
			set
			{
				this._valueBinding = value;
			}
		}

		[
		Browsable(true),
		Category("Data"),
		Description("Specifies if the control is automatically bound."),
		DefaultValue(true)
		]
		public virtual bool BindingFlag
		{
			get {return this._bindingFlag;}
			set {this._bindingFlag = value;}
		}

		/// <summary>
		/// Occurs when [bind data].
		/// </summary>
		public virtual event mmBindDataDelegate BindData
		{
			// Synchronized locks on the control instance, so concurrent adds and removes cannot
			// lose a handler while combining. Removing a handler that was never added leaves the
			// delegate unchanged.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.BindData_delegate = (mmBindDataDelegate) Delegate.Combine(this.BindData_delegate, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.BindData_delegate = (mmBindDataDelegate) Delegate.Remove(this.BindData_delegate, value);
			}
		}

		public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
		{
			// With BindingFlag off, neither the strategy nor the BindData subscribers run.
			if (this.BindingFlag == true)
			{
				mmBindingStrategyList.BindData(this, bindingSource, e);
				// Copied to a local before the null test, so a handler removed on another thread
				// between the test and the call cannot leave a null to invoke.
				mmBindDataDelegate bindData_delegate = this.BindData_delegate;
				if (bindData_delegate != null)
				{
					// Subscribers run only after the strategy has bound. They receive just the
					// business object, not the state-change arguments.
					bindData_delegate(this, new mmBindDataEventArgs(bindingSource));
				}
			}
		}

		public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
		{
			// Returns whatever row view the strategy picks for navPosition; this class adds no
			// logic of its own.
			return mmBindingStrategyList.NavigateData(bindingContext, this, bizObj, navPosition);
		}

		public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
		{
			mmUIHelper.StateChangeHandlerList(this, bizObj, e);
		}
		
		#endregion

		#region ImmBindingBase members

		/// <summary>
		/// Gets the binding source.
		/// </summary>
		[
		DefaultValue(""),
		Browsable(true),
		Category("Data"),
		Description("The name of the source business object class to bind this control."),
		Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public virtual string BindingSource
		{
			get {return this._bindingSource;}
			set {this._bindingSource = value;}
		}

		#endregion

		#region ImmBindingListCommon members

		/// <summary>
		/// Gets or sets the data source.
		/// </summary>
		/// <value>The data source.</value>
		[
		Browsable(false)
		]
		object ImmBindingList.DataSource
		{
			// The explicit interface members forward to the base control's own DataSource,
			// DisplayMember and ValueMember, so code working through ImmBindingList sets the real
			// list properties.
			get {return this.DataSource;}
			set {this.DataSource = value;}
		}
		
		/// <summary>
		/// Gets or sets the display member.
		/// </summary>
		/// <value>The display member.</value>
		[
		Browsable(false)
		]
		string ImmBindingList.DisplayMember
		{
			get {return this.DisplayMember;}
			set {this.DisplayMember = value;}
		}

		/// <summary>
		/// Gets or sets the binding source display member.
		/// </summary>
		/// <value>The binding source display member.</value>
		[
		DefaultValue(""),
		Browsable(true),
		Category("Data"),
		Description("The member of the binding source whose contents you want to display."),
		Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public virtual string BindingSourceDisplayMember
		{
			get {return this._bindingSourceDisplayMember;}
			set {this._bindingSourceDisplayMember = value;}
		}

		/// <summary>
		/// Gets or sets the value member.
		/// </summary>
		/// <value>The value member.</value>
		[
		Browsable(false)
		]
		string ImmBindingList.ValueMember
		{
			get {return this.ValueMember;}
			set {this.ValueMember = value;}
		}
		/// <summary>
		/// Gets or sets the binding source value member.
		/// </summary>
		/// <value>The binding source value member.</value>
		[
		DefaultValue(""),
		Category("Data"),
		Description("The member of the binding source from which to draw the value."),
		Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
		Browsable(true)
		]
		public virtual string BindingSourceValueMember
		{
			get {return this._bindingSourceValueMember;}
			set
			{
				// Only a previously set, non-empty member is unregistered first. For example, null
				// to CustomerID just registers, while CustomerID to OrderID unregisters and then
				// registers again. Any new value, empty included, is registered.
				if (this._bindingSourceValueMember != "" && this._bindingSourceValueMember != null)
				{
					mmBindingStrategyBase.UnregisterBoundControl(this);
				}
				this._bindingSourceValueMember = value;
				mmBindingStrategyBase.RegisterBoundControl(this);
			}
		}
		#endregion

		#region ImmBindingListBase members

		[
		DefaultValue(""),
		Browsable(true),
		Category("Data"),
		Description("The name of the source business object class to bind the SelectedValue property of this control."),
		Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public virtual string BindingValueSource
		{
			get {return this._bindingValueSource;}
			set {this._bindingValueSource = value;}
		}

		[
		DefaultValue(""),
		Browsable(true),
		Category("Data"),
		Description("The member of the binding value source you want bind to."),
		Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public virtual string BindingValueSourceMember
		{
			get {return this._bindingValueSourceMember;}
			set
			{
				// Follows the same pattern as BindingSourceValueMember, but re-registration goes
				// through RegisterBoundValueControl. Both setters unregister through
				// UnregisterBoundControl.
				if (this._bindingValueSourceMember != "" && this._bindingValueSourceMember != null)
				{
					mmBindingStrategyBase.UnregisterBoundControl(this);
				}
				this._bindingValueSourceMember = value;
				mmBindingStrategyBase.RegisterBoundValueControl(this);
			}
		}
		#endregion
		#endregion

		#endregion

	}
}
