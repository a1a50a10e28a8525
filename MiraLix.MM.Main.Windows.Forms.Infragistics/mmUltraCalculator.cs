/*
 * Wraps the Infragistics calculator so the framework can secure, bind and localize it. When
 * mmAppBase reports the app running with localization on, the constructor registers the control
 * with mmLocalizeStrategy and keeps the returned language. Later tooltip assignments and
 * LocalizeHandler use that language to translate from the untranslated text kept in
 * OriginalToolTipText. Security settings flow through AccessLevel, ControlID and SecuritySetup
 * into mmUIHelper and mmUISecurityStrategy, and the SetAccess methods toggle Visible and Enabled.
 * Binding rests on BindingSource plus BindingSourceMember, registered with mmBindingStrategyBase,
 * and OnBindData pushes data through mmBindingStrategySimple.
 */
#region using directives
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win.UltraWinEditors.UltraWinCalc;

using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Windows.Forms;
#endregion // using directives
namespace MiraLix.MM.Main.Windows.Forms.Infragistics {
	public class mmUltraCalculator : UltraCalculator, ImmUISecurity, ImmBindingSimple, ImmLocalizeToolTip, ImmLocalizeable {
		#region variable declarations

		// for use by ImmBinding and mmBindingStrategyBase
		private mmBindDataDelegate _bindData;
		/// <summary>
		/// Name of the source business object class; the BindingSourceMember setter checks it for
		/// null or empty to decide whether to unregister before registering again.
		/// </summary>
		private string _bindingSource = null;

		// for use by ImmLocalizeToolTip
		private string _originalToolTipText = null;
		private string _toolTipText = null;
		/// <summary>
		/// Language key returned by localization registration or handed in by LocalizeHandler; it
		/// stays null when registration was skipped, and it is passed to mmTextHelper on every
		/// tooltip assignment.
		/// </summary>
		private object _currentLanguage = null;

		// for use by ImmUISecurity
		protected mmSecuritySetupIcon SecuritySetupIcon; 
		private bool _securitySetup = false;
		private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full;  
		/// <summary>
		/// Guid.Empty until ControlID is assigned, and that assignment also registers the control
		/// with mmUISecurityStrategy.
		/// </summary>
		private Guid _controlID = Guid.Empty; 
		private bool _autoSetEnabled = true;

		// for use by ImmLocalizable
		private bool _localize = true;

		// for use by ImmBindingSimple
		private bool _bindingFlag = true;
		private string _bindingSourceMember = null;
		private string _bindingProperty = "Text";

		private System.ComponentModel.Container components = null;

		#endregion // variable declarations

		#region constructor
		
		public mmUltraCalculator() {
			InitializeComponent();

			// When either check fails, CurrentLanguage stays null and tooltip text is handed to
			// mmTextHelper with a null language.
			if (mmAppBase.IsRunning && mmAppBase.Localize) {
				this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
			}
		}

