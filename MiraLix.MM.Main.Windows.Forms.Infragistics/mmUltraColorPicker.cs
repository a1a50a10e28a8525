/*
 * Extends the Infragistics color picker so the framework can bind it to a business object, apply
 * security to it and localize its tooltip. Binding goes through strategy classes: assigning
 * BindingSourceMember registers the control. OnBindData, when BindingFlag is on, asks the simple
 * binding strategy to bind and then raises the BindData event; by default the bound property is
 * Value. Security and localization are kept as state on the control: ControlID registers it,
 * AccessLevel goes to a helper, and SecuritySetup adds or removes an icon. The tooltip is
 * re-translated from its untranslated text whenever a localize event brings a new language.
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
            /// <summary>Summary description for mmUltraColorPicker.</summary>

        public class mmUltraColorPicker : global::Infragistics.Win.UltraWinEditors.UltraColorPicker, ImmUISecurity, ImmBindingSimple, ImmLocalizeToolTip {

				//Container designer variable

				private System.ComponentModel.Container components = null;

				//Member variables

				private bool                          _autoSetEnabled   = true;
				/// <summary>
				/// Default Full means the picker starts fully usable until a level is assigned.
				/// </summary>
				private mmSecurityAccessLevel         _accessLevel      = mmSecurityAccessLevel.Full;
				private Guid                          _controlID        = Guid.Empty;
				/// <summary>
				/// Icon returned by the security strategy when SecuritySetup turns on, handed back
				/// when it turns off; protected so subclasses can reach it.
				/// </summary>
				protected mmSecuritySetupIcon         SecuritySetupIcon;
				private bool                          _securitySetup    = false;
				/// <summary>
				/// Business object member to bind to; assigning it through BindingSourceMember
				/// registers the control with the binding strategy.
				/// </summary>
				private string                        _bindingSourceMember;
				/// <summary>
				/// Name of the control property to bind. It equals the DefaultValue on
				/// BindingProperty, so the designer leaves it out of generated code unless it is
				/// changed.
				/// </summary>
				private string                        _bindingProperty  = "Value";
				/// <summary>
				/// On by default; when false, OnBindData skips both the strategy binding and the
				/// BindData event.
				/// </summary>
				private bool                          _bindingFlag      = true;
				/// <summary>
				/// Private backing for the public BindData event, so only this class can raise it.
				/// </summary>
				private event mmBindDataDelegate      BindDataEvent;
				private string                        _bindingSource;
				private bool                          _localize           = true;
				/// <summary>
				/// Untranslated tooltip text, kept so every language change translates from the
				/// source and not from a previous translation.
				/// </summary>
				private string                        _originalToolTipText;
				private string                        _toolTipText;
				/// <summary>
				/// Null until the constructor's registration or a localize event sets it; passed to
				/// the text helper as the language for tooltip translation.
				/// </summary>
				private object                        _currentLanguage	  = null;

				#region Constructors, destructors, component designer

				public mmUltraColorPicker() {

					InitializeComponent();

					// Registration needs both flags; otherwise CurrentLanguage stays null. Running
					// in the constructor puts the language in place before later property
					// assignments reach the ToolTipText setter.
					if (mmAppBase.IsRunning && mmAppBase.Localize) {

						this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);

					}

				}

				/// <summary>Cleanup any resources being used.</summary>

        protected override void Dispose( bool disposing ) {

          // The container is freed only on an explicit Dispose; the finalizer path goes straight
          // to the base.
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

					// Assigns through the SecuritySetup setter so the icon is actually added or
					// removed.
					this.SecuritySetup = e.SetupFlag;

				}

				//AccessLevel
				// -----------

				[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				public virtual mmSecurityAccessLevel AccessLevel {

					get {return this._accessLevel;}
					set {

						this._accessLevel = value;
						// The level is stored before the helper runs, so AccessLevel already
						// returns the new value during that call.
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
						// Re-registers on every assignment, including a repeat of the same ID.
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

						// True stores the icon the strategy returns; false passes back the stored
						// reference, which is null if no true assignment came first.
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

					// Only hides; Enabled is left as it was, so the Full and ReadOnly methods each
					// set both Visible and Enabled.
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

						// Unregisters only when BindingSource already names a business object.
						// With a null or empty BindingSource the old registration is not removed
						// and the control goes straight to registering, so BindingSource needs to
						// be set first for member changes to unregister.
						if (this._bindingSource != "" && this._bindingSource != null) {

							mmBindingStrategyBase.UnregisterBoundControl(this);

						}

						// The new member is stored before registering so the strategy sees it;
						// registration happens on every assignment, null or empty included.
						this._bindingSourceMember = value;
						mmBindingStrategyBase.RegisterBoundControl(this);

					}

				}

				//BindingProperty
				// ---------------

				[Browsable(true), Category("Data"), Description("The control property to data bind."), DefaultValue("Value")]

				public virtual string BindingProperty {

					get {return this._bindingProperty;}
					set {

						// Only stored; unlike BindingSourceMember, changing it triggers no
						// re-registration.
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

					// With BindingFlag false the call does nothing at all.
					if (this.BindingFlag == true) {

						mmBindingStrategySimple.BindData(this, bindingSource, e);

						//Fire custom bind delegate

						if (this.BindDataEvent != null) {

							// Raised only after the strategy has bound, so handlers see the picker
							// already bound; the null check covers the case with no subscribers.
							this.BindDataEvent(this, new mmBindDataEventArgs(bindingSource));

						}

					}
	
				}

				//NavigateData
				// ------------

				public virtual System.Data.DataRowView NavigateData (System.Windows.Forms.BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition) {

					// Passes this picker to the strategy and returns the row view it yields for
					// the requested position.
					return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);

				}

				//StateChangeHandler
				// ------------------

				public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e) {

					// All state-change handling for this picker is delegated to the shared
					// simple-binding helper.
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
					// A plain store with no registration, although the BindingSourceMember setter
					// tests this value to decide whether to unregister.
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
						// The raw value goes into OriginalToolTipText before translation, and the
						// getter returns the translated result.
						this._toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);

					}

				}

				//LocalizeToolTipText
				// --------------------

				public virtual void LocalizeToolTipText(object languagePK) {

					// Translates from OriginalToolTipText for the given language; LocalizeHandler
					// calls it right after storing the new language.
					this._toolTipText = mmTextHelper.SetToolTipText((ImmLocalizeToolTip)this, this.OriginalToolTipText, languagePK);

				}

				//CurrentLanguage
				// ---------------

				[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

				public virtual object CurrentLanguage {

					get {return this._currentLanguage;}
					// Also read by the ToolTipText setter, so a tooltip assigned after a language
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

					// Only the form setup pass collects text, and it adds the untranslated
					// OriginalToolTipText rather than the translated one.
					if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm) {

						//Add text to setup, which includes text such as toolText and but not textDisplayText

						e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);

					}

				}

				#endregion

		}

}
