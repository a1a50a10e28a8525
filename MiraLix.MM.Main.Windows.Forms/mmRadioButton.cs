/*
 * Radio button that joins three framework schemes: localization, UI security and simple data
 * binding. The constructor registers with the localization strategy when the application is
 * running with localization on, and keeps the language it returns. The Text and ToolTipText
 * setters save the untranslated value and show a translation for CurrentLanguage. Later language
 * switches then translate again from the saved original rather than from the displayed text.
 * Setting ControlID registers the control for security, and setting BindingSourceMember registers
 * it for binding. OnBindData binds through the simple binding strategy and then raises BindData.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MiraLix.MM.Main.Builders;
using System.Data;
using System.ComponentModel;
using MiraLix.MM.Main.Security;
using System.Resources;
using MiraLix.MM.Main.Globalization;
using Generic = System.Collections.Generic;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// RadioButton implementing security, binding and localization interfaces
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(RadioButton))]
	public class mmRadioButton : RadioButton, ImmBindingSimple, ImmUISecurity, ImmLocalizeText, ImmLocalizeToolTip
	{
        #region Constructors

        /// <summary>
        /// Registration runs before any property can be set, so later Text and ToolTipText
        /// assignments are translated with the returned language. Without registration,
        /// CurrentLanguage stays null.
        /// </summary>
        public mmRadioButton()
        {
            if (mmAppBase.IsRunning && mmAppBase.Localize)
                this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        #endregion

        #region ImmBindingSimple Members

        /// <summary>
        /// Only stored here. This class never reads it.
        /// </summary>
        [Browsable(true), Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state)."), Category("Data"), DefaultValue(true)]
        public virtual bool AutoSetEnabled
        {
            get { return _autoSetEnabled; }
            set { _autoSetEnabled = value; }
        }
        private bool _autoSetEnabled = true;

        #endregion

        #region ImmUISecurity Members

        /// <summary>
        /// Routes the flag through SecuritySetup, which adds or removes the security setup icon.
        /// </summary>
        public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
        {
            this.SecuritySetup = e.SetupFlag;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual mmSecurityAccessLevel AccessLevel
        {
            get { return _accessLevel; }
            set
            {
                // The field is written before the helper runs, so AccessLevel already returns the
                // new level during that call.
                _accessLevel = value;
                mmUIHelper.SetSecurityAccessLevel(this, value);
            }
        }
        private mmSecurityAccessLevel _accessLevel;

        [Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), Browsable(true), Category("Security"), Description("Unique security control ID."), DefaultValue(null)]
        public virtual Guid ControlID
        {
            get { return _controlID; }
            set
            {
                _controlID = value;
                // Every assignment registers again, including repeating the same ID or assigning
                // Guid.Empty.
                this.RegisterSecurity();
            }
        }
        private Guid _controlID = Guid.Empty;

        /// <summary>
        /// Set by AddSecurityIcon and passed back to RemoveSecurityIcon. It stays null until
        /// SecuritySetup has been set to true.
        /// </summary>
        protected mmSecuritySetupIcon SecuritySetupIcon;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SecuritySetup
        {
            get { return _securitySetup; }
            set
            {
                _securitySetup = value;
                // Setting true twice replaces the stored icon reference. Setting false passes
                // whatever reference is currently held.
                if (value)
                    SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
                else
                    mmUISecurityStrategy.RemoveSecurityIcon(this.SecuritySetupIcon, this);
            }
        }
        private bool _securitySetup;

        public virtual void RegisterSecurity()
        {
            mmUISecurityStrategy.RegisterSecureControl(this);
        }

        public virtual void SetAccessFull()
        {
            this.Enabled = true;
            this.Visible = true;
        }

        /// <summary>
        /// Enabled is left as it was. SetAccessFull restores both Enabled and Visible.
        /// </summary>
        public virtual void SetAccessNone()
        {
            this.Visible = false;
        }

        /// <summary>
        /// Read-only access shows the button but disables it, so the value cannot be changed.
        /// </summary>
        public virtual void SetAccessReadOnly()
        {
            this.Enabled = false;
            this.Visible = true;
        }
        #endregion

        #region ImmBinding Members

        [Browsable(true), Description("Specifies if the control is automatically bound."), DefaultValue(true), Category("Data")]
        public bool BindingFlag
        {
            get { return _bindingFlag; }
            set { _bindingFlag = value; }
        }
        private bool _bindingFlag = true;

        [Browsable(true), Description("The name of the source business object class to bind this control."), DefaultValue(""), Category("Data"), Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual string BindingSource
        {
            get { return _bindingSource; }
            set
            {
                _bindingSource = value;
            }
        }
        private string _bindingSource;

        /// <summary>
        /// Raised only after the framework binding inside OnBindData has finished, and only when
        /// BindingFlag is true.
        /// </summary>
        public event mmBindDataDelegate BindData;

        public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
        {
            // With BindingFlag false, neither the strategy binding nor the BindData event happens.
            if (this.BindingFlag)
            {
                mmBindingStrategySimple.BindData(this, bindingSource, e);
                // The delegate is copied to a local before the null check. If the last handler
                // unsubscribes between the check and the call, the invocation still uses a
                // non-null value.
                mmBindDataDelegate d = this.BindData;
                if (d != null)
                {
                    d(this, new mmBindDataEventArgs(bindingSource));
                }
            }
        }

        public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
        {
            return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
        }

        public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
        {
            mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
        }

        [Browsable(true), Description("The source business object member to bind this control."), DefaultValue(""), Category("Data"), Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string BindingSourceMember
        {
            get { return this._bindingSourceMember; }
            set
            {
                // The control is unregistered only when BindingSource is non-empty, but it is
                // re-registered on every assignment. For example, with BindingSource null, two
                // member changes mean two RegisterBoundControl calls with no unregister between
                // them.
                if (this._bindingSource != "" && this._bindingSource != null)
                    mmBindingStrategyBase.UnregisterBoundControl(this);
                _bindingSourceMember = value;
                mmBindingStrategyBase.RegisterBoundControl(this);
            }
        }
        private string _bindingSourceMember;

        [Browsable(true), Description("The control property to data bind."), DefaultValue("Text"), Category("Data")]
        public string BindingProperty
        {
            get { return _bindingProperty; }
            set { _bindingProperty = value; }
        }
        private string _bindingProperty = "Text";

        /// <summary>
        /// Empty hook. Overrides can attach Format or Parse handlers to the Binding that is passed
        /// in.
        /// </summary>
        public virtual void RegisterBindingFormatEventHandlers(Binding b)
        { }

        #endregion

        #region ImmLocalizeText Members

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string OriginalText
        {
            get { return _originalText; }
            set { _originalText = value; }
        }
        private string _originalText;

        /// <summary>
        /// The getter returns the displayed, possibly translated text. For example, assigning
        /// "Save" stores "Save" in OriginalText and shows its translation for CurrentLanguage.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                this.OriginalText = value;
                base.Text = mmTextHelper.SetText(this, value, this.CurrentLanguage);
            }
        }

        public virtual void LocalizeText(object languagePK)
        {
            // Writes base.Text directly so that OriginalText keeps the untranslated value. Going
            // through this.Text would overwrite it with the translation, and the next switch would
            // translate an already translated string.
            base.Text = mmTextHelper.SetText(this, this.OriginalText, languagePK);
        }

        public virtual void LocalizeText()
        {
            // Overload for callers that do not pass a language. It translates with the stored
            // CurrentLanguage.
            this.LocalizeText(this.CurrentLanguage);
        }

        #endregion

        #region ImmLocalizeToolTip Members

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string OriginalToolTipText
        {
            get { return _originalToolTipText; }
            set { _originalToolTipText = value; }
        }
        private string _originalToolTipText;

        [Browsable(true), Category("Appearance"), Description("Tool tip text"), DefaultValue(null)]
        public virtual string ToolTipText
        {
            get
            {
                return _toolTipText;
            }
            set
            {
                this.OriginalToolTipText = value;
                // The translated tooltip is kept only in this field. This class does not hand it
                // to any ToolTip component.
                _toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);
            }
        }
        private string _toolTipText;

        public virtual void LocalizeToolTipText(object languagePK)
        {
            // Like LocalizeText, this leaves OriginalToolTipText untouched so that each switch
            // starts from the untranslated tooltip.
            _toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText, languagePK);
        }

        #endregion

        #region ImmLocalizeable Members

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object CurrentLanguage
        {
            get { return _currentLanguage; }
            set
            {
                _currentLanguage = value;
            }
        }
        private object _currentLanguage;

        /// <summary>
        /// Stored only. Registration in the constructor depends on mmAppBase.Localize, not on this
        /// flag.
        /// </summary>
        [Browsable(true), Category("Appearance"), DefaultValue(true), Description("Specifies if the control should be localized")]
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
        private bool _localize = true;

        public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
        {
            // The language is stored first, so later Text and ToolTipText assignments also use it.
            this.CurrentLanguage = e.CurrentLanguage;
            this.LocalizeText(this.CurrentLanguage);
            this.LocalizeToolTipText(this.CurrentLanguage);
        }

        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
        {
            // Only form-level setup is answered. Both originals are added even when they were
            // never set and are still null.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
            {
                e.MessageManager.AddLocalizeSetupText(this.OriginalText);
                e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
            }
        }
        #endregion
    }
}
