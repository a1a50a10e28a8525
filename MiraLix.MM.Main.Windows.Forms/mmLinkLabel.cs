/*
 * Link label that takes part in the framework's data binding, UI security and tool-tip
 * localization. Binding runs through mmBindingStrategySimple: setting BindingSourceMember
 * registers the control, OnBindData binds it and then raises BindData, and StateChangeHandler
 * passes state changes to mmUIHelper. Security runs through mmUISecurityStrategy, which ControlID,
 * SecuritySetup and the SetAccess methods feed. Localization keeps the untranslated tool tip in
 * OriginalToolTipText, so each language change can rebuild the shown text from it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Runtime.CompilerServices;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization ;


namespace MiraLix.MM.Main.Windows.Forms
{
    [ToolboxBitmap(typeof(System.Windows.Forms.LinkLabel))]
    public class mmLinkLabel : System.Windows.Forms.LinkLabel, 
        ImmBindingSimple, 
        ImmUISecurity, 
        ImmLocalizeToolTip, ImmLocalizeable
    {

        public mmLinkLabel()
            : base()
        {
            // Registration happens only while the application is running with localization on. At
            // design time, or with localization off, CurrentLanguage stays null.
            if (mmAppBase.IsRunning && mmAppBase.Localize)
                this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);

        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        #region Auto set state properties

        private bool _autoSetEnabled = true;

        [Browsable(true),
        DefaultValue(true),
        Category("Data"),
        Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state)."),
        ]
        public virtual bool AutoSetEnabled
        {
            get
            {
                return _autoSetEnabled;
            }
            set
            {
                _autoSetEnabled = value;
            }
        }

        #endregion

        #region "Security Implementation"

        public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
        {
            // The form's flag goes through the SecuritySetup setter, so turning it on or off also
            // adds or removes the setup icon.
            this.SecuritySetup = e.SetupFlag;
        }

        private mmSecurityAccessLevel _accessLevel;

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual mmSecurityAccessLevel AccessLevel
        {
            get
            {
                return _accessLevel;
            }
            set
            {
                _accessLevel = value;
                // Every assignment, even of the same level, is passed to mmUIHelper, which applies
                // it to this control.
                mmUIHelper.SetSecurityAccessLevel(this, value);
            }
        }

        /// <summary>
        /// Guid.Empty means there is no security ID, and mmUISecurityStrategy.RegisterSecureControl
        /// skips controls whose ID is empty.
        /// </summary>
        private System.Guid _controlID = System.Guid.Empty;

        [Description("Unique security control ID."),
        Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
        DefaultValue(null),
        Browsable(true),
        Category("Security")]
        public virtual System.Guid ControlID
        {
            get { return _controlID; }
            set
            {
                _controlID = value;
                // Registration runs on every assignment. The strategy returns at once unless the
                // application is running with security enabled and the ID is not empty.
                this.RegisterSecurity();
            }
        }

        /// <summary>
        /// Holds the icon created when setup mode is turned on, so that the same instance can be
        /// removed later.
        /// </summary>
        protected mmSecuritySetupIcon SecuritySetupIcon;

        private bool _securitySetup = false;

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SecuritySetup
        {
            get
            {
                return _securitySetup;
            }
            set
            {
                _securitySetup = value;
                // Setting false before any icon was added passes null, which RemoveSecurityIcon
                // ignores.
                if (value)
                    SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
                else
                    mmUISecurityStrategy.RemoveSecurityIcon(this.SecuritySetupIcon, this);
            }
        }

        public virtual void RegisterSecurity()
        {
            mmUISecurityStrategy.RegisterSecureControl(this);
        }

        /// <summary>
        ///  Unlock the object for a user with security full permission.
        /// </summary>
        public virtual void SetAccessFull()
        {
            this.Enabled = true;
            this.Visible = true;
        }

        /// <summary>
        /// Deny user access
        /// </summary>
        public virtual void SetAccessNone()
        {
            // Only Visible is cleared, and Enabled is left as it was.
            this.Visible = false;
        }

        /// <summary>
        /// Lock-down the object for a user with security read-only permission.
        /// </summary>
        public virtual void SetAccessReadOnly()
        {
            this.Enabled = true;
            this.Visible = true;
        }

        #endregion

        #region Data binding implementation

        private bool _bindingFlag = true;

        [Browsable(true),
        DefaultValue(true),
        Category("Data"),
        Description("Specifies if the control is automatically bound.")
        ]
        public bool BindingFlag
        {
            set { _bindingFlag = value; }
            get { return _bindingFlag; }
        }

        [Browsable(true),
        Category("Data"),
        Editor(typeof(mmBindingSourceTypeEditor), typeof(UITypeEditor)),
        DefaultValue(""),
        Description("The name of the source business object class to bind this control.")]
        public virtual string BindingSource
        {
            set { _bindingSource = value; }
            get { return _bindingSource; }
        }
        private string _bindingSource;

        public event mmBindDataDelegate BindData;

        public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
        {
            // When BindingFlag is false, both the binding and the BindData event are skipped.
            if (this.BindingFlag)
            {
                mmBindingStrategySimple.BindData((ImmBindingSimple)this, bindingSource, e);

                // The delegate is copied to a local so that a handler removed between the null
                // check and the call cannot cause a null reference.
                mmBindDataDelegate bindHandlers = this.BindData;
                if (bindHandlers != null)
                    bindHandlers(this, new mmBindDataEventArgs(bindingSource));
            }
        }

        public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
        {
            // Navigation is left wholly to mmBindingStrategySimple. It receives the binding
            // context, this control and the requested position, and returns the resulting row
            // view.
            return mmBindingStrategySimple.NavigateData(bindingContext, (ImmBindingSimple)this, bizObj, navPosition);
        }

        public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
        {
            mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
        }

        private string _bindingSourceMember;

        [Description("The source business object member to bind this control."),
        Category("Data"),
        Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(UITypeEditor)),
        DefaultValue(""),
        Browsable(true)]
        public string BindingSourceMember
        {
            set
            {
                // The next two lines ARE supposed to be reversed.
                if (this._bindingSource != "" && this._bindingSource != null)
                    mmBindingStrategyBase.UnregisterBoundControl(this);

                // Unregistering happens before this assignment, so the strategy still sees the old
                // member. Registration afterwards runs whether or not a BindingSource is set.
                _bindingSourceMember = value;

                mmBindingStrategyBase.RegisterBoundControl(this);
            }
            get { return _bindingSourceMember; }
        }

        /// <summary>
        /// Defaults to Text, so the label's caption is what gets bound unless another property name
        /// is given.
        /// </summary>
        private string _bindingProperty = "Text";

        [Category("Data"),
        Browsable(true),
        DefaultValue("Text"),
        Description("The control property to data bind.")]
            public string BindingProperty
        {
            set { _bindingProperty = value; }
            get { return _bindingProperty; }
        }

        /// <summary>
        /// Empty here. Derived classes can override it to attach handlers to the Binding passed in,
        /// such as its Format and Parse events.
        /// </summary>
        public virtual void RegisterBindingFormatEventHandlers(Binding b)
        {
            // To be overridden
        }

        #endregion

        #region "Globalization"

        #region "ToolTip Localization"

        /// <summary>
        /// Holds the untranslated tool tip as last assigned. It is the source for every later
        /// translation and the text reported during localization setup.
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

        private string _toolTipText;

        [DefaultValue(null),
        Category("Appearance"),
        Description("Tool tip text"),
        Browsable(true)]
        public virtual string ToolTipText
        {
            get
            {
                return _toolTipText;
            }

            set
            {
                this.OriginalToolTipText = value;
                // The original is saved before translating, so a later LocalizeToolTipText call
                // translates the same source into a new language instead of translating an already
                // translated string.
                _toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);
            }

        }

        /// <summary>
        /// Rebuilds the shown tool tip for the given language key from OriginalToolTipText rather
        /// than from _toolTipText, so repeated language switches never compound translations.
        /// CurrentLanguage is not changed here.
        /// </summary>
        public virtual void LocalizeToolTipText(object languagePK)
        {
            _toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText, languagePK);
        }

        #endregion

        #region "ImmLocalizeable"

        object _currentLanguage;

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object CurrentLanguage
        {
            set
            {
                _currentLanguage = value;
            }
            get
            {
                return _currentLanguage;
            }
        }

        private bool _localize = true;

        [Description("Specifies if the control should be localized"),
        Category("Appearance"),
        Browsable(true),
        DefaultValue(true),
        ]
        public virtual bool Localize
        {
            get
            {
                return _localize;
            }
            set
            {
                _localize = value;
            }
        }

        public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
        {
            // The language is stored before localizing, so CurrentLanguage matches the text the
            // control shows.
            this.CurrentLanguage = e.CurrentLanguage;
            this.LocalizeToolTipText(this.CurrentLanguage);
        }

        // Subscribed when form is constructed
        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
        {
            // Only the LocalizeForm setup type adds anything, and what it adds is the untranslated
            // tool tip, not the shown text.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
                e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
        }

        #endregion

        #endregion


    }
}