		protected override void Dispose(bool disposing) {
			// The container built in InitializeComponent is disposed only on explicit disposal,
			// before the base control releases its own resources.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion // constructor

		#region ImmUISecurity
      
		#region AutoSetEnabled
      [Browsable(true)]
      [DefaultValue (true)]
      [Category ("Data"),
       Description ("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
      public virtual bool AutoSetEnabled {
         get { return this._autoSetEnabled; }
         set { _autoSetEnabled = value; }
      }
		#endregion // AutoSetEnabled
		
		#region ImmUISecurity Members
		
		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e) {
			// Assigning through the property rather than the field makes the flag add or remove
			// the setup icon.
			this.SecuritySetup = e.SetupFlag;
		}

      #region AccessLevel
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual mmSecurityAccessLevel AccessLevel {
         get { return _accessLevel; }
         // The level is stored first, so the getter reports it, and then the control and level are
         // handed to mmUIHelper to apply.
         set {
            _accessLevel = value;
            mmUIHelper.SetSecurityAccessLevel(this, value);
         }
      }
      #endregion // AccessLevel

      #region ControlID
      [Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
      [Browsable(true)]
      [DefaultValue (null)]
      [Category("Security"),
       Description("Unique security control ID.")]
      public virtual Guid ControlID {
         get { return this._controlID; }
         // Every assignment registers again, even when the same ID is set twice.
         set {
            this._controlID = value;
            this.RegisterSecurity();
         }
      }
      #endregion // ControlID

      #region SecuritySetup
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual bool SecuritySetup {
         get { return _securitySetup; }
         // True keeps the icon returned by AddSecurityIcon so that a later false can hand that
         // same icon back for removal; a false set before any true passes a null icon.
         set {
            _securitySetup = value;
            if (value)	{
               this.SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
            } else {
               mmUISecurityStrategy.RemoveSecurityIcon(this.SecuritySetupIcon, this);
            }
         }
      }
      #endregion // SecuritySetup
      
      public virtual void RegisterSecurity() {
         mmUISecurityStrategy.RegisterSecureControl(this);
      }

		public virtual void SetAccessFull() {
			this.Visible = true;
			this.Enabled = true;
		}

		/// <summary>
		/// Only hides the control; Enabled keeps whatever value it had.
		/// </summary>
		public virtual void SetAccessNone() {
			this.Visible = false;
		}

		public virtual void SetAccessReadOnly() {
			this.Visible = true;
			this.Enabled = false;
		}
		
		#endregion // ImmUISecurity Members
		
		#endregion // ImmUISecurity

		#region ImmBindingSimple
      #region BindingSourceMember
      [Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
      [Browsable(true)]
      [DefaultValue ("")]
      [Category ("Data"),
       Description ("The source business object member to bind this control.")]
      public virtual string BindingSourceMember {
         get { return this._bindingSourceMember; }
         // Unregisters only when BindingSource names a class, then stores the new member before
         // registering, so the registration sees the new member; with an empty BindingSource it
         // registers without unregistering first.
         set {
            // unregister only if control is currently registered
            if ((this._bindingSource != "") && (this._bindingSource != null)) {
               mmBindingStrategyBase.UnregisterBoundControl(this);
            }
            this._bindingSourceMember = value;
            mmBindingStrategyBase.RegisterBoundControl(this);
         }
      }
      #endregion // BindingSourceMember

      #region BindingProperty
      [Browsable(true)]
      [DefaultValue ("Text")]
      [Category ("Data"),
       Description ("The control property to data bind.")]
      public virtual string BindingProperty {
         get { return _bindingProperty; }
         set { _bindingProperty = value; }
      }
      #endregion //BindingProperty


      /// <summary>
      /// The body is empty, so no handlers are attached to the Binding here.
      /// </summary>
      public virtual void RegisterBindingFormatEventHandlers(Binding b) {
		}

      #region BindingFlag
      [Browsable(true)]
      [DefaultValue (true)]
      [Category ("Data"),
       Description ("Specifies if the control is automatically bound.")]
      public virtual bool BindingFlag {
         get { return _bindingFlag; }
         set { _bindingFlag = value; }
      }
      #endregion // BindingFlag

      public event mmBindDataDelegate BindData {
         add { _bindData += value; }
         remove { _bindData -= value; }
      }

      public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e) {
         // With BindingFlag off nothing happens, not even the BindData event; otherwise the
         // framework binding runs first, and subscribers are then told which business object was
         // bound.
         if (this.BindingFlag) {
            mmBindingStrategySimple.BindData(this, bindingSource, e);
            if (_bindData != null) {
               _bindData(this, new mmBindDataEventArgs(bindingSource));
            }
         }
		}

      public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition) {
         return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
      }

      public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e) {
			mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
		}
		#endregion // ImmBindingSimple

      #region BindingSource
      [Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
      [Browsable(true)]
      [DefaultValue ("")]
      [Category ("Data"),
       Description ("The name of the source business object class to bind this control.")]
      public virtual string BindingSource {
         get { return this._bindingSource; }
         // Assigning it neither registers nor unregisters; that happens only when
         // BindingSourceMember is set, and that setter reads this value.
         set { this._bindingSource = value; }
      }
      #endregion // BindingSource

		#region ImmLocalizeToolTip
		
		#region ToolTipText
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string OriginalToolTipText {
			get { return this._originalToolTipText; }
			set { this._originalToolTipText = value;  }
		}

		[Description("Tool tip text")]
		[Browsable(true)]
		[DefaultValue(null)]
		[Category ("Appearance")]
		public virtual string ToolTipText {
			get { return this._toolTipText; }
			set {
				// The untranslated text is kept so later language changes translate from it, while
				// the field holds mmTextHelper's result for the current language, so the getter
				// can return different text from what was assigned.
				this.OriginalToolTipText = value;
				this._toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);
			}
		}

		public virtual void LocalizeToolTipText(object languagePK) {
			// Translates from the stored original, not from the current tooltip, so repeated
			// language switches never translate already translated text; CurrentLanguage is left
			// unchanged.
			this._toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText, languagePK);
		}

		[Browsable(false)    , DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object CurrentLanguage {
			get { return _currentLanguage; }
			set { _currentLanguage = value; }
		}
		#endregion // ToolTipText

		#endregion // ImmLocalizeToolTip

		#region ImmLocalizeable
		
		#region Localize
      [DefaultValue (true)]
		[Browsable(true)]
		[Category("Appearance"),
		Description("Specifies if the control should be localized")]   
		public virtual bool Localize {
			get { return this._localize; }
			set { this._localize = value; }
		}

		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e) {
			// The language is stored before the tooltip is translated, so later ToolTipText
			// assignments use the same language.
			this.CurrentLanguage = e.CurrentLanguage;
			this.LocalizeToolTipText(this.CurrentLanguage);
		}
		#endregion // Localize
		#region Localization Setup
		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e) {
			// Only the LocalizeForm setup type collects text; the original tooltip is added even
			// when it is null.
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm) {
				e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
			}
		}
		#endregion // Localization Setup
		#endregion // ImmLocalizable
	}
}
