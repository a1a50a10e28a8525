using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;
using System;
using System.Collections;
using System.Data;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
	/// <summary>
	/// Option set that takes part in UI security, simple data binding to a business object member
	/// (CheckedIndex by default), and localization. Each item's display text is translated, while
	/// the control's own tooltip is a single value.
	/// </summary>
	public class mmUltraOptionSet : UltraOptionSet, ImmUISecurity, 
        ImmBindingSimple, ImmLocalizeText, ImmLocalizeToolTip
    {
        #region Declarations

        /// <summary>
        /// Indicates if the control has been localized
        /// </summary>
        protected bool Localized = false;
        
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
        /// SecurityAccessLevel property.
        /// </summary>
        private mmSecurityAccessLevel _accessLevel = 
            mmSecurityAccessLevel.ReadOnly;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        
        #endregion

		#region Constructors and Destructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public mmUltraOptionSet() 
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

		/// <summary> Clean up any resources being used.  </summary>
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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.mmUltraOptionSet_Layout);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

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
        [Browsable(true), 
        DefaultValue(true), 
        Category("Data"),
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
        [Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual mmSecurityAccessLevel AccessLevel
        {
            get { return _accessLevel; }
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
            DefaultValue(null),
            Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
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
        [Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SecuritySetup
        {
            get { return _securitySetup; }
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
            // Visibility is restored before the control is enabled, which undoes either
            // SetAccessNone or SetAccessReadOnly.
            this.Visible = true;
            this.Enabled = true;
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
            this.Visible = true;
            // Unlike the tab control, read-only here disables the control, so the user can see the
            // choice but cannot change it.
            this.Enabled = false;
        }
        
        /// <summary>
        /// Binding source member/column: the business object member
        /// this control is bound to.
        /// </summary>
        private string _bindingSourceMember;
        [Category("Data"),
            Browsable(true),
            DefaultValue(""),
            Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
            Description("The source business object member to bind this control to.")]
        public virtual string BindingSourceMember
        {
            get { return _bindingSourceMember; }
            set
            {
                // Unbind/unregister, if the control is registered (so set)
                if (this._bindingSource != "" && _bindingSource != null)
                {
                    // Unregistering depends on BindingSource having a name. If BindingSource is
                    // set after the member, the earlier registration is not undone.
                    mmBindingStrategyBase.UnregisterBoundControl(this);
                }

                _bindingSourceMember = value;
                // Registers on every assignment, including an empty or null member.
                mmBindingStrategyBase.RegisterBoundControl(this);
            }
        }

        /// <summary>
        /// This property contains the name of the control data-bound property.
        /// </summary>
        private string _bindingProperty = "CheckedIndex";
        [Category("Data"),
            Browsable(true),
            DefaultValue("CheckedIndex"),
            Description("The control property to data bind.")]
        public virtual string BindingProperty
        {
            get { return _bindingProperty; }
            // Names the control property the binding strategy binds to. The default, CheckedIndex,
            // ties the data to the position of the chosen item.
            set { _bindingProperty = value; }
        }

        /// <summary>
        /// This method provides a standard way to register format 
        /// event handlers for a given binding.
        /// </summary>
        /// <param name="b">Binding object</param>
        public virtual void RegisterBindingFormatEventHandlers(Binding b)
        {
        }

        /// <summary>
        /// Indicates whether or not a binding flag has been set.
        /// </summary>
        private bool _bindingFlag = true;
        [Category("Data"),
        Browsable(true),
        DefaultValue(true),
            Description("Specifies if the control is automatically bound.")]
        public virtual bool BindingFlag
        {
            get { return _bindingFlag; }
            set { _bindingFlag = value; }
        }

        /// <summary>
        /// This is the databind event signature.  Note that the default signature
        /// includes System.EventArgs, but that this custom signature contains the
        /// mmBindDataEventArgs object.
        /// </summary>
        public virtual event mmBindDataDelegate BindData;

        /// <summary>
        /// This method raises the public BindData event, after
        /// the object has been bound.  This routine calls the
        /// simple binding strategy internally to perform the
        /// actual databinding operation.
        /// </summary>
        /// <param name="bindingSource"></param>
        /// <param name="e"></param>
        public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
        {
            // If the control is flagged for binding
            if (BindingFlag)
            {
                // Bind the control
                mmBindingStrategySimple.BindData(this, bindingSource, e);

                // Raised only when BindingFlag allowed binding and binding has finished, so
                // handlers see the bound value.
                if (BindData != null)
                {
                    // Post databinding actions can be taken here
                    BindData(this, new mmBindDataEventArgs(bindingSource));
                }
            }
        }

        /// <summary>
        /// This method is used by the Navigator to move to a given record pointer.
        /// </summary>
        public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
        {
            // Delegates entirely to the simple binding strategy, passing this control as the bound
            // control.
            return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
        }

        /// <summary>
        /// This method is a business object state change event handler.
        /// This routine handles transitional states like add, modify, delete 
        /// and update.  
        /// </summary>
        public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, 
            mmBusinessStateChangeEventArgs e)
        {
            // Add, modify, delete and update states are handled by the shared helper for simply
            // bound controls.
            mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
        }
        
        /// <summary>
        /// Name of the source business object class this control is bound to.
        /// </summary>
        private string _bindingSource;
        [Category("Data"),
        Browsable(true),
        DefaultValue(null), 
        Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
        Description("The name of the source business object class to bind this control.")]
        public virtual string BindingSource
        {
            get { return _bindingSource; }
            // Changing the source does not re-register the binding. Only setting
            // BindingSourceMember does that.
            set { _bindingSource = value; }
        }

        /// <summary>
        /// Original localized tooltip text
        /// </summary>
        private string _originalToolTipText;
        [Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string OriginalToolTipText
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
        private string _toolTipText;
        [Browsable(true), 
        DefaultValue(null), 
        Category("Appearance"), 
        Description("Tool tip text")]
        public virtual string ToolTipText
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
        /// Localize tooltip text
        /// </summary>
        /// <param name="languagePK"></param>
        public virtual void LocalizeToolTipText(object languagePK)
        {
            // Always translates from OriginalToolTipText, never from the value already translated,
            // so repeated language switches stay correct.
            _toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
        }
        #endregion

        #region ImmLocalizeable Members

        /// <summary>
        /// Current language primary key
        /// </summary>
        private object _currentLanguage;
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
            // Item texts are translated first and then the control tooltip. The two are
            // independent.
            LocalizeToolTipText(CurrentLanguage);
        }

        /// <summary>
        /// Hashtable that contains option items and original item text values
        /// </summary>
        protected Hashtable OriginalTextValues = new Hashtable();

        /// <summary>
        /// This method allows custom processing of any setup requirements specific
        /// to this localize control.  This event will be raised if the setup
        /// flag has been set when FormLocalizeMessages is run.  Use this method to
        /// distinguish between static text to be localized, message keys that have already
        /// been set, and to add the localized setup text to the mmMessages collection
        /// by calling: AddLocalizeSetupText, as show below.  This method should examine
        /// the mmLocalizeSetupEventArgs LocalizeSetupType property for a custom
        /// setup task.
        /// </summary>
        /// <param name="sender">Sender of the event (mmLanguage)</param>
        /// <param name="e">mmLocalizeSetupEventArgs contain setup event arguments</param>
        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
        {
            // If this is being setup
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
            {
                // If this is the first pass, store item text for reversion
                if (OriginalTextValues.Count == 0)
                {
                    // For each item
                    foreach (ValueListItem tab in this.Items)
                    {
                        // If this is the first time, save original value
                        if (!OriginalTextValues.Contains(tab))
                        {
                            // Save key/value pair for reversion
                            OriginalTextValues.Add(tab, tab.DisplayText);
                        }
                    }
                }

                // Add the localized texts to the object
                e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);

                // Add localized text to the management object
                foreach (string key in OriginalTextValues.Values)
                {
                    // Every item's source text is submitted, together with the single tooltip
                    // submitted above, even when that tooltip is null.
                    e.MessageManager.AddLocalizeSetupText(key);
                }
            }
        }

        /// <summary>
        /// Original localized text
        /// </summary>
        private string _originalText;
        [Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string OriginalText
        {
            get { return _originalText; }
            set { _originalText = value; }
        }

        /// <summary>
        /// This routine localizes the control text using the current language
        /// </summary>
        public virtual void LocalizeText()
        {
            // Uses the language stored most recently, either at registration or by
            // LocalizeHandler.
            LocalizeText(CurrentLanguage);
        }

        /// <summary>
        /// This routine localizes the control text
        /// </summary>
        /// <param name="languagePK">Language primary key</param>
        public virtual void LocalizeText(object languagePK)
        {
            string localizedText = null;
            // Each item is translated from the text stored on its first pass and never from its
            // current DisplayText. Translating an already translated text would look up the wrong
            // key.
            foreach (ValueListItem tab in this.Items)
            {
                // If this is the first time, save original value
                if (!OriginalTextValues.Contains(tab))
                {
                    // Save key/value pair for reversion
                    OriginalTextValues.Add(tab, tab.DisplayText);
                    // On the first pass the text shown now becomes the source text. An item added
                    // later is captured whenever it first appears.
                    localizedText = tab.DisplayText;
                }
                else
                {
                    localizedText = (string)OriginalTextValues[tab];
                }
                // DisplayText is always rebuilt from the stored source text, so the item's data
                // value is left as it was and the CheckedIndex binding is not affected.
                tab.DisplayText = mmTextHelper.SetText(this, localizedText, languagePK);
            }
        }
        #endregion

        #region Event Handlers

        private void mmUltraOptionSet_Layout(object sender, LayoutEventArgs e)
        {
            // Localized is never set to true in this class, so every layout pass translates again
            // from the stored source text. Repeating it gives the same result.
            if ((Localized == false) && mmAppBase.IsRunning && mmAppBase.Localize)
            {
                LocalizeText(CurrentLanguage);
                LocalizeToolTipText(CurrentLanguage);
            }
        }

        #endregion
	}
}
