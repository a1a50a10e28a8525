/*
 * Wraps the Infragistics currency editor so it can join the framework's security, data binding and
 * localization services. The constructor registers the control for localization when mmAppBase
 * reports both IsRunning and Localize, and keeps the language returned by that registration.
 * AccessLevel, ControlID and the security setup handler pass their values to static UI helpers and
 * security strategy methods. Setting BindingSourceMember registers the control for binding, and
 * OnBindData then hands the work to the simple binding strategy before raising BindData. Tooltip
 * text is held twice, as raw and as translated text, so each language change can translate it
 * again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;

using Infragistics.Win.UltraWinEditors;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics {
	/// <summary>
	/// Summary description for mmUltraCurrencyEditor.
	/// </summary>
	public class mmUltraCurrencyEditor : global::Infragistics.Win.UltraWinEditors.UltraCurrencyEditor, ImmUISecurity, ImmBindingSimple, ImmLocalizeToolTip {
		#region Class Variables
		/// <summary>
		/// Holds owned components; InitializeComponent creates it and Dispose releases it.
		/// </summary>
		private System.ComponentModel.Container	components = null;
		#endregion
		#region Instance Variables

		// SignalsChanges
		private	bool						_autoSetEnabled = true;

		// ImmSecurityBase, ImmUISecurity
		protected mmSecuritySetupIcon		SecuritySetupIcon;
		/// <summary>
		/// Starts at Full without calling the UI helper; the helper only runs when AccessLevel is
		/// assigned.
		/// </summary>
		private mmSecurityAccessLevel		_accessLevel = mmSecurityAccessLevel.Full;
		private Guid						_controlID = Guid.Empty;
		private bool						_securitySetup;

		// ImmBindingSimple, ImmBindingBase, ImmBinding
		private string						_bindingProperty = "Value";
		/// <summary>
		/// Name of the business object member this control binds to; it is null until assigned.
		/// </summary>
		private string						_bindingSourceMember;
		private bool						_bindingFlag = true;

		/// <summary>
		/// Raised after the binding strategy has bound the control, and only when BindingFlag is
		/// true.
		/// </summary>
		public event mmBindDataDelegate BindData;

		private string						_bindingSource;

		// ImmLocalizeable, ImmLocalizeToolTip
		private bool						_localize = true;
		/// <summary>
		/// Raw tooltip text as it was assigned; every translation starts from this value.
		/// </summary>
		private string						_originalToolTipText;
		private string						_toolTipText;
		/// <summary>
		/// Language key passed to mmTextHelper; it stays null unless the constructor's registration
		/// or LocalizeHandler sets it.
		/// </summary>
		private object						_currentLanguage;

		#endregion

		//-------------------------
		#region Code

		//---
		public mmUltraCurrencyEditor() {
			// The container is created first; localization registration then depends only on the
			// global mmAppBase flags, not on this control's Localize property.
			InitializeComponent();
			if((mmAppBase.IsRunning) && (mmAppBase.Localize)) {
				CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this as ImmLocalizeable);
			}
		}
		//---
		protected override void Dispose(bool disposing) {
			// Owned components are released only on explicit disposal; the base class disposes in
			// both cases.
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		//---
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}

		//----------------------
		#region SignalsChanges

		/// <summary>
		/// Specifies if the control is automatically disabled when bound to an empty table,
		/// and enabled when bound to a table containing data (while respecting security state).
		/// </summary>
		[Category("Data"),
		Browsable(true),
		Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state)."),
		DefaultValue(true)]
		public virtual bool AutoSetEnabled {
			get {
				return _autoSetEnabled;
			}
			set {
				_autoSetEnabled = value;
			}
		}
		#endregion
		//----------------------
		#region ImmSecurityBase

		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e) {
			// Goes through SecuritySetup so that the icon is added or removed as a side effect.
			this.SecuritySetup = e.SetupFlag;
		}
		#endregion
		//----------------------
		// ImmUISecurity
		#region Security Strategy Fields and Methods

		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual mmSecurityAccessLevel AccessLevel {
			get {
				return _accessLevel;
			}
			set {
				_accessLevel = value;
				// The field is stored before the helper runs, so the getter already returns the
				// new level during that call.
				mmUIHelper.SetSecurityAccessLevel(this, value);
			}
		}

		[Category("Security"),
		Description("Unique security control ID."),
		DefaultValue(null),
		Browsable(true),
		Editor(typeof(mmControlIDTypeEditor), typeof(UITypeEditor))]
		public virtual Guid ControlID {
			get {
				return _controlID;
			}
			set {
				_controlID = value;
				// The value is stored before registering. Every assignment registers again,
				// including an assignment of Guid.Empty.
				RegisterSecurity();
			}
		}

		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool SecuritySetup {
			get {
				return _securitySetup;
			}
			set {
				_securitySetup = value;
				if (value) {
					SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
				} else {
					// Passes the icon kept from the last true assignment, or null if there has
					// been none.
					mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
				}
			}
		}

		public virtual void RegisterSecurity() {
			mmUISecurityStrategy.RegisterSecureControl(this);
		}

		public virtual void SetAccessFull() {
			this.Visible = true;
			this.Enabled = true;
		}

		public virtual void SetAccessNone() {
			// Only hides the control; Enabled keeps whatever value it had before.
			this.Visible = false;
		}

		/// <summary>
		/// The control stays visible but is disabled, so its value shows but cannot be edited.
		/// </summary>
		public virtual void SetAccessReadOnly() {
			this.Visible = true;
			this.Enabled = false;
		}
		#endregion
		//----------------------
		#region ImmBindingBase

		[Category("Data"),
		Description("The source business object member to bind this control."),
		DefaultValue(""),
		Browsable(true),
		Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(UITypeEditor))]
		public virtual string BindingSourceMember {
			get {
				return _bindingSourceMember;
			}
			set {
				// Unregistration is tried only when a BindingSource name is set, and it runs
				// before the new member is stored. Registration then happens on every assignment.
				if (((_bindingSource != "") && (_bindingSource != null))) {
					mmBindingStrategyBase.UnregisterBoundControl(this);
				}
				_bindingSourceMember = value;
				mmBindingStrategyBase.RegisterBoundControl(this);
			}
		}

		//------------------
		#region ImmBinding

		[Category("Data"),
		Description("The control property to data bind."),
		DefaultValue("Value"),
		Browsable(true)]
		public virtual string BindingProperty {
			get {
				return _bindingProperty;
			}
			set {
				_bindingProperty = value;
			}
		}

		/// <summary>
		/// Leaves the binding as it is given; no Format or Parse handlers are attached.
		/// </summary>
		public virtual void RegisterBindingFormatEventHandlers(System.Windows.Forms.Binding b) {
		}

		[Category("Data"),
		Description("Specifies if the control is automatically bound."),
		DefaultValue(true),
		Browsable(true)]
		public virtual bool BindingFlag {
			get {
				return _bindingFlag;
			}
			set {
				_bindingFlag = value;
			}
		}

		public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e) {
			// With BindingFlag false, neither the binding nor the BindData event takes place.
			if(BindingFlag) {
				mmBindingStrategySimple.BindData(this, bindingSource, e);
				if (BindData != null) {
					BindData(this, new mmBindDataEventArgs(bindingSource));
				}
			}
		}

		public virtual DataRowView NavigateData(System.Windows.Forms.BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition) {
			// Hands navigation to the simple binding strategy and returns the row it yields.
			return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
		}

		#endregion
		//------------------
		#region ImmBindingSimple

		public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e) {
			// All state-change handling is done by the shared simple-control helper.
			mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
		}
		#endregion
		//----------------------
		#region ImmNavigationSimple

		[Category("Data"),
		Description("The name of the source business object class to bind this control."),
		DefaultValue(""),
		Browsable(true),
		Editor(typeof(mmBindingSourceTypeEditor), typeof(UITypeEditor))]
		public virtual string BindingSource {
			get {
				return _bindingSource;
			}
			set {
				// Only stores the name. It triggers no registration, but BindingSourceMember's
				// setter reads it to decide whether to unregister first.
				_bindingSource = value;
			}
		}
		#endregion
		#endregion
		//----------------------
		#region ImmLocalizeToolTip

		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string OriginalToolTipText {
			get {
				return _originalToolTipText;
			}
			set {
				_originalToolTipText = value;
			}
		}

		/// <summary>
		/// Tool tip text
		/// </summary>
		[Category("Appearance"),
		Description("Tool tip text"),
		DefaultValue(null),
		Browsable(true)]
		public virtual string ToolTipText {
			get {
				return _toolTipText;
			}
			set {
				// The raw value is saved first so LocalizeToolTipText can translate it again. The
				// getter returns the text translated for CurrentLanguage, while
				// OriginalToolTipText keeps what was assigned.
				this.OriginalToolTipText = value;
				_toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);
			}
		}

		public virtual void LocalizeToolTipText(object languagePK) {
			// Always translates from the original text, so switching from language A to B and back
			// to A never translates a translation.
			_toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText, languagePK);
		}
		#endregion
		//----------------------
		#region ImmLocalizeable

		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object CurrentLanguage {
			get {
				return _currentLanguage;
			}
			set {
				_currentLanguage = value;
			}
		}

		[Category("Appearance"),
		Description("Specifies if the control should be localized"),
		DefaultValue(true),
		Browsable(true)]
		public virtual bool Localize {
			get {
				return _localize;
			}
			set {
				// Only stored; the constructor checks mmAppBase.Localize, not this value.
				_localize = value;
			}
		}

		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e) {
			// The language must be stored before the tooltip is translated again, because the next
			// call passes it back in.
			this.CurrentLanguage = e.CurrentLanguage;

			this.LocalizeToolTipText(this.CurrentLanguage);
		}

		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e) {
			// Only the LocalizeForm setup type adds anything, and it adds the raw tooltip text;
			// other setup types are ignored.
			switch(e.LocalizeSetupType) {
				case mmLocalizeSetupType.LocalizeForm:
					e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
					break;
			}
		}

		#endregion
		#endregion
		//-------------------------
	}
}
