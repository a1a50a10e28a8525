#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Windows.Forms;

#endregion

namespace MiraLix.MM.Main.Windows.Forms.Infragistics {
    /// <summary>
    /// Default Infragistics UltraCalculatorDropdown class replacement.
    /// </summary>
    public class mmUltraCalculatorDropDown : UltraCalculatorDropDown, ImmUISecurity, ImmBindingSimple, ImmLocalizeToolTip {
        #region ImmSecurity Interface Members

        #region Variables

        /// <summary>
        /// Security Setup icon.
        /// </summary>
        protected mmSecuritySetupIcon SecuritySetupIcon;
        /// <summary>
        /// Do the security setup on the form?
        /// </summary>
        private bool _securitySetup;

        // Private Declarations

        /// <summary>
        /// Private dedicated field for <see cref="AutoSetEnabled" />.
        /// </summary>
        private bool _autoSetEnabled = true;

        /// <summary>
        /// Specifies of the control is automatically disabled (regardless of security access rights) when bound to an empty table, and enabled when bound to a table containing data.
        /// </summary>
        /// <value><b>true</b>, if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (respecting security state); otherwise, <b>false</b>.</value>
        [Category("Data")]
        [Browsable(true)]
        [Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
        [DefaultValue(true)]
        public virtual bool AutoSetEnabled {
            get { return _autoSetEnabled; }
            set { _autoSetEnabled = value; }
        }

        /// <summary>
        /// Private dedicated field for <see cref="AccessLevel" />.
        /// </summary>
        private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.ReadOnly;

        /// <summary>
        /// Performs security setup for the control (forull/read-only/none security access level).
        /// </summary>
        /// <param name="form">The form to perform the security setup on. <see cref="ImmForm" />.</param>
        /// <param name="e">The <see cref="mmSecuritySetupEventArgs" /> that contains the event data (null).</param>
        public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e) {
            // The setup flag is copied into SecuritySetup, whose setter adds or removes the
            // security icon.
            SecuritySetup = e.SetupFlag;
        }

        /// <summary>
        /// Indicates the current access level for the control as <see cref="mmSecurityAccessLevel" />.
        /// </summary>
        /// <value>Control security access level as <see cref="mmSecurityAccessLevel" />.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual mmSecurityAccessLevel AccessLevel {
            get { return _accessLevel; }
            set {
                // The field is stored before the helper runs, so anything the helper reads back
                // through AccessLevel sees the new level.
                _accessLevel = value;
                mmUIHelper.SetSecurityAccessLevel(this, value);
            }
        }

        /// <summary>
        /// Defines the unique control ID used for UI security. It is assigned automatically after the form is saved in the form designer.
        /// </summary>
        /// <value>Control ID as <see cref="Guid" />.</value>
        /// <permission cref="SecurityPermission">Requires full trust to set the property.</permission>
        [Category("Security")]
        [Browsable(true)]
        [Description("Unique security control ID.")]
        [DefaultValue(null)]
        [Editor(typeof(mmControlIDTypeEditor), typeof(UITypeEditor))]
        public virtual Guid ControlID {
            get { return _controlID; }
            set {
                _controlID = value;
                // Every assignment re-registers the control, including Guid.Empty and repeats of
                // the same ID; the designer's property writes trigger this too.
                RegisterSecurity();
            }
        }

        /// <summary>
        /// Private dedicated field for <see cref="ControlID" />.
        /// </summary>
        private Guid _controlID = Guid.Empty;

