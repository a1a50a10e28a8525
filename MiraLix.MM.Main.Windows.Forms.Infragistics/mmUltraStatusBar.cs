#region

using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Infragistics.Win.UltraWinStatusBar;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Windows.Forms;

#endregion

namespace MiraLix.MM.Main.Windows.Forms.Infragistics {
    /// <summary>
    /// Default Infragistics UltraStatusBar class replacement.
    /// </summary>
    public class mmUltraStatusBar : UltraStatusBar, ImmUISecurity, ImmLocalizeText, ImmLocalizeToolTip {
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
        private mmSecurityAccessLevel _accessLevel;

        /// <summary>
        /// Performs security setup for the control (forull/read-only/none security access level).
        /// </summary>
        /// <param name="form">The form to perform the security setup on. <see cref="ImmForm" />.</param>
        /// <param name="e">The <see cref="mmSecuritySetupEventArgs" /> that contains the event data (null).</param>
        public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e) {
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
                // the same ID.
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
                // Each true assignment adds a new icon; a false assignment removes the stored one,
                // which is null if setup was never turned on.
                if (value) {
                    SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
                    return;
                }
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
            Enabled = true;
            Visible = true;
        }

        /// <summary>
        /// Sets control to <b>None</b> access mode.
        /// </summary>
        public virtual void SetAccessNone() {
            // Only Visible changes; Enabled keeps its previous value.
            Visible = false;
        }

        /// <summary>
        /// Sets control to <b>Read-Only</b> access mode.
        /// </summary>
        public virtual void SetAccessReadOnly() {
            // Read-only here leaves the status bar enabled and visible, so it behaves the same as
            // full access.
            Enabled = true;
            Visible = true;
        }

        #endregion

        #endregion

        public override string Text {
            get { return base.Text; }
            set {
                // The raw value is written to the base first and then overwritten with the
                // translation, so the base briefly holds the untranslated text.
                base.Text = value;
                // The untranslated text is kept so LocalizeText can retranslate from it when the
                // language changes.
                OriginalText = value;
                base.Text = mmTextHelper.SetText(this, value, CurrentLanguage);
            }
        }

        #region ImmLocalize Interface Members

        #region Variables

        private string _originalText;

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
        public virtual string OriginalText {
            get { return _originalText; }
            set { _originalText = value; }
        }

        /// <summary>
        /// Selects and sets the localized version of the control's text <see cref="Control.Text" />.
        /// </summary>
        public virtual void LocalizeText(object languagePK) {
            // The translation is written through base.Text, bypassing this class's override, so
            // OriginalText keeps the untranslated value.
            base.Text = mmTextHelper.SetText(this, OriginalText, languagePK);
        }

        /// <summary>
        /// Selects and sets the control text.
        /// </summary>
        public virtual void LocalizeText() {
            // CurrentLanguage is used here, which is null if the control was never registered for
            // localization.
            LocalizeText(CurrentLanguage);
        }

        #endregion

        #region ImmLocalizeToolTip Members

        /// <summary>
        /// Original control's tooltip text. Will only get set, if it was not localized, and if it is not null or empty. Executed each time control text is called.
        /// <para>Information window: If a control variable is used for an in-line localization and there is a localization exception, then the control text is reset to the very fisrt original value.</para>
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
        /// <returns>The mmUltraStatusBar.ToolTipText property value described above.</returns>
        /// <permission cref="SecurityPermission">SecurityPermission to set the ToolTip property.</permission>
        /// <permission cref="UIPermission">UIPermission to view the ToolTip, if there is one, for the current control.</permission>
        [DefaultValue(null)]
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Tool tip text")]
        public virtual string ToolTipText {
            get { return _toolTipText; }
            set {
                OriginalToolTipText = value;
                _toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
            }
        }

        /// <summary>
        /// Selects and sets the localized version of the control's tool tip text.
        /// </summary>
        public virtual void LocalizeToolTipText(object languagePK) {
            _toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
        }

        #endregion

        #region ImmLocalize Variables and Members

        /// <summary>
        /// Current language of control.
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
        [Browsable(true)]
        [DefaultValue(true)]
        [Category("Appearance")]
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
            CurrentLanguage = e.CurrentLanguage;
            // The language is stored first, then both text and tooltip are translated into it.
            LocalizeText(CurrentLanguage);
            LocalizeToolTipText(CurrentLanguage);
        }

        /// <summary>
        /// LocalizeSetup event handler. Used to populate localization table in the database with the localizable control's properties.
        /// </summary>
        /// <param name="sender">The object raising the event (default to null).</param>
        /// <param name="e"><see cref="mmLocalizeSetupEventArgs" />.</param>
        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e) {
            // During AutoScan both the original text and the original tooltip are added to the
            // localization table.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm) {
                e.MessageManager.AddLocalizeSetupText(OriginalText);
                e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
            }
        }

        #endregion

        #region Constructors and destructors

        public mmUltraStatusBar() {
            //
            // This call is required by the Windows Form Designer.
            //
            InitializeComponent();
            // CurrentLanguage is set only at run time with localization on; otherwise it remains
            // null.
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
