using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinStatusBar;

using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
	/// <summary>
	/// Infragistics UltraTabStripControl with security infrastructure
	/// and localization.
	/// </summary>
	public class mmUltraTabStripControl : UltraTabStripControl, 
			ImmUISecurity, ImmLocalizeText, ImmLocalizeToolTip
	{
		#region Private Properties
		/// <summary>
		/// Guid.Empty means no security ID has been assigned yet; setting ControlID to any value,
		/// including Guid.Empty, registers the control with the security strategy again.
		/// </summary>
		private Guid _controlID = Guid.Empty;
		private bool _localize = true;
		private bool _autoSetEnabled = true;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		protected UltraTabSharedControlsPage ultraTabSharedControlsPage1;

		#endregion

		#region Protected Properties

		/// <summary>
		/// Nothing in this class ever sets Localized, so SelectedTabChanged re-applies localization
		/// on every tab change while the application is running with localization on.
		/// </summary>
		protected bool Localized = false;
		private MiraLix.MM.Main.Security.mmSecurityAccessLevel _accessLevel;
		protected mmSecuritySetupIcon SecuritySetupIcon = null;
		private bool _securitySetup = false;
		private string _originalText = null;
		private string _originalToolTipText = null;
		private string _toolTipText = null;
		private object _currentLanguage = null;

		/// <summary>
		/// Original tab text and tool tip text values, keyed by tab.
		/// </summary>
		protected System.Collections.Hashtable OriginalTextValues = new System.Collections.Hashtable();
		/// <summary>
		/// Keyed by the UltraTab instance, so a tab added after the first pass is captured on the
		/// next pass, and a removed tab keeps its entry.
		/// </summary>
		protected System.Collections.Hashtable OriginalToolTipValues = new System.Collections.Hashtable();

		#endregion

		#region Constructors

		/// <summary>
		/// mmUltraTabStripControl constructor.  Registers control
		/// with the localization infrastructure.
		/// </summary>
		public mmUltraTabStripControl() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// At design time mmAppBase.IsRunning is false, so the designer never registers the
			// control and CurrentLanguage stays null.
			if (mmAppBase.IsRunning && mmAppBase.Localize)
			{
				// The language returned at registration becomes the default for later calls that
				// take no explicit language.
				CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
			}

		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(mmUltraTabStripControl));
			this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(17, 17);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(0, 0);
			this.Controls.Add(this.ultraTabSharedControlsPage1);
			this.SelectedTabChanged += new SelectedTabChangedEventHandler(this.mmUltraTabStripControl_SelectedTabChanged);

			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Public Properties

		[Browsable(true),
		Category("Data"),
		Description("Specifies if the control is automatically disabled when bound to an empty " +
			"table, and enabled when bound to a table containing data (while " +
			"respecting security state).")]
		[DefaultValue(true)]
		public virtual bool AutoSetEnabled
		{
			get { return _autoSetEnabled; }
			set { _autoSetEnabled = value; }
		}

		#endregion

		#region Security

		/// <summary>
		/// Default event handler; just sets SecuritySetup property.
		/// </summary>
		/// <param name="form">Form raising the event.</param>
		/// <param name="e">mmSecuritySetupEventArgs object.</param>
		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
		{
			SecuritySetup = e.SetupFlag;
		}

		/// <summary>
		/// Access level property, manually implemented to addd 
		/// default attributes to keep designer from adding this
		/// to component designer data area.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public virtual mmSecurityAccessLevel AccessLevel
		{
			get { return _accessLevel; }
			set
			{
				_accessLevel = value;
				// The field is stored before the helper runs, so AccessLevel already reads the new
				// value if the helper calls back into SetAccess*.
				mmUIHelper.SetSecurityAccessLevel(this, value);
			}
		}

		/// <summary>
		/// Unique security control ID property, marked browsable 
		/// and a property with custom Editor.
		/// </summary>
		[Category("Security"),
		Editor(typeof(mmControlIDTypeEditor), typeof(UITypeEditor)),
		Browsable(true),
		DefaultValue(null),
		Description("Unique security control ID.")]
		public virtual Guid ControlID
		{
			get { return _controlID; }
			set
			{
				_controlID = value;
				RegisterSecurity();
			}
		}

		/// <summary>
		/// Specifies if the security setup icon is displayed on the control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public virtual bool SecuritySetup
		{
			get { return _securitySetup; }
			set
			{
				_securitySetup = value;
				if(value)
				{
					SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
				}
				else
				{
					mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
				}
			}
		}

		/// <summary>
		/// Registers control with security infrastructure using 
		/// the static RegisterSecureControl method on the
		/// mmUISecurityStrategy class.
		/// </summary>
		public virtual void RegisterSecurity()
		{
			// The strategy is given the interface view of this control, so only ImmUISecurity
			// members are available to it.
			mmUISecurityStrategy.RegisterSecureControl(this as ImmUISecurity);
		}

		/// <summary>
		/// Sets control access to full access.
		/// </summary>
		public virtual void SetAccessFull()
		{
			Enabled = true;
			Visible = true;
		}

		/// <summary>
		/// Sets control access to no access.
		/// </summary>
		public virtual void SetAccessNone()
		{
			// Only visibility changes here, so Enabled keeps its last value and SetAccessFull must
			// set both.
			Visible = false;
		}

		/// <summary>
		/// Sets control access to read only access.
		/// </summary>
		public virtual void SetAccessReadOnly()
		{
			// Read-only access leaves the strip enabled so the user can still switch tabs; it
			// differs from full access only through the access level stored by the caller.
			Enabled = true;
			Visible = true;
		}
		#endregion
		#region Localization
		/// <summary>
		/// Property storing orginal container text value.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public virtual string OriginalText
		{
			get { return _originalText; }
			set { _originalText = value; }
		}

		/// <summary>
		/// General Localize Text method; specifies that text
		/// which is a key in the aMessages[Locale] resource 
		/// table returns the value from that table; if text
		/// is not in the table, the text is unchanged.
		/// </summary>
		/// <param name="languagePK">Language primary key.</param>
		public virtual void LocalizeText(object languagePK)
		{
			string s = null;

			// Each tab's first text is saved the first time it is seen and reused after that.
			// Translating always starts from the untranslated caption, so switching languages
			// twice never translates an already translated string.
			foreach(UltraTab utb in this.Tabs)
			{
				if (!OriginalTextValues.Contains(utb))
				{
					OriginalTextValues.Add(utb, utb.Text);
					s = utb.Text;
				}
				else
				{
					s = (string)OriginalTextValues[utb];
				}
				// mmTextHelper.SetText receives the saved original every time, so the text
				// assigned here is never fed back in as a key.
				utb.Text = mmTextHelper.SetText(this, s, languagePK);
			}
		}

		void ImmLocalizeText.LocalizeText()
		{
			LocalizeText(CurrentLanguage);
		}

		/// <summary>
		/// Property storing original tool tip text.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public virtual string OriginalToolTipText
		{
			get { return _originalToolTipText; }
			set { _originalToolTipText = value; }
		}

		/// <summary>
		/// Tool tip text property.
		/// </summary>
		[Category("Appearance"),
		Description("Tool tip text"),
		Browsable(true),
		DefaultValue(null)]
		public virtual string ToolTipText
		{
			get { return _toolTipText; }
			set
			{
				OriginalToolTipText = value;
				// The untranslated value is kept in OriginalToolTipText, and only the translated
				// result is returned by the getter.
				_toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
			}
		}

		/// <summary>
		/// Localize text contained in ToolTipText method.
		/// </summary>
		/// <param name="languagePK">Language primary key.</param>
		public virtual void LocalizeToolTipText(object languagePK)
		{
			string s = null;

			foreach(UltraTab utb in this.Tabs)
			{
				if (!OriginalToolTipValues.Contains(utb))
				{
					OriginalToolTipValues.Add(utb, utb.ToolTipText);
					s = utb.ToolTipText;
				}
				else
				{
					s = (string)OriginalToolTipValues[utb];
				}
				// Tab tooltips are translated with SetText, while the control's own ToolTipText
				// uses SetToolTipText.
				utb.ToolTipText = mmTextHelper.SetText(this, s, languagePK);
			}
		}

		/// <summary>
		/// Current culture language property.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object CurrentLanguage
		{
			get { return _currentLanguage; }
			set { _currentLanguage = value; }
		}

		/// <summary>
		/// Specifies if the control should be localized.
		/// </summary>
		[DefaultValue(true),
		Browsable(true),
		Category("Appearance"),
		Description("Specifies if the control should be localized")]
		public virtual bool Localize
		{
			get { return _localize; }
			set { _localize = value; }
		}

		/// <summary>
		/// Default localize event handler; just sets CurrentCulture 
		/// and calls LocalizeText.
		/// </summary>
		/// <param name="sender">Localized form.</param>
		/// <param name="e">Localize event arguments.</param>
		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
		{
			// The new language is stored before translating, so a later call through the
			// parameterless interface method uses it too.
			CurrentLanguage = e.CurrentLanguage;
			LocalizeText(CurrentLanguage);
			LocalizeToolTipText(CurrentLanguage);
		}
		#endregion
		#region Localize Setup
		/// <summary>
		/// When mmLocalizeEventHandler type is Setup, adds control 
		/// text and tool tip text values to mmLocalizeMessageManager
		/// message manager.
		/// </summary>
		/// <param name="sender">Localized form.</param>
		/// <param name="e">Localize even arguments.</param>
		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
		{
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
			{
				// Originals are captured only when no tab text has been recorded yet. If
				// LocalizeText already ran, tooltips of tabs not yet in OriginalToolTipValues are
				// not added here.
				if(OriginalTextValues.Count == 0)
				{
					foreach(UltraTab utb in this.Tabs)
					{
						if (!OriginalTextValues.Contains(utb))
						{
							OriginalTextValues.Add(utb, utb.Text);
						}

						if (!OriginalToolTipValues.Contains(utb))
						{
							OriginalToolTipValues.Add(utb, utb.ToolTipText);
						}
					}
				}
				// Both tooltip and caption originals are sent, and empty or duplicate strings are
				// passed on unfiltered.
				foreach (string s in OriginalToolTipValues.Values)
				{
					e.MessageManager.AddLocalizeSetupText(s);
				}
				foreach (string s in OriginalTextValues.Values)
				{
					e.MessageManager.AddLocalizeSetupText(s);
				}

			}
		}

		#endregion

		private void mmUltraTabStripControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			// Runs only while the application is running with localization enabled, so designer
			// tab switches keep the captions that were typed in.
			if(!Localized && mmAppBase.IsRunning && mmAppBase.Localize)
			{
				LocalizeText(CurrentLanguage);
				LocalizeToolTipText(CurrentLanguage);
			}
		}
	}
}
