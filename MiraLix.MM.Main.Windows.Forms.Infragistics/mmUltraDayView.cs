/*
 * Wraps the Infragistics day view so the framework can secure and localize it; it implements no
 * binding interface. The constructor registers the control with mmLocalizeStrategy only when
 * mmAppBase reports the app running with localization on, and keeps the returned language for
 * tooltip translation. Tooltip text is held twice: the untranslated value in OriginalToolTipText
 * and the translated value returned by mmTextHelper, and LocalizeHandler retranslates from the
 * former. Security state flows through AccessLevel, ControlID and SecuritySetup into mmUIHelper
 * and mmUISecurityStrategy.
 */
#region using directives
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinSchedule;

using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;
#endregion // using directives
namespace MiraLix.MM.Main.Windows.Forms.Infragistics {
	public class mmUltraDayView : UltraDayView, ImmUISecurity, ImmLocalizeToolTip, ImmLocalizeable {
      #region variable declarations

      // for use by ImmLocalizeToolTip
      private string _originalToolTipText = null;
      private string _toolTipText = null;
      /// <summary>
      /// Null until registration or LocalizeHandler sets it; passed as the language on each tooltip
      /// translation.
      /// </summary>
      private object _currentLanguage = null;

      // for use by ImmUISecurity
      protected mmSecuritySetupIcon SecuritySetupIcon; 
      private bool _securitySetup = false;
      private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full;  
      /// <summary>
      /// Setting ControlID replaces this value and registers the control for security each time.
      /// </summary>
      private Guid _controlID = Guid.Empty;
      private bool _autoSetEnabled = true;
      
      // for use by ImmLocalizeable
      private bool _localize = true;

      private System.ComponentModel.Container components = null;

      #endregion // variable declarations

      #region constructor

      public mmUltraDayView() {
			InitializeComponent();
         // If either check fails, no language is stored and tooltips are translated with a null
         // language.
         if (mmAppBase.IsRunning && mmAppBase.Localize) {
            this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
         }
		}
      
      protected override void Dispose(bool disposing) {
			// Disposes the container built in InitializeComponent only on explicit disposal, then
			// lets the base view clean up.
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
			this.SecuritySetup = e.SetupFlag;
		}

      #region AccessLevel
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual mmSecurityAccessLevel AccessLevel {
         get { return _accessLevel; }
         set {
            // The stored level is what the getter returns; mmUIHelper applies it to the control.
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
         set {
            _securitySetup = value;
            // The icon from AddSecurityIcon is kept so that turning setup off removes that same
            // icon; turning it off before ever on passes null.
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
		/// Hides the control without touching Enabled, so an earlier read-only state still holds if
		/// it is shown again.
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
				// Keeps the assigned text as the translation source and stores only the translated
				// result, which the getter returns.
				this.OriginalToolTipText = value;
				this._toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);
			}
		}

		public virtual void LocalizeToolTipText(object languagePK) {
			// Starts from OriginalToolTipText each time, so changing languages never compounds
			// translations; CurrentLanguage is not changed here.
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
			// Updates the stored language first, so later ToolTipText assignments translate to it
			// too.
			this.CurrentLanguage = e.CurrentLanguage;
			this.LocalizeToolTipText(this.CurrentLanguage);
		}
		#endregion // Localize
		#region Localization Setup
		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e) {
			// Other setup types are ignored; for LocalizeForm the untranslated tooltip goes to the
			// message manager, null included.
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm) {
				e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
			}
		}
		#endregion // Localization Setup
		#endregion // ImmLocalizable	
	}
}
