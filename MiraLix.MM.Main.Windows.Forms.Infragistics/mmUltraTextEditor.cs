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
    /// Subclass of UltraTextEditor
    /// </summary>
    public class mmUltraTextEditor : UltraTextEditor, ImmBindingSimple, ImmUISecurity, ImmLocalizeToolTip
    {
        #region Instance variables

        /// <summary>
        /// Starts at the enum's default value because no initializer is given here, unlike the
        /// check editor and month view, which start at Full.
        /// </summary>
        private mmSecurityAccessLevel _accessLevel;
        private Guid _controlID;
        /// <summary>
        /// Holds the icon returned when setup mode is turned on, so the same icon can be handed
        /// back when setup mode is turned off.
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

        #endregion

        #region Constructor and disposal

        /// <summary>
        /// Constructor
        /// </summary>
        public mmUltraTextEditor()
        {
            // Runs before localization registration so the components container exists before the
            // control is handed to the localization strategy.
            InitializeComponent();

            // Registers only at run time with localization switched on, so in the designer or with
            // localization off CurrentLanguage stays null.
            if (mmAppBase.IsRunning && mmAppBase.Localize)
            {
                // The registration call returns the language this control starts in, and later
                // tooltip text is localized against it.
                CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on an explicit dispose, not from the finalizer
            // path, and the base class is always disposed last.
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
            // Routes the form's setup flag through the SecuritySetup setter so the icon is added
            // or removed, rather than only storing the flag.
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
                // The field is stored before the helper runs, so the helper sees the new level if
                // it reads AccessLevel back.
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
                // Every assignment registers the control again with the security strategy,
                // including designer deserialization and repeated sets of the same ID.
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
                // Each true adds an icon and overwrites the stored reference, so setting true
                // twice without a false in between leaves only the last icon reachable for
                // removal.
                _securitySetup = value;
                if (value)
                {
                    SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
                }
                else
                {
                    // Passes whatever icon is stored, which is null if setup mode was never turned
                    // on.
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
            // Unlike the check editor and month view, read-only here keeps the editor enabled and
            // uses ReadOnly instead, so the text stays selectable.
            this.Enabled = true;
            this.Visible = true;
            this.ReadOnly = false;
        }

        /// <summary>
        /// Method to set access none
        /// </summary>
        public virtual void SetAccessNone()
        {
            // Only hides the control; Enabled and ReadOnly keep their previous values until full
            // or read-only access is set again.
            this.Visible = false;
        }

        /// <summary>
        /// Method to access readonly
        /// </summary>
        public virtual void SetAccessReadOnly()
        {
            // Enabled is set to true so that a control that was disabled earlier becomes readable
            // again.
            this.Enabled = true;
            this.Visible = true;
            this.ReadOnly = true;
        }

        /// <summary>
        /// Design time property:
        /// The source business object member to bind this control to.
        /// </summary>
        [Browsable(true),
        Category("Data"),
        Description("The source business object member to bind this control to."),
        DefaultValue(""),
        Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual string BindingSourceMember
        {
            get { return _bindingSourceMember; }
            set
            {
                // Unregisters only when a binding source name is already set; an unbind with no
                // source could not have been registered in the first place.
                if (_bindingSource != "" && _bindingSource != null)
                {
                    mmBindingStrategyBase.UnregisterBoundControl(this);
                }

                // The member is stored before registering again, so the binding strategy picks up
                // the new member name.
                _bindingSourceMember = value;

                // Registers on every set, even when BindingSource is null or empty.
                mmBindingStrategyBase.RegisterBoundControl(this);
            }
        }

        /// <summary>
        /// Text is the default property bound, and it must match the DefaultValue attribute below
        /// so the designer does not serialize it.
        /// </summary>
        private string _bindingProperty = "Text";

        /// <summary>
        /// Design time property:
        /// The control property to data bind.
        /// </summary>
        [Browsable(true),
        Category("Data"),
        Description("The control property to data bind."),
        DefaultValue("Text")]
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
            // When BindingFlag is false, neither the strategy binding nor BindData subscribers
            // run.
            if (BindingFlag)
            {
                mmBindingStrategySimple.BindData(this, bindingSource, e);
                // Subscribers are notified only after the strategy has bound the control, so
                // handlers see the bound state.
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

            // Delegates row positioning to the simple binding strategy; the returned row view is
            // passed back unchanged.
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
        public virtual event mmBindDataDelegate BindData
        {
            // Explicit accessors keep subscribers in the private delegate that OnBindData invokes.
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
        DefaultValue((string)null),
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
                // Keeps the untranslated tooltip text so it can be translated again whenever the
                // language changes.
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
                // The source text is saved before translation, so LocalizeToolTipText can later
                // work from the original rather than from an already translated string.
                this.OriginalToolTipText = value;
                // Translates into CurrentLanguage, which is null until the constructor has
                // registered the control for localization.
                _toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);
            }
        }

        /// <summary>
        /// Localizes the tool tip text into the specified language
        /// </summary>
        public virtual void LocalizeToolTipText(object languagePK)
        {
            // Always translates from OriginalToolTipText, so switching languages repeatedly does
            // not compound translations.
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
            // The language is stored first, so the tooltip is translated into the new language and
            // later ToolTipText sets use it too.
            CurrentLanguage = e.CurrentLanguage;
            this.LocalizeToolTipText(this.CurrentLanguage);
        }

        /// <summary>
        /// Method for localization setup
        /// </summary>
        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
        {
            // Only the Detail setup type contributes the tooltip text; other setup types add
            // nothing from this control.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
            {
                e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
            }
        }
        #endregion
    }
}
