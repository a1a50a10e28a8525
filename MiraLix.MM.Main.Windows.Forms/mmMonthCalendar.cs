using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>
    /// Extens the .NET MonthCalendar class, for Mere Mortals forms and applications.
    /// </summary>

    [ToolboxBitmap(typeof(MonthCalendar))]
    public class mmMonthCalendar 
        : MonthCalendar, 
        ImmUISecurity,
        ImmLocalizeToolTip
    {
        #region Declarations ********************************
        private mmSecurityAccessLevel _accessLevel;
        protected mmSecuritySetupIcon SecuritySetupIcon;
        private bool _securitySetup;

        private string _originalToolTipText;
        private string _toolTipText;
        private object _currentLanguage;

        private bool _autoSetEnabled = true;

        private System.Guid _controlID = Guid.Empty;

        private bool _localize = true;
        #endregion

        public mmMonthCalendar()
        {
            // Registration runs only when mmAppBase reports it is running with localization on;
            // otherwise CurrentLanguage stays null and tooltips are set with a null language.
            if (mmAppBase.IsRunning && mmAppBase.Localize)
            {
                CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
            }
        }
        #region Control State Behaviors/Methods *************
        /// <summary>Draws the control.</summary>
        /// <param name="pe">Contains information about the paint event.</param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data.</summary>
        [Category("Data"),
        Browsable(true),
        Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
        [DefaultValue(true)]
        public virtual bool AutoSetEnabled
        {
            get { return _autoSetEnabled; }
            set { _autoSetEnabled = value; }
        }
        #endregion

        #region ImmUISecurity Implementation ****************
        /// <summary>Method to handle adding and removing the security icon.</summary>
        /// <param name="form">The form containing the control.</param>
        /// <param name="e">A mmSecurityEventArgs object.</param>
        public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
        {
            SecuritySetup = e.SetupFlag;
        }

        /// <summary>The lowest level of control access allowed.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual mmSecurityAccessLevel AccessLevel
        {
            get { return _accessLevel; }
            set
            {
                // The value is stored before it is applied. mmUIHelper then calls back into one of
                // the SetAccess methods below, and a level other than full, read-only or no access
                // changes nothing.
                _accessLevel = value; 
                mmUIHelper.SetSecurityAccessLevel(this, value);
            }
        }

        /// <summary>A unique ID for each control.</summary>
        [DefaultValue(null)]
        [Browsable(true),
        Category("Security"),
        Description("Unique security control ID."),
        Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual Guid ControlID
        {
            get { return _controlID; }
            set
            {
                // Every assignment, including the one made by designer-generated code, registers
                // the control for security again.
                _controlID = value;
                RegisterSecurity();
            }
        }

        /// <summary>Specifies whether or not the control has been registered for security, and the security icon has been added.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SecuritySetup
        {
            get { return _securitySetup; }
            set 
            {
                _securitySetup = value; 

                // True adds the security icon and keeps a reference to it, so a later false
                // removes that same icon.
                if (value)
                {
                    SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
                }
                else
                {
                    mmUISecurityStrategy.RemoveSecurityIcon(this.SecuritySetupIcon, this);
                }
            }
        }

        /// <summary>Registers the control for security processing before it has been allocated a window handle.</summary>
        public virtual void RegisterSecurity()
        {
            mmUISecurityStrategy.RegisterSecureControl(this);
        }

        /// <summary>Sets the control to enabled access.</summary>
        public virtual void SetAccessFull()
        {
            // Both properties are set because no access leaves the control hidden, and a later
            // full access must show it again.
            this.Enabled = true;
            this.Visible = true;
        }

        /// <summary>Sets the control to not be visible.</summary>
        public virtual void SetAccessNone()
        {
            // Only visibility changes; Enabled keeps whatever value it had.
            this.Visible = false;
        }

        /// <summary>Sets the control to read-only access, leaving it disabled and visible.</summary>
        public virtual void SetAccessReadOnly()
        {
            this.Enabled = false;
            this.Visible = true;
        }
        #endregion

        #region ImmLocalizeToolTip Implementation
        /// <summary>The original tool tip text.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual string OriginalToolTipText
        {
            get { return _originalToolTipText; }
            set { _originalToolTipText = value; }
        }

        /// <summary>The tool tip text to display.</summary>
        [Browsable(true)]
        [Description("Tool tip text")]
        [DefaultValue(null)]
        [Category("Appearance")]
        public virtual string ToolTipText
        {
            get { return _toolTipText; }
            set 
            {
                // The untranslated text is kept first so LocalizeToolTipText can translate it
                // again when the language changes; the property itself holds only the translated
                // result.
                this.OriginalToolTipText = value;
                _toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
            }
        }

        /// <summary>Sets the tool tip text to the currently selected language.</summary>
        /// <param name="languagePK">The PK of the currently menu language or null.</param>
        public virtual void LocalizeToolTipText(object languagePK)
        {
            // Translation always starts from the original text, never from text that was already
            // translated.
            _toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText, languagePK);
        }
        #endregion

        #region ImmLocalizeable Implementation **************
        /// <summary>The currently selected language.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual object CurrentLanguage
        {
            get { return _currentLanguage; }
            set { _currentLanguage = value; }
        }

        /// <summary>Specifies if the control should be localized.</summary>
        [Browsable(true)]
        [DefaultValue(true)]
        [Category("Appearance")]
        [Description("Specifies if the control should be localized")]
        public virtual bool Localize
        {
            get { return _localize; }
            set { _localize = value; }
        }

        /// <summary>Method to handle localizing the control.</summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">A mmLocalizeEventArgs object.</param>
        public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
        {
            // The language is stored before translating so that later ToolTipText assignments use
            // it too.
            CurrentLanguage = e.CurrentLanguage;
            LocalizeToolTipText(CurrentLanguage);
        }

        /// <summary>Method to handle localization setup when called from a form.</summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">A mmLocalizeSetupEventArgs object.</param>
        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
        {
            // Only form-level setup collects text, and it is the untranslated tooltip that is
            // reported.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
            {
                e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
            }
        }
        #endregion
    }
}
