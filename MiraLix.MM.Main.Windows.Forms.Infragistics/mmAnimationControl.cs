/*
 * Wraps the Infragistics animation control so it takes part in the application's security and
 * localization schemes. At run time, with localization switched on application-wide, the
 * constructor registers the control and keeps the language it is given back. Later the localizer
 * calls LocalizeHandler to switch language and LocalizeSetupHandler to collect the source tool tip
 * text. Security setters pass changes on to mmUISecurityStrategy and mmUIHelper, while
 * SetAccessFull, SetAccessNone and SetAccessReadOnly change only Visible and Enabled. The
 * untranslated tool tip is kept beside the translated one, so each language switch starts again
 * from the source text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc.CommonControls;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;


namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
	/// <summary>
	/// Form element to notify users that an operation is in process.
	/// </summary>
	public class mmAnimationControl : global::Infragistics.Win.Misc.CommonControls.AnimationControl, ImmUISecurity, ImmLocalizeToolTip 
	{

		#region Control Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="mmAnimationControl"/> class.
		/// </summary>
		public mmAnimationControl() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Registration is skipped in the designer and when the application turns localization
			// off, so CurrentLanguage then stays null. Only the application-wide flag is checked
			// here, not the instance Localize property.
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
			// Only an explicit Dispose frees the designer container. On the finalizer path
			// (disposing false) managed objects are left alone, but the base class always gets its
			// turn.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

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
		/// Starts at Full and changes only through the AccessLevel setter.
		/// </summary>
		private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full;
		private Guid _controlID = Guid.Empty;
		private bool _localize = true;
		private object _currentLanguage;
		private bool _securitySetup;
		/// <summary>
		/// Holds the icon handed back when SecuritySetup turns on, so the same object can be passed
		/// back for removal. It is null until then.
		/// </summary>
		protected mmSecuritySetupIcon SecuritySetupIcon;
		/// <summary>
		/// Source text as assigned through ToolTipText; _toolTipText holds its translation for
		/// CurrentLanguage.
		/// </summary>
		private string _originalToolTipText;
		private string _toolTipText;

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
				// The field is written before the helper runs, so anything the helper reads back
				// through AccessLevel already sees the new level.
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
				// Every assignment re-registers the control, including setting the same Guid again
				// or Guid.Empty.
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
				// Turning setup off passes the stored icon reference, which is still null if setup
				// was never turned on. A second true replaces the stored reference with the newly
				// added icon.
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
				// The raw value is saved first so LocalizeToolTipText can translate it again
				// later. The getter then returns only the translated text.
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
			// Enabled is left as it was; SetAccessFull and SetAccessReadOnly set it again when the
			// control is shown.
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
			// Translation always starts from OriginalToolTipText, never from the current
			// translation. Switching A to B to A therefore gives the same text as a direct switch
			// to A.
			this._toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText, languagePK);
		}
		#endregion

		#region Localization Methods

		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
		{
			// The language is stored before translating, so the tool tip and CurrentLanguage agree
			// once the call returns.
			this.CurrentLanguage = e.CurrentLanguage;
			LocalizeToolTipText(this.CurrentLanguage);
		}

		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
		{
			// Other setup types add nothing. For form setup, the untranslated text is what gets
			// listed.
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
			{
				e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
			}
		}
		#endregion

		#endregion

	}
}
