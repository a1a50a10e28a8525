/*
 * Extends the Infragistics time zone editor so the framework can bind it to a business object,
 * apply security to it and localize its tooltip. Assigning BindingSourceMember registers the
 * control with the binding strategy. OnBindData, when BindingFlag is on, lets the simple binding
 * strategy bind the control and then raises BindData; the bound property defaults to Text.
 * ControlID registers the editor for security, AccessLevel is passed to a helper, and
 * SecuritySetup adds or removes an icon. Localize events store a new language and re-translate the
 * tooltip from the untranslated text kept in OriginalToolTipText.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Windows.Forms;

#endregion

namespace MiraLix.MM.Main.Windows.Forms.Infragistics {
            /// <summary>Summary description for mmUltraTimeZoneEditor.</summary>

        public class mmUltraTimeZoneEditor : global::Infragistics.Win.UltraWinEditors.UltraTimeZoneEditor, ImmBindingSimple, ImmUISecurity, ImmLocalizeToolTip {

				//Container designer variable

				private System.ComponentModel.Container components = null;

				//Member variables

				private bool                           _autoSetEnabled   = true;
				/// <summary>
				/// Starts at Full, so the editor is fully usable until a level is assigned.
				/// </summary>
				private mmSecurityAccessLevel          _accessLevel      = mmSecurityAccessLevel.Full;
				private Guid                           _controlID        = Guid.Empty;
				/// <summary>
				/// Icon returned by the security strategy when SecuritySetup turns on and handed
				/// back when it turns off; protected for subclasses.
				/// </summary>
				protected mmSecuritySetupIcon          SecuritySetupIcon;
				private bool                           _securitySetup    = false;
				/// <summary>
				/// Business object member to bind to; its setter registers the control with the
				/// binding strategy.
				/// </summary>
				private string                         _bindingSourceMember;
				/// <summary>
				/// Property name to bind, here Text. It matches the DefaultValue on
				/// BindingProperty, so the designer omits it from generated code unless changed.
				/// </summary>
				private string                         _bindingProperty  = "Text";
				/// <summary>
				/// On by default; when false, OnBindData neither binds nor raises BindData.
				/// </summary>
				private bool                           _bindingFlag      = true;
				/// <summary>
				/// Private backing for the public BindData event, so raising it stays inside this
				/// class.
				/// </summary>
				private event mmBindDataDelegate       BindDataEvent;
				private string                         _bindingSource;
				private bool                           _localize           = true;
				/// <summary>
				/// Source tooltip text, kept so each language change translates from it and not
				/// from an earlier translation.
				/// </summary>
				private string                         _originalToolTipText;
				private string                         _toolTipText;
				/// <summary>
				/// Null until registration or a localize event sets it; this is the language handed
				/// to the text helper for tooltip translation.
				/// </summary>
				private object                         _currentLanguage	  = null;

				#region Constructors, destructors, component designer

				public mmUltraTimeZoneEditor() {

					InitializeComponent();

					// Registration happens only with both flags set, otherwise CurrentLanguage
					// stays null. Being in the constructor, it sets the language before later
					// property assignments reach the ToolTipText setter.
					if (mmAppBase.IsRunning && mmAppBase.Localize) {

						this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);

					}

				}

				/// <summary>Cleanup any resources being used.</summary>

        protected override void Dispose( bool disposing ) {

          // Only an explicit Dispose frees the designer container; the finalizer path skips it.
          if (disposing) {

            if (components != null) {

              components.Dispose();

            }

          }

          base.Dispose(disposing);

        }

				/// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>

				private void InitializeComponent() {

					this.components = new System.ComponentModel.Container();

				}

        #endregion

				#region Control Specific

				//AutoSetEnabled
				// ------------

				[Category("Data"), DefaultValue(true)]
				[Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
				[Browsable(true)]
				public virtual bool AutoSetEnabled {

					get {return this._autoSetEnabled;}
					set {this._autoSetEnabled = value;}

				}

				#endregion

				#region Security

				//OnSecuritySetup (interface-dependent)
				// ---------------------------------

				public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e) {

					// Uses the SecuritySetup setter so the flag change also adds or removes the
					// icon.
					this.SecuritySetup = e.SetupFlag;

				}

				//AccessLevel
				// -----------

				[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				public virtual mmSecurityAccessLevel AccessLevel {

					get {return this._accessLevel;}
					set {

						this._accessLevel = value;
						// Storing first means AccessLevel already returns the new level while the
						// helper runs.
						mmUIHelper.SetSecurityAccessLevel(this, value);

					}

				}

				//ControlID
				// ---------

				[Category("Security"), Description("Unique security control ID."), Browsable(true), DefaultValue(null)]
				[Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]

				public virtual Guid ControlID {

					get {return this._controlID;}
					set {

						this._controlID = value;
						// Each assignment re-registers, even when the ID is unchanged.
						this.RegisterSecurity();

					}

				}

				//SecuritySetup
				// -------------

				[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
				public virtual bool SecuritySetup {

					get {return this._securitySetup;}
					set {

						this._securitySetup = value;

						// True stores the icon from the strategy; false hands back the stored
						// reference, still null if no true assignment came before.
						if (value == true) {

							this.SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);

						}
						else {

							mmUISecurityStrategy.RemoveSecurityIcon(this.SecuritySetupIcon, this);

						}

					}

				}

				//RegisterSecurity
				// ----------------

				public virtual void RegisterSecurity() {

					mmUISecurityStrategy.RegisterSecureControl(this);

				}

				//SetAccessFull
				// -------------

				public virtual void SetAccessFull() {

					this.Visible = true;
					this.Enabled = true;

				}

				//SetAccessNone
				// -------------

				public virtual void SetAccessNone() {

					// Hides only; Enabled keeps its old value, so the Full and ReadOnly methods
					// set both properties.
					this.Visible = false;

				}

				//SetAccessReadOnly
				// -----------------

				public virtual void SetAccessReadOnly() {

					this.Visible = true;
					this.Enabled = false;

				}

				#endregion

				#region ImmBindingSimple Members

				//BindingSourceMember
				// ------------

				[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue("")]
				[Category("Data"), Description("The source business object member to bind this control."), Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]

				public virtual string BindingSourceMember {

					get {return this._bindingSourceMember;}
					set {

						// Unregisters only when BindingSource is already non-empty. Otherwise any
						// earlier registration is left in place and the control simply registers
						// again, so BindingSource should be set before the member changes.
						if (this._bindingSource != "" && this._bindingSource != null) {

							mmBindingStrategyBase.UnregisterBoundControl(this);

						}

						// The member is stored before registering so the strategy sees the new
						// value; every assignment registers, null or empty included.
						this._bindingSourceMember = value;
						mmBindingStrategyBase.RegisterBoundControl(this);

					}

				}

				//BindingProperty
				// ---------------

				[Browsable(true), Category("Data"), Description("The control property to data bind."), DefaultValue("Text")]

				public virtual string BindingProperty {

					get {return this._bindingProperty;}
					set {

						// Only stored; no re-registration follows a change here.
						this._bindingProperty = value;

					}

				}

				//RegisterBindingFormatEventHandlers
				// ----------------------------------

				public virtual void RegisterBindingFormatEventHandlers(Binding b) {

				}

				//BindingFlag
				// -----------

				[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(true), Category("Data"), Description("Specifies if the control is automatically bound.")]

				public virtual bool BindingFlag {

					get {return this._bindingFlag;}
					set {this._bindingFlag = value;}

				}

				//BindData
				// --------

				public event mmBindDataDelegate BindData {

					add {this.BindDataEvent += value;}
					remove {this.BindDataEvent -= value;}

				}

				//OnBindData
				// ----------
				
				public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e) {

					// When BindingFlag is false neither the strategy binding nor the BindData
					// event runs.
					if (this.BindingFlag == true) {

						mmBindingStrategySimple.BindData(this, bindingSource, e);

						//Fire custom bind delegate

						if (this.BindDataEvent != null) {

							// Raised after the strategy binding, so handlers see the editor
							// already bound; the null check covers having no subscribers.
							this.BindDataEvent(this, new mmBindDataEventArgs(bindingSource));

						}

					}
	
				}

				//NavigateData
				// ------------

				public virtual System.Data.DataRowView NavigateData (System.Windows.Forms.BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition) {

					// Hands this editor to the strategy and returns the row view it yields for the
					// requested position.
					return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);

				}

				//StateChangeHandler
				// ------------------

				public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e) {

					// State changes are handled entirely by the shared simple-binding helper.
					mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);

				}

				#endregion

				#region ImmBinding Members

				//BindingSource
				// ------------

				[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue("")]
				[Category("Data"), Description("The name of the source business object class to bind this control."), Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]

				public virtual string BindingSource {

					get {return this._bindingSource;}
					// Plain store with no registration, though the BindingSourceMember setter
					// reads this value to decide whether to unregister.
					set {this._bindingSource = value;}

				}

				#endregion

				#region ImmLocalizeToolTip Members

				//OriginalToolTipText
				// -------------------

				[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

				public virtual string OriginalToolTipText {

					get {return this._originalToolTipText;}
					set {this._originalToolTipText = value;}

				}

				//ToolTipText
				// -----------

				[Category("Appearance"), Browsable(true), Description("Tool tip text"), DefaultValue(null)]

				public virtual string ToolTipText {

					get {return this._toolTipText;}
					set {

						this.OriginalToolTipText = value;
						// Saves the raw text before translating so later language changes can redo
						// the translation; the getter returns the translated form.
						this._toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);

					}

				}

				//LocalizeToolTipText
				// --------------------

				public virtual void LocalizeToolTipText(object languagePK) {

					// Starts from OriginalToolTipText each time, so translations never stack;
					// LocalizeHandler calls it right after storing the new language.
					this._toolTipText = mmTextHelper.SetToolTipText((ImmLocalizeToolTip)this, this.OriginalToolTipText, languagePK);

				}

				//CurrentLanguage
				// ---------------

				[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

				public virtual object CurrentLanguage {

					get {return this._currentLanguage;}
					// Also used by the ToolTipText setter, so a tooltip assigned after a language
					// change is translated into that language.
					set {this._currentLanguage = value;}

				}

				#endregion

				#region ImmLocalizable Members

				//Localize
				// --------

				[Category("Appearance"), Description("Specifies if the control should be localized"), Browsable(true), DefaultValue(true)]

				public virtual bool Localize {

					get {return this._localize;}
					set {this._localize = value;}

				}

				//OnLocalizeHandler (interface-dependent)
				// ---------------------------------------

				public virtual void LocalizeHandler(System.Object sender, mmLocalizeEventArgs e) {

					//Store reference to current langauge
					// --------------------------------------

					this.CurrentLanguage = e.CurrentLanguage;

					//Localize tool tip (method is defined in interface declaration (ImmLocalizeToolTip))
					// -------------------

					this.LocalizeToolTipText(this.CurrentLanguage);

				}

				//OnLocalizeSetupHandler (interface-dependent)
				// --------------------------------------------

				public virtual void LocalizeSetupHandler(System.Object sender, mmLocalizeSetupEventArgs e) {

					// Only the form setup pass collects text, and the untranslated
					// OriginalToolTipText is what gets added.
					if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm) {

						//Add text to setup, which includes text such as toolText and but not textDisplayText

						e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);

					}

				}

				#endregion

		}

}
