#region

using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Windows.Forms;

#endregion

namespace MiraLix.MM.Main.Windows.Forms.Infragistics {
    /// <summary>
    /// Default Infragistics UltraTree class replacement.
    /// </summary>
    public class mmUltraTree : UltraTree, ImmUISecurity, ImmLocalizeToolTip {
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
                // A new icon is created for each true assignment; the stored reference is what a
                // later false removes, and it is null if setup was never turned on.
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
            Visible = true;
            Enabled = true;
        }

        /// <summary>
        /// Sets control to <b>None</b> access mode.
        /// </summary>
        public virtual void SetAccessNone() {
            // Only Visible changes; Enabled keeps its previous value until SetAccessFull or
            // SetAccessReadOnly sets it.
            Visible = false;
        }

        /// <summary>
        /// Sets control to <b>Read-Only</b> access mode.
        /// </summary>
        public virtual void SetAccessReadOnly() {
            Visible = true;
            // Read-only is shown as a visible but disabled tree, so nodes can be seen but not
            // clicked or expanded.
            Enabled = false;
        }

        #endregion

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
        /// <returns>The mmUltraTree.ToolTipText property value described above.</returns>
        /// <permission cref="SecurityPermission">SecurityPermission to set the ToolTip property.</permission>
        /// <permission cref="UIPermission">UIPermission to view the ToolTip, if there is one, for the current control.</permission>
        [DefaultValue(null)]
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Tool tip text")]
        public virtual string ToolTipText {
            get { return _toolTipText; }
            set {
                // The raw text is kept so a later language change can retranslate it instead of
                // translating the already translated value.
                OriginalToolTipText = value;
                _toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
            }
        }

        /// <summary>
        /// Selects and sets the localized version of the control's tool tip text.
        /// </summary>
        public virtual void LocalizeToolTipText(object languagePK) {
            // The text is retranslated from OriginalToolTipText into the requested language.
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
        [DefaultValue(true)]
        [Category("Appearance")]
        [Description("Specifies if the control should be localized")]
        [Browsable(true)]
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
            // The language is stored first so that later ToolTipText assignments translate into
            // it.
            CurrentLanguage = e.CurrentLanguage;
            LocalizeToolTipText(CurrentLanguage);
        }

        /// <summary>
        /// LocalizeSetup event handler. Used to populate localization table in the database with the localizable control's properties.
        /// </summary>
        /// <param name="sender">The object raising the event (default to null).</param>
        /// <param name="e"><see cref="mmLocalizeSetupEventArgs" />.</param>
        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e) {
            // Only AutoScan setup adds the original tooltip text to the localization table.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
                e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
        }

        #endregion

        #region Constructors and destructors

        public mmUltraTree() {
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
            // The components container is disposed only on an explicit Dispose; base cleanup
            // always runs.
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
