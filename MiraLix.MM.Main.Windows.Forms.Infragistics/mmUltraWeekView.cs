/*
 * Wraps the Infragistics week view so it takes part in the application's security and localization
 * schemes. At run time, with localization on application-wide, the constructor registers the
 * control and keeps the returned language; LocalizeHandler later switches language and
 * re-translates the tool tip from its stored source text. Security setters pass changes to
 * mmUIHelper and mmUISecurityStrategy, while the SetAccess methods change only Visible and
 * Enabled. LocalizeSetupHandler contributes the untranslated tool tip when a form is being set up
 * for localization.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
	/// <summary>
	/// Represents an hour-by-hour view of appointments within a specified week.
	/// </summary>
	public class mmUltraWeekView : global::Infragistics.Win.UltraWinSchedule.UltraWeekView, ImmUISecurity, ImmLocalizeToolTip
	{

		#region Control Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="mmUltraWeekView"/> class.
		/// </summary>
		public mmUltraWeekView()
		{

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Skipped in the designer and when localization is off application-wide, leaving
			// CurrentLanguage null; the instance Localize flag is not checked here.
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
			// Managed resources are released only on an explicit Dispose, while the base class is
			// disposed on both paths.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}


		#endregion

		#region Control Variables

		/// <summary>
		/// Holds the icon added when SecuritySetup turns on, so the same object is passed back for
		/// removal. It is null until then.
		/// </summary>
		protected mmSecuritySetupIcon SecuritySetupIcon;
		private bool _securitySetup;
		/// <summary>
		/// Source tool tip text; _toolTipText holds its translation.
		/// </summary>
		private string _originalToolTipText;
		private string _toolTipText;
		private object _currentLanguage;
		private System.ComponentModel.Container components = null;
		private bool _autoSetEnabled = true;
		/// <summary>
		/// Starts at Full and changes only through the AccessLevel setter.
		/// </summary>
		private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full;
		private Guid _controlID = Guid.Empty;
		private bool _localize = true;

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
				// The new level is stored before the helper runs, so the getter reports it during
				// that call.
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
				// Each assignment re-registers, even when the Guid is unchanged.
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
				// Removal uses the stored icon, which is null if setup was never turned on.
				// Setting true twice keeps only the second icon's reference.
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
			// Only hides the control; Enabled is left as it was until SetAccessFull or
			// SetAccessReadOnly sets it.
			this.Visible = false;
		}
		public virtual void SetAccessReadOnly()
		{
			this.Visible = true;
			this.Enabled = false;
		}

		#endregion

		#region ToolTip Methods

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public virtual string OriginalToolTipText
		{
			get {return this._originalToolTipText;}
			set {this._originalToolTipText = value;}
		}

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
				// The raw value is kept before translating so later language switches can start
				// from it. The getter returns the translation.
				this.OriginalToolTipText = value;
				this._toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);
			}
		}

		public virtual void LocalizeToolTipText(object languagePK)
		{
			// Always translates from OriginalToolTipText, so switching languages repeatedly never
			// translates an already translated string.
			this._toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText, languagePK);
		}

		#endregion

		#region Localization Methods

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

		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
		{
			// The language is stored first, so the tool tip and CurrentLanguage agree once the
			// call returns.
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


		#endregion

	}
}
