/*
 * List view preset to a details view with full-row and multiple selection, which joins the
 * framework's UI security and tool-tip localization but not its data binding. Security flows
 * through mmUISecurityStrategy: ControlID registers the control, SecuritySetup adds or removes its
 * setup icon, and the SetAccess methods apply a permission level. Localization keeps the
 * untranslated tool tip in OriginalToolTipText, so each language change rebuilds the shown text
 * from it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Runtime.CompilerServices;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
    [ToolboxBitmap(typeof(System.Windows.Forms.ListView))]
    public class mmListView : System.Windows.Forms.ListView, 
        ImmUISecurity, 
        ImmLocalizeToolTip, ImmLocalizeable
    {
        public mmListView()
            : base()
        {
            // Registration is skipped at design time or when localization is off, which leaves
            // CurrentLanguage null.
            if (mmAppBase.IsRunning && mmAppBase.Localize)
                this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
            // These are set after base construction, so every new instance starts with them unless
            // they are changed afterwards.
            this.View = System.Windows.Forms.View.Details;
            this.FullRowSelect = true;
            this.MultiSelect = true;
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
            // This is routed through SecuritySetup, so the setup icon follows the form's flag.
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
                // Every assignment is forwarded to mmUIHelper, which applies the level to this
                // control.
                mmUIHelper.SetSecurityAccessLevel(this, value);
            }
        }

        /// <summary>
        /// Guid.Empty means there is no security ID, and RegisterSecureControl ignores controls
        /// without one.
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
                // Runs on each assignment. The strategy acts only while the application is running
                // with security enabled and a non-empty ID.
                this.RegisterSecurity();
            }
        }

        /// <summary>
        /// Holds the icon added in setup mode, so the same one can be taken off again.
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
                // Turning setup off before any icon exists passes null, which RemoveSecurityIcon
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
            // Hides the list without touching Enabled.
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

        #region "Globalization"

        #region "ToolTip Localization"

        /// <summary>
        /// Holds the untranslated tool tip. Each translation and the localization setup text start
        /// from it.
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
                // The original is kept before translating, so later language switches translate
                // the source and not an earlier translation.
                _toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);
            }

        }

        /// <summary>
        /// Rebuilds the shown tool tip from the original for the given language key.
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
            // The language is stored first, so CurrentLanguage matches the translated tool tip.
            this.CurrentLanguage = e.CurrentLanguage;
            this.LocalizeToolTipText(this.CurrentLanguage);
        }

        // Subscribed when form is constructed
        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
        {
            // Only a LocalizeForm setup adds text, and it adds the untranslated tool tip.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
                e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
        }

        #endregion

        #endregion
    }
}
