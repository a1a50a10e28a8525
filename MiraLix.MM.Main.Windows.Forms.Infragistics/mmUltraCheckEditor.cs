using System;
using System.ComponentModel;
using System.Data;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;

using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
    /// <summary>
    /// Subclass of UltraCheckEditor
    /// </summary>
    public class mmUltraCheckEditor : UltraCheckEditor, ImmUISecurity, ImmBindingSimple, ImmLocalizeToolTip
    {
        #region Instance variables

        /// <summary>
        /// Holds the icon from AddSecurityIcon so the same instance can be passed to
        /// RemoveSecurityIcon.
        /// </summary>
        protected mmSecuritySetupIcon SecuritySetupIcon;
        private bool _securitySetup;

        private string _bindingSourceMember;

        private mmBindDataDelegate mmBindDataEvent;
        private string _bindingSource;

        private string _originalToolTipText;
        private string _toolTipText;

        private object _currentLanguage;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Starts with full access and an empty ID, unlike the text editor, which has no
        /// initializer.
        /// </summary>
        private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full;
        private Guid _controlID = Guid.Empty;

        #endregion

        #region Constructor and disposal

        /// <summary>
        /// Constructor
        /// </summary>
        public mmUltraCheckEditor()
        {
            InitializeComponent();

            // Registers only at run time with localization on; otherwise CurrentLanguage stays
            // null.
            if (mmAppBase.IsRunning && mmAppBase.Localize)
            {
                CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

        #region Instance public properties

        /// <summary>
        /// Designtime property:
        /// Specifies if the control is automatically disabled when bound to an
        /// empty table, and enabled when bound to a table containing data
        /// (while respecting security state).
        /// Default = true.
        /// </summary>
        [Browsable(true),
        Category("Data"),
        Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state)."),
        DefaultValue(true)]
        public virtual bool AutoSetEnabled
        {
            get { return _autoSetEnabled; }
            set { _autoSetEnabled = value; }
        }
        private bool _autoSetEnabled = true;

        /// <summary>
        /// Occurs when the application has finisehd processing all tasks on a form
        /// </summary>
        public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
        {
            this.SecuritySetup = e.SetupFlag;
        }

        /// <summary>
        /// Security access level of the control
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual mmSecurityAccessLevel AccessLevel
        {
            get { return _accessLevel; }
            set
            {
                // The field is stored before the helper applies the level.
                _accessLevel = value;
                mmUIHelper.SetSecurityAccessLevel(this, value);
            }
        }

        /// <summary>
        /// Design time property:
        /// Unique security control ID.
        /// </summary>
        [Browsable(true),
        Category("Security"),
        Description("Unique security control ID."),
        DefaultValue((string)null),
        Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual Guid ControlID
        {
            get { return _controlID; }
            set
            {
                // Every assignment registers the control again with the security strategy.
                _controlID = value;
                this.RegisterSecurity();
            }
        }

        /// <summary>
        /// Specifies if the control is in security setup mode
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SecuritySetup
        {
            get { return _securitySetup; }
            set
            {
                // A second true in a row replaces the stored icon; false removes the stored icon,
                // which is null if setup mode was never on.
                _securitySetup = value;
                if (value)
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
        /// Registers the control with the security strategy
        /// </summary>
        public virtual void RegisterSecurity()
        {
            mmUISecurityStrategy.RegisterSecureControl(this);
        }

        /// <summary>
        /// Method to set access full
        /// </summary>
        public virtual void SetAccessFull()
        {
            // Full access undoes both the hidden and the disabled state.
            this.Visible = true;
            this.Enabled = true;
        }

        /// <summary>
        /// Method to set access none
        /// </summary>
        public virtual void SetAccessNone()
        {
            // Only hides the control; Enabled keeps its previous value.
            this.Visible = false;
        }

        /// <summary>
        /// Method to access readonly
        /// </summary>
        public virtual void SetAccessReadOnly()
        {
            // Read-only is shown as visible but disabled, so the check state cannot be toggled.
            this.Visible = true;
            this.Enabled = false;
        }

        /// <summary>
        /// Design time property:
        /// The source business object member to bind this control.
        /// </summary>
        [Browsable(true),
        Category("Data"),
        Description("The source business object member to bind this control."),
        DefaultValue(""),
        Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual string BindingSourceMember
        {
            get { return _bindingSourceMember; }
            set
            {
                // Unregisters only when a binding source name is already set.
                if (_bindingSource != "" && _bindingSource != null)
                {
                    mmBindingStrategyBase.UnregisterBoundControl(this);
                }

                // The member is stored before registering again, so the strategy sees the new
                // name.
                _bindingSourceMember = value;

                mmBindingStrategyBase.RegisterBoundControl(this);
            }
        }

        /// <summary>
        /// Checked is the default bound property, and it must match the DefaultValue attribute
        /// below.
        /// </summary>
        private string _bindingProperty = "Checked";

        /// <summary>
        /// Design time property:
        /// The control property to data bind.
        /// </summary>
        [Browsable(true),
        Category("Data"),
        Description("The control property to data bind."),
        DefaultValue("Checked")]
        public virtual string BindingProperty
        {
            get { return _bindingProperty; }
            set
            {
                _bindingProperty = value;
            }
        }

        /// <summary>
        /// Registers format event handlers for the specified binding
        /// </summary>
        public virtual void RegisterBindingFormatEventHandlers(Binding b)
        {
        }

        /// <summary>
        /// Occurs when the control is bound
        /// </summary>
        public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
        {
            // When BindingFlag is false, neither binding nor BindData subscribers run.
            if (BindingFlag)
            {
                mmBindingStrategySimple.BindData(this, bindingSource, e);
                // Subscribers are raised only after the strategy has bound the control.
                if (mmBindDataEvent != null)
                {
                    mmBindDataEvent(this, new mmBindDataEventArgs(bindingSource));
                }
            }
        }

        /// <summary>
        /// Method to implement navigate functionality
        /// </summary>
        public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
        {
            DataRowView info;

            info = mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);

            return info;
        }

        private bool _bindingFlag = true;

        /// <summary>
        /// Specifies if the control is automatically bound.
        /// Default = true.
        /// </summary>
        [Browsable(true),
        Category("Data"),
        Description("Specifies if the control is automatically bound."),
        DefaultValue(true)]
        public virtual bool BindingFlag
        {
            get { return _bindingFlag; }
            set { _bindingFlag = value; }
        }

        /// <summary>
        /// Event delegate to invoke handlers when the control data is bound.
        /// </summary>
        public event mmBindDataDelegate BindData
        {
            // Unlike the text editor, this event is not virtual, so subclasses cannot override the
            // accessors.
            add
            {
                mmBindDataEvent += value;
            }
            remove
            {
                mmBindDataEvent -= value;
            }
        }

        /// <summary>
        /// Occurs when the business object's state changes
        /// </summary>
        public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
        {
            mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
        }

        /// <summary>
        /// Design time property:
        /// The name of the source business object class to bind this control.
        /// </summary>
        [Browsable(true),
        Category("Data"),
        Description("The name of the source business object class to bind this control."),
        DefaultValue(""),
        Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual string BindingSource
        {
            get { return _bindingSource; }
            set { _bindingSource = value; }
        }

        /// <summary>
        /// Holds the localized text of the tooltip
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string OriginalToolTipText
        {
            get { return _originalToolTipText; }

            set
            {
                _originalToolTipText = value;

            }
        }

        /// <summary>
        /// Design time property:
        /// Tool tip text
        /// </summary>
        [Browsable(true),
        Category("Appearance"),
        Description("Tool tip text"),
        DefaultValue((string)null)]
        public virtual string ToolTipText
        {
            get { return _toolTipText; }
            set
            {
                // The source text is stored before translation so it can be translated again
                // later.
                this.OriginalToolTipText = value;
                _toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);
            }
        }

        /// <summary>
        /// Localizes the tool tip text into the specified language
        /// </summary>
        public virtual void LocalizeToolTipText(object languagePK)
        {
            // Always translates from the original text, never from the already translated one.
            _toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText, languagePK);
        }

        /// <summary>
        /// Specifies the current language for the tool tip
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object CurrentLanguage
        {
            get { return _currentLanguage; }

            set
            {
                _currentLanguage = value;

            }
        }

        /// <summary>
        /// Design time property:
        /// Specifies if the control should be localized
        /// Default = true.
        /// </summary>
        [Browsable(true),
        Category("Appearance"),
        Description("Specifies if the control should be localized"),
        DefaultValue(true)]
        public virtual bool Localize
        {
            get { return _localize; }
            set
            {
                _localize = value;
            }
        }

        private bool _localize = true;

        /// <summary>
        /// Method for handling localization
        /// </summary>
        public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
        {
            // The language is stored before translating, so later ToolTipText sets use it.
            CurrentLanguage = e.CurrentLanguage;
            this.LocalizeToolTipText(this.CurrentLanguage);
        }

        /// <summary>
        /// Method for localization setup
        /// </summary>
        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
        {
            // Only the form setup pass reports the tooltip text.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
            {
                e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
            }
        }

        #endregion
    }
}
