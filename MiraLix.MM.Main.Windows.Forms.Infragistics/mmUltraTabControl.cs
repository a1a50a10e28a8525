using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;
using System;
using System.Collections;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using System.ComponentModel;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
	/// <summary>
	/// Tab control that takes part in UI security and localization. Each tab's caption and tooltip
	/// are translated separately, and the untranslated values are kept per tab so that a later
	/// language switch starts again from the source text.
	/// </summary>
	public class mmUltraTabControl : UltraTabControl, ImmUISecurity,  ImmLocalizeText, ImmLocalizeToolTip
    {

        #region Declarations

        /// <summary>
        /// Indicates if the control has been localized
        /// </summary>
        protected bool Localized = false;

        /// <summary>
        /// Shared controls page
        /// </summary>
        protected UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    
		/// <summary>
		/// SecurityAccessLevel used internally for get/set
		/// AccessLevel property.
		/// </summary>
		private mmSecurityAccessLevel _accessLevel;

		/// <summary>
		/// Security setup indicator
		/// </summary>
        protected mmSecuritySetupIcon SecuritySetupIcon; 
		/// <summary>
		/// Backing field for SecuritySetup. Setting the property, not this field, is what adds or
		/// removes the setup marker.
		/// </summary>
		private bool _securitySetup = false;

        /// <summary>
        /// Original localized text
        /// </summary>
        private string _originalText;

        /// <summary>
        /// Original tooltip text
        /// </summary>
        private string _originalToolTipText;

        /// <summary>
        /// Localized tooltip text
        /// </summary>
        private string _toolTipText;

        /// <summary>
        /// Current language primary key
        /// </summary>
        private object _currentLanguage;
        
        /// <summary>
        /// Tab text collection
        /// </summary>
        protected Hashtable OriginalTextValues = new Hashtable();

        /// <summary>
        /// Tab tooltip text collection
        /// </summary>
        protected Hashtable OriginalToolTipValues = new Hashtable();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public mmUltraTabControl()
        {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Add the localize handler as a user.
            if (mmAppBase.IsRunning && mmAppBase.Localize)
            {
                // Only when the application is running with localization on, so the designer never
                // registers the control. The language key returned here is the one the first
                // Layout pass uses.
                CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
            }
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released on the disposing path. On the finalizer path
			// they may already have been collected.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Must run last so the base control releases its own handle after the owned components
			// are gone.
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(mmUltraTabControl));
            this.ultraTabSharedControlsPage1 = new global::Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(0, 0);
            this.Controls.Add(this.ultraTabSharedControlsPage1);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.mmUltraTabControl_Layout);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #region Properties

        /// <summary>
        /// Specifies if the control is automatically disabled when bound to an empty
        /// table, and enabled when bound to a table containing data (while respecting security state).
        /// </summary>
        private bool _autoSetEnabled = true;
        /// <summary>
        /// The value is stored here and is not read anywhere in this class.
        /// </summary>
        [Category("Data"),
            DefaultValue(true),
            Browsable(true),
            Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
        public virtual bool AutoSetEnabled
        {
            get { return _autoSetEnabled; }
            set { _autoSetEnabled = value; }
        }

        /// <summary>
        /// This method is called by the form security setup notification event
        /// and sets the security setup flag of the control.
        /// </summary>
        public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
        {
            // Goes through the SecuritySetup property so the marker icon is shown or removed along
            // with the flag.
            SecuritySetup = e.SetupFlag;
        }

		/// <summary>
        /// Specifies the access level for the control.  Valid values are:
        /// <list type="number">
        /// <item>
        ///     <description>No Access - control is set to Visible = false</description>
        /// </item>
        /// <item>
        ///     <description>ReadOnly - control is set to Enabled = false</description>
        /// </item>
        /// <item>
        ///     <description>Full Access - ability to add, remove, change and view information in the control</description>
        /// </item>
        /// </list>
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual mmSecurityAccessLevel AccessLevel
		{
			get 
			{ 
				return _accessLevel; 
			}
			set
			{
				_accessLevel = value;
				// The field is stored before the helper is called, so a helper that reads
				// AccessLevel back sees the new value.
				mmUIHelper.SetSecurityAccessLevel(this, value);
			}
		}

        /// <summary>
        /// Security subscription ID value.  If the control has security
        /// setup enabled, and its ControlID property is set to Guid.Empty (null in db),
        /// it is bypassed by the security mechanism.
        /// </summary>
        private Guid _controlID = Guid.Empty;
        [Category("Security"),
            Browsable(true),
            Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
            DefaultValue(null),
            Description("Unique security control ID.")]
        public virtual Guid ControlID
        {
            get { return _controlID; }
            set
            {
                _controlID = value;
                // Registration repeats on every assignment, including the one made by the designer
                // while the form is being built.
                RegisterSecurity();
            }
        }

        /// <summary>
        /// Set to true if security has been setup for the control, false otherwise.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool SecuritySetup
		{
			get 
			{ 
				return _securitySetup; 
			}
			set
			{
				_securitySetup = value;
				if (value)
				{
                    // The returned icon is kept so that the same instance can be handed back when
                    // the flag is cleared.
                    SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
				}
				else
				{
                    // If the flag is cleared before it was ever set, SecuritySetupIcon is still
                    // null when it is passed here.
                    mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
				}
			}
		}

        /// <summary>
        /// This method registers the control with the security manager.
        /// </summary>
        public virtual void RegisterSecurity()
        {
            mmUISecurityStrategy.RegisterSecureControl(this);
        }

        /// <summary>
        /// This method sets the control to the security access level
        /// 'AccessFull'.  AccessFull should be defined as full access
        /// to the control for adding, viewing, changing and deleting data.
        /// </summary>
        public virtual void SetAccessFull()
        {
            // Enabled and Visible are both set, so a control earlier hidden by SetAccessNone
            // becomes usable again.
            this.Enabled = true;
            this.Visible = true;
        }

        /// <summary>
        /// This method sets the control to the security access level
        /// 'AccessNone'.  AccessNone should be defined as no access
        /// to the control.
        /// </summary>
        public virtual void SetAccessNone()
        {
            // Only Visible is changed. Enabled keeps whatever value it had before.
            this.Visible = false;
        }

        /// <summary>
        /// This method sets the control to the security access level
        /// 'AccessReadOnly'.  AccessReadOnly should be defined as no
        /// add or delete capability, while allowing modifications to
        /// existing data.
        /// </summary>
        public virtual void SetAccessReadOnly()
        {
            // In this class read-only leaves the control enabled and visible, exactly like full
            // access. Locking is left to the tabs' contents.
            this.Enabled = true;
            this.Visible = true;
        }
        /// <summary>
        /// Stored for the localization contract only. Tab captions use OriginalTextValues instead.
        /// </summary>
        [Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string OriginalText
        {
            get { return _originalText; }
            set { _originalText = value; }
        }
        /// <summary>
        /// This routine localizes the control text
        /// </summary>
        /// <param name="languagePK">Language primary key</param>
        public virtual void LocalizeText(object languagePK)
        {
            string localizedText = null;
            // Each tab is translated from the text stored on its first pass and never from its
            // current caption. Translating an already translated caption would look up the wrong
            // key.
            foreach (UltraTab tab in this.Tabs)
            {
                // If this is the first time, save original value
                if (!OriginalTextValues.Contains(tab))
                {
                    // Save key/value pair for reversion
                    OriginalTextValues.Add(tab, tab.Text);
                    // On the first pass the caption shown now becomes the source text. A tab added
                    // later is captured whenever it first appears.
                    localizedText = tab.Text;
                }
                else
                {
                    localizedText = (string)OriginalTextValues[tab];
                }
                // Captions are always rebuilt from the stored source text, so switching languages
                // twice never compounds the translation.
                tab.Text = mmTextHelper.SetText(this, localizedText, languagePK);
            }
        }
        #endregion

        #region ImmLocalizeText Members
        void ImmLocalizeText.LocalizeText()
        {
            // The explicit interface member uses the language stored most recently, either at
            // registration or by LocalizeHandler.
            LocalizeText(CurrentLanguage);
        }
        #endregion

        #region ImmLocalizeToolTip Members
        /// <summary>
        /// Original localized tooltip text
        /// </summary>
        [Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string  OriginalToolTipText
        {
            get
            {
                return _originalToolTipText;
            }
            set
            {
                _originalToolTipText = value;
            }
        }

        /// <summary>
        /// Tooltip text (auto-localized)
        /// </summary>
        [Browsable(true), 
        DefaultValue(null), 
        Category("Appearance"), 
        Description("Tool tip text")]
        public virtual string  ToolTipText
        {
            get
            {
                return _toolTipText;
            }
            set
            {
                OriginalToolTipText = value;
                // The raw value is kept in OriginalToolTipText so the tooltip can be translated
                // again later. What is stored here is the result for the current language.
                _toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
            }
        }

        /// <summary>
        /// This method localizes the tooltip text.
        /// </summary>
        /// <param name="languagePK">The current language primary key</param>
        public virtual void LocalizeToolTipText(object languagePK)
        {
            string localizedText = null;
            // Same approach as LocalizeText, with a separate table, so that captions and tooltips
            // are each reverted to their own source.
            foreach (UltraTab tab in this.Tabs) 
            {
                // If this is the first time, save original value
                if (!OriginalToolTipValues.Contains(tab))
                {
                    // Save key/value pair for reversion
                    OriginalToolTipValues.Add(tab, tab.ToolTipText);
                    localizedText = tab.ToolTipText;
                }
                else
                {
                    localizedText = (string)OriginalToolTipValues[tab];
                }
                // SetText is used here, not SetToolTipText, because the result goes onto the tab
                // and not onto the control itself.
                tab.ToolTipText = mmTextHelper.SetText(this, localizedText, languagePK);
            }
        }
        #endregion

        #region ImmLocalizeable Members

        /// <summary>
        /// This property holds the current language primary key.  This primary
        /// key is used to localize control property values.
        /// </summary>
        [Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object CurrentLanguage
        {
            get { return _currentLanguage; }
            set { _currentLanguage = value; }
        }

        /// <summary>
        /// This property indicates whether or not the control should be localized.
        /// </summary>
        private bool _localize = true;
        [Description("Specifies if the control should be localized"),
        DefaultValue(true), 
        Browsable(true), 
        Category("Appearance")]
        public virtual bool Localize
        {
            get { return _localize; }
            set { _localize = value; }
        }

        /// <summary>
        /// This routine hooks the mmLanguage LocalizeRequest event.
        /// </summary>
        /// <param name="sender">mmLanguage localize event sender</param>
        /// <param name="e">mmLocalizeEventArgs</param>
        public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
        {
            // Set the current language
            CurrentLanguage = e.CurrentLanguage;

            // Update the messages
            LocalizeText(CurrentLanguage);
            // Tooltips are translated after captions. The two are independent, so the order does
            // not matter for the result.
            LocalizeToolTipText(CurrentLanguage);
        }

        /// <summary>
        /// This method handles the localize setup event raised by the form localizer.
        /// </summary>
        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
        {
            // Other setup types are ignored. Only Execute gathers the source strings.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
            {
                // The tables are filled only if no caption has been stored yet. Once LocalizeText
                // has run, the tooltip table has normally been filled by the matching tooltip
                // pass.
                if (OriginalTextValues.Count == 0)
                {
                    foreach (UltraTab tab in this.Tabs)
                    {
                        if (!OriginalTextValues.Contains(tab))
                        {
                            OriginalTextValues.Add(tab, tab.Text);
                        }
                        if (!OriginalToolTipValues.Contains(tab))
                        {
                            OriginalToolTipValues.Add(tab, tab.ToolTipText);
                        }
                    }
                }

                // Every tab's source tooltip is submitted, including null or empty ones, and so is
                // a text shared by several tabs.
                foreach (String key in OriginalToolTipValues.Values)
                {
                    e.MessageManager.AddLocalizeSetupText(key);
                }

                foreach (String key in OriginalTextValues.Values)
                {
                    e.MessageManager.AddLocalizeSetupText(key);
                }
            }
        }
        #endregion

        #region Event Handlers

        private void  mmUltraTabControl_Layout(object  sender, LayoutEventArgs e)
        {
            // Localized is never set to true in this class, so every layout pass translates again
            // from the stored source text. Repeating it gives the same result.
            if ((Localized == false) && mmAppBase.IsRunning && mmAppBase.Localize)
            {
                this.LocalizeText(CurrentLanguage);
                this.LocalizeToolTipText(CurrentLanguage);
            }
        }
        #endregion

	}
}