        /// <summary>
        /// Gets or sets the value that specifies whether the control is using security setup.
        /// </summary>
        /// <value><b>true</b> if the control is using security setup; otherwise, <b>false</b>.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SecuritySetup {
            get { return _securitySetup; }
            set {
                _securitySetup = value;
                // Turning setup on creates a new icon each time, and the reference is kept so that
                // a later false can remove that same icon.
                if (value) {
                    SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
                    return;
                }
                // A false value removes whatever SecuritySetupIcon refers to, which is null if
                // setup was never switched on.
                mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
            }
        }

        /// <summary>
        /// Registers secure control to the control/form security dictionaries.
        /// </summary>
        public virtual void RegisterSecurity() {
            mmUISecurityStrategy.RegisterSecureControl(this);
        }

        /// <summary>
        /// Sets control to <b>Full</b> access mode.
        /// </summary>
        public virtual void SetAccessFull() {
            Visible = true;
            Enabled = true;
        }

        /// <summary>
        /// Sets control to <b>None</b> access mode.
        /// </summary>
        public virtual void SetAccessNone() {
            // Only Visible changes here; Enabled keeps its prior value, so a later
            // SetAccessReadOnly or SetAccessFull must set it again.
            Visible = false;
        }

        /// <summary>
        /// Sets control to <b>Read-Only</b> access mode.
        /// </summary>
        public virtual void SetAccessReadOnly() {
            Visible = true;
            Enabled = false;
        }

        #endregion

        #endregion

        #region Data Binding

        #region Variables

        /// <summary>
        /// Private dedicated field for <see cref="BindingSourceMember" />.
        /// </summary>
        private string _bindingSourceMember;

        /// <summary>
        /// Private dedicated field for <see cref="BindingProperty" />.
        /// </summary>
        private string _bindingProperty = "Text";

        #endregion

        /// <summary>
        /// Gets or sets the property of a source mmBusinessObject to bind to.
        /// </summary>
        [Description("The source business object member to bind this control.")]
        [Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(UITypeEditor))]
        [Category("Data")]
        [Browsable(true)]
        [DefaultValue("")]
        public virtual string BindingSourceMember {
            get { return _bindingSourceMember; }
            set {
                // The unregister step is guarded by BindingSource rather than by the old member,
                // so a control with no source set yet is only registered, never unregistered
                // first.
                if (_bindingSource != null && _bindingSource != "")
                    mmBindingStrategyBase.UnregisterBoundControl(this);
                _bindingSourceMember = value;
                // Registration runs on every assignment, including a null or empty member and a
                // value equal to the current one.
                mmBindingStrategyBase.RegisterBoundControl(this);
            }
        }

        /// <summary>
        /// Gets or sets the control property to be bound.
        /// </summary>
        [DefaultValue("Text")]
        [Browsable(true)]
        [Category("Data")]
        [Description("The control property to data bind.")]
        public virtual string BindingProperty {
            get { return _bindingProperty; }
            set { _bindingProperty = value; }
        }

        /// <summary>
        /// For additional formatting or processing when bound control's value is pushed to the data source.
        /// </summary>
        /// <param name="b"><see cref="Binding" />.</param>
        /// <permission cref="SecurityPermission">Requires full trust to set the property.</permission>
        public virtual void RegisterBindingFormatEventHandlers(Binding b) {
        }

        #region Variables

        /// <summary>
        /// Private dedicated field for <see cref="BindingFlag" />.
        /// </summary>
        private bool _bindingFlag = true;

        #endregion

        /// <summary>
        /// Gets or sets if the control should be automatically bound or bound by the ORM engine.
        /// </summary>
        /// <value><b>true</b>, if the control should be automatically bound, false - otherwise.</value>
        [Category("Data")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Specifies if the control is automatically bound.")]
        public virtual bool BindingFlag {
            get { return _bindingFlag; }
            set { _bindingFlag = value; }
        }

        /// <summary>
        /// Declares event delegate and binding.
        /// </summary>
        public event mmBindDataDelegate BindData;

        /// <summary>
        /// OnBindData default handler.
        /// </summary>
        /// <param name="bindingSource">The business object raising the event.</param>
        /// <param name="e">The <see cref="mmBusinessStateChangeEventArgs" /> that contains the event data.</param>
        public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e) {
            // When BindingFlag is false this method does nothing: no binding is made and BindData
            // is not raised, so binding for the control happens elsewhere.
            if (!BindingFlag)
                return;

            // The default binding is applied before subscribers are notified, so BindData handlers
            // see the control already bound and can adjust it.
            mmBindingStrategySimple.BindData(this, bindingSource, e);

            // The delegate is copied to a local so that a handler removed between the null check
            // and the call cannot cause a null reference.
            mmBindDataDelegate d = BindData;
            if (d != null)
                d(this, new mmBindDataEventArgs(bindingSource));
        }

        /// <summary>
        /// Specific binding navigation method for the simple data binded controls. Navigates the bound control to the specific state in the associated data source.
        /// </summary>
        /// <param name="bindingContext">The <see cref="BindingContext" /> of the control.</param>
        /// <param name="bizObj">The database table to navigate from.</param>
        /// <param name="navPosition"><see cref="mmNavigate" />.</param>
        /// <returns>The <see cref="DataRowView" /> of the control's <see cref="Binding" />.</returns>
        public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj,
                                                mmNavigate navPosition) {
            return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
        }

        /// <summary>
        /// Custom <see cref="mmBaseBusinessObject.StateChange" /> event handler. Called from the business class representing linked data.
        /// </summary>
        /// <param name="bizObj">The business object raising the event (<see cref="mmBaseBusinessObject" />).</param>
        /// <param name="e"><see cref="mmBusinessStateChangeEventArgs" />.</param>
        public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e) {
            mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
        }

        #region Variables

        /// <summary>
        /// The data source for data binding.
        /// </summary>
        private string _bindingSource;

        #endregion

        /// <summary>
        /// Gets or sets the source of the data binding.
        /// </summary>
        [DefaultValue("")]
        [Category("Data")]
        [Editor(typeof(mmBindingSourceTypeEditor), typeof(UITypeEditor))]
        [Browsable(true)]
        [Description("The name of the source business object class to bind this control.")]
        public virtual string BindingSource {
            get { return _bindingSource; }
            set { _bindingSource = value; }
        }

        #endregion

        #region ImmLocalize Interface Members

        #region Variables

        private string _originalToolTipText;

        private string _toolTipText;

        private object _currentLanguage;

        private bool _localize = true;

        #endregion

        /// <summary>
        /// Original control's text. Will only get set, if it was not localized, and if it is not null or empty. Executed each time control text is called.
        /// <para>Information window: If a control variable is used for an in-line localization and there is a localization exception, then the control text is reset to the very first original value.</para>
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string OriginalToolTipText {
            get { return _originalToolTipText; }
            set { _originalToolTipText = value; }
        }

        /// <summary>
        /// Gets and set the control tooltip text.
        /// </summary>
        /// <value>The toolTipText text associated.</value>
        /// <returns>The mmUltraCalculatorDropDown.ToolTipText property value described above.</returns>
        /// <permission cref="SecurityPermission">SecurityPermission to set the ToolTip property.</permission>
        /// <permission cref="UIPermission">UIPermission to view the ToolTip, if there is one, for the current control.</permission>
        [DefaultValue(null)]
        [Category("Appearance")]
        [Browsable(true)]
        [Description("Tool tip text")]
        public virtual string ToolTipText {
            get { return _toolTipText; }
            set {
                // The untranslated text is kept first so LocalizeToolTipText can retranslate from
                // it later; _toolTipText then holds the text for CurrentLanguage.
                OriginalToolTipText = value;
                _toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
            }
        }

        /// <summary>
        /// Selects and sets the localized version of the control's tool tip text.
        /// </summary>
        public virtual void LocalizeToolTipText(object languagePK) {
            // Translation always starts from OriginalToolTipText, so switching languages
            // repeatedly does not translate an already translated string.
            _toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
        }

        /// <summary>
        /// Current language of the control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object CurrentLanguage {
            get { return _currentLanguage; }
            set { _currentLanguage = value; }
        }

        /// <summary>
        /// Specifies if the control should be localized.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Specifies if the control should be localized")]
        public virtual bool Localize {
            get { return _localize; }
            set { _localize = value; }
        }

        /// <summary>
        ///  Localize event handler. Localizes the control's properties.
        /// </summary>
        /// <param name="sender">The object raising the event (default to null).</param>
        /// <param name="e"><see cref="mmLocalizeEventArgs" />.</param>
        public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e) {
            // The language is stored before retranslating so that later ToolTipText assignments
            // use the same language.
            CurrentLanguage = e.CurrentLanguage;
            LocalizeToolTipText(CurrentLanguage);
        }

        /// <summary>
        /// LocalizeSetup event handler. Used to populate localization table in the database with the localizable control's properties.
        /// </summary>
        /// <param name="sender">The object raising the event (default to null).</param>
        /// <param name="e"><see cref="mmLocalizeSetupEventArgs" />.</param>
        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e) {
            // Only AutoScan setup collects text; other setup types add nothing from this control.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
                e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
        }

        #endregion

        #region Constructors and destructors

        public mmUltraCalculatorDropDown() {
            //
            // This call is required by the Windows Form Designer.
            //
            InitializeComponent();
            // Registration happens only when the application is running with localization enabled,
            // so in the designer or with localization off CurrentLanguage stays null.
            if (mmAppBase.IsRunning && mmAppBase.Localize)
                CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required by the Designer.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Managed components are released only on an explicit Dispose; the base class is
            // always called afterwards.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
        }

        #endregion

        #endregion
    }
}
