/*
 * Wraps the Infragistics chart so the framework's security and tooltip-localization services can
 * manage it. When the application is running with localization on, the constructor registers the
 * chart and keeps the language it gets back. Later localize events replace that language and
 * re-translate the tooltip from the untranslated text kept in OriginalToolTipText. Security works
 * through properties: setting ControlID registers the chart with the security strategy, and
 * setting AccessLevel hands the level to a helper. The SetAccess methods switch Visible and
 * Enabled, and SecuritySetup adds or removes a setup icon, keeping the returned icon for the later
 * removal.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinChart;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Windows.Forms;

#endregion

namespace MiraLix.MM.Main.Windows.Forms.Infragistics {
            /// <summary>Summary description for mmUltraChart.</summary>

        public class mmUltraChart : global::Infragistics.Win.UltraWinChart.UltraChart, ImmUISecurity, ImmLocalizeToolTip {

				//Container designer variable

				private System.ComponentModel.Container components = null;

				//Member variables

				private bool                  _autoSetEnabled  = true;
				/// <summary>
				/// Starts at Full, so a chart that is never given a level keeps normal access.
				/// </summary>
				private mmSecurityAccessLevel _accessLevel     = mmSecurityAccessLevel.Full;
				private Guid                  _controlID       = Guid.Empty;
				/// <summary>
				/// Holds the icon returned when SecuritySetup turns on; turning it off hands this
				/// same reference back for removal. It is protected, so subclasses can reach it.
				/// </summary>
				protected mmSecuritySetupIcon SecuritySetupIcon;
				private bool                  _securitySetup   = false;
				private bool                  _localize          = true;
				/// <summary>
				/// Raw tooltip text as assigned, kept apart from _toolTipText so each language
				/// change translates from the source text and not from an earlier translation.
				/// </summary>
				private string                _originalToolTipText;
				private string                _toolTipText;
				/// <summary>
				/// Null until registration or a localize event sets it; while it is null,
				/// ToolTipText assignments pass a null language to the text helper.
				/// </summary>
				private object                _currentLanguage	 = null;
				
				#region Constructors, destructors, component designer

				public mmUltraChart() {

					InitializeComponent();

					// Registration needs both flags; otherwise CurrentLanguage keeps its null
					// start. Because this runs in the constructor, the language is already in
					// place when property assignments made after construction reach the
					// ToolTipText setter.
					if (mmAppBase.IsRunning && mmAppBase.Localize) {

						this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);

					}

				}

				/// <summary>Cleanup any resources being used.</summary>

        protected override void Dispose( bool disposing ) {

          // Only an explicit Dispose frees the designer container; the finalizer path skips it and
          // goes straight to the base.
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

					// Goes through the SecuritySetup setter, so the icon is added or removed, not
					// just the flag stored.
					this.SecuritySetup = e.SetupFlag;

				}

				//AccessLevel
				// -----------

				[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				public virtual mmSecurityAccessLevel AccessLevel {

					get {return this._accessLevel;}
					set {

						this._accessLevel = value;
						// The field is stored first, so the new level is already visible through
						// AccessLevel while the helper runs.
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
						// Every assignment re-registers the chart, even when the same ID is
						// assigned again.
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

						// True asks the strategy for an icon and stores it; false passes back
						// whatever the field holds, which is still null if no true assignment came
						// before.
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

					// Only hides the chart; Enabled keeps its previous value, which is why the
					// Full and ReadOnly methods set both Visible and Enabled.
					this.Visible = false;

				}

				//SetAccessReadOnly
				// -----------------

				public virtual void SetAccessReadOnly() {

					this.Visible = true;
					this.Enabled = false;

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

						// The raw value is saved before translating so LocalizeToolTipText can
						// redo the translation later; the getter returns the translated result
						// kept in _toolTipText.
						this.OriginalToolTipText = value;
						this._toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);

					}

				}

				//LocalizeToolTipText
				// --------------------

				public virtual void LocalizeToolTipText(object languagePK) {

					// Always starts from OriginalToolTipText, so repeated language changes never
					// stack translations on top of each other.
					this._toolTipText = mmTextHelper.SetToolTipText((ImmLocalizeToolTip)this, this.OriginalToolTipText, languagePK);

				}

				//CurrentLanguage
				// ---------------

				[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

				public virtual object CurrentLanguage {

					get {return this._currentLanguage;}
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

					// Only the form setup pass collects this chart's untranslated
					// tooltip text.
					if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm) {

						//Add text to setup, which includes text such as toolText and but not textDisplayText

						e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);

					}

				}

				#endregion

		}

}
